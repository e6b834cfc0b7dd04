/*
 * Pins the texts and code numbers PosHelper gives for terminal alarm bits, video alarm bits,
 * platform alarm names and status bits, by comparing each result with literal expected values. The
 * static constructor fills the dictionary before any test runs. Codes reduces a list to its
 * AlarmFlag numbers, so a single Equal checks both the content and the order.
 */
using System.Collections.Generic;
using System.Linq;
using ShareHelper;
using Xunit;

namespace ShareHelper.Tests
{
    /// <summary>
    /// Tests of the alarm and status texts and coded lists of PosHelper.
    /// </summary>
    public class PosHelperTests
    {
        /// <summary>
        /// g_dicAlarmMsg is static and InitAlarmMsgDict throws on a second call, so it is filled
        /// once for the whole run.
        /// </summary>
        static PosHelperTests()
        {
            PosHelper.InitAlarmMsgDict();
        }

        /// <summary>
        /// Keeps list order, so comparing the array also checks the order of the codes.
        /// </summary>
        private static int[] Codes(List<AlarmMsg> alarmMsgList)
        {
            return alarmMsgList.Select(alarmMsg => alarmMsg.AlarmFlag).ToArray();
        }

        [Fact]
        public void GetAlarmInfo_GivesTextOfKnownCodeAndEmptyForUnknown()
        {
            PosHelper posHelper = new PosHelper();
            Assert.Equal("紧急报警", posHelper.GetAlarmInfo(1));
            Assert.Equal("视频信号遮挡报警", posHelper.GetAlarmInfo(102));
            Assert.Equal("IO8报警", posHelper.GetAlarmInfo(224));
            // Code 16 has no text, and the lookup gives an empty string for it rather than
            // throwing.
            Assert.Equal("", posHelper.GetAlarmInfo(16));
        }

        [Fact]
        public void GetAlarmMsg_JoinsTextOfSetBitsAndGivesEmptyForZero()
        {
            // 0x80040005 sets bits 0, 2, 18 and 31, so four texts come back, each one followed by
            // a comma, including the last.
            Assert.Equal("紧急报警,疲劳驾驶,当天累计驾驶超时,非法开门预警,", PosHelper.GetAlarmMsg(0x80040005u));
            Assert.Equal("", PosHelper.GetAlarmMsg(0u));
        }

        [Fact]
        public void GetVideoAlarmMsg_JoinsTextOfSetBitsAndGivesEmptyForZero()
        {
            // 0x41 sets bits 0 and 6 of the video flags.
            Assert.Equal("视频信号丢失报警,特殊报警录像达到存储阀值报警,", PosHelper.GetVideoAlarmMsg(0x41u));
            Assert.Equal("", PosHelper.GetVideoAlarmMsg(0u));
        }

        [Fact]
        public void GetAlarmMsgList_ListsTerminalThenVideoThenPlatformCodes()
        {
            List<AlarmMsg> alarmMsgList = PosHelper.GetAlarmMsgList(0x80100001u, 0x20u, "拆机报警,IO3报警");
            // Bits 0, 20 and 31 give codes 1, 21 and 32, so a terminal code is its bit plus one.
            // Video bit 5 gives 106, which is 101 plus the bit. The platform codes 216 and 219
            // come last.
            Assert.Equal(new[] { 1, 21, 32, 106, 216, 219 }, Codes(alarmMsgList));
            Assert.Equal("进出区域", alarmMsgList[1].AlarmInfo);
            Assert.Equal("IO3报警", alarmMsgList[5].AlarmInfo);
            // Bits 10, 11 and 12 give 11, 12 and 13, and a null platform string adds nothing.
            Assert.Equal(new[] { 11, 12, 13 }, Codes(PosHelper.GetAlarmMsgList(0x1C00u, 0u, null)));
        }

        [Fact]
        public void GetAlarmMsgList_MatchesPlatformNamesBySubstring()
        {
            // "进出区域报警" contains "出区域报警", yet it yields only 203, not 215 as well.
            Assert.Equal(new[] { 203 }, Codes(PosHelper.GetAlarmMsgList(0u, 0u, "进出区域报警")));
            Assert.Equal(new[] { 215 }, Codes(PosHelper.GetAlarmMsgList(0u, 0u, "出区域报警")));
            Assert.Equal(new[] { 214 }, Codes(PosHelper.GetAlarmMsgList(0u, 0u, "进区域报警")));
            // Two names give two codes, in the same order as the names.
            Assert.Equal(new[] { 204, 210 }, Codes(PosHelper.GetAlarmMsgList(0u, 0u, "线路偏离报警,线路超速报警")));
        }

        [Fact]
        public void GetAlarmMsgList_AddsNothingForNullOrEmptyPlatformString()
        {
            Assert.Equal(new[] { 2 }, Codes(PosHelper.GetAlarmMsgList(2u, 0u, null)));
            // Zero flags and an empty string give an empty list, not null.
            Assert.Empty(PosHelper.GetAlarmMsgList(0u, 0u, ""));
        }

        [Fact]
        public void GetVideoAlarmMsgList_ListsOnlyVideoCodes()
        {
            List<AlarmMsg> alarmMsgList = PosHelper.GetVideoAlarmMsgList(0x0Cu);
            // 0x0C sets bits 2 and 3, giving 103 and 104 by the same 101-plus-bit rule.
            Assert.Equal(new[] { 103, 104 }, Codes(alarmMsgList));
            Assert.Equal("其他视频设备故障报警", alarmMsgList[1].AlarmInfo);
        }

        [Fact]
        public void GetStatusMsg_GivesSetTextForSetBitsAndClearedTextForZero()
        {
            // 0x21443 sets bits 0, 1, 6, 10, 12 and 17. Texts that also exist in a cleared form
            // change, and 盲区补传, which has no cleared text, is added, so this gives 11 entries
            // while zero gives 10.
            Assert.Equal("ACC开,定位,盲区补传,油路断开,电路正常,车门加锁,前门关,中门关,后门关,驾驶席门关,自定义门开,",
                PosHelper.GetStatusMsg(0x21443u));
            Assert.Equal("ACC关,未定位,油路正常,电路正常,车门解锁,前门关,中门关,后门关,驾驶席门关,自定义门关,",
                PosHelper.GetStatusMsg(0u));
        }
    }
}

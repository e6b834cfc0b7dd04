/*
 * Turns the numeric alarm and status words of vehicle position reports into readable text, either
 * as one comma-terminated string or as a list of AlarmMsg code/text pairs. Each decoder tests its
 * uint word bit by bit in ascending order, so output order follows bit order. The 808 word maps
 * bit n to code n+1, the video word maps bit n to code 101+n, and platform alarms arrive as
 * comma-separated text that is matched by substring to codes 201-224. A shared static dictionary,
 * filled by InitAlarmMsgDict, holds the same codes for reverse lookup through GetAlarmInfo; the
 * decoders themselves do not read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ShareHelper
{
    /// <summary>
    /// Holds only static decoders plus one instance method, GetAlarmInfo, which still reads the
    /// shared static dictionary, so every instance sees the same table.
    /// </summary>
    public class PosHelper
    {
        /// <summary>
        /// Maps alarm codes to display text and starts empty, so GetAlarmInfo finds nothing until
        /// InitAlarmMsgDict has run. The field is public, static and writable, so any code in the
        /// process shares and can change this one table.
        /// </summary>
        public static Dictionary<int, string> g_dicAlarmMsg = new Dictionary<int, string>();

        /// <summary>
        /// Call this only once, because Dictionary.Add throws on a duplicate key and a second call
        /// would fail on code 1. Codes 16-18 are never added.
        /// </summary>
        public static void InitAlarmMsgDict()
        {
            // Keys 1-32 follow code = bit index + 1 of the 808 alarm word, as GetAlarmMsgList
            // emits them: code 1 is bit0 (mask 1), code 2 is bit1 (mask 2).
            g_dicAlarmMsg.Add(1, "紧急报警");
            g_dicAlarmMsg.Add(2, "超速报警");
            g_dicAlarmMsg.Add(3, "疲劳驾驶");
            g_dicAlarmMsg.Add(4, "危险预警");
            g_dicAlarmMsg.Add(5, "GNSS模块故障");
            g_dicAlarmMsg.Add(6, "GNSS天线未接或被剪断");
            g_dicAlarmMsg.Add(7,    "GNSS天线短路");
            g_dicAlarmMsg.Add(8,    "终端主电源欠压");
            g_dicAlarmMsg.Add(9,    "终端主电源掉电");
            g_dicAlarmMsg.Add(10,   "终端LCD或显示器故障");
            g_dicAlarmMsg.Add(11,   "TTS模块故障");
            g_dicAlarmMsg.Add(12,   "摄像头故障");
            g_dicAlarmMsg.Add(13,   "道路运输证IC卡模块故障");
            g_dicAlarmMsg.Add(14,   "超速预警");
            g_dicAlarmMsg.Add(15,   "疲劳驾驶预警");
            // The keys resume at 19 because the decoders test no mask for bits 15-17; code 19 is
            // bit18, mask 262144 = 2^18.
            g_dicAlarmMsg.Add(19,   "当天累计驾驶超时");
            g_dicAlarmMsg.Add(20,   "超时停车");
            g_dicAlarmMsg.Add(21,   "进出区域");
            g_dicAlarmMsg.Add(22,   "进出线路");
            g_dicAlarmMsg.Add(23,   "路段行驶时间不足或过长");
            g_dicAlarmMsg.Add(24,   "路线偏离报警");
            g_dicAlarmMsg.Add(25,   "车辆VSS故障");    
            g_dicAlarmMsg.Add(26,   "车辆油量异常");
            g_dicAlarmMsg.Add(27,   "车辆被盗");
            g_dicAlarmMsg.Add(28,   "车辆非法点火");
            g_dicAlarmMsg.Add(29,   "车辆非法位移");
            g_dicAlarmMsg.Add(30,   "碰撞预警");
            g_dicAlarmMsg.Add(31,   "侧翻预警");
            g_dicAlarmMsg.Add(32,   "非法开门预警");

            //视频报警
            g_dicAlarmMsg.Add(101,   "视频信号丢失报警");
            // Video keys from 101 up follow code = 101 + bit index of the separate video alarm
            // word, so 101 is mask 1 and 107 is mask 64, as GetVideoAlarmMsgList produces them.
            g_dicAlarmMsg.Add(102,   "视频信号遮挡报警");
            g_dicAlarmMsg.Add(103,   "存储单元故障报警");
            g_dicAlarmMsg.Add(104,   "其他视频设备故障报警");
            g_dicAlarmMsg.Add(105,   "客车超员报警");
            g_dicAlarmMsg.Add(106,   "异常驾驶行为报警");
            g_dicAlarmMsg.Add(107,   "特殊报警录像达到存储阀值报警");


            //平台端的报警标志
            g_dicAlarmMsg.Add(201,   "区域超速报警(平台)");
            // Keys from 201 up are not tied to bits; GetAlarmMsgList assigns them by finding these
            // names inside the platform text, looking for them without the trailing "(平台)", so
            // dictionary text and the stored AlarmInfo can differ.
            g_dicAlarmMsg.Add(202,   "区域低速报警(平台)");
            g_dicAlarmMsg.Add(203,   "进出区域报警(平台)");
            g_dicAlarmMsg.Add(204,   "线路偏离报警(平台)");
            g_dicAlarmMsg.Add(205,   "时间段超速报警(平台)");
            g_dicAlarmMsg.Add(206,   "时间段低速报警(平台)");
            g_dicAlarmMsg.Add(207,   "疲劳驾驶报警(平台)");
            g_dicAlarmMsg.Add(208,   "超时停车报警(平台)");
            g_dicAlarmMsg.Add(209,   "关键点监控报警(平台)");
            g_dicAlarmMsg.Add(210,   "线路超速报警(平台)");
            g_dicAlarmMsg.Add(211,   "线路低速报警(平台)");
            g_dicAlarmMsg.Add(212,   "道路等级超速报警(平台)");
            g_dicAlarmMsg.Add(213,   "夜间行车报警(平台)");
            g_dicAlarmMsg.Add(214,   "进区域报警(平台)");
            g_dicAlarmMsg.Add(215,   "出区域报警(平台)");
            g_dicAlarmMsg.Add(216,   "拆机报警");
            g_dicAlarmMsg.Add(217,   "IO1报警");
            g_dicAlarmMsg.Add(218,   "IO2报警");
            g_dicAlarmMsg.Add(219,   "IO3报警");
            g_dicAlarmMsg.Add(220,   "IO4报警");
            g_dicAlarmMsg.Add(221,   "IO5报警");
            g_dicAlarmMsg.Add(222,   "IO6报警");
            g_dicAlarmMsg.Add(223,   "IO7报警");
            g_dicAlarmMsg.Add(224,   "IO8报警");

        }

        /// <summary>
        /// 获取808报警信息
        /// </summary>
        /// <param name="iAlarmFlag"></param>
        /// <returns></returns>
        public static string GetAlarmMsg(uint iAlarmFlag)
        {
            // Each set bit appends its label and a comma, tested from bit0 upward, so the result
            // is either empty (flag 0) or ends in a comma. Example: flag 6 = 2 + 4 gives
            // "超速报警,疲劳驾驶,". Bits 15-17 have no test and are dropped without notice.
            StringBuilder sbAlarmMsg = new StringBuilder();
            sbAlarmMsg.Append("");

            //原808报警向量

            //bit0-紧急报警， 1：有紧急报警，触发收到应急接警处理中的所有报警。
            if ((iAlarmFlag & 1u) != 0)
            {
                sbAlarmMsg.Append("紧急报警,");
            }

            //1-超速报警
            //bit1，0：正常， 1：超速报警
            if ((iAlarmFlag & 2u) != 0)
            {
                sbAlarmMsg.Append("超速报警,");
            }

            //2-疲劳驾驶
            //bit2，0：正常，1：疲劳驾驶
            if ((iAlarmFlag & 4u) != 0)
            {
                sbAlarmMsg.Append("疲劳驾驶,");
            }

            //3-预警
            if ((iAlarmFlag & 8u) != 0)
            {
                sbAlarmMsg.Append("预警,");
            }
            //4-GNSS模块故障:1：GNSS 模块发生故障
            if ((iAlarmFlag & 16u) != 0)
            {
                sbAlarmMsg.Append("GNSS模块故障,");
            }
            //5-GNSS天线未接或被剪断
            if ((iAlarmFlag & 32u) != 0)
            {
                sbAlarmMsg.Append("GNSS天线未接或被剪断,");
            }
            //6-GNSS天线短路
            if ((iAlarmFlag & 64u) != 0)
            {
                sbAlarmMsg.Append("GNSS天线短路,");
            }
            //7-终端主电源欠压
            if ((iAlarmFlag & 128u) != 0)
            {
                sbAlarmMsg.Append("终端主电源欠压,");
            }
            //8-终端主电源掉电
            if ((iAlarmFlag & 256u) != 0)
            {
                sbAlarmMsg.Append("终端主电源掉电,");
            }
            //9-终端LCD或显示器故障
            if ((iAlarmFlag & 512u) != 0)
            {
                sbAlarmMsg.Append("终端LCD或显示器故障,");
            }
            //10-TTS模块故障
            if ((iAlarmFlag & 1024u) != 0)
            {
                sbAlarmMsg.Append("TTS模块故障,");
            }
            //11-摄像头故障
            if ((iAlarmFlag & 2048u) != 0)
            {
                sbAlarmMsg.Append("摄像头故障,");
            }
            //12-道路运输证IC卡模块故障
            if ((iAlarmFlag & 4096u) != 0)
            {
                sbAlarmMsg.Append("道路运输证IC卡模块故障,");
            }
            //13-超速预警
            if ((iAlarmFlag & 8192u) != 0)
            {
                sbAlarmMsg.Append("超速预警,");
            }
            //14-疲劳驾驶预警
            if ((iAlarmFlag & 16384u) != 0)
            {
                sbAlarmMsg.Append("疲劳驾驶预警,");
            }
            //18-当天累计驾驶超时
            if ((iAlarmFlag & 262144u) != 0)
            {
                // Masks jump from 16384 (bit14) to 262144 (bit18); a flag carrying only bits
                // 15-17, such as 32768, yields an empty string.
                sbAlarmMsg.Append("当天累计驾驶超时,");
            }
            //19-超时停车
            if ((iAlarmFlag & 524288u) != 0)
            {
                sbAlarmMsg.Append("超时停车,");
            }

            //20-进出区域
            if ((iAlarmFlag & 1048576u) != 0)
            {
                sbAlarmMsg.Append("进出区域,");
            }
            //21-进出线路
            if ((iAlarmFlag & 2097152u) != 0)
            {
                sbAlarmMsg.Append("进出线路,");
            }
            //22-路段行驶时间不足或过长
            if ((iAlarmFlag & 4194304u) != 0)
            {
                sbAlarmMsg.Append("路段行驶时间不足,");
            }
            //23-路线偏离报警
            if ((iAlarmFlag & 8388608u) != 0)
            {
                sbAlarmMsg.Append("路线偏离报警,");
            }
            //24-车辆VSS故障
            if ((iAlarmFlag & 16777216u) != 0)
            {
                sbAlarmMsg.Append("车辆VSS故障,");
            }
            //25-车辆油量异常
            if ((iAlarmFlag & 33554432u) != 0)
            {
                sbAlarmMsg.Append("车辆油量异常,");
            }
            //26-车辆被盗（通过车辆防盗器）
            if ((iAlarmFlag & 67108864u) != 0)
            {
                sbAlarmMsg.Append("车辆被盗,");
            }
            //27-车辆非法点火
            if ((iAlarmFlag & 134217728u) != 0)
            {
                sbAlarmMsg.Append("车辆非法点火,");
            }
            //28-车辆非法位移
            if ((iAlarmFlag & 268435456u) != 0)
            {
                sbAlarmMsg.Append("车辆非法位移,");
            }
            //29-碰撞预警
            if ((iAlarmFlag & 536870912u) != 0)
            {
                sbAlarmMsg.Append("碰撞预警,");
            }
            //30-侧翻预警
            if ((iAlarmFlag & 1073741824u) != 0)
            {
                sbAlarmMsg.Append("侧翻预警,");
            }
            //31-非法开门预警
            if ((iAlarmFlag & 2147483648u) != 0)
            {
                // 2147483648u is 2^31, the top bit; this mask works because both the parameter and
                // the literal are uint, where an int flag would hold this bit as a negative value.
                sbAlarmMsg.Append("非法开门预警,");
            }
            // The trailing comma is returned as is, and this string carries no numeric codes,
            // unlike the list from GetAlarmMsgList.
            return sbAlarmMsg.ToString();
        }

        /// <summary>
        /// 获取视频报警信息
        /// </summary>
        /// <param name="iVideoAlarmFlag"></param>
        /// <returns></returns>
        public static string GetVideoAlarmMsg(uint iVideoAlarmFlag)
        {
            // Only the low seven bits of the video word are tested, each appending its label and a
            // comma in bit order; 65 = 64 + 1 gives "视频信号丢失报警,特殊报警录像达到存储阀值报警,", and bits 7 and up
            // are ignored.
            StringBuilder sbAlarmMsg = new StringBuilder();
            sbAlarmMsg.Append("");
            //视频报警位
            //101-101  视频信号丢失报警
            if ((iVideoAlarmFlag & 1u) != 0)
            {
                sbAlarmMsg.Append("视频信号丢失报警,");
            }
            ////102-102  视频信号遮挡报警
            if ((iVideoAlarmFlag & 2u) != 0)
            {
                sbAlarmMsg.Append("视频信号遮挡报警,");
            }
            ////103-103  存储单元故障报警
            if ((iVideoAlarmFlag & 4u) != 0)
            {
                sbAlarmMsg.Append("存储单元故障报警,");
            }
            ////104-104  其他视频设备故障报警
            if ((iVideoAlarmFlag & 8u) != 0)
            {
                sbAlarmMsg.Append("其他视频设备故障报警,");
            }
            ////105-105  客车超员报警
            if ((iVideoAlarmFlag & 16u) != 0)
            {
                sbAlarmMsg.Append("客车超员报警,");
            }
            ////106-106  异常驾驶行为报警
            if ((iVideoAlarmFlag & 32u) != 0)
            {
                sbAlarmMsg.Append("异常驾驶行为报警,");
            }
            ////107-107  特殊报警录像达到存储阀值报警
            if ((iVideoAlarmFlag & 64u) != 0)
            {
                sbAlarmMsg.Append("特殊报警录像达到存储阀值报警,");
            }
            return sbAlarmMsg.ToString();
        }

        //1.2.2  报警信息定义
        //报警标志由 32位二进制数组表示，一个或多个报警信息同时发生时，用“或”运算组合成报警标志信息，
        //一个 32位二进制数代表一条报警信息，置“1”有效。
        //报警标志定义见表 10。
        //表10 报警标志

        #region 获取报表标志列表（AlarmMsg）

        /// <summary>
        /// 获取808报警信息
        /// </summary>
        /// <param name="i808AlarmFlag"></param>
        /// <returns></returns>
        public static List<AlarmMsg> GetAlarmMsgList(uint i808AlarmFlag, uint iVideoAlarmFlag, string s808PlatformFlag)
        {
            // Collects one AlarmMsg per active alarm from three independent sources in fixed
            // order: set bits of the 808 word, then set bits of the video word, then matches in
            // the platform text. Codes follow the dictionary key scheme, but texts are literals
            // here or raw platform parts, not dictionary lookups, so the list does not depend on
            // InitAlarmMsgDict having run. Zero words with null or empty text give an empty list,
            // not null.
            List<AlarmMsg> alarmMsgList = new List<AlarmMsg>();

            //原808报警向量

            //bit0-紧急报警， 1：有紧急报警，触发收到应急接警处理中的所有报警。
            if ((i808AlarmFlag & 1u) != 0)
            {
                // 808 codes are bit index + 1: a word of 5 (bits 0 and 2) yields codes 1 and 3 in
                // that order.
                alarmMsgList.Add(new AlarmMsg(1, "紧急报警"));
            }

            //1-超速报警
            //bit1，0：正常， 1：超速报警
            if ((i808AlarmFlag & 2u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(2, "超速报警"));
            }

            //2-疲劳驾驶
            //bit2，0：正常，1：疲劳驾驶
            if ((i808AlarmFlag & 4u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(3, "疲劳驾驶"));
            }

            //3-危险预警：1：危险预警
            if ((i808AlarmFlag & 8u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(4, "危险预警"));
            }
            //4-GNSS模块故障:1：GNSS 模块发生故障
            if ((i808AlarmFlag & 16u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(5, "GNSS模块故障"));
            }
            //5-GNSS天线未接或被剪断
            if ((i808AlarmFlag & 32u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(6, "GNSS天线未接或被剪断"));
            }
            //6-GNSS天线短路
            if ((i808AlarmFlag & 64u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(7, "GNSS天线短路"));
            }
            //7-终端主电源欠压
            if ((i808AlarmFlag & 128u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(8, "终端主电源欠压"));
            }
            //8-终端主电源掉电
            if ((i808AlarmFlag & 256u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(9, "终端主电源掉电"));
            }
            //9-终端LCD或显示器故障
            if ((i808AlarmFlag & 512u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(10, "终端LCD或显示器故障"));
            }
            //10-TTS模块故障
            if ((i808AlarmFlag & 1024u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(11, "TTS模块故障"));
            }
            //11-摄像头故障
            if ((i808AlarmFlag & 2048u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(12, "摄像头故障"));
            }
            //12-道路运输证IC卡模块故障
            if ((i808AlarmFlag & 4096u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(13, "道路运输证IC卡模块故障"));
            }
            //13-超速预警
            if ((i808AlarmFlag & 8192u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(14, "超速预警"));
            }
            //14-疲劳驾驶预警
            if ((i808AlarmFlag & 16384u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(15, "疲劳驾驶预警"));
            }
            //18-当天累计驾驶超时
            if ((i808AlarmFlag & 262144u) != 0)
            {
                // Code 19 comes from bit18 (262144); bits 15-17 produce no entry, which matches
                // the gap in the dictionary keys.
                alarmMsgList.Add(new AlarmMsg(19, "当天累计驾驶超时"));
            }
            //19-超时停车
            if ((i808AlarmFlag & 524288u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(20, "超时停车"));
            }

            //20-进出区域
            if ((i808AlarmFlag & 1048576u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(21, "进出区域"));
            }
            //21-进出线路
            if ((i808AlarmFlag & 2097152u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(22, "进出线路"));
            }
            //22-路段行驶时间不足或过长
            if ((i808AlarmFlag & 4194304u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(23, "路段行驶时间不足或过长"));
            }
            //23-路线偏离报警
            if ((i808AlarmFlag & 8388608u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(24, "路线偏离报警"));
            }

            //24-车辆VSS故障
            if ((i808AlarmFlag & 16777216u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(25, "车辆VSS故障"));
            }
            //25-车辆油量异常
            if ((i808AlarmFlag & 33554432u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(26, "车辆油量异常"));
            }
            //26-车辆被盗（通过车辆防盗器）
            if ((i808AlarmFlag & 67108864u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(27, "车辆被盗"));
            }

            //27-车辆非法点火
            if ((i808AlarmFlag & 134217728u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(28, "车辆非法点火"));
            }
            //28-车辆非法位移
            if ((i808AlarmFlag & 268435456u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(29, "车辆非法位移"));
            }
            //29-碰撞预警
            if ((i808AlarmFlag & 536870912u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(30, "碰撞预警"));
            }
            //30-侧翻预警
            if ((i808AlarmFlag & 1073741824u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(31, "侧翻预警"));
            }
            //31-非法开门预警
            if ((i808AlarmFlag & 2147483648u) != 0)
            {
                // Bit31 (2147483648u) is the last 808 bit and gives code 32, the highest 808 code.
                alarmMsgList.Add(new AlarmMsg(32, "非法开门预警"));
            }


            //视频报警位
            //101-101  视频信号丢失报警
            if ((iVideoAlarmFlag & 1u) != 0)
            {
                // From here the video word is decoded exactly as GetVideoAlarmMsgList does, code =
                // 101 + bit index, and these entries come after all 808 entries.
                alarmMsgList.Add(new AlarmMsg(101, "视频信号丢失报警"));
            }
            ////102-102  视频信号遮挡报警
            if ((iVideoAlarmFlag & 2u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(102, "视频信号遮挡报警"));
            }
            ////103-103  存储单元故障报警
            if ((iVideoAlarmFlag & 4u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(103, "存储单元故障报警"));
            }
            ////104-104  其他视频设备故障报警
            if ((iVideoAlarmFlag & 8u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(104, "其他视频设备故障报警"));
            }
            ////105-105  客车超员报警
            if ((iVideoAlarmFlag & 16u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(105, "客车超员报警"));
            }
            ////106-106  异常驾驶行为报警
            if ((iVideoAlarmFlag & 32u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(106, "异常驾驶行为报警"));
            }
            ////107-107  特殊报警录像达到存储阀值报警
            if ((iVideoAlarmFlag & 64u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(107, "特殊报警录像达到存储阀值报警"));
            }


            //平台端的报警标志--解析206文件上传时会用到
            if (!string.IsNullOrEmpty(s808PlatformFlag))
            {

                // Parts are neither trimmed nor filtered, but an empty part contains none of the
                // names and adds nothing. Because matching uses Contains, a part with surrounding
                // spaces or a "(平台)" suffix still matches, and the whole raw part becomes
                // AlarmInfo.
                string[] arrPlatformFlag = s808PlatformFlag.Split(',');
                foreach (var item in arrPlatformFlag)
                {
                    // Tests are not exclusive, so a part that holds several of the names below yields
                    // one code for each.
                    if (item.Contains("区域超速报警"))
                    {
                        // The raw part, not the dictionary text, is stored as AlarmInfo, so one
                        // code can carry different texts across reports.
                        alarmMsgList.Add(new AlarmMsg(201, item));
                    }

                    if (item.Contains("区域低速报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(202, item));
                    }

                    if (item.Contains("进出区域报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(203, item));
                    }

                    if (item.Contains("线路偏离报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(204, item));
                    }

                    if (item.Contains("时间段超速报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(205, item));
                    }

                    if (item.Contains("时间段低速报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(206, item));
                    }

                    if (item.Contains("疲劳驾驶报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(207, item));
                    }

                    if (item.Contains("超时停车报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(208, item));
                    }

                    if (item.Contains("关键点监控报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(209, item));
                    }

                    if (item.Contains("线路超速报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(210, item));
                    }

                    if (item.Contains("线路低速报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(211, item));
                    }

                    // "道路等级超速报警" contains neither "区域超速报警" nor "线路超速报警", so a road-grade part
                    // yields only 212.
                    if (item.Contains("道路等级超速报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(212, item));
                    }

                    if (item.Contains("夜间行车报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(213, item));
                    }

                    // No exclusion is needed here: "进出区域报警" does not contain "进区域报警", since 出 sits
                    // between 进 and 区域.
                    if (item.Contains("进区域报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(214, item));
                    }

                    // Every "进出区域报警" part also contains "出区域报警", so without the second test it
                    // would yield both 203 and 215. Traced: "进出区域报警(平台)" gives 203 only, and
                    // "出区域报警(平台)" gives 215 only.
                    if (item.Contains("出区域报警") && !item.Contains("进出区域报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(215, item));
                    }

                    if (item.Contains("拆机报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(216, item));
                    }

                    // string.Contains(string) compares ordinally, so case matters and "io1报警"
                    // matches nothing.
                    if (item.Contains("IO1报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(217, item));
                    }

                    if (item.Contains("IO2报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(218, item));
                    }

                    if (item.Contains("IO3报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(219, item));
                    }

                    if (item.Contains("IO4报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(220, item));
                    }

                    if (item.Contains("IO5报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(221, item));
                    }

                    if (item.Contains("IO6报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(222, item));
                    }

                    if (item.Contains("IO7报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(223, item));
                    }

                    if (item.Contains("IO8报警"))
                    {
                        alarmMsgList.Add(new AlarmMsg(224, item));
                    }

                }

            }

            // Entries are never deduplicated, so a platform text that repeats a name yields that
            // code once per repetition.
            return alarmMsgList;
        }
        #endregion

        #region 获取视频报表标志列表（AlarmMsg）

        /// <summary>
        /// 获取视频报警信息
        /// </summary>
        /// <param name="iVideoAlarmFlag"></param>
        /// <returns></returns>
        public static List<AlarmMsg> GetVideoAlarmMsgList(uint iVideoAlarmFlag)
        {
            // Returns only the video part of GetAlarmMsgList: one AlarmMsg per set bit among the
            // low seven, code = 101 + bit index; 66 = 64 + 2 gives codes 102 then 107, and 0 gives
            // an empty list.
            List<AlarmMsg> alarmMsgList = new List<AlarmMsg>();

            //视频报警位
            //101-101  视频信号丢失报警
            if ((iVideoAlarmFlag & 1u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(101, "视频信号丢失报警"));
            }
            ////102-102  视频信号遮挡报警
            if ((iVideoAlarmFlag & 2u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(102, "视频信号遮挡报警"));
            }
            ////103-103  存储单元故障报警
            if ((iVideoAlarmFlag & 4u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(103, "存储单元故障报警"));
            }
            ////104-104  其他视频设备故障报警
            if ((iVideoAlarmFlag & 8u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(104, "其他视频设备故障报警"));
            }
            ////105-105  客车超员报警
            if ((iVideoAlarmFlag & 16u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(105, "客车超员报警"));
            }
            ////106-106  异常驾驶行为报警
            if ((iVideoAlarmFlag & 32u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(106, "异常驾驶行为报警"));
            }
            ////107-107  特殊报警录像达到存储阀值报警
            if ((iVideoAlarmFlag & 64u) != 0)
            {
                alarmMsgList.Add(new AlarmMsg(107, "特殊报警录像达到存储阀值报警"));
            }
            // The list is in bit order and is never null.
            return alarmMsgList;
        }
        #endregion



        /// <summary>
        /// Reverse lookup from code to text in the shared dictionary; as an instance method it
        /// needs a PosHelper object although it uses no instance state. An absent code, such as 16,
        /// or any code before InitAlarmMsgDict has run, returns an empty string instead of
        /// throwing.
        /// </summary>
        public string GetAlarmInfo(int iAlarmFlag)
        {
            string sAlarmInfo = "";
            if (g_dicAlarmMsg.ContainsKey(iAlarmFlag))
            {
                sAlarmInfo = g_dicAlarmMsg[iAlarmFlag];
            }
            return sAlarmInfo;
        }



        /// <summary>
        /// 获取状态状态信息
        /// </summary>
        /// <param name="iStatusFlag"></param>
        /// <returns></returns>
        public static string GetStatusMsg(uint iStatusFlag)
        {
            // Unlike the alarm decoders, most tests here append text for both states, so bits 0, 1
            // and 10-17 always add one label each and the result is never empty. Bit6 adds a label
            // only when set, and bits 2-5, 7-9 and 18-31 are ignored. Example: 0 gives
            // "ACC关,未定位,油路正常,电路正常,车门解锁,前门关,中门关,后门关,驾驶席门关,自定义门关,", and 3 swaps the first two labels
            // to "ACC开,定位,".
            StringBuilder sbStatusMsg = new StringBuilder();
            sbStatusMsg.Append("");

            //bit0，0：ACC 关；1：ACC 开
            if ((iStatusFlag & 1u) != 0)
            {
                sbStatusMsg.Append("ACC开,");
            }
            else
            {
                sbStatusMsg.Append("ACC关,");
            }

            //bit1，0：未定位；1：定位
            if ((iStatusFlag & 2u) != 0)
            {
                sbStatusMsg.Append("定位,");
            }
            else
            {
                sbStatusMsg.Append("未定位,");
            }

            //bit6，0：实时上传；1：补传
            if ((iStatusFlag & 64u) != 0)
            {
                // Only the set state is reported; with bit6 clear nothing is added, so the output
                // holds 10 labels, or 11 when bit6 is set.
                sbStatusMsg.Append("盲区补传,");
            }

            //bit10，1：油路断开
            if ((iStatusFlag & 1024u) != 0)
            {
                // For bits 10 and 11 a cleared bit is printed as the normal state rather than left
                // out.
                sbStatusMsg.Append("油路断开,");
            }
            else
            {
                sbStatusMsg.Append("油路正常,");
            }

            //bit11，1：电路断开
            if ((iStatusFlag & 2048u) != 0)
            {
                sbStatusMsg.Append("电路断开,");
            }
            else
            {
                sbStatusMsg.Append("电路正常,");
            }

            //bit12，1：车门加锁
            if ((iStatusFlag & 4096u) != 0)
            {
                // Bit12 set prints the locked label and cleared prints the unlocked one; door bits
                // 13-17 likewise map a cleared bit to the closed label.
                sbStatusMsg.Append("车门加锁,");
            }
            else
            {
                sbStatusMsg.Append("车门解锁,");
            }

            //bit13，1：前门开
            if ((iStatusFlag & 8192u) != 0)
            {
                sbStatusMsg.Append("前门开,");
            }
            else
            {
                sbStatusMsg.Append("前门关,");
            }

            //bit14，1：中门开
            if ((iStatusFlag & 16384u) != 0)
            {
                sbStatusMsg.Append("中门开,");
            }
            else
            {
                sbStatusMsg.Append("中门关,");
            }

            //bit15，1：后门开
            if ((iStatusFlag & 32768u) != 0)
            {
                sbStatusMsg.Append("后门开,");
            }
            else
            {
                sbStatusMsg.Append("后门关,");
            }

            //bit16，1：驾驶席门开
            if ((iStatusFlag & 65536u) != 0)
            {
                sbStatusMsg.Append("驾驶席门开,");
            }
            else
            {
                sbStatusMsg.Append("驾驶席门关,");
            }

            //bit17，1：自定义门开
            if ((iStatusFlag & 131072u) != 0)
            {
                sbStatusMsg.Append("自定义门开,");
            }
            else
            {
                sbStatusMsg.Append("自定义门关,");
            }

            // Ends in a comma; label order comes from the order of the tests above, not from the
            // bit values in the word.
            return sbStatusMsg.ToString();
        }
    }
}

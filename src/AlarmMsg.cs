/*
 * Holds one decoded alarm as a numeric code with its text; PosHelper builds lists of these when it
 * decodes flag words.
 */
namespace ShareHelper
{
    public class AlarmMsg
    {
        /// <summary>
        /// 报警标志
        /// </summary>
        public int AlarmFlag { get; set; }
        /// <summary>
        /// 报警信息
        /// </summary>
        public string AlarmInfo { get; set; }

        public AlarmMsg(int iAlarmFlag, string sAlarmInfo)
        {
            AlarmFlag = iAlarmFlag;
            AlarmInfo = sAlarmInfo;
        }
    }
}

/*
 * Runs each ShareHelper lookup once on fixed sample values and prints the results. It fills the
 * alarm dictionary first, then turns terminal and video alarm flags, a comma-separated platform
 * alarm string and a status flag into texts or coded lists. Last, it saves a MonitorSettings
 * object as JSON to a fixed temp-folder path, prints the file and loads it back through the same
 * path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ShareHelper;

namespace Example
{
    /// <summary>
    /// Kind of map shown by the sample settings, saved by its name.
    /// </summary>
    public enum MapKind
    {
        Street,
        Satellite
    }

    /// <summary>
    /// A small settings object saved to and loaded from a JSON file.
    /// </summary>
    public class MonitorSettings
    {
        public string ServerName { get; set; }
        public int RefreshSeconds { get; set; }
        public MapKind Map { get; set; }
    }

    /// <summary>
    /// Calls each job of ShareHelper once on sample values and prints what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Called once before any lookup, the same order the test class keeps in its static
            // constructor.
            PosHelper.InitAlarmMsgDict();
            Console.WriteLine("GetAlarmInfo(203): " + new PosHelper().GetAlarmInfo(203));

            // 0x80000003 sets bits 0, 1 and 31 of the terminal flags, and 0x05 sets bits 0 and 2
            // of the video flags.
            uint iAlarmFlag = 0x80000003u;
            uint iVideoAlarmFlag = 0x05u;
            Console.WriteLine("GetAlarmMsg(0x80000003): " + PosHelper.GetAlarmMsg(iAlarmFlag));
            Console.WriteLine("GetVideoAlarmMsg(0x05): " + PosHelper.GetVideoAlarmMsg(iVideoAlarmFlag));

            Console.WriteLine("GetAlarmMsgList(0x80000003, 0x05, \"夜间行车报警,IO2报警\"):");
            // The third argument holds platform alarm names separated by commas, matched by name
            // rather than by bit.
            PrintList(PosHelper.GetAlarmMsgList(iAlarmFlag, iVideoAlarmFlag, "夜间行车报警,IO2报警"));
            Console.WriteLine("GetVideoAlarmMsgList(0x05):");
            PrintList(PosHelper.GetVideoAlarmMsgList(iVideoAlarmFlag));

            Console.WriteLine("GetStatusMsg(0x03): " + PosHelper.GetStatusMsg(0x03u));

            string sFileName = Path.Combine(Path.GetTempPath(), "sharehelper-example.json");
            // Serialize is an extension on the path string, so the file name comes first and the
            // object is passed in.
            sFileName.Serialize(new MonitorSettings { ServerName = "本地", RefreshSeconds = 30, Map = MapKind.Satellite });
            Console.WriteLine("Saved " + sFileName + ":");
            Console.WriteLine(File.ReadAllText(sFileName));
            // The file was just written, so this load finds it.
            MonitorSettings settings = sFileName.Deserialize<MonitorSettings>();
            Console.WriteLine("Loaded: ServerName=" + settings.ServerName + ", RefreshSeconds=" + settings.RefreshSeconds + ", Map=" + settings.Map);
        }

        /// <summary>
        /// Writes one indented line per entry with its numeric code, then its text.
        /// </summary>
        private static void PrintList(List<AlarmMsg> alarmMsgList)
        {
            foreach (AlarmMsg alarmMsg in alarmMsgList)
            {
                Console.WriteLine("  " + alarmMsg.AlarmFlag + " " + alarmMsg.AlarmInfo);
            }
        }
    }
}

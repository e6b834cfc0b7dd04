/*
 * Checks that StringExtension's Serialize and Deserialize, which are extensions on a file path,
 * write indented JSON with enums as names and read it back. They also give null for a missing file
 * and pass a caller's hook the serializer settings on both save and load. Each test instance uses
 * its own temp file, which Dispose deletes.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using ShareHelper;
using Xunit;

namespace ShareHelper.Tests
{
    /// <summary>
    /// Declared in the test namespace with the same values as the example's enum.
    /// </summary>
    public enum MapKind
    {
        Street,
        Satellite
    }

    public class MonitorSettings
    {
        public string ServerName { get; set; }
        public MapKind Map { get; set; }
    }

    /// <summary>
    /// Tests of saving and loading JSON settings files through StringExtension.
    /// </summary>
    public class StringExtensionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh GUID file name.
        /// </summary>
        private readonly string m_sFileName = Path.Combine(Path.GetTempPath(), "sharehelper-" + Guid.NewGuid() + ".json");

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, so this also works after the
            // missing-file test.
            File.Delete(m_sFileName);
        }

        [Fact]
        public void Serialize_WritesEnumByName()
        {
            m_sFileName.Serialize(new MonitorSettings { ServerName = "本地", Map = MapKind.Satellite });
            // The space after the colon shows that the output is indented.
            Assert.Contains("\"Map\": \"Satellite\"", File.ReadAllText(m_sFileName));
        }

        [Fact]
        public void Deserialize_ReadsBackWhatSerializeSaved()
        {
            m_sFileName.Serialize(new MonitorSettings { ServerName = "本地", Map = MapKind.Satellite });
            MonitorSettings settings = m_sFileName.Deserialize<MonitorSettings>();
            Assert.Equal("本地", settings.ServerName);
            Assert.Equal(MapKind.Satellite, settings.Map);
        }

        [Fact]
        public void Deserialize_GivesNullForMissingFile()
        {
            Assert.Null(m_sFileName.Deserialize<MonitorSettings>());
        }

        [Fact]
        public void CallersSettingsHook_IsAppliedOnSaveAndLoad()
        {
            // Clearing the converters removes the enum-to-name conversion, so Satellite is written
            // as 1.
            m_sFileName.Serialize(new MonitorSettings { Map = MapKind.Satellite }, s => s.Converters.Clear());
            Assert.Contains("\"Map\": 1", File.ReadAllText(m_sFileName));

            // The file now holds a member that MonitorSettings lacks. The hook's Error setting
            // makes loading throw, which shows the hook also reaches Deserialize.
            File.WriteAllText(m_sFileName, "{\"Unknown\": 1}");
            Assert.Throws<JsonSerializationException>(() =>
                m_sFileName.Deserialize<MonitorSettings>(s => s.MissingMemberHandling = MissingMemberHandling.Error));
        }
    }
}

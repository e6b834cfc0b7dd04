/*
 * Reads and writes JSON files with Newtonsoft.Json through extension methods on a file path
 * string. Both directions build fresh settings that carry enums as names and let an optional
 * callback adjust them, so the two sides agree on enum form unless a caller changes one.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ShareHelper
{
    public static class StringExtension
    {
        /// <summary>
        /// 从json文件反序列化
        /// </summary>
        public static T Deserialize<T>(
            this string fileName,
            Action<JsonSerializerSettings> configJsonSerializerSettingsAction = null)
        {
            // A missing file is not an error: the result stays default(T), null for reference
            // types, so null can mean there was no file.
            T result = default(T);
            if (File.Exists(fileName))
            {
                string jsonStr = File.ReadAllText(fileName);
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
                jsonSerializerSettings.Converters.Add(new StringEnumConverter());
                // The callback runs after the enum converter is added, so it can remove or replace
                // it; null keeps the defaults.
                configJsonSerializerSettingsAction?.Invoke(jsonSerializerSettings);
                using (StringReader sr = new StringReader(jsonStr))
                {
                    using (JsonReader jsonReader = new JsonTextReader(sr))
                    {
                        JsonSerializer jsonSerializer = JsonSerializer.Create(jsonSerializerSettings);
                        result = jsonSerializer.Deserialize<T>(jsonReader);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 序列化为json文件保存
        /// </summary>
        public static void Serialize(this string fileName, object obj, Action<JsonSerializerSettings> configJsonSerializerSettingsAction = null)
        {
            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
            jsonSerializerSettings.Converters.Add(new StringEnumConverter());
            configJsonSerializerSettingsAction?.Invoke(jsonSerializerSettings);
            using (StringWriter sw = new StringWriter())
            {
                using (JsonWriter jsonWriter = new JsonTextWriter(sw))
                {
                    jsonWriter.Formatting = Formatting.Indented;
                    JsonSerializer jsonSerializer = JsonSerializer.Create(jsonSerializerSettings);
                    jsonSerializer.Serialize(jsonWriter, obj);
                    sw.Flush();
                    // The indented text is built in memory and then written in one call that
                    // replaces any existing file; a serialization error throws before the file is
                    // touched.
                    File.WriteAllText(fileName, sw.ToString());
                }
            }
        }
    }
}

/*
 * Stands in for Unity's PlayerPrefs: ints, floats and strings by key. Save writes them to the file
 * PlayerPrefs.json in the working folder, which the next run reads back.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.json";

        static readonly Dictionary<string, JsonElement> values = File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
            : new Dictionary<string, JsonElement>();

        public static void SetInt(string key, int value)
        {
            values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static void SetString(string key, string value)
        {
            values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out JsonElement v) && v.TryGetInt32(out int i) ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Save()
        {
            // Only Save writes the file here. Unity also writes preferences to disk when the
            // application quits.
            File.WriteAllText(path, JsonSerializer.Serialize(values));
        }
    }
}

using System;
using System.Globalization;
using System.Text.Json;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Parsers for the text cells of the configuration sheets, used by the CSV deserializers of
    /// the data model.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Splits value into entries at entrySeparator and each entry into a key and a value at
        /// pairSeparator, converts both (an enum key by its member name) and hands them to onPair.
        /// Empty entries are skipped; the text is not trimmed.
        /// </summary>
        public static void ParseJoinHeader<TKey, TValue>(string value, Action<TKey, TValue> onPair, char entrySeparator, char pairSeparator)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            foreach (string entry in value.Split(entrySeparator))
            {
                if (entry.Length == 0)
                {
                    continue;
                }

                string[] pair = entry.Split(pairSeparator);
                onPair(Parse<TKey>(pair[0]), Parse<TValue>(pair.Length > 1 ? pair[1] : ""));
            }
        }

        /// <summary>
        /// Reads a JSON array of objects, matching member names without regard to case.
        /// </summary>
        public static T[] GetJsonArray<T>(string json)
        {
            return JsonSerializer.Deserialize<T[]>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }

        static T Parse<T>(string text)
        {
            if (typeof(T).IsEnum)
            {
                return (T)Enum.Parse(typeof(T), text);
            }

            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}

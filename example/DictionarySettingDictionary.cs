/*
 * Holds settings as text in one public Dictionary. The Set methods overwrite any earlier value
 * under the same key. The Get methods return the caller's default only when the key is absent.
 */
using System.Collections.Generic;
using Thorlabs.TELDEVIA.CoreInterfaces;

namespace Thorlabs.TELDEVIA.ZalsaTia.Example
{
    /// <summary>
    /// An ISettingDictionary kept in a Dictionary of strings. Bools are stored as "true" or "false".
    /// </summary>
    public class DictionarySettingDictionary : ISettingDictionary
    {
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public void SetAsString(string key, string value)
        {
            Values[key] = value;
        }

        public void SetAsBool(string key, bool value)
        {
            Values[key] = value ? "true" : "false";
        }

        public string GetAsString(string key, string defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public bool GetAsBool(string key, bool defaultValue)
        {
            string value;
            // bool.Parse ignores case but throws FormatException for any other text, such as an
            // empty value.
            return Values.TryGetValue(key, out value) ? bool.Parse(value) : defaultValue;
        }
    }
}

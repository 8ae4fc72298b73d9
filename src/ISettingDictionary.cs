namespace Thorlabs.TELDEVIA.CoreInterfaces
{
    /// <summary>
    /// A store of settings by key, handed in by the library's caller.
    /// </summary>
    public interface ISettingDictionary
    {
        /// <summary>
        /// Stores value under key.
        /// </summary>
        void SetAsString(string key, string value);

        /// <summary>
        /// Stores value under key.
        /// </summary>
        void SetAsBool(string key, bool value);

        /// <summary>
        /// Returns the value stored under key, or defaultValue when the key is missing.
        /// </summary>
        string GetAsString(string key, string defaultValue);

        /// <summary>
        /// Returns the value stored under key, or defaultValue when the key is missing.
        /// </summary>
        bool GetAsBool(string key, bool defaultValue);
    }
}

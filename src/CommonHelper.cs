/*
 * Reads appSettings values from the application configuration and falls back to a default when a
 * key is missing, empty or unparsable.
 */
using System.Configuration;

namespace Obsalin
{
    public static class CommonHelper
    {
        public static string LoadFromConfigFile(string key, string defaultValue = "")
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public static bool LoadFromConfigFile(string key, bool defaultValue)
        {
            // A missing key comes through as "", so TryParse fails and, like "abc", returns
            // defaultValue.
            return bool.TryParse(LoadFromConfigFile(key), out bool value) ? value : defaultValue;
        }

        public static int LoadFromConfigFile(string key, int defaultValue)
        {
            return int.TryParse(LoadFromConfigFile(key), out int value) ? value : defaultValue;
        }
    }
}

using System;
using System.Configuration;

namespace fensaren.Utilities
{
    /// <summary>
    /// Reads settings from the configuration.
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// Returns the appSettings value named key: from the application's configuration,
        /// else from the configuration file of the assembly that holds type; empty when neither has it.
        /// </summary>
        /// <param name="key">Name of the setting.</param>
        /// <param name="type">A type of the assembly whose configuration file is read second.</param>
        public static string GetConfigProperty(string key, Type type)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null && type != null)
            {
                try
                {
                    var setting = ConfigurationManager.OpenExeConfiguration(type.Assembly.Location).AppSettings.Settings[key];
                    value = setting != null ? setting.Value : null;
                }
                catch (ConfigurationErrorsException)
                {
                }
            }
            return value ?? string.Empty;
        }
    }
}

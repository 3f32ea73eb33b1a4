/*
 * Reads and writes the appSettings section through System.Configuration. The read methods use
 * ConfigurationManager.AppSettings. The write methods open the running executable's config file,
 * save only the modified parts, and then refresh the section so later reads through
 * ConfigurationManager see the change. Only ConfigurationErrorsException is caught and reported to
 * debug output; other exceptions reach the caller.
 */
using System.Configuration;
using System.Diagnostics;
namespace Melnevan.NetStandard.Configurations
{
    /// <summary>
    /// Configuration file handler
    /// To add App configurations you must add key,values to the applications web.config/app.config
    /// </summary>
    public static class CdConfFile
    {
        /// <summary>
        /// GetAll sample
        /// </summary>
        public static string[] ReadAllConfigurations()
        {
            try
            {
                // Get the AppSettings section.
                var appSettings = ConfigurationManager.AppSettings;
                // Returns null, not an empty array, when no settings exist, and the same null on a
                // read error.
                if (appSettings.Count == 0)
                {
                    Debug.WriteLine("AppSettings is empty.");
                    return null;
                }

                foreach (var key in appSettings.AllKeys)
                {
                    // Each key and value pair is written to debug output only.
                    Debug.WriteLine("Key: {0} Value: {1}", key, appSettings[key]);
                }

                // Only the keys are returned; callers fetch the values through GetValue.
                return appSettings.AllKeys;
            }
            catch (ConfigurationErrorsException)
            {
                Debug.WriteLine("Error reading app configurations file");
                return null;
            }

        }

        /// <summary>
        /// Gets a value from the configuration file using the given key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetValue(string key)
        {
            try
            {
                var appSettings = ConfigurationManager.AppSettings;
                // A missing key yields null, the same result as a configuration read error.
                return appSettings[key];
            }
            catch (ConfigurationErrorsException)
            {
                Debug.WriteLine("Error reading app configurations file");
                return null;
            }
        }

        /// <summary>
        /// Adds or updates an entry to the configuration file
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void AddUpdateValue(string key, string value)
        {
            try
            {
                // ConfigurationUserLevel.None opens the application-level config file of the
                // running executable. Its path is logged just below.
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Debug.WriteLine(configFile.FilePath);
                var settings = configFile.AppSettings.Settings;
                // An absent key is added. An existing key is overwritten, so there is never more
                // than one entry per key.
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    // When the value is unchanged, the method returns before saving, so the file
                    // is not rewritten and the section is not refreshed.
                    if (settings[key].Value == value) return;
                    settings[key].Value = value;
                }
                configFile.Save(ConfigurationSaveMode.Modified);
                // Without this refresh, ConfigurationManager.AppSettings would keep serving the
                // previously cached values.
                ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            }
            catch (ConfigurationErrorsException)
            {
                // A write failure is swallowed; the caller gets no signal that the value was not
                // stored.
                Debug.WriteLine("Error writing app configurations file");
            }
        }

        /// <summary>
        /// Removes an entry from the configuration file
        /// </summary>
        /// <param name="key"></param>
        public static void RemoveKey(string key)
        {
            try
            {
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                // Removing a key that is absent does nothing and saves nothing.
                if (settings[key] != null)
                {
                    settings.Remove(key);
                    configFile.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
                }
            }
            catch (ConfigurationErrorsException)
            {
                Debug.WriteLine("Error reading app configurations file");
            }
        }
    }
}

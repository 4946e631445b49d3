/*
 * Reads and writes appSettings entries in the running executable's configuration file. The
 * constructor opens the configuration once, and every successful write saves the whole file at
 * once. Errors are swallowed: reads give null and failed writes do nothing.
 */
using System.Configuration;
using System.Windows.Forms;


namespace NorleRio
{
    public class AppSettings
    {
        private Configuration oConfiguration;
        private AppSettingsSection oSection;

        public AppSettings()
        {
            oConfiguration = ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);
            if (oConfiguration != null)
                oSection = oConfiguration.AppSettings;
        }

        public string GetKey(string Key)
        {
            string value = "";

            try
            {
                // A missing key makes Settings[Key] null, so the dereference throws and the catch
                // returns null.
                value =  oSection.Settings[Key].Value;
            }
            catch
            {
                value = null;
            }
            return value;
        }

        public string GetKeyDefault(string Key, string Default)
        {
            string value = "";

            try
            {
                value = oSection.Settings[Key].Value;
            }
            catch
            {
                value = null;
            }
            if (value == null)
            {
                // The default is stored as well as returned, so the file gains the entry on its
                // first read.
                AddKey(Key, Default);
                value = Default;
            }
            return value;
        }

        public void AddKey(string Key, string Value)
        {
            try
            {
                // Calling this for an existing key hands off to ChangeKey, which overwrites the
                // value.
                if (GetKey(Key) == null)
                {
                    oSection.Settings.Add(Key, Value);
                    oConfiguration.Save();
                }
                else
                    ChangeKey(Key, Value);
            }
            catch
            {
            }
        }

        public void ChangeKey(string Key, string Value)
        {
            try
            {
                // The value is updated in place when the key exists and added otherwise; both
                // paths save.
                if (GetKey(Key) != null)
                    oSection.Settings[Key].Value = Value;
                else
                    oSection.Settings.Add(Key, Value);
                oConfiguration.Save();
            }
            catch
            {
            }
        }
    }
}

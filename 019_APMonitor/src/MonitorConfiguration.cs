using System;
using System.Configuration;

namespace APMonitor
{
    /// <summary>
    /// Read-only view of the MonitorConfiguration section in config\APMonitor.client.config, or in the
    /// application config file when that is missing.
    /// </summary>
    class MonitorConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("appServer")]
        public string AppServerAddress
        {
            // Convert.ToString gives an empty string, not null, when the attribute is absent,
            // since the declared type defaults to null.
            get { return Convert.ToString(base["appServer"]); }
        }
        [ConfigurationProperty("autoProcServer")]
        public string AutoProcServer
        {
            get { return Convert.ToString(base["autoProcServer"]); }
        }

        [ConfigurationProperty("isLocal")]
        public bool IsLocal
        {
            // An absent attribute reads as false, because Convert.ToBoolean maps null to false;
            // other text must parse as a boolean or it throws.
            get { return Convert.ToBoolean(base["isLocal"]); }
        }

        [ConfigurationProperty("informAboutErrors")]
        public bool InformAboutErrors
        {
            get { return Convert.ToBoolean(base["informAboutErrors"]); }
        }

        [ConfigurationProperty("mailboxOrgEDRPOU")]
        public string MailboxOrgEdrpou
        {
            get { return Convert.ToString(base["mailboxOrgEDRPOU"]); }
        }

        [ConfigurationProperty("mailboxOrgDept")]
        public string MailboxOrgDept
        {
            get { return Convert.ToString(base["mailboxOrgDept"]); }
        }

        [ConfigurationProperty("rcvEMail")]
        public string RcvEMail
        {
            get { return Convert.ToString(base["rcvEMail"]); }
        }

        public static MonitorConfiguration Cfg 
        {
            get
            {
                // The section of config\APMonitor.client.config (the settings tool writes it there) when
                // that file exists, else of the program's own config file. Returns null when no section
                // is named MonitorConfiguration or it is of another type, so every property read through
                // Cfg then throws.
                string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "APMonitor.client.config");
                if (System.IO.File.Exists(path))
                    return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path },
                        ConfigurationUserLevel.None).GetSection("MonitorConfiguration") as MonitorConfiguration;
                return ConfigurationManager.GetSection("MonitorConfiguration") as MonitorConfiguration;
            }
        }

    }
}

using System;
using System.Collections.Generic;

namespace ZvitClientInterface.Backup
{
    /// <summary>
    /// The user's settings of backups: whether they are made, where to, and how many copies are
    /// kept. Read when created; Save keeps them.
    /// </summary>
    public class BackupConfig
    {
        private const string CONFIG_NAME = "BackupConfig";
        private const string KEY_ENABLE = "enable";
        private const string KEY_ON_EXIT = "create-on-exit";
        private const string KEY_DIR = "dir";
        private const string KEY_STORE_ONLY = "store-only";

        public BackupConfig()
        {
            Dictionary<string, string> config = UserConfig.GetConfig(CONFIG_NAME);
            string value;
            bool enable;
            int number;
            if (UserConfig.GetParam(config, KEY_ENABLE, out value) && bool.TryParse(value, out enable))
                EnableChoose = enable;
            if (UserConfig.GetParam(config, KEY_ON_EXIT, out value) && int.TryParse(value, out number))
                CreateOnFirmExitExtend = (CreateOnExitEx)number;
            if (UserConfig.GetParam(config, KEY_DIR, out value))
                BackupDir = value;
            if (UserConfig.GetParam(config, KEY_STORE_ONLY, out value) && int.TryParse(value, out number))
                StoreOnlyOfFiles = (byte)number;
        }

        /// <summary>True when backups are made.</summary>
        public bool EnableChoose { get; set; }

        /// <summary>When a backup is made on leaving the organisation (0: never).</summary>
        public CreateOnExitEx CreateOnFirmExitExtend { get; set; }

        /// <summary>The folder backups are written to.</summary>
        public string BackupDir { get; set; } = String.Empty;

        /// <summary>How many full copies are kept (0: all).</summary>
        public byte StoreOnlyOfFiles { get; set; }

        /// <summary>
        /// How many copies are kept (0: all), as the wizard of the organisation names it: the same
        /// setting as StoreOnlyOfFiles.
        /// </summary>
        public byte CountStore
        {
            get { return StoreOnlyOfFiles; }
            set { StoreOnlyOfFiles = value; }
        }

        public void Save()
        {
            Dictionary<string, string> config = new Dictionary<string, string>();
            UserConfig.SetParam(config, KEY_ENABLE, EnableChoose);
            UserConfig.SetParam(config, KEY_ON_EXIT, (int)CreateOnFirmExitExtend);
            UserConfig.SetParam(config, KEY_DIR, BackupDir);
            UserConfig.SetParam(config, KEY_STORE_ONLY, StoreOnlyOfFiles);
            UserConfig.SaveConfig(CONFIG_NAME, config);
        }
    }
}

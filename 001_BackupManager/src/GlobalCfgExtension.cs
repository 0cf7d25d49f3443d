/*
 * Loads global settings from config\global.xml under the program directory and exposes them
 * through static properties. GlobalCfg.Init must be called first; before it runs, the flags read
 * false and the strings null.
 */
using System;
using System.Xml;
using MELVILIA.Config;

namespace BackupManager
{
    internal static class GlobalCfg
    {
        private static EZvitGlobalCfg _Global = new EZvitGlobalCfg();

        public static bool InZvit { get { return _Global.InZvit;} }

        public static bool IsNetVersion { get { return _Global.IsNetVersion;} }
        public static bool Is1CZvit { get { return _Global.Is1CZvit; } }

        public static string UserName;

        public static string AppData { get { return _Global.AppData;} }

        /// <summary>
        /// Версия програми запуска
        /// </summary>
        public static string Version { get { return _Global.Version; } }

        public static void Init(string prgDir)
        {
            _Global.Init(prgDir);
        }

    }

    internal class EZvitGlobalCfg
    {
        private const String CFG_GLOBAL = @"config\global.xml";
        private const string P_INZVIT = "MCDE33CC";


        public bool InZvit { get; private set; }

        //Ту или нет версия
        public bool IsNetVersion { get; private set; }

        //Для интеропа с 1с
        public bool Is1CZvit { get; private set; }

        //Папка со всеми данными
        public string AppData { get; private set; }

        //Получаем версию програми
        public string Version { get; private set; }

        /// <summary>
        /// InZvit requires exactly "1", INTEROPMODE matches 1C in any letter case, and a missing or
        /// empty APPDATA falls back to prgDir.
        /// </summary>
        public void Init(string prgDir)
        {
            XmlDocument doc = ZvitConfig.GetConfig(prgDir, CFG_GLOBAL);

            String str = ZvitConfig.GetGblValue(doc, P_INZVIT);
            InZvit = !String.IsNullOrEmpty(str) && str == "1";

            str = ZvitConfig.GetGblValue(doc, "MODE");
            // An absent or empty MODE counts as the NET variant, as does NET in any letter case.
            IsNetVersion = String.IsNullOrEmpty(str) || str.ToUpper() == "NET"; //Ту или нет версия

            str = ZvitConfig.GetGblValue(doc, "INTEROPMODE");
            Is1CZvit = !String.IsNullOrEmpty(str) && str.ToUpper() == "1C"; //Для интеропа с 1с

            str = ZvitConfig.GetGblValue(doc, "APPDATA");
            AppData = !String.IsNullOrEmpty(str) ? str :  prgDir; //str присутствует

            Version = ZvitConfig.GetGblValue(doc, "VERSION");
        }
    }
}

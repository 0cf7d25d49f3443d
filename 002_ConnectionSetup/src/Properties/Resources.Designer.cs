namespace ConnectionSetup.Properties
{
    /// <summary>
    /// The program's message texts, from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ConnectionSetup.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string HelpIsMissing
        {
            get { return ResourceManager.GetString("HelpIsMissing"); }
        }

        internal static string NotWriteableFileMes
        {
            get { return ResourceManager.GetString("NotWriteableFileMes"); }
        }

        internal static string OracleChoiceMissing
        {
            get { return ResourceManager.GetString("OracleChoiceMissing"); }
        }

        internal static string WarnFBPath
        {
            get { return ResourceManager.GetString("WarnFBPath"); }
        }

        internal static string WarnFBPath1CZvit
        {
            get { return ResourceManager.GetString("WarnFBPath1CZvit"); }
        }

        internal static string WarningPortMes
        {
            get { return ResourceManager.GetString("WarningPortMes"); }
        }

        internal static string WarnRestartMes
        {
            get { return ResourceManager.GetString("WarnRestartMes"); }
        }

        internal static string WarnRestartMes1CZvit
        {
            get { return ResourceManager.GetString("WarnRestartMes1CZvit"); }
        }

        internal static string WarnRestartServiceMes
        {
            get { return ResourceManager.GetString("WarnRestartServiceMes"); }
        }

        internal static string WarnRestartServiceMes1CZvit
        {
            get { return ResourceManager.GetString("WarnRestartServiceMes1CZvit"); }
        }

    }
}

namespace PayGUI.PayEnv
{
    /// <summary>
    /// The payroll subsystem's environment in the client: one instance holds the settings (EnvIni), the
    /// user's account (EnvUAcc), the helpers (Utils), the loaded units (personal accounts, registers,
    /// boards, calculation papers and documents), the grids' look (EnvView), the hand books (Handbooks) and the
    /// calculations (EnvCalc). Each part is made on first use, so the units load from
    /// the server only when a payroll window first needs them.
    /// </summary>
    public class Env
    {
        static Env instance;

        EnvIni envIni;
        EnvUAcc envUAcc;
        Utils utils;
        Units unit;
        EnvView envView;
        Handbooks handbooks;
        EnvCalc envCalc;

        public static Env Instance()
        {
            if (instance == null)
                instance = new Env();
            return instance;
        }

        public EnvIni EnvIni
        {
            get { return envIni ?? (envIni = new EnvIni()); }
        }

        public EnvUAcc EnvUAcc
        {
            get { return envUAcc ?? (envUAcc = new EnvUAcc()); }
        }

        public Utils Utils
        {
            get { return utils ?? (utils = new Utils()); }
        }

        public Units Unit
        {
            get { return unit ?? (unit = new Units()); }
        }

        public EnvView EnvView
        {
            get { return envView ?? (envView = new EnvView()); }
        }

        public Handbooks Handbooks
        {
            get { return handbooks ?? (handbooks = new Handbooks()); }
        }

        public EnvCalc EnvCalc
        {
            get { return envCalc ?? (envCalc = new EnvCalc()); }
        }

        /// <summary>
        /// The check of the 1DF report the report functions ask for (1 or 2) and the report's loader takes, then sets
        /// back to 0 (none).
        /// </summary>
        public byte Checks { get; set; }
    }
}

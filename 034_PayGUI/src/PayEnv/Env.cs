namespace PayGUI.PayEnv
{
    /// <summary>
    /// The payroll subsystem's environment in the client: one instance holds the settings (EnvIni), the
    /// user's account (EnvUAcc), the helpers (Utils) and the loaded units (personal accounts, registers,
    /// boards, calculation papers and documents). Each part is made on first use, so the units load from
    /// the server only when a payroll window first needs them.
    /// </summary>
    public class Env
    {
        static Env instance;

        EnvIni envIni;
        EnvUAcc envUAcc;
        Utils utils;
        Units unit;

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
    }
}

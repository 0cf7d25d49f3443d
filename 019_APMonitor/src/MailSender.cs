/*
 * Sends error notices by e-mail through the native zpmail.dll. LoadSettings reads the configured
 * organization's SMTP settings into a static send structure. InitMailLib and TermMailLib keep a
 * reference count around the native library's init and term calls. Send needs both LoadSettings
 * and InitMailLib to have succeeded first. It fills in the subject and text, calls the library,
 * and appends any failure to APMonitor.log in the application data folder. Every call to
 * InitMailLib should be matched by one call to TermMailLib.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using MELVILIA.Config;
using ZvitInterface.Utl;
using ZvitInterface;
using IOD = ZvitInterface.IOrg;
using IZM = ZvitInterface.IZMail;
using System.IO;
using ZvitData;

namespace APMonitor
{
    class MailSender
    {
        /// <summary>
        /// Native entry points use stdcall, and strings are marshaled as ANSI char pointers.
        /// </summary>
        [DllImport("zpmail.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void ZPM_Init();

        [DllImport("zpmail.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void ZPM_Term();

        [DllImport("zpmail.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void ZPM_SetParams(ref TZPMParams prms);

        [DllImport("zpmail.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ZPM_GetLastErrStr();

        [DllImport("zpmail.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int ZPM_Send(ref TZPMSendParams prms);

        /// <summary>
        /// One structure is reused for every send. Send overwrites only Subject and Text. Data,
        /// DataSize, Atts and QtAtts are never assigned, so they stay zero.
        /// </summary>
        private static TZPMSendParams _Settings;
        private static bool _SendParamsInitialized = false;
        /// <summary>
        /// Counts InitMailLib calls not yet matched by TermMailLib. The native library is live only
        /// while this is above zero.
        /// </summary>
        private static int _MailLibInitialized = 0;

        /// <summary>
        /// Sequential layout with Pack = 1 lays out fields in declared order with no padding, so
        /// the order and types must match the native structure byte for byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TZPMParams
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string LogFile;
            [MarshalAs(UnmanagedType.I4)]
            public int LogLevel;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 StmpTimeout;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 Pop3Timeout;
            [MarshalAs(UnmanagedType.LPStr)]
            public string Extensions;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TZPMSendParams
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string MailServer;
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 Port;
            /// <summary>
            /// I1 marshals the flag as a single byte, 0 or 1.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public byte ReqAuth;
            [MarshalAs(UnmanagedType.LPStr)]
            public string UserName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string Password;
            [MarshalAs(UnmanagedType.I1)]
            public byte UseSSL;
            [MarshalAs(UnmanagedType.LPStr)]
            public string SenderEMail;
            [MarshalAs(UnmanagedType.LPStr)]
            public string EMail;
            [MarshalAs(UnmanagedType.LPStr)]
            public string AttachmentName;
            public IntPtr Data;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 DataSize;
            [MarshalAs(UnmanagedType.LPStr)]
            public string Mailer;
            [MarshalAs(UnmanagedType.LPStr)]
            public string Subject;
            [MarshalAs(UnmanagedType.LPStr)]
            public string SenderName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string RecipientName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string ContentType;
            [MarshalAs(UnmanagedType.LPStr)]
            public string Encoding;
            [MarshalAs(UnmanagedType.LPStr)]
            public string Text;
            [MarshalAs(UnmanagedType.I2)]
            public short NeedSplit;
            public IntPtr Atts;
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 QtAtts;
        };

        /// <summary>
        /// If no organization code or recipient address is configured, the method returns without
        /// changes. Every early return leaves any previously loaded settings and the Configured
        /// flag as they were, because _Settings is replaced only after all checks pass.
        /// </summary>
        public static void LoadSettings()
        {

            if (String.IsNullOrEmpty(MonitorConfiguration.Cfg.MailboxOrgEdrpou) || String.IsNullOrEmpty(MonitorConfiguration.Cfg.RcvEMail))
                return;

            // A negative code means no organization matches the code and department.
            long orgDescr = MELVILIAEnvironment.GetObject<IOD>().GetOrgCode(MonitorConfiguration.Cfg.MailboxOrgEdrpou, MonitorConfiguration.Cfg.MailboxOrgDept);
            if (orgDescr < 0)
            { 
                Logger.LogError("MailSender.LoadSettings", 
                    string.Format("Couldn't find organization with EDRPOU: {0} and the department code: {1}", MonitorConfiguration.Cfg.MailboxOrgEdrpou, MonitorConfiguration.Cfg.MailboxOrgDept));
                return;
            }

            // Only the first row of the returned table is used.
            MailAddrBookDS.MAILSERVERSDataTable settings = MELVILIAEnvironment.GetObject<IZM>().GetMailSettings(orgDescr);
            if (settings.Count == 0)
            {
                Logger.LogError("MailSender.LoadSettings",
                    string.Format("The mail settings for the organization {0} {1} are absent", MonitorConfiguration.Cfg.MailboxOrgEdrpou, MonitorConfiguration.Cfg.MailboxOrgDept));
            return;
            }

            string smtpServer = settings[0]["SMTP_SERVER"].ToString();
            string login = settings[0]["SMTP_LOGIN"].ToString();
            // The password is stored encoded and is decoded here before being handed to the
            // library.
            string pass = Utl.XOREncoding.Decode(settings[0]["SMTP_PASS"].ToString(), "XOR_KEY_PLACEHOLDER");
            string email = settings[0]["EMAIL"].ToString();

            if (string.IsNullOrEmpty(smtpServer) || string.IsNullOrEmpty(email))
            {
                Logger.LogError("MailSender.LoadSettings",
                    string.Format("The mail settings for the organization {0} {1} are incorrect, server: {2},  email: {3}", 
                    MonitorConfiguration.Cfg.MailboxOrgEdrpou, MonitorConfiguration.Cfg.MailboxOrgDept, smtpServer, email));
                return;
            }

            // A port is required. SSL and authentication are optional and default to 0 when null.
            if (settings[0].IsSMTP_PORTNull())
            {
                Logger.LogError("MailSender.LoadSettings",
                    string.Format("The mail settings for the organization {0} {1} are incorrect, PORT is null", MonitorConfiguration.Cfg.MailboxOrgEdrpou, MonitorConfiguration.Cfg.MailboxOrgDept));
                return;
            }

            int port = settings[0].SMTP_PORT;
            byte useSSL = (byte)(settings[0].IsSMTP_SSLNull() ? 0 : settings[0].SMTP_SSL);

            _Settings = new TZPMSendParams();
            _Settings.MailServer = smtpServer;
            _Settings.UserName = login;
            _Settings.Password = pass;
            _Settings.SenderEMail = email;
            // An unchecked narrowing keeps only the low 16 bits. For example, 465 stays 465, but
            // 65561 would become 25.
            _Settings.Port = (UInt16)port;
            _Settings.UseSSL = useSSL;
            _Settings.EMail = MonitorConfiguration.Cfg.RcvEMail;
            // Any positive SMTP_AUTH becomes 1, while zero, negative values and null become 0. For
            // example, 2 becomes 1.
            _Settings.ReqAuth = (byte)(settings[0].IsSMTP_AUTHNull() ? 0 : settings[0].SMTP_AUTH > 0 ? 1 : 0);
            _SendParamsInitialized = true;
        }


        static string GetLastErrStr()
        {
            // The library returns a pointer to an ANSI string, which is copied into a managed
            // string.
            return Marshal.PtrToStringAnsi(ZPM_GetLastErrStr());
        }
        
        static TZPMParams GetParams()
        {
            TZPMParams prms = new TZPMParams();
            prms.Pop3Timeout = 120;
            prms.StmpTimeout = 120;
            prms.LogFile = "";
            prms.LogLevel = 0;
            // File extensions are separated by semicolons, with a semicolon at each end.
            prms.Extensions = ";XML;PFZ;QLS;NAKLRPL;NAKLKVT;KVT;RPL;FSS;DOGKVT;RTFKVT;CRF;CRFKVT;";
            return prms;
        }

        /// <summary>
        /// Only the call that raises the count to 1 initializes the library and passes it its
        /// parameters. Nested calls just increment the count. For example, two calls raise the
        /// count to 2 but run ZPM_Init once.
        /// </summary>
        public static void InitMailLib()
        {
            _MailLibInitialized++;
            if (_MailLibInitialized != 1)
                return;

            TZPMParams prms = GetParams();
            ZPM_Init();
            ZPM_SetParams(ref prms);
        }

        public static void TermMailLib()
        {
            // With the count at 2, the first TermMailLib lowers it to 1 and returns. The next one
            // resets it to 0 and calls ZPM_Term. A call made when the count is already 0 also
            // calls ZPM_Term.
            if (_MailLibInitialized > 1)
            {
                _MailLibInitialized--;
                return;
            }

            _MailLibInitialized = 0;
            ZPM_Term();
        }

        /// <summary>
        /// The value is true after any LoadSettings call that passed all its checks.
        /// </summary>
        public static bool Configured
        { get { return _SendParamsInitialized; } }

        /// <summary>
        /// Throws if settings were never loaded or the library is not initialized. Returns false
        /// when the native send reports a nonzero result, and true otherwise.
        /// </summary>
        public static bool Send(string message)
        {
            if (!_SendParamsInitialized)
                throw new InvalidOperationException("Couldn't send message: settings are not set");

            if (_MailLibInitialized == 0)
                throw new InvalidOperationException("Couldn't send message: ZPMail library has not been initialized");

            // The caller's text is inserted as {0} into the mail template resource.
            message = string.Format(Properties.Resources.ErrorMessageForMail, message);
            _Settings.Subject = Properties.Resources.ServerConnectError;
            _Settings.Text = message;
            // The structure is marshaled by reference, and the library treats a nonzero return as
            // failure.
            if (ZPM_Send(ref _Settings) != 0)
            {
                WriteLog("Error happened in trying to send message from: " + _Settings.SenderEMail + " to: " + _Settings.EMail + "; error: " + GetLastErrStr());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends a separator, the local time and the message. Any exception is swallowed, so a
        /// logging failure never changes what Send returns.
        /// </summary>
        static void WriteLog(string message)
        {
            try
            {
                // FileMode.Append creates the file if it is missing and writes at its end.
                using (FileStream fs = new FileStream(Path.Combine(DataFolders.AppData, "APMonitor.log"), FileMode.Append, FileAccess.Write))
                using (StreamWriter sw = new StreamWriter(fs,Encoding.UTF8))
                {
                    sw.WriteLine("================");
                    sw.WriteLine(DateTime.Now.ToString());
                    sw.WriteLine(message);
                }
            }
            catch { }
        }
    }
}

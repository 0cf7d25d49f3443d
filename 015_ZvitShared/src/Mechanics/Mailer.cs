/*
 * Part of a mail handler tied to one context: it exposes that context, looks up the firm's mail
 * settings, and disposes the send context it holds. A static counter, shared by every instance and
 * changed with Interlocked, tracks how many receives are running and shows or hides the context's
 * status progress on the first start and last finish. A byte-prefix check tests whether a buffer
 * begins with one of the signatures declared here.
 */
using System;
using System.Threading;
using ZvitShared.Helpers;
using ZvitInterface;

namespace ZvitShared.Mechanics
{
    public partial class Mailer : IDisposable
    {
        public static bool IgnoreCurrentFiles
        {
            get;
            private set;
        }
        private static DateTime WebGtLastSendError = new DateTime();
        private static readonly Object _SyncWebGtLastSendErrorObj = new Object();
        public const string REG_ZVIT_INFO = @"software\RenroDor\ZvitInfo";
        public const string REG_VALUE_LASTRECEIVE = "LastReceive";
        private const int DOC_TYPE_PRINT_QUERY = 118;

        private static byte[] UA1_CRYPT = System.Text.Encoding.ASCII.GetBytes("UA1_CRYPT");
        /// <summary>
        /// Code page 1251 is used for the encoding, and the trailing NUL byte is part of the
        /// signature.
        /// </summary>
        private static byte[] ZIP_SIGNATURE = System.Text.Encoding.GetEncoding(1251).GetBytes("PACKED_ZIP\x0");

        /// <summary>
        /// Static, so one count is shared across all Mailer instances and threads.
        /// </summary>
        private static int _MailReceivingThreads = 0;

        private object _SyncCertQry = new object();

        private static readonly string className = "Mailer.";
        private static bool noShowNstMailMsg = false;

        //Получаем ссылку на стандартный интерфейс со спец.Операциями модуля Бэк-офис для доопределения метода Receive
        private static ISpecOp SpecOpIntf { get { return MELVILIA.Config.MELVILIAEnvironment.GetObject<ISpecOp>(); } }

        public Mailer(Ctx context)
        {
            this._Ctx = context;
            // The flag is static, so creating any Mailer clears it for all of them.
            noShowNstMailMsg = false;
        }

        public Ctx Ctx
        {
            get
            {
                return this._Ctx;
            }
        }

        /// <summary>
        /// The mail settings of the context's firm, as the server keeps them (the first of its mail servers' rows);
        /// null when the firm has none.
        /// </summary>
        public ZvitData.MailAddrBookDS.MAILSERVERSRow GetMailSettings()
        {
            ZvitData.MailAddrBookDS.MAILSERVERSDataTable settings = MELVILIA.Config.MELVILIAEnvironment.GetObject<IZMail>().GetMailSettings(_Ctx.FirmCode);
            // Returns null for both a null and an empty table, otherwise only the first row.
            return settings == null || settings.Count == 0 ? null : settings[0];
        }

        private Ctx _Ctx;
        private SendContext _SendContext;
        private CertSk _savedCert;

        private const string SET_EDRPOU = "EDRPOU";
        private const string SET_DEPT = "DEPT";
        private const string SET_LASTMAILRCVDATE = "LASTRCVDATE";
        #region Проверка на то например что в буфере в начале файла лежит данный тип
        //Служит для того чтобы проверить начало полученного файла
        static private bool IsByteArrayPrefix( Byte[] p, Byte[] m ) {
            // An empty p matches any non-null m; for example p={1,2} and m={1,2,3} gives true,
            // while m={1} gives false.
            if( p == null || m == null || m.Length < p.Length ) {
                return false;
            }
            for( var n = 0; n < p.Length; n++ ) {
                if( p[n] != m[n] ) {
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region Работа с приемом сообщений
        private void IncRcvThreadsCnt()
        {
            // Only the 0 to 1 transition shows the progress, so concurrent receives show it once.
            if (Interlocked.Increment(ref _MailReceivingThreads) == 1)
            {
                _Ctx.ShowStatusProgress(ZvitShared.Resource.MailResource.WaitRcv);
            }
        }

        private void DecRcvThreadsCnt()
        {
            if (Interlocked.Decrement(ref _MailReceivingThreads) == 0)
            {
                _Ctx.HideStatusProgress();
            }
            // A decrement without a matching increment would leave the count negative; resetting
            // it to zero lets the next increment reach 1 again.
            if (_MailReceivingThreads < 0)
            {
                _MailReceivingThreads = 0;
            }
        }

        #endregion

        static private DateTime START_UNIX_DATE = new DateTime(1970, 1, 1);

        #region IDisposable
        public void Dispose()
        {
            // Only the send context is disposed; the context and saved certificate are left alone.
            if (_SendContext != null)
            {
                _SendContext.Dispose();
            }
        }
        #endregion
    }
}

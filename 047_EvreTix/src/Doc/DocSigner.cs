using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Config;
using ICSharpCode.SharpZipLib.Zip;
using ZvitClientInterface;
using ZvitData;
using static ZvitData.RepDS;
using static ZvitData.PersonDS;
using EvreTix.CorrespondenceJournal.Settings;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.ETtn;
using ZvitInterface.ExeCryptor;
using ZvitInterface.UniCrypt;
using ZvitInterface.Utl;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.MessageParsing;
using ZvitInterface.RTFDoc;

namespace EvreTix.Doc
{
    using Utils = ZvitClientInterface.Utils;
    public partial class DocSigner
    {
        /// <summary>
        /// Organisation whose remembered serials and key cache the static helpers use while this
        /// object is docSignInstance; a value of zero or below makes them fall back to
        /// Client.Globals.CurrentFirm. CheckMainOrg may replace it with the main organisation's
        /// code, and ReSetOrgInfo puts the current firm back.
        /// </summary>
        public long orgCode;
        /// <summary>
        /// EDRPOU passed to GetOrgCertBySignInfo when MakeDocSign loads certificates, so it decides
        /// whose certificates are offered; CreateSignQueueList falls back to the current firm's
        /// EDRPOU when it is null or empty.
        /// </summary>
        public string orgEDRPOU;
        /// <summary>
        /// Subsystem passed on to the signing calls in MakeDocAllSign and in the archive pass of
        /// MakeSpecialDocAllSign; it is set only by the constructor, so an instance reused by
        /// CreateInstance keeps the subsystem it was first built with.
        /// </summary>
        public SubSystems SubSys;
        /// <summary>
        /// Selects which configured signature set CreateSignQueueList loads and names that set in
        /// CheckSignQueue's message; CreateSignQueueList may overwrite it from the document's
        /// SDOCTYPE field or from its form's document type.
        /// </summary>
        protected ZFormPartSubSys subSystemType;
        /// <summary>
        /// Ordered signatures required for the current document; entry i is the one applied when
        /// the row's SIGNNUM equals i. Null means the queue has not been built yet, and
        /// CheckSignQueue builds it on demand; ReSetOrgInfo and the settings-prompt paths set it
        /// back to null so that it is rebuilt.
        /// </summary>
        public SignInfo[] signQueueList;
        /// <summary>
        /// Optional document object; when set, its FDocSendStt is updated after a signature,
        /// approval or response has been saved.
        /// </summary>
        protected ZDocumentImplData docImplData;
        /// <summary>
        /// Registry row being signed. Its SIGNFILE holds the buffer to sign and is replaced by each
        /// signature result, its SIGNNUM counts the signatures already applied and its STATE
        /// records the role of the last signer.
        /// </summary>
        public DOCSIGNRow docSignRow;
        /// <summary>
        /// Shared instance read by the static serial and key-cache helpers to find the
        /// organisation. The public constructor and CreateInstance set it, so each new signer made
        /// that way redirects those helpers to its own orgCode.
        /// </summary>
        private static DocSigner docSignInstance;
        /// <summary>
        /// When true, DoMakeSign does not sign the card's native data again. MakeSpecialDocAllSign
        /// sets it after the first file of a stage is signed, so native data is signed once per
        /// stage, and clears it at the start of each stage and at the end.
        /// </summary>
        private bool _SkipSignNativeData;
        /// <summary>
        /// True after CheckMainOrg switched orgCode and orgEDRPOU to the main organisation; the
        /// batch paths and MakeDocAllSign test it in their finally blocks and call ReSetOrgInfo to
        /// return to the current firm.
        /// </summary>
        private bool _UsedMainOrg;
        /// <summary>
        /// Used only by MakePackDocsSignAdaptive: the first key chosen for each sign state, carried
        /// from one document to the next so that later documents reuse it instead of asking the
        /// user again.
        /// </summary>
        private Dictionary<DocSignState, CertSKeyInfo> _DocSignPackets;

        #region Классы

        /// <summary>
        /// Adapter over CertSk exposing the fields the signing code reads; every property reads or
        /// writes the wrapped CertSk, so the state, key buffer and password of a cached entry can
        /// be refreshed in place.
        /// </summary>
        public class CertSKeyInfo
        {
            private CertSk _CertSk;
            public CertSk CertSk { get { return _CertSk; } }
            public DocSignState SignState { get { return _CertSk.SignState; } set { _CertSk.SignState = value; } }
            public CertAppointment Appointment { get { return _CertSk.CertAppointment; } }
            public string DRFO { get { return _CertSk.CertDRFO; } }
            public string PosName { get { return _CertSk.PosName; } }
            public string CertSerial { get { return _CertSk.Serial; } }

            public byte[] SKeyBuffer { get { return _CertSk.Sk; } set { _CertSk.Sk = value; } }
            public string SKeyPwd { get { return _CertSk.Pwd; } set { _CertSk.Pwd = value; } }
            /// <summary>
            /// Inverse of CertSk.Sessional. True marks a key the user chose to keep:
            /// ClearTempSavedKeys removes only entries where it is false, and the transaction-aware
            /// lookups return an entry from the organisation list only when it is true.
            /// </summary>
            public bool SavePwdByUser { get { return !_CertSk.Sessional; } set { _CertSk.Sessional = !value; } }

            public CertSKeyInfo(DocSignState signState, string drfo, string certSerial, byte[] buffer, string pwd, CertAppointment app)
            {
                // Builds the wrapped CertSk from the serial, appointment, key buffer and password.
                _CertSk = new ZvitInterface.CertSk(certSerial, app, buffer, pwd);
            }

            public CertSKeyInfo(DocSignState signState, string drfo, string certSerial, byte[] buffer, string pwd, bool save_pwd, CertAppointment app)
                : this(signState, drfo, certSerial, buffer, pwd, app)
            {
                // Runs after the chained constructor, so the sessional flag reflects save_pwd
                // rather than whatever CertSk was built with.
                SavePwdByUser = save_pwd;
            }

            public CertSKeyInfo(CertSk certSk, bool save_pwd)
            {
                // Wraps an existing CertSk; its sessional flag is overwritten from save_pwd.
                _CertSk = certSk;
                SavePwdByUser = save_pwd;
            }
        }

        /// <summary>
        /// Cache of keys for one organisation or one crypto transaction, searched by sign state and
        /// certificate serial.
        /// </summary>
        public class CertSKeyInfoList : List<CertSKeyInfo>
        {
            /// <summary>
            /// Linear search returning the first index whose serial equals certSerial and whose
            /// state is compatible: equal states match, and SIGN_COMPLITE_ANYBODY on either side
            /// matches accountant, director, employee or individual on the other. For example an
            /// entry (SIGN_DIRECTOR, S1) is found by a query (SIGN_COMPLITE_ANYBODY, S1), while a
            /// query (SIGN_STAMP, S1) gives -1. The serial comparison is plain string equality,
            /// with no trimming.
            /// </summary>
            public int IndexOf(DocSignState signState, string certSerial)
            {
                for (int i = 0; i < Count; i++)
                {
                    CertSKeyInfo x = this[i];
                    if (x.CertSerial == certSerial && (x.SignState == signState ||
                        (signState == DocSignState.SIGN_COMPLITE_ANYBODY &&
                        (x.SignState == DocSignState.SIGN_ACCOUNTANT || x.SignState == DocSignState.SIGN_DIRECTOR ||
                        x.SignState == DocSignState.SIGN_EMPLOYEE || x.SignState == DocSignState.SIGN_INDIVIDUAL)) ||
                        (x.SignState == DocSignState.SIGN_COMPLITE_ANYBODY &&
                        (signState == DocSignState.SIGN_ACCOUNTANT || signState == DocSignState.SIGN_DIRECTOR ||
                        signState == DocSignState.SIGN_EMPLOYEE || signState == DocSignState.SIGN_INDIVIDUAL))))
                    {
                        return i;
                    }
                }

                return -1;
            }

            public bool TryGetValue(CertSKeyInfo key, out CertSKeyInfo val)
            {
                // Searches by the key's state and serial, so a different CertSKeyInfo with the
                // same pair finds the stored entry; SaveCertKeyInfoBySignInfo relies on this to
                // refresh an entry in place instead of adding a duplicate.
                return TryGetValue(key.SignState, key.CertSerial, out val);
            }

            public bool TryGetValue(DocSignState signState, string certSerial, out CertSKeyInfo val)
            {
                // When no compatible entry exists, val is set to null and false is returned.
                int i = IndexOf(signState, certSerial);
                if (i < 0)
                {
                    val = null;
                    return false;
                }

                val = this[i];
                return true;
            }
        }

        /// <summary>
        /// Callback that MakeDocAllSign invokes after every queue entry it attempts, whether that
        /// signature succeeded or not.
        /// </summary>
        public delegate void OnSignMaked();

        #endregion

        #region Методы основных классов

        /// <summary>
        /// Shows the certificate selection form for certTable and returns the chosen key, or null
        /// when the dialog is not confirmed. Any exception, including one raised while creating the
        /// form, is swallowed and also yields null; once created, the form is disposed in the inner
        /// finally.
        /// </summary>
        public static CertSk QueryKey(CertDS.CERTIFDataTable certTable, SignInfo signInfo, Guid? transId)
        {
            try
            {
                FormSelectCert form;
                // When reports go to the main organisation and a main-organisation exchange
                // certificate is configured, the form is created through the overload that takes a
                // title string first.
                if (Client.Globals.SendRepsToMain && !string.IsNullOrEmpty(Client.Globals.MainOrgXchgCert))
                    form = Client.Globals.MainWindow.CreateForm<FormSelectCert>("Відповідальна особа", certTable, signInfo, transId);
                else
                    form = Client.Globals.MainWindow.CreateForm<FormSelectCert>(signInfo, certTable, transId);
                try
                {
                    if (Client.Globals.MainWindow.SafeShowDialog(form) == DialogResult.OK)
                        return form.CertSk;
                }
                finally
                {
                    Client.Globals.MainWindow.SafeDispose(form);
                }
            }
            catch { }

            return null;
        }

        public static CertSk QueryKey(CertDS.CERTIFDataTable certTable, DocSignState certType, Guid? transId)
        {
            // Convenience overload: wraps the state in a SignInfo without signers.
            return QueryKey(certTable, new SignInfo(certType), transId);
        }

        /// <summary>
        /// Selects a signing key for one signature stage over several cards. It loads the firm's
        /// certificates for signInfo, narrows them to the certificates a signer checker accepts for
        /// the first card, and shows the selection form. On confirmation it caches the key,
        /// remembers the chosen serial for the role and writes a log event for every card. Returns
        /// the chosen CertSk, or null when no certificate exists or the form is not confirmed.
        /// </summary>
        public static CertSk QuerySignKeyForSignStage(Ctx lx, SignInfo signInfo, SubSystems subSys, List<long> cardCodes, Guid? transId)
        {
            ZvitData.CertDS.CERTIFDataTable cert_table =
                GetOrgCertBySignInfo(signInfo, true, CertAppointment.Sign, lx.FirmEDRPOU);
            // No certificate for the requested role in lx.FirmEDRPOU: an error message naming the
            // role, then null.
            if (cert_table == null || cert_table.Rows.Count == 0)
            {
                MsgBox.Show(string.Format(ZvitInterface.Doc.DocSigner.errorCertNotExistsInCERTIF, GetStringBySignState(signInfo.SignState)), MessageBoxIcon.Error);
                return null;
            }
            // Prefers the main organisation's RTF signer checker; when it has none, a checker for
            // the current firm is constructed.
            SignerChecker signerChecker = CtxDetached.GetMainOrgInstance(Client.Globals.Ctx).RTFSignerChecker;
            if (signerChecker == null)
            {
                signerChecker = new ZvitInterface.SignerChecker(Client.Globals.Ctx.FirmCode, 
                    Client.Globals.Ctx.FirmEDRPOU);
            }
            CertSKeyInfo signKeyInfo = null;
            List<CertInfo> acceptableCerts = null;
            // Only the first card code decides: the acceptable-certificate filter is consulted
            // only when that card is an RTF document.
            if (cardCodes.Any() && ObjHelper.GetRtfDoc.IsRTFDoc(cardCodes.First()) && signerChecker != null)
            {
                using (ZDocumentImplData rep = ObjHelper.GetReps.OpenDocument(cardCodes.First(), false))
                {
                    // The signer-name check runs on the opened document before the acceptable list
                    // is read, and the document is disposed as soon as the check returns.
                    SignerChecker.CheckRTFSignerName(signerChecker, rep, Client.Globals.UserID);
                }
                acceptableCerts = signerChecker.GetAcceptable(cardCodes.First());

                //якщо визначено список допустимих сертифікатів - відфільтруємо сертифікати, якою не входять в цей список
                if (acceptableCerts != null)
                {
                    // Collects the DRFO codes of the acceptable certificates so they can be
                    // compared with the requested signers.
                    var acceptableStrings = new List<string>(acceptableCerts.Count);
                    foreach (var info in acceptableCerts)
                    {
                        acceptableStrings.Add(info.CertDRFO);
                    }

                    // The filter is kept only when it is relevant: for a non-stamp entry with
                    // signers, at least one signer must be among the acceptable DRFOs; for
                    // SIGN_COMPLITE_ANYBODY without signers, the acceptable DRFOs become the
                    // signers. In every other case acceptableCerts becomes null and the role-based
                    // path is taken. Example: signers {A, B} with acceptable {B} keep the filter,
                    // signers {C} drop it.
                    bool breakQuery = false;
                    if (signInfo.SignState != DocSignState.SIGN_STAMP && signInfo.Signers != null)
                    {
                        foreach (var s in signInfo.Signers)
                        {
                            if (acceptableStrings.Contains(s))
                            {
                                breakQuery = true;
                                break;
                            }
                        }
                    }
                    else if (signInfo.SignState == DocSignState.SIGN_COMPLITE_ANYBODY)
                    {
                        // Writes into the caller's SignInfo, so the narrowed signer list stays on
                        // that object after this call returns.
                        signInfo.Signers = acceptableStrings.ToArray();
                        breakQuery = true;
                    }
                    if (!breakQuery)
                    {
                        acceptableCerts = null;
                    }
                }
            }
            if ((signerChecker == null) || signInfo.SignState == DocSignState.SIGN_STAMP || acceptableCerts == null)
            {
                if (signInfo.SignState == DocSignState.SIGN_REGISTRATOR)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetRegistratorCertSerial()));
                    if (rows.Length != 0)
                    {
                        _ = rows[0];
                    }
                    else
                    {
                        _ = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_STAMP)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetStampCertSerial()));
                    if (rows.Length != 0)
                    {
                        _ = rows[0];
                    }
                    else
                    {
                        _ = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_ACCOUNTANT)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetBuhCertSerial()));
                    if (rows.Length != 0)
                    {
                        _ = rows[0];
                    }
                    else
                    {
                        _ = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_DIRECTOR)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetDirCertSerial()));
                    if (rows.Length != 0)
                    {
                        _ = rows[0];
                    }
                    else
                    {
                        _ = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_EMPLOYEE)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetEmployeeCertSerial()));
                    if (rows.Length != 0)
                    {
                        _ = rows[0];
                    }
                    else
                    {
                        _ = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_INDIVIDUAL)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetFizCertSerial()));
                    if (rows.Length != 0)
                    {
                        _ = rows[0];
                    }
                    else
                    {
                        _ = cert_table[0];
                    }
                }
                else
                {
                    foreach (CertDS.CERTIFRow certRow in cert_table)
                    {
                        bool know_level = false;
                        if (signInfo.Signers == null)
                        {
                            if (signInfo.SignState == DocSignState.SIGN_COMPLITE_ANYBODY)
                            {
                                know_level = certRow.SIGNLEVEL != (int)DocSignState.SIGN_STAMP;
                            }
                            else know_level = true;
                        }
                        else
                        {
                            foreach (string drfo in signInfo.Signers)
                            {
                                if (drfo == certRow.DRFO)
                                {
                                    know_level = true;
                                    break;
                                }
                            }
                        }

                    }
                }
            }
            else
            {
                // Filtered path: the first acceptable certificate with a cached key wins and the
                // table shown is reduced to its serial; if none has a cached key, the table is
                // rebuilt from all acceptable serials so the user chooses among those only.
                foreach (CertInfo certInfo in acceptableCerts)
                {
                    signKeyInfo = DocSigner.GetCertKeyInfoBySignInfo(certInfo.SignState, certInfo.Serial, transId);
                    if (signKeyInfo != null)
                    {
                        break;
                    }
                }

                if (signKeyInfo == null)
                {
                    cert_table = new CertDS.CERTIFDataTable();
                    foreach (CertInfo certInfo in acceptableCerts)
                    {
                        cert_table.Merge(ObjHelper.GetCert.GetCertBySerial(certInfo.Serial, CertAppointment.Sign));
                    }
                }
                else
                {
                    cert_table = ObjHelper.GetCert.GetCertBySerial(signKeyInfo.CertSerial, CertAppointment.Sign);
                }

                var s = cert_table[0];
            }
            // The form receives the table as narrowed above together with the transaction id for
            // its own key lookups.
            FormSelectCert form = Client.Globals.MainWindow.CreateForm<FormSelectCert>(signInfo, cert_table, transId);
            try
            {
                // A form that already carries a DialogResult is not shown and its result is used
                // directly. Success also needs a certificate buffer, either a key buffer or a
                // token, and a password.
                if ((form.DialogResult != DialogResult.None ? form.DialogResult : Client.Globals.MainWindow.SafeShowDialog(form)) == DialogResult.OK &&
                    form.SelCertBuffer != null && (form.SelSKeyBuffer != null || form.Token.HasValue) && form.SelSKeyPwd != null)
                {
                    long certCode = form.CertCode;
                    // The key from the form is put in the cache under transId only when the form's
                    // SavePwd is false.
                    if (!form.SavePwd)
                    {
                        CertSKeyInfo ck_info = form.CertSKeyInfo;
                        SaveCertKeyInfoBySignInfo(ck_info, transId);
                    }
                    // SigningTempInfo.Pwd is always taken from a stamp key, and from a director
                    // key only while it is still empty; GetKeyByAnotherCertKey later tries this
                    // password against other certificates.
                    if (form.CertSignLevel == DocSignState.SIGN_STAMP || (form.CertSignLevel == DocSignState.SIGN_DIRECTOR &&
                        SigningTempInfo.Pwd == null))
                    {
                        SigningTempInfo.Pwd = form.SelSKeyPwd;
                    }

                    // The key directory is remembered globally; GetKeyByAnotherCertKey and
                    // CheckSKFiles read it.
                    Client.Globals.SkeyPath = form.SkeyPath;
                    string cryptSerial = form.CertSerial;
                    // Any non-empty selected serial is remembered as the registrator serial,
                    // whatever the role; the role-specific serial is saved in addition below.
                    if (!string.IsNullOrEmpty(cryptSerial))
                    {
                        SaveRegistratorCertSerial(cryptSerial);
                    }
                    if (signInfo.SignState == DocSignState.SIGN_ACCOUNTANT)
                    {
                        if (!string.IsNullOrEmpty(form.CertSerial))
                            SaveBuhCertSerial(form.CertSerial);
                    }
                    else if (signInfo.SignState == DocSignState.SIGN_DIRECTOR)
                    {
                        if (!string.IsNullOrEmpty(form.CertSerial))
                            SaveDirCertSerial(form.CertSerial);
                    }
                    else if (signInfo.SignState == DocSignState.SIGN_EMPLOYEE)
                    {
                        if (!string.IsNullOrEmpty(form.CertSerial))
                            SaveEmployeeCertSerial(form.CertSerial);
                    }
                    else if (signInfo.SignState == DocSignState.SIGN_STAMP)
                    {
                        if (!string.IsNullOrEmpty(form.CertSerial))
                            SaveStampCertSerial(form.CertSerial);
                    }
                    else if (signInfo.SignState == DocSignState.SIGN_INDIVIDUAL)
                    {
                        if (!string.IsNullOrEmpty(form.CertSerial))
                            SaveFizCertSerial(form.CertSerial);
                    }

                    // One log event per card, naming the requested role rather than the level of
                    // the certificate actually chosen.
                    foreach (long cardCode in cardCodes)
                    {
                        AddLogEvent(cardCode, GetSignLavelName(signInfo.SignState));
                    }

                    return form.CertSk;
                }
            }
            finally
            {
                Client.Globals.MainWindow.SafeDispose(form);
            }

            return null;
        }

        /// <summary>
        /// Shows the approval form and reports the user's decision. Returns false, with
        /// responseAccept false and responseText null, when the form is not confirmed; otherwise
        /// true with the form's Approve flag and comment.
        /// </summary>
        public static bool QueryDocResponse(SignInfo signInfo, out bool responseAccept, out string responseText)
        {
            responseText = null;
            responseAccept = false;
            FormApprove appForm = Client.Globals.MainWindow.CreateForm<FormApprove>(signInfo);
            try
            {
                if (Client.Globals.MainWindow.SafeShowDialog(appForm) != DialogResult.OK)
                {
                    return false;
                }
                bool accept = false;
                string text = null;
                // The form's properties are read through Utils.RunInMainThread into locals,
                // because a delegate cannot assign out parameters directly; the locals are copied
                // to them afterwards.
                Utils.RunInMainThread(delegate()
                                       {
                                           text = appForm.Comment;
                                           accept = appForm.Approve;
                                       });
                responseText = text;
                responseAccept = accept;
            }
            finally
            {
                Client.Globals.MainWindow.SafeDispose(appForm);
            }
            return true;
        }

        /// <summary>
        /// Tries the temporary password in SigningTempInfo against each certificate in certTable,
        /// loading missing certificate data from the registry first. The first certificate whose
        /// key file in Client.Globals.SkeyPath opens with that password yields a CertSk; null when
        /// none does.
        /// </summary>
        public static CertSk GetKeyByAnotherCertKey(CertDS.CERTIFDataTable certTable, DocSignState soCertType)
        {
            // Without a remembered key directory no key file can be searched, so null is returned
            // at once.
            if (string.IsNullOrEmpty(Client.Globals.SkeyPath))
            {
                return null;
            }

            string pwd = SigningTempInfo.Pwd;
            foreach (CertDS.CERTIFRow certRow in certTable)
            {
                if (certRow.IsCERTDATANull())
                {
                    certRow.CERTDATA = ObjHelper.GetCert.GetCertData(certRow.CODE);
                }

                byte[] sk = CertUtils.GetSKeyFromDirWithPassword(Client.Globals.SkeyPath, certRow.CERTDATA, pwd);
                if (sk != null)
                {
                    return new ZvitInterface.CertSk(certRow, sk, pwd);
                }
            }

            return null;
        }

        /// <summary>
        /// Shows the signer check form and, after confirmation, returns the cached key for
        /// topSignState with the Encipher appointment, rebuilt from the registry row of its serial.
        /// Without a serial the lookup takes the first cached entry of that exact state whose
        /// appointment fits. Null when the form is cancelled, no key is cached or the serial is not
        /// in the registry.
        /// </summary>
        public static CertSk QuerySkFromList(CertDS.CERTIFDataTable certTable, DocSignState topSignState, Guid? transId)
        {
            using (FormCheckSigners f = new FormCheckSigners(certTable, true))
            {
                if (f.ShowDialog() != DialogResult.OK) return null;
                CertSKeyInfo certKeyInfo = GetCertKeyInfoBySignInfo(topSignState, null, CertAppointment.Encipher, transId);
                if (certKeyInfo != null)
                {
                    CertDS.CERTIFDataTable cert_table_cash = ObjHelper.GetCert.GetCertBySerial(certKeyInfo.CertSerial, CertAppointment.All);
                    if (cert_table_cash.Count > 0)
                    {
                        return new ZvitInterface.CertSk(cert_table_cash[0], certKeyInfo.SKeyBuffer, certKeyInfo.SKeyPwd);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the registrator serial remembered for the resolved organisation:
        /// docSignInstance's orgCode when positive, otherwise Client.Globals.CurrentFirm. When
        /// nothing was saved it returns string.Empty, and callers that filter certificates by this
        /// serial then fall back to the first row.
        /// </summary>
        public static string GetRegistratorCertSerial()
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (registratorCertSerialList.ContainsKey(orgCode))
            {
                return registratorCertSerialList[orgCode];
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds or overwrites the registrator serial for the same resolved organisation; the
        /// dictionary is static, so the value lasts for the process and is shared by all instances.
        /// </summary>
        public static void SaveRegistratorCertSerial(string serial_code)
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (registratorCertSerialList.ContainsKey(orgCode))
            {
                registratorCertSerialList[orgCode] = serial_code;
            }
            else
            {
                registratorCertSerialList.Add(orgCode, serial_code);
            }
        }

        /// <summary>
        /// Stamp counterpart of GetRegistratorCertSerial with the same organisation resolution;
        /// MakeDocSign prefers the certificate row with this serial for stamp entries.
        /// </summary>
        public static string GetStampCertSerial()
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (stampCertSerialList.ContainsKey(orgCode))
            {
                return stampCertSerialList[orgCode];
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the stamp serial; MakeSignWithSKForm and QuerySignKeyForSignStage call it after
        /// the user picks a stamp key.
        /// </summary>
        public static void SaveStampCertSerial(string serial_code)
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (stampCertSerialList.ContainsKey(orgCode))
            {
                stampCertSerialList[orgCode] = serial_code;
            }
            else
            {
                stampCertSerialList.Add(orgCode, serial_code);
            }
        }

        /// <summary>
        /// Accountant counterpart of the serial lookups, keyed by the same resolved organisation
        /// code.
        /// </summary>
        public static string GetBuhCertSerial()
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (buhCertSerialList.ContainsKey(orgCode))
            {
                return buhCertSerialList[orgCode];
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the accountant serial for the resolved organisation, replacing any earlier one.
        /// </summary>
        public static void SaveBuhCertSerial(string serial_code)
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (buhCertSerialList.ContainsKey(orgCode))
            {
                buhCertSerialList[orgCode] = serial_code;
            }
            else
            {
                buhCertSerialList.Add(orgCode, serial_code);
            }
        }

        /// <summary>
        /// Director counterpart; an organisation without a saved director serial gets string.Empty.
        /// </summary>
        public static string GetDirCertSerial()
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (dirCertSerialList.ContainsKey(orgCode))
            {
                return dirCertSerialList[orgCode];
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the director serial for the resolved organisation.
        /// </summary>
        public static void SaveDirCertSerial(string serial_code)
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (dirCertSerialList.ContainsKey(orgCode))
            {
                dirCertSerialList[orgCode] = serial_code;
            }
            else
            {
                dirCertSerialList.Add(orgCode, serial_code);
            }
        }

        /// <summary>
        /// Employee counterpart of the serial lookups.
        /// </summary>
        public static string GetEmployeeCertSerial()
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (employeeCertSerialList.ContainsKey(orgCode))
            {
                return employeeCertSerialList[orgCode];
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the employee serial for the resolved organisation.
        /// </summary>
        public static void SaveEmployeeCertSerial(string serial_code)
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (employeeCertSerialList.ContainsKey(orgCode))
            {
                employeeCertSerialList[orgCode] = serial_code;
            }
            else
            {
                employeeCertSerialList.Add(orgCode, serial_code);
            }
        }

        /// <summary>
        /// Individual-signer counterpart of the serial lookups.
        /// </summary>
        public static string GetFizCertSerial()
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (fizCertSerialList.ContainsKey(orgCode))
            {
                return fizCertSerialList[orgCode];
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the individual-signer serial for the resolved organisation.
        /// </summary>
        public static void SaveFizCertSerial(string serial_code)
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            if (fizCertSerialList.ContainsKey(orgCode))
            {
                fizCertSerialList[orgCode] = serial_code;
            }
            else
            {
                fizCertSerialList.Add(orgCode, serial_code);
            }
        }

        /// <summary>
        /// Returns the DRFO of the certificate last chosen for the current subsystem and
        /// organisation, from the encryption or the signing dictionary. The key is "subsystem|org",
        /// for example "S|42" for subsystem S and organisation 42, so choices made in different
        /// subsystems do not overwrite one another.
        /// </summary>
        public static string GetLastSelectedDRFOCert(bool isForCrypt)
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            string key = string.Format("{0}|{1}", Client.Globals.MainWindow?.CurrentSubSystem(), orgCode);
            var refDict = isForCrypt ? lastSelectedCryptDRFOCert : lastSelectedSignDRFOCert;
            if (refDict.ContainsKey(key))
            {
                return refDict[key];
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the DRFO under the same "subsystem|org" key that GetLastSelectedDRFOCert reads,
        /// in the dictionary chosen by isForCrypt.
        /// </summary>
        public static void SaveLastSelectedDRFOCert(string DRFO, bool isForCrypt)
        {
            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }
            
            string key = string.Format("{0}|{1}", Client.Globals.MainWindow?.CurrentSubSystem(), orgCode);
            var refDict = isForCrypt ? lastSelectedCryptDRFOCert : lastSelectedSignDRFOCert;
            if (refDict.ContainsKey(key))
            {
                refDict[key] = DRFO;
            }
            else
            {
                refDict.Add(key, DRFO);
            }
        }

        /// <summary>
        /// Dispatches to the role-specific serial getter; the registrator and any other state
        /// return string.Empty here, so the registrator serial is reachable only through
        /// GetRegistratorCertSerial.
        /// </summary>
        public static string GetCertSerial(DocSignState docSignState)
        {
            switch (docSignState)
            {
                case DocSignState.SIGN_ACCOUNTANT:
                    return GetBuhCertSerial();
                case DocSignState.SIGN_DIRECTOR:
                    return GetDirCertSerial();
                case DocSignState.SIGN_STAMP:
                    return GetStampCertSerial();
                case DocSignState.SIGN_EMPLOYEE:
                    return GetEmployeeCertSerial();
                case DocSignState.SIGN_INDIVIDUAL:
                    return GetFizCertSerial();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Dispatches to the role-specific save; states without a case, including the registrator,
        /// are ignored.
        /// </summary>
        public static void SaveCertSerial(DocSignState docSignState, string serialCode)
        {
            switch (docSignState)
            {
                case DocSignState.SIGN_ACCOUNTANT:
                    SaveBuhCertSerial(serialCode);
                    break;
                case DocSignState.SIGN_DIRECTOR:
                    SaveDirCertSerial(serialCode);
                    break;
                case DocSignState.SIGN_STAMP:
                    SaveStampCertSerial(serialCode);
                    break;
                case DocSignState.SIGN_EMPLOYEE:
                    SaveEmployeeCertSerial(serialCode);
                    break;
                case DocSignState.SIGN_INDIVIDUAL:
                    SaveFizCertSerial(serialCode);
                    break;
            }
        }

        /// <summary>
        /// Signatures made by this instance, in order; several paths take the last element as the
        /// most recent signer, and the one-queue MakePackDocsSign replaces the list after each
        /// signed row to gather results per row.
        /// </summary>
        public List<DoneSignInfo> DoneSignInfoList
        {
            get { return _DoneSignInfoList; }
            set { _DoneSignInfoList = value; }
        }

        /// <summary>
        /// Remembered serials per organisation code, one dictionary per role; they are static and
        /// not locked, so every instance shares them for the life of the process.
        /// </summary>
        private static Dictionary<long, string> registratorCertSerialList = new Dictionary<long, string>();
        private static Dictionary<long, string> stampCertSerialList = new Dictionary<long, string>();
        private static Dictionary<long, string> buhCertSerialList = new Dictionary<long, string>();
        private static Dictionary<long, string> dirCertSerialList = new Dictionary<long, string>();
        private static Dictionary<long, string> employeeCertSerialList = new Dictionary<long, string>();
        private static Dictionary<long, string> fizCertSerialList = new Dictionary<long, string>();

        /// <summary>
        /// Last chosen DRFO per "subsystem|org" key, kept separately for signing and for
        /// encryption.
        /// </summary>
        private static Dictionary<string, string> lastSelectedSignDRFOCert = new Dictionary<string, string>();
        private static Dictionary<string, string> lastSelectedCryptDRFOCert = new Dictionary<string, string>();

        /// <summary>
        /// Key caches per organisation for keys used outside a crypto transaction.
        /// </summary>
        private static Dictionary<long, CertSKeyInfoList> certKeyInfoList = new Dictionary<long, CertSKeyInfoList>();
        /// <summary>
        /// Key caches per crypto transaction Guid: created by BeginCryptoTrans(true) or on first
        /// lookup, removed by EndCryptoTrans for that Guid, and emptied by ClearAll.
        /// </summary>
        private static Dictionary<Guid, CertSKeyInfoList> transKeyInfoList = new Dictionary<Guid, CertSKeyInfoList>();
        private List<DoneSignInfo> _DoneSignInfoList = new List<DoneSignInfo>();

        /// <summary>
        /// Returns the key list to use, creating and registering an empty one on first request, so
        /// the result is never null. With a transaction id the organisation is ignored and that
        /// transaction's list is used; otherwise the organisation's list is used.
        /// </summary>
        private static CertSKeyInfoList GetCertSKeyInfoList(long orgCode, Guid? transId)
        {
            if (transId != null)
            {
                if (transKeyInfoList.ContainsKey(transId.Value))
                {
                    return transKeyInfoList[transId.Value];
                }
                else
                {
                    CertSKeyInfoList list = new CertSKeyInfoList();
                    transKeyInfoList.Add(transId.Value, list);
                    return list;
                }
            }
            CertSKeyInfoList val;
            if (!certKeyInfoList.TryGetValue(orgCode, out val))
            {
                val = new CertSKeyInfoList();
                certKeyInfoList.Add(orgCode, val);
            }

            return val;
        }

        /// <summary>
        /// Fixed transaction id under which COM_CertToCache also stores the key it loads, so
        /// lookups made with this id find that key.
        /// </summary>
        public static Guid COM_TransId = new Guid("{96C3FA28-7C4F-443D-9089-BB1DC7BF80EA}");
        public static void SaveCertKeyInfoBySignInfo(CertSk newInfo, Guid? transId)
        {
            // Wraps the CertSk with SavePwdByUser false, so the stored key is sessional and later
            // removed by ClearTempSavedKeys.
            SaveCertKeyInfoBySignInfo(new CertSKeyInfo(newInfo, false), transId);
        }
        /// <summary>
        /// Stores a key in the caches. The organisation comes from the detached context of the
        /// certificate's EDRPOU when one exists, otherwise from docSignInstance and then the
        /// current firm. An entry with a compatible state and the same serial gets its key buffer
        /// and password refreshed; otherwise the new entry is added. A kept key saved under a
        /// transaction also goes into the organisation list, and every key except a sessional one
        /// inside a transaction also goes into the context key caches.
        /// </summary>
        public static void SaveCertKeyInfoBySignInfo(CertSKeyInfo newInfo, Guid? transId = null)
        {
            long orgCode = 0;
            CtxDetached orgCtx = CtxDetached.GetExistingInstance(newInfo.CertSk.CertEDRPOU);
            if (orgCtx != null)
            {
                orgCode = orgCtx.FirmCode;
            }
            else
            {
                if (orgCode <= 0 && docSignInstance != null)
                {
                    orgCode = docSignInstance.orgCode;
                }
                if (orgCode <= 0)
                {
                    orgCode = Client.Globals.CurrentFirm;
                }
            }

            CertSKeyInfoList certInfoList = GetCertSKeyInfoList(orgCode, transId);
            CertSKeyInfo oldInfo;
            // Refreshes only the key buffer and password of the stored entry; its state,
            // appointment and sessional flag stay as they were.
            if (certInfoList.TryGetValue(newInfo, out oldInfo))
            {
                oldInfo.SKeyBuffer = newInfo.SKeyBuffer;
                oldInfo.SKeyPwd = newInfo.SKeyPwd;
            }
            else
            {
                certInfoList.Add(newInfo);
            }
            // A key the user chose to keep is copied into the organisation list as well, so it
            // outlives the transaction list that EndCryptoTrans removes.
            if (transId != null)
            {
                if (newInfo.SavePwdByUser)
                {
                    certInfoList = GetCertSKeyInfoList(orgCode, null);
                    if (certInfoList.TryGetValue(newInfo, out oldInfo))
                    {
                        oldInfo.SKeyBuffer = newInfo.SKeyBuffer;
                        oldInfo.SKeyPwd = newInfo.SKeyPwd;
                    }
                    else
                    {
                        certInfoList.Add(newInfo);
                    }
                }
            }
            // Context key caches receive the key unless it is a sessional key saved inside a
            // transaction. For the current firm both the global context and the certificate's
            // detached context get it; for another organisation a detached context for that code
            // is obtained with the global settings and receives it.
            if (transId == null || newInfo.SavePwdByUser)
            {
                if (Client.Globals.Ctx.FirmCode.Equals(orgCode))
                {
                    Client.Globals.Ctx.KeysCache.Put(newInfo.CertSk);
                    if (orgCtx != null) orgCtx.KeysCache.Put(newInfo.CertSk);
                }
                else
                    CtxDetached.GetInstance(orgCode,
                            Client.Globals.UserID, Client.Globals.UseOCSP_TSP, Client.Globals.UseGovTSP,
                            Client.Globals.PrintDocRek, Client.Globals.Ctx).KeysCache.Put(newInfo.CertSk);
            }
        }

        /// <summary>
        /// Defaults the appointment to Sign.
        /// </summary>
        public static CertSKeyInfo GetCertKeyInfoBySignInfo(DocSignState signState, string certSerial = null, Guid? transId = null)
        {
            return GetCertKeyInfoBySignInfo(signState, certSerial, CertAppointment.Sign, transId);
        }
        /// <summary>
        /// Finds a cached key. With a transaction id the organisation list is tried first and its
        /// entry is returned only if the user kept it; then the transaction's list is searched. A
        /// serial narrows the search through the CertSKeyInfoList rules and ignores certApp;
        /// without a serial the first entry of exactly signState whose appointment equals certApp,
        /// or where either side is All, is returned. Example: an entry (SIGN_DIRECTOR, Encipher) is
        /// skipped for a Sign query, while (SIGN_DIRECTOR, All) is returned.
        /// </summary>
        public static CertSKeyInfo GetCertKeyInfoBySignInfo(DocSignState signState, string certSerial, CertAppointment certApp, Guid? transId = null)
        {
            long orgCode = 0;
            CertSKeyInfo certInfo;
            if (transId != null)
            {
                certInfo = GetCertKeyInfoBySignInfo(signState, certSerial, certApp, null);
                if (certInfo?.SavePwdByUser == true)
                {
                    return certInfo;
                }
            }
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }
            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            CertSKeyInfoList certInfoList = GetCertSKeyInfoList(orgCode, transId);
            if (!string.IsNullOrEmpty(certSerial))
            {
                if (certInfoList.TryGetValue(signState, certSerial, out certInfo))
                    return certInfo;
            }
            else if (certInfoList.Count > 0)
            {
                foreach (CertSKeyInfo checkInfo in certInfoList)
                {
                    if (checkInfo.SignState == signState && (certApp == CertAppointment.All ||
                        checkInfo.Appointment == CertAppointment.All || checkInfo.Appointment == certApp))
                        return checkInfo;
                }
                return null;
            }

            return null;
        }

        /// <summary>
        /// Finds a cached key by serial alone, ignoring state and appointment; an entry matches the
        /// serial as given or its TrimPublicKeyId form. As in GetCertKeyInfoBySignInfo, a kept key
        /// from the organisation list takes precedence when a transaction id is given.
        /// </summary>
        public static CertSKeyInfo GetCertKeyInfoBySerial(string certSerial, Guid? transId = null)
        {
            if (transId != null)
            {
                CertSKeyInfo certInfo1 = GetCertKeyInfoBySerial(certSerial, null);
                if (certInfo1?.SavePwdByUser == true)
                {
                    return certInfo1;
                }
            }

            long orgCode = 0;
            if (docSignInstance != null)
            {
                orgCode = docSignInstance.orgCode;
            }

            if (orgCode <= 0)
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            foreach (CertSKeyInfo cert_info in GetCertSKeyInfoList(orgCode, transId))
            {
                if (cert_info.CertSerial == certSerial || cert_info.CertSerial == CertUtils.TrimPublicKeyId(certSerial))
                {
                    return cert_info;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects the cached keys that fit si. With a transaction id it first takes the kept keys
        /// from the organisation-level result, then adds from the transaction's list. Without
        /// signers every entry is taken, skipping serials already collected. With signers an entry
        /// needs a compatible state, a DRFO among the signers and a compatible appointment. Returns
        /// null when nothing qualifies.
        /// </summary>
        public static CertSKeyInfoList GetCertSkInfoListBySignInfo(SignInfo si, CertAppointment app, Guid? transId)
        {
            CertSKeyInfoList sk_info_list = null;
            long orgCode;
            if (transId != null)
            {
                CertSKeyInfoList certInfo1 = GetCertSkInfoListBySignInfo(si, app, null);
                if (certInfo1 != null)
                {
                    foreach (CertSKeyInfo certInfo in certInfo1)
                    {
                        if (certInfo?.SavePwdByUser == true)
                        {
                            if (sk_info_list == null)
                            {
                                sk_info_list = new CertSKeyInfoList();
                            }
                            sk_info_list.Add(certInfo);
                        }
                    }
                }
            }
            if (docSignInstance != null && docSignInstance.orgCode > 0)
            {
                orgCode = docSignInstance.orgCode;
            }
            else
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            CertSKeyInfoList cert_list = GetCertSKeyInfoList(orgCode, transId);
            // No signers: neither state nor appointment is checked, and only duplicates by serial
            // are skipped.
            if (si.Signers == null || si.Signers.Length==0)
            {
                foreach (CertSKeyInfo sk_info in cert_list)
                {
                    if (sk_info_list == null)
                    {
                        sk_info_list = new CertSKeyInfoList();
                    }
                    else
                    {
                        //дубль сертифіката
                        if (sk_info_list.Any(k => k.CertSerial == sk_info.CertSerial)) continue;
                    }
                    
                    sk_info_list.Add(sk_info);
                }

                return sk_info_list;
            }

            foreach (CertSKeyInfo sk_info in cert_list)
            {
                // State compatibility here covers accountant, director and employee against
                // SIGN_COMPLITE_ANYBODY; individual signers match only by equal state, unlike in
                // CertSKeyInfoList.IndexOf.
                if (sk_info.SignState == si.SignState ||
                    (si.SignState == DocSignState.SIGN_COMPLITE_ANYBODY && (sk_info.SignState == DocSignState.SIGN_ACCOUNTANT ||
                    sk_info.SignState == DocSignState.SIGN_DIRECTOR || sk_info.SignState == DocSignState.SIGN_EMPLOYEE)) ||
                    (sk_info.SignState == DocSignState.SIGN_COMPLITE_ANYBODY && (si.SignState == DocSignState.SIGN_ACCOUNTANT ||
                    si.SignState == DocSignState.SIGN_DIRECTOR || si.SignState == DocSignState.SIGN_EMPLOYEE)))
                {
                    // Array.IndexOf compares the entry's DRFO with each signer by string equality.
                    if (Array.IndexOf(si.Signers, sk_info.DRFO) < 0)
                        continue;
                
                    if (app != sk_info.Appointment && app != CertAppointment.All && sk_info.Appointment != CertAppointment.All)
                        continue;
                
                    //дубль сертифіката
                    if (sk_info_list == null)
                    {
                        sk_info_list = new CertSKeyInfoList();
                    }
                    else if (sk_info_list.Any(k => k.CertSerial == sk_info.CertSerial)) continue;

                    sk_info_list.Add(sk_info);
                    
                }
            }
            return sk_info_list;
        }

        /// <summary>
        /// Returns the cached CertSk for the signers, state and appointment. The transaction's
        /// list, or the organisation list when transId is null, is searched first; with a
        /// transaction the organisation list is a fallback whose hit counts only if the user kept
        /// that key.
        /// </summary>
        public static CertSk GetKeyBySigners(Guid? transId, DocSignState signState, CertAppointment app, params string[] signers)
        {
            CertSKeyInfo skInfo;
            long orgCode;
            if (docSignInstance != null && docSignInstance.orgCode > 0)
            {
                orgCode = docSignInstance.orgCode;
            }
            else
            {
                orgCode = Client.Globals.CurrentFirm;
            }

            skInfo = FindKeyInCache(GetCertSKeyInfoList(orgCode, transId), signState, app, signers);
            if (skInfo == null && transId != null)
            {
                skInfo = FindKeyInCache(GetCertSKeyInfoList(orgCode, null), signState, app, signers);
                if (skInfo != null && !skInfo.SavePwdByUser)
                {
                    skInfo = null;
                }
            }
            return skInfo?.CertSk;
        }

        /// <summary>
        /// Filters skList in three steps and returns the first survivor in list order, or null.
        /// Signers, when given, must include the key's DRFO by ordinal comparison; a negative
        /// signState turns the state filter off; the appointment must equal app, or either side
        /// must be All.
        /// </summary>
        private static CertSKeyInfo FindKeyInCache(List<CertSKeyInfo> skList, DocSignState signState, CertAppointment app, params string[] signers)
        {
            if (skList == null)
            {
                return null;
            }

            IEnumerable<CertSKeyInfo> found;
            if (signers == null)
            {
                found = skList;
            }
            else
            {
                found = skList.Where(certSk => signers.Any(signer =>
                    string.Compare(signer, certSk.CertSk.CertDRFO, StringComparison.Ordinal) == 0));
            }

            // Casting the state to int lets callers pass a negative value to accept keys of any
            // state.
            if ((int)signState >= 0)
            {
                found = found.Where(certSk =>
                {
                    DocSignState state = certSk.CertSk.SignState;
                    return state == signState ||
                           (state == DocSignState.SIGN_COMPLITE_ANYBODY && (signState == DocSignState.SIGN_ACCOUNTANT ||
                               signState == DocSignState.SIGN_DIRECTOR || signState == DocSignState.SIGN_EMPLOYEE)) ||
                           ((state == DocSignState.SIGN_ACCOUNTANT || state == DocSignState.SIGN_DIRECTOR ||
                             state == DocSignState.SIGN_EMPLOYEE) && signState == DocSignState.SIGN_COMPLITE_ANYBODY);
                });
            }

            found = found.Where(certSk => app == CertAppointment.All || app == certSk.CertSk.CertAppointment ||
                                          certSk.CertSk.CertAppointment == CertAppointment.All);
            return found.FirstOrDefault();
        }

        /// <summary>
        /// Starts with the current firm's code and EDRPOU. This constructor does not register the
        /// instance as docSignInstance; CreateInstance assigns its result itself.
        /// </summary>
        protected DocSigner(SubSystems subSys)
        {
            orgCode = Client.Globals.CurrentFirm;
            orgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            SubSys = subSys;
        }

        /// <summary>
        /// Registers the new object as docSignInstance, so the static helpers follow this
        /// instance's orgCode from now on; every batch signing method creates its signer through
        /// this constructor.
        /// </summary>
        public DocSigner(ZFormPartSubSys sub_system_type, SubSystems subSys)
            : this(subSys)
        {
            subSystemType = sub_system_type;
            docSignInstance = this;
        }

        /// <summary>
        /// Reuses the shared instance, creating it only when none exists, loads the registry data
        /// for doc_sign_code and takes its first row. orgCode is reset to the current firm, while
        /// signQueueList, DoneSignInfoList and SubSys stay as the instance already had them.
        /// </summary>
        public static DocSigner CreateInstance(long doc_sign_code, ZFormPartSubSys sub_system_type, SubSystems subSys)
        {
            if (docSignInstance == null)
            {
                docSignInstance = new DocSigner(subSys);
            }

            DOCSIGNDataTable docSignTable = RepManagerObject.GetDocumentSigningData(null, doc_sign_code);
            docSignInstance.docSignRow = docSignTable[0];
            docSignInstance.subSystemType = sub_system_type;
            docSignInstance.orgCode = Client.Globals.CurrentFirm;
            return docSignInstance;
        }

        /// <summary>
        /// Same as the code-based overload, with the row supplied by the caller.
        /// </summary>
        public static DocSigner CreateInstance(DOCSIGNRow doc_sign_row, ZFormPartSubSys sub_system_type, SubSystems subSys)
        {
            if (docSignInstance == null)
            {
                docSignInstance = new DocSigner(subSys);
            }

            docSignInstance.docSignRow = doc_sign_row;
            docSignInstance.subSystemType = sub_system_type;
            docSignInstance.orgCode = Client.Globals.CurrentFirm;
            return docSignInstance;
        }

        /// <summary>
        /// Returns the shared instance to the current firm after a main-organisation switch and
        /// clears its queue, so the next CheckSignQueue rebuilds it for that firm.
        /// </summary>
        public static void ReSetOrgInfo()
        {
            if (docSignInstance != null)
            {
                docSignInstance.orgCode = Client.Globals.CurrentFirm;
                docSignInstance.orgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                docSignInstance.signQueueList = null;
                docSignInstance._UsedMainOrg = false;
            }
        }

        /// <summary>
        /// Document object whose status the signing code updates; SignCertRequest sets it before
        /// signing.
        /// </summary>
        public virtual ZDocumentImplData SetDocInfo
        {
            get { return docImplData; }
            set { docImplData = value; }
        }

        /// <summary>
        /// True when the registry holds at least one signing row for the code.
        /// </summary>
        public static bool IsDocumentInSigningState(long doc_sign_code)
        {
            return RepManagerObject.GetDocumentSigningData(null, doc_sign_code).Count != 0;
        }

        public static IReps RepManagerObject
        {
            // Resolved from the environment's provider on every access; the as-cast yields null
            // when the provider returns another type.
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps; }
        }

        public static ISignSettings SignSettManagerObject
        {
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ISignSettings)) as ISignSettings; }
        }

        public static ICert CertManagerObject
        {
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICert)) as ICert; }
        }

        /// <summary>
        /// Признак, что идет процесс криптографических вычислений
        /// </summary>
        public static bool InCryptoTrans { get { return inCryptoTransaction != 0; } }

        /// <summary>
        /// Nesting count of crypto transactions: BeginCryptoTrans increments it atomically,
        /// EndCryptoTrans decrements it under a lock.
        /// </summary>
        private static int inCryptoTransaction = 0;
        /// <summary>
        /// Opens a crypto transaction. With newKeysCache a fresh Guid gets its own empty key list
        /// and is returned, and it must be passed to EndCryptoTrans to remove that list; otherwise
        /// null is returned and keys go to the organisation lists.
        /// </summary>
        public static Guid? BeginCryptoTrans(bool newKeysCache = false)
        {
            Interlocked.Increment(ref inCryptoTransaction);
            if (newKeysCache)
            {
                Guid newId = Guid.NewGuid();
                transKeyInfoList.Add(newId, new CertSKeyInfoList());
                return newId;
            }

            return null;
        }

        /// <summary>
        /// Closes a crypto transaction under a lock on the type: decrements the count, drops the
        /// transaction's key list, clamps the count at zero and, when it reaches zero, clears every
        /// key the user did not keep. Example: after two Begin calls the first End leaves the count
        /// at 1 and sessional keys stay; the second brings it to 0 and clears them.
        /// </summary>
        public static void EndCryptoTrans(Guid? transId = null)
        {
            lock (typeof(DocSigner))
            {
                inCryptoTransaction--;
                if (transId != null)
                {
                    transKeyInfoList.Remove(transId.Value);
                }
                if (inCryptoTransaction < 0)
                {
                    inCryptoTransaction = 0;
                }

                if (inCryptoTransaction == 0)
                {
                    ClearTempSavedKeys();
                }
            }
        }

        /// <summary>
        /// Empties every organisation list, empties but keeps every transaction list and clears the
        /// global context's key cache, so kept keys are dropped as well. DoMakeSign calls it after
        /// a token password error, and MakeSpecialDPI02001DocSign calls it before each entry and at
        /// the end.
        /// </summary>
        public static void ClearAll()
        {
            certKeyInfoList.Clear();
            foreach (var secondaryList in transKeyInfoList)
            {
                secondaryList.Value.Clear();
            }
            Client.Globals.Ctx.KeysCache.ClearCache();
        }

        /// <summary>
        /// Removes only sessional keys, those with SavePwdByUser false, from every organisation and
        /// transaction list, then clears the temporary keys of the global context and of all
        /// detached contexts. Entries are collected first and removed afterwards because a List
        /// cannot be changed while it is being enumerated.
        /// </summary>
        public static void ClearTempSavedKeys()
        {
            foreach (CertSKeyInfoList certInfoList in certKeyInfoList.Values)
            {
                if (certInfoList != null)
                {
                    CertSKeyInfoList removeItems = new CertSKeyInfoList();
                    foreach (CertSKeyInfo cert_info in certInfoList)
                    {
                        if (!cert_info.SavePwdByUser)
                            removeItems.Add(cert_info);
                    }

                    foreach (CertSKeyInfo cert_info in removeItems)
                    {
                        certInfoList.Remove(cert_info);
                    }
                }
            }

            foreach (CertSKeyInfoList certInfoList in transKeyInfoList.Values)
            {
                if (certInfoList != null)
                {
                    CertSKeyInfoList removeItems = new CertSKeyInfoList();
                    foreach (CertSKeyInfo cert_info in certInfoList)
                    {
                        if (!cert_info.SavePwdByUser)
                            removeItems.Add(cert_info);
                    }

                    foreach (CertSKeyInfo cert_info in removeItems)
                    {
                        certInfoList.Remove(cert_info);
                    }
                }
            }

            Client.Globals.Ctx.ClearTempKeys();
            CtxDetached.ClearAllTempKeys();
        }

        /// <summary>
        /// Signs a batch with one queue shared by all rows. For each queue entry i it signs every
        /// row whose SIGNNUM equals i; in the Discussion state only the last queue entry is used,
        /// at index 0. The out list is this signer's own DoneSignInfo list. Returns false when the
        /// queue is invalid or a signature fails, and a failure stops the remaining work.
        /// </summary>
        private static bool MakePackDocsSign(DOCSIGNDataTable docSignTable, ZFormPartSubSys subSystemType,
            DocSendStt docSendStt, SubSystems subSys,
            StringBuilder signProto,
            out List<DoneSignInfo> doneSignInfoList,
            bool useCadesSign, Guid? transId)
        {
            // A fresh signer with packet signing on and the current firm; through the public
            // constructor it also becomes docSignInstance.
            DocSigner docSigner = new DocSigner(subSystemType, subSys) {usePacketSign = true, orgCode = Client.Globals.CurrentFirm};
            doneSignInfoList = docSigner._DoneSignInfoList;
            bool stop_sign = false;
            
            try
            {
                docSigner.CreateSignQueueList();

                if (!docSigner.CheckSignQueue())
                    return false;

                SignInfo[] signInfos = null;
                if (docSendStt == DocSendStt.Discussion)
                {
                    // Example: a three-entry queue in Discussion becomes a one-element array
                    // holding the third entry, which is then applied to rows whose SIGNNUM is 0.
                    if (docSigner.signQueueList.Length > 0)
                    {
                        signInfos = new SignInfo[1];
                        signInfos[0] = docSigner.signQueueList[docSigner.signQueueList.Length - 1];
                    }
                }
                else
                    signInfos = docSigner.signQueueList;

                if (signInfos != null)
                {
                    for (int i = 0; i < signInfos.Length; i++)
                    {
                        SignInfo signInfo = signInfos[i];
                        if (stop_sign) break;
                        // The packet key is cleared at the start of each queue entry, so a key
                        // chosen for one role is reused across the rows of that entry but not
                        // carried into the next role.
                        if (docSigner.sKeyPacket != null)
                            docSigner.sKeyPacket = null;

                        foreach (DOCSIGNRow docSignRow in docSignTable)
                        {
                            if (stop_sign) break;
                            // A null SIGNNUM counts as zero signatures done.
                            int signNum = docSignRow.IsSIGNNUMNull() ? 0 : docSignRow.SIGNNUM;
                            if (i == signNum)
                            {
                                docSigner.docSignRow = docSignRow;
                                if (!docSigner.MakeDocSign(signInfo, true, signNum, false,
                                        subSys, signProto, null, useCadesSign, transId))
                                {
                                    stop_sign = true;
                                    Logger.LogDebug("DocSigner.MakePackDocsSign", "DocSigner.cs MakePackDocsSign( stopSign !docSigner.MakeDocSign(");
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Packet state is reset on every exit, including one caused by an exception.
                docSigner.sKeyPacket = null;
                docSigner.usePacketSign = false;
            }
            return !stop_sign;
        }

        public static bool MakePackDocsSign(DOCSIGNDataTable doc_sign_table,
            ZFormPartSubSys sub_system_type, SubSystems subSys, Guid? transId = null)
        {
            bool stop_sign;

            // Forwards with no signer checker and no protocol; the stop flag is discarded.
            return MakePackDocsSign(doc_sign_table, sub_system_type, out stop_sign, null, subSys, transId);
        }

        public static bool MakePackDocsSignAdaptive(DOCSIGNDataTable doc_sign_table, ZFormPartSubSys sub_system_type,
            SignerChecker signerChecker,
            SubSystems subSys, bool useCadesSign, Guid? transId, bool stopAfterApprove)
        {
            // Forwards without a protocol builder.
            return
                MakePackDocsSignAdaptive(doc_sign_table, sub_system_type,
                    signerChecker, subSys, null,
                    useCadesSign, transId, stopAfterApprove);
        }
        
        public static bool MakePackDocsSignAdaptive(DOCSIGNDataTable doc_sign_table, ZFormPartSubSys sub_system_type,
            SignerChecker signerChecker, SubSystems subSys, StringBuilder signProto, bool useCadesSign, Guid? transId, bool stopAfterApprove = false)
        {
            // Forwards as a foreground run that may ask for keys and saves the document status.
            return
                MakePackDocsSignAdaptive(doc_sign_table, sub_system_type,
                    signerChecker, subSys, false, true, signProto, true,
                    useCadesSign, transId, stopAfterApprove);
        }

        /// <summary>
        /// Signs a set of rows one document at a time, building a fresh queue for each row and
        /// applying the queue entry that matches the row's SIGNNUM. Keys chosen for a state are
        /// kept in _DocSignPackets and reused for later documents. A row whose queue fails the
        /// check is removed from the registry unless its route is a response. After a document
        /// completes without a stop, the run continues in background mode. Returns true only when
        /// nothing stopped and at least one row had a valid queue.
        /// </summary>
        public static bool MakePackDocsSignAdaptive(DOCSIGNDataTable doc_sign_table, ZFormPartSubSys sub_system_type,
            SignerChecker signerChecker, SubSystems subSys, bool isBackground, bool canQueryKeys, StringBuilder signProto,
            bool saveSendStt, bool useCadesSign, Guid? transId, bool stopAfterApprove = false)
        {
            // The subsystem check runs before any signer is built; when it fails nothing is
            // signed.
            if (!PDRstUtils.CheckSubsystem(subSys)) return false;
            
            // The signer keeps packet signing on with the current firm's code and EDRPOU unless
            // CheckMainOrg switches them below.
            DocSigner docSigner = new DocSigner(sub_system_type, subSys);
            docSigner._DocSignPackets = new Dictionary<DocSignState, CertSKeyInfo>();
            bool stop_sign = false;
            bool was_one = false;
          
            docSigner.usePacketSign = true;
            docSigner.orgCode = Client.Globals.CurrentFirm;
            docSigner.orgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            
            // May switch the signer to the main organisation based on the first row's card; the
            // finally block switches back through ReSetOrgInfo.
            CheckMainOrg(docSigner, doc_sign_table);
            
            try
            {
                // Rows are visited in SIGNNUM order through the default view, so documents with
                // fewer signatures done come first.
                doc_sign_table.DefaultView.Sort = "SIGNNUM ASC";
                var info = new Dictionary<long, bool>();
                List<long> forms = new List<long>();
                foreach (DataRowView doc_sign_row_view in doc_sign_table.DefaultView)
                {
                    // Card codes of all rows, passed to every MakeDocSign so that email-link
                    // sending covers the whole set.
                    forms.Add(((DOCSIGNRow) doc_sign_row_view.Row).CARDCODE);
                }
                foreach (DataRowView doc_sign_row_view in doc_sign_table.DefaultView)
                {
                    // After a failure the loop continues only when a cancellation index above zero
                    // was recorded, and later documents are then signed only up to that index.
                    // Example: the user cancels at entry 2 of the first document, so the next
                    // documents receive entries 0 and 1 only.
                    if (stop_sign && docSigner._signingCanceledAt <= 0)
                        break;
                        
                    DOCSIGNRow docSignRow = doc_sign_row_view.Row as DOCSIGNRow;
                    docSigner.docSignRow = docSignRow;
                        
                    docSigner.CreateSignQueueList();

                    // A row without a usable queue is taken out of the registry, its signing
                    // operations deleted and its status reset to 0, except for documents on a
                    // response route.
                    if (!docSigner.CheckSignQueue())
                    {
                        if (ObjHelper.GetRTFs.GetDocRoute(docSignRow.CARDCODE) != RTFDocRoute.e_dr_Response)
                        {
                            if (RepManagerObject.DeleteFromDocSigningReestr((long)docSignRow.CODE, docSignRow.CARDCODE))
                            {
                                RepManagerObject.DeleteSigningDocOpers(docSignRow.CARDCODE);
                                RepManagerObject.SaveDocSTT(docSignRow.CARDCODE, 0);
                            }
                        }
                    }
                    else
                    {
                        was_one = true;
                        DOCSIGNDataTable custom_doc_sign_table = null;
                        // Number of queue entries to walk: the whole queue, or the entries before
                        // the recorded cancellation.
                        int count = (docSigner._signingCanceledAt == -1) ? docSigner.signQueueList.Length : docSigner._signingCanceledAt;
                        
                        bool single_doc_sign = false;
                        bool isRtfDocument = false;
                        int i = 0;
                        for (; i < count; i++)
                        {
                            SignInfo signInfo = docSigner.signQueueList[i];
                            // When reports go to the main organisation, the stamp entry and every
                            // later entry are left out.
                            if (Client.Globals.SendRepsToMain && signInfo.SignState == DocSignState.SIGN_STAMP)
                                break;

                            if (!isRtfDocument)
                            {
                                // The key chosen during the previous entry is stored under its
                                // state; the first key stored for a state is the one kept.
                                if (docSigner.sKeyPacket != null && !docSigner._DocSignPackets.ContainsKey(docSigner.sKeyPacket.SignState))
                                {

                                    docSigner._DocSignPackets.Add(docSigner.sKeyPacket.SignState, docSigner.sKeyPacket);
                                }
                                // A document whose first entry is SIGN_COMPLITE_ANYBODY reuses any
                                // stored accountant, director or employee key; other entries reuse
                                // the key stored for their own state, or none.
                                if (i == 0 && docSigner.signQueueList[0].SignState == DocSignState.SIGN_COMPLITE_ANYBODY)
                                {
                                    docSigner.sKeyPacket = null;
                                    foreach (KeyValuePair<DocSignState, CertSKeyInfo> sigPack in docSigner._DocSignPackets)
                                    {
                                        if (sigPack.Key == DocSignState.SIGN_ACCOUNTANT || sigPack.Key == DocSignState.SIGN_DIRECTOR ||
                                            sigPack.Key == DocSignState.SIGN_EMPLOYEE)
                                        {
                                            docSigner.sKeyPacket = sigPack.Value;
                                            break;
                                        }
                                    }
                                }
                                else
                                    docSigner._DocSignPackets.TryGetValue(docSigner.signQueueList[i].SignState, out docSigner.sKeyPacket);
                            }

                            // Once a failure has happened, the walk stops at the recorded
                            // cancellation index.
                            if (stop_sign && i >= docSigner._signingCanceledAt)
                                break;
                            // Read from the row on every iteration, so if a signature advances
                            // SIGNNUM the next queue entry can be applied to the same document
                            // within this pass.
                            int signNum = docSignRow.IsSIGNNUMNull() ? 0 : docSignRow.SIGNNUM;
                            if (i == signNum)
                            {
                                // The signed file is not loaded in the row: a one-row copy is
                                // made, the blob is fetched and unpacked with LZMA when possible,
                                // and signing works on the copy, whose columns are copied back
                                // later without SIGNFILE.
                                if (docSignRow.IsSIGNFILENull())
                                {
                                    single_doc_sign = true;
                                    custom_doc_sign_table = new DOCSIGNDataTable();
                                    custom_doc_sign_table.ImportRow(docSignRow);
                                    byte[] compZipSignFile = ObjHelper.GetReps.GetDocumentSigningBlob(docSignRow.CARDCODE, null);
                                    byte[] zipSignFile;
                                    if (compZipSignFile != null && ZipPacker.UnpackXmlLZMA(compZipSignFile, out zipSignFile))
                                        compZipSignFile = zipSignFile;

                                    custom_doc_sign_table[0].SIGNFILE = compZipSignFile;
                                    docSignRow = custom_doc_sign_table[0];
                                }
                                docSigner.docSignRow = docSignRow;

                                // A card with form code 0 is treated as an RTF document, which
                                // turns packet signing off for the rest of this run.
                                isRtfDocument = ObjHelper.GetReps.GetFormCodeByCardCode(Convert.ToInt64(docSignRow.CARDCODE)) == 0;
                                if (isRtfDocument)
                                {
                                    docSigner.usePacketSign = false;
                                }

                                // Foreground runs save the document signature at every entry;
                                // background runs save it only at the last entry of the walk.
                                if (
                                    !docSigner.MakeDocSign(signInfo, true, signNum, false,
                                                            subSys, !isBackground || i == count - 1, canQueryKeys, saveSendStt,
                                                            signProto, useCadesSign, isRtfDocument, signerChecker, transId, stopAfterApprove, forms))
                                {
                                    stop_sign = true;
                                    // When signing fails for a row that was already signed earlier
                                    // in this pass, background runs save it back into the registry
                                    // with the last signer's name, so the partial result is kept.
                                    if (info.ContainsKey((long)docSignRow.CODE))
                                    {
                                        if (isBackground)
                                        {
                                            // сохраняем в реестре подписание, на котором уже ничего не получилось подписать
                                            custom_doc_sign_table = new DOCSIGNDataTable();
                                            custom_doc_sign_table.ImportRow(docSignRow);
                                            ObjHelper.GetReps.SaveDocInSigningReestr(custom_doc_sign_table, docSignRow.SIGNFILE,
                                            docSigner._DoneSignInfoList.Count > 0
                                                ? docSigner._DoneSignInfoList[docSigner._DoneSignInfoList.Count - 1].
                                                    GetSignerName()
                                                : null,
                                            true
                                            );
                                            docSignRow.AcceptChanges();
                                        }
                                    }
                                }
                                else
                                {
                                    // Marks the row as signed at least once in this pass; images
                                    // and the partial save depend on this mark.
                                    info[(long)docSignRow.CODE] = true;
                                }

                            }
                        }
                        // The walk ended before count because of the stamp break or the
                        // cancellation index: in background mode the row is saved with the last
                        // signature made.
                        if (isBackground && i < count && docSigner._DoneSignInfoList.Count > 0)
                        {
                            DocSignHelper.SaveDocSignRow(docSignRow, docSigner._DoneSignInfoList[docSigner._DoneSignInfoList.Count - 1], docSignRow.SIGNNUM,
                                                         Client.Globals.UserLogin, ResourceLifeTimeManager.IsNetRealization, true, true, false);
                        }
                        //мы должны сохранить изменения в файле изображении здесь, потом, когда удалим данные из реестра - 
                        //работать в подписании документов больше не будет у нас.
                        if (info.ContainsKey((long)docSignRow.CODE))
                        {
                            // RTF documents refresh their images from the card; others get sign
                            // images built from this signer's done list.
                            if (isRtfDocument)
                            {
                                new RtfDocImages(Client.Globals.Ctx, docSignRow.CARDCODE, null, false, null).RefreshImages();
                            }
                            else
                            {
                                DocSignHelper.SaveSignImages(docSignRow.CARDCODE, docSigner.orgCode, docSigner._DoneSignInfoList);
                            }
                        }
                        // After a document finishes without a stop, signing runs in background
                        // mode, which changes when the document signature is saved.
                        if (!stop_sign) isBackground = true; 

                        // Copies every column except SIGNFILE from the working copy back to the
                        // view's row, so the original row is updated without holding the large
                        // buffer, then disposes the copy and forces a full collection to release
                        // it.
                        if (single_doc_sign)
                        {
                            single_doc_sign = false;
                            if (custom_doc_sign_table != null)
                                foreach (DataColumn dataColumn in custom_doc_sign_table.Columns)
                                {
                                    if (doc_sign_table.Columns.Contains(dataColumn.ColumnName) &&
                                        dataColumn.ColumnName != "SIGNFILE")
                                    {
                                        ((DOCSIGNRow)doc_sign_row_view.Row)[dataColumn.ColumnName] =
                                            custom_doc_sign_table[0][dataColumn];
                                    }
                                }
                            custom_doc_sign_table.Dispose();
                            custom_doc_sign_table = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            GC.Collect();
                        }
                    }
                }
            }
            finally
            {
                docSigner.sKeyPacket = null;
                docSigner.usePacketSign = false;
                if (docSigner._UsedMainOrg)
                {
                    ReSetOrgInfo();
                }
            }

            // Non-short-circuit AND of two booleans: success needs no stop and at least one row
            // with a valid queue.
            return (!stop_sign) & was_one;
        }

        /// <summary>
        /// Forwards without a protocol builder.
        /// </summary>
        public static bool MakePackDocsSign(DOCSIGNDataTable doc_sign_table,
            ZFormPartSubSys sub_system_type, out bool stop_sign, SignerChecker signerChecker, 
            SubSystems subSys, Guid? transId)
        {
            return MakePackDocsSign(doc_sign_table, sub_system_type, out stop_sign, signerChecker,
                                    subSys, null, transId);
        }

        /// <summary>
        /// Signs all rows with one queue built before the loop. For each queue entry i it signs
        /// every row whose SIGNNUM equals i and collects each row's done signatures; after the loop
        /// it saves sign images for the rows that were signed. An invalid queue removes the
        /// non-response rows from the registry and returns false.
        /// </summary>
        public static bool MakePackDocsSign(DOCSIGNDataTable doc_sign_table,
            ZFormPartSubSys sub_system_type, out bool stop_sign, SignerChecker signerChecker, 
            SubSystems subSys, StringBuilder signProto, Guid? transId)
        {
            // Becomes docSignInstance through the public constructor and stays so after the batch.
            DocSigner docSigner = new DocSigner(sub_system_type, subSys);
            stop_sign = false;

            //теперь подписание пакетом можно отключить запретом подписания контроллёра журнала
            docSigner.usePacketSign = (signerChecker == null);

            docSigner.orgCode = Client.Globals.CurrentFirm;
            docSigner.orgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            // Only for the reporting subsystem does the first row feed the queue; otherwise, with
            // no row set, the queue comes from the sign settings of the organisation and subsystem
            // type.
            if (sub_system_type == ZFormPartSubSys.REPORTING)
            {
                docSigner.docSignRow = doc_sign_table.Count > 0 ? doc_sign_table[0] : null;
            }

            CheckMainOrg(docSigner, doc_sign_table);

            try
            {
                docSigner.CreateSignQueueList();

                if (!docSigner.CheckSignQueue())
                {
                    IRTFs rtfs = ObjHelper.GetRTFs;
                    foreach(DOCSIGNRow x in doc_sign_table)
                    {
                        if (rtfs.GetDocRoute(x.CARDCODE) != RTFDocRoute.e_dr_Response)
                        {
                            if (RepManagerObject.DeleteFromDocSigningReestr((long)x.CODE, x.CARDCODE))
                            {
                                RepManagerObject.DeleteSigningDocOpers(x.CARDCODE);
                                RepManagerObject.SaveDocSTT(x.CARDCODE, 0);
                            }
                        }
                    }
                    return false;
                }

                Dictionary<long, bool> info = new Dictionary<long, bool>();
                Dictionary<long, List<DoneSignInfo>> doneSignInfoList = new Dictionary<long, List<DoneSignInfo>>();
                for (int i = 0; i < docSigner.signQueueList.Length; i++)
                {
                    SignInfo signInfo = docSigner.signQueueList[i];
                    // && binds tighter than ||, so this reads (SendRepsToMain and stamp) or
                    // stop_sign: the stamp entry ends the walk for main-organisation reporting,
                    // and any failure ends it too.
                    if (Client.Globals.SendRepsToMain && signInfo.SignState == DocSignState.SIGN_STAMP || stop_sign)
                        break;
                    if (docSigner.sKeyPacket != null)
                        docSigner.sKeyPacket = null;

                    foreach (DOCSIGNRow doc_sign_row in doc_sign_table)
                    {
                        if (stop_sign)
                            break;
                        // Read once per row and entry; if a signature advances SIGNNUM, the row
                        // matches the next entry on the following outer iteration.
                        int sign_num = doc_sign_row.IsSIGNNUMNull() ? 0 : doc_sign_row.SIGNNUM;
                        if (i == sign_num)
                        {
                            long cardCode = doc_sign_row.CARDCODE;
                            long formCode = ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
                            ZFormPart part = (ZFormPart) ObjHelper.GetReps.GetFormPart(formCode);
                            var useSubSys = subSys;
                            // Work-change orders are signed under the personnel subsystem and with
                            // CAdES.
                            if (part == ZFormPart.WORK_CHANGE_ORDER)
                            {
                                useSubSys = SubSystems.APP_SUBSYSTEM_CADR;
                            } 
                            
                            docSigner.docSignRow = doc_sign_row;

                            if (!docSigner.MakeDocSign(signInfo, true, sign_num, false,
                                    useSubSys, signProto, signerChecker, (part == ZFormPart.WORK_CHANGE_ORDER), transId))
                            {
                                stop_sign = true;
                            }
                            else
                            {
                                info[(long)doc_sign_row.CODE] = true;
                                if (!doneSignInfoList.ContainsKey((long)doc_sign_row.CODE))
                                {
                                    doneSignInfoList[(long)doc_sign_row.CODE] = new List<DoneSignInfo>();
                                }
                                // Results are moved into a per-row list and the instance list
                                // replaced, so each row's images use only that row's signatures.
                                doneSignInfoList[(long)doc_sign_row.CODE].AddRange(docSigner.DoneSignInfoList);
                                docSigner.DoneSignInfoList = new List<DoneSignInfo>();
                            }
                        }
                    }
                }

                // Rows without a card, without signatures counted or not signed in this call are
                // skipped; each mark is cleared after use, so a row's images are saved once.
                foreach(DOCSIGNRow doc_sign_row in doc_sign_table)
                {
                    if (doc_sign_row.IsCARDCODENull() || doc_sign_row.IsSIGNNUMNull() || doc_sign_row.SIGNNUM <= 0
                        || !info.ContainsKey((long)doc_sign_row.CODE) || !info[(long)doc_sign_row.CODE])
                        continue;
                    info[(long)doc_sign_row.CODE] = false;
                    DocSignHelper.SaveSignImages(doc_sign_row.CARDCODE, docSigner.orgCode, doneSignInfoList[(long)doc_sign_row.CODE]);
                }
            }
            finally
            {
                docSigner.sKeyPacket = null;
                docSigner.usePacketSign = false;
                if (docSigner._UsedMainOrg)
                {
                    ReSetOrgInfo();                    
                }
            }

            return (!stop_sign);
        }
        

        /// <summary>
        /// Switches doc_signer to the main organisation when NaklFunction.IsPDVbyMain holds for the
        /// form of the first row's card and that card's organisation has ORGMAIN above zero; it
        /// then sets orgCode, the main organisation's EDRPOU and _UsedMainOrg. An empty or null
        /// table, a card code at or below zero or a missing card leave the signer unchanged.
        /// </summary>
        public static void CheckMainOrg(DocSigner doc_signer, DOCSIGNDataTable doc_sign_table)
        {
            if (doc_sign_table == null || doc_sign_table.Count < 1) return;
            long cardCode = doc_sign_table[0].CARDCODE;
            if (cardCode <= 0) return;
            CARDDataTable t = ObjHelper.GetReps.GetCardData(cardCode, false);
            if (t.Count < 1) return;
            CARDRow cardRow = t[0];
            if (NaklFunction.IsPDVbyMain((int)cardRow.FORM))
            {
                OrgDS t1 = ObjHelper.GetOrg.GetOrgByCode((long)cardRow.IDORG);
                long orgMain = t1.ORG[0].IsORGMAINNull() ? 0L : t1.ORG[0].ORGMAIN;
                if (orgMain > 0)
                {
                    doc_signer.orgCode = orgMain;
                    t1 = ObjHelper.GetOrg.GetOrgByCode(orgMain);
                    doc_signer.orgEDRPOU = t1.ORG[0].EDRPOU;
                    doc_signer._UsedMainOrg = true;
                }
            }
        }

        /// <summary>
        /// Signs an archive, its inner files, or both. Without either flag it returns false; with
        /// only the archive flag it defers to MakeDocAllSign. Otherwise it unwraps existing
        /// signatures, unzips the files, signs every file for each remaining queue stage, repacks
        /// them and, when the archive flag is also set, signs the archive again for every signer
        /// found. A transaction is opened here when the caller gave none.
        /// </summary>
        public virtual bool MakeSpecialDocAllSign(bool sign_archive, bool sign_archive_files, bool save_sign_data_in_reestr, SubSystems subSys, Guid? transId = null)
        {
            if (!sign_archive && !sign_archive_files) 
                return false;
            // Loads the signing blob when the row has no file; a missing card code or an empty
            // blob ends with false.
            if (docSignRow.IsSIGNFILENull())
            {
                if (docSignRow.IsCARDCODENull())
                {
                    return false;
                }
                byte[] arch_filebuf = ObjHelper.GetReps.GetDocumentSigningBlob(docSignRow.CARDCODE);
                if (arch_filebuf == null || arch_filebuf.Length == 0)
                {
                    return false;
                }
                docSignRow.SIGNFILE = arch_filebuf;
            }

            if (sign_archive && !sign_archive_files) 
                return MakeDocAllSign(save_sign_data_in_reestr, null, false, transId);

            if (docSignRow.SIGNFILE.Length == 0) return false;
            bool stop_sign = false;
            // Only a transaction opened here is closed in the finally block.
            bool create_cryptTransaction = transId == null;
            if (create_cryptTransaction)
            {
                transId = BeginCryptoTrans(true);
            }
            try
            {
                if (!docSignRow.IsSTATENull())
                {
                    _ = (DocSendStt)Enum.Parse(typeof(DocSendStt), docSignRow.STATE.ToString());
                }

                List<SignInfo> signInfo_list = new List<SignInfo>();
                List<SignFileInfo> signed_buffer_list = new List<SignFileInfo>();
                byte[] curr_buffer = docSignRow.SIGNFILE;
                byte[] sign_buffer = null;
                int confirmDegree;
                UACertInfo cert_info = new UACertInfo();
                byte[] sign_cert_buffer;

                VALRERELBuffType CurTypeObject = UniCryptWrapper.Buffer_GetType(curr_buffer);
                // Unwraps nested signature layers while the buffer is a signature, TPack or TData
                // object. Each layer is verified, its signer's state and DRFO recorded and its
                // content taken as the next buffer; an invalid layer returns false. Example: a
                // stamp over a director signature over a zip yields two SignInfos, stamp first,
                // and leaves the zip in curr_buffer.
                while (CurTypeObject == VALRERELBuffType.__VALRERELBuff_Sign || CurTypeObject == VALRERELBuffType.VALRERELBuff_TPack || CurTypeObject == VALRERELBuffType.VALRERELBuff_TData)
                {
                    if (UniCryptWrapper.SignCheckValid(curr_buffer, out sign_buffer, out sign_cert_buffer, out confirmDegree) != 0)
                        return false;

                    UniCryptWrapper.UCL_Cert_GetStructB(sign_cert_buffer, ref cert_info);
                    signInfo_list.Add(new SignInfo((DocSignState)cert_info.Type, new string[] { cert_info.DRFO }));

                    curr_buffer = sign_buffer;
                    CurTypeObject = UniCryptWrapper.Buffer_GetType(sign_buffer);
                }

                //READ ZIP FILES
                MemoryStream instream = new MemoryStream(curr_buffer);
                // Reads every zip entry into a buffer of the entry's declared size and keeps its
                // name for repacking.
                ZipInputStream iZipStream = new ZipInputStream(instream);
                while (instream.CanRead)
                {
                    ZipEntry entry = iZipStream.GetNextEntry();
                    if (entry == null) 
                        break;
                    byte[] fileBuf = new byte[entry.Size];
                    iZipStream.Read(fileBuf, 0, fileBuf.Length);
                    signed_buffer_list.Add(new SignFileInfo(){fileBody = fileBuf, fileName = entry.Name});
                    iZipStream.CloseEntry();
                }
                iZipStream.Close();
                instream.Close();

                CreateSignQueueList();

                if (!CheckSignQueue())
                    return false;
                
                long lastSaveSignCode = -1;
                // Starts at the row's SIGNNUM, so stages already applied are skipped.
                for (int i = docSignRow.IsSIGNNUMNull() ? 0 : docSignRow.SIGNNUM; i < signQueueList.Length; i++)
                {
                    SignInfo signInfo = signQueueList[i];
                    if (stop_sign) break;
                    // A packet key left from the previous stage is dropped, so each stage chooses
                    // its own key.
                    if (sKeyPacket != null)
                        sKeyPacket = null;

                    _SkipSignNativeData = false;
                    foreach (SignFileInfo signBuffer in signed_buffer_list)
                    {
                        if (stop_sign) break;
                        // Each file is signed through the row: its body is placed in SIGNFILE and
                        // the signed result is taken back into the list after MakeDocSign.
                        docSignRow.SIGNFILE = signBuffer.fileBody;

                        if (!MakeDocSign(signInfo, false, i, true, subSys, null, null, false, transId))
                        {
                            // A failed stage removes its SignInfo from the signer list, so the
                            // archive pass does not sign for it.
                            stop_sign = true;
                            if (signInfo_list.Contains(signInfo))
                                signInfo_list.Remove(signInfo);
                        }
                        else if (!signInfo_list.Contains(signInfo))
                        {
                            // The first file signed for a stage adds the stage to the signer list,
                            // turns native-data signing off for the remaining files and logs the
                            // event.
                            signInfo_list.Add(signInfo);
                            _SkipSignNativeData = true;
                            AddLogEvent(docSignRow.CARDCODE, GetSignLavelName(signInfo.SignState));
                            lastSaveSignCode = docSignRow.CARDCODE;
                        }

                        signBuffer.fileBody = docSignRow.SIGNFILE;
                    }
                    if (!sign_archive && !stop_sign)
                    {
                        //после первого подписания файлов применим отметку о подписаных файлах и их распаковке пакетом
                        PackFiles(signed_buffer_list);
                        SaveIntoCardJournal(save_sign_data_in_reestr, signInfo);
                    }
                }

                // Sign images are saved once, for the last card signed, with all signatures made
                // here.
                if (lastSaveSignCode > 0)
                {
                    DocSignHelper.SaveSignImages(lastSaveSignCode, orgCode, _DoneSignInfoList);                   
                }
                
                // Repacks the signed files into SIGNFILE before the archive is signed, so archive
                // signatures cover the signed files.
                PackFiles(signed_buffer_list);
                //полностью подписываем архив, если есть разница в перечнях подписантов сохраняем подписание архива
                if (sign_archive)
                {
                    // Archive signatures are applied for every recorded signer in order; a failure
                    // skips that signer's journal entry and continues with the next.
                    for (int i = 0; i < signInfo_list.Count; i++)
                    {
                        if (
                            !MakeDocSign(signInfo_list[i], false, i, false, SubSys, null, null, false, transId))
                        {
                            continue;
                        }
                        SaveIntoCardJournal(save_sign_data_in_reestr, signInfo_list[i]);
                    }
                }
            }
            finally
            {
                if (create_cryptTransaction)
                {
                    EndCryptoTrans(transId);
                }
                _SkipSignNativeData = false;
            }

            return !stop_sign;
        }

        /// <summary>
        /// Rebuilds a zip in memory with the highest compression and Zip64 off, entries in list
        /// order, and stores it in the row's SIGNFILE.
        /// </summary>
        private void PackFiles(List<SignFileInfo> signed_buffer_list)
        {
            MemoryStream outStream = new MemoryStream();
            ZipOutputStream oZipStream = new ZipOutputStream(outStream);
            oZipStream.SetLevel(9);
            oZipStream.UseZip64 = UseZip64.Off;
            foreach (SignFileInfo signFile in signed_buffer_list)
            {
                ZipEntry newEntry = new ZipEntry(signFile.fileName);
                oZipStream.PutNextEntry(newEntry);
                oZipStream.Write(signFile.fileBody, 0, signFile.fileBody.Length);
            }
            oZipStream.Finish();
            oZipStream.Close();
            docSignRow.SIGNFILE = outStream.ToArray();
            outStream.Close();
        }

        /// <summary>
        /// Maps the signer role to the document status; any state without a case, including
        /// SIGN_COMPLITE_ANYBODY, is recorded as SignedAccountant.
        /// </summary>
        private void SaveIntoCardJournal(bool save_sign_data_in_reestr, SignInfo signInfo)
        {
            DocSendStt doc_send_stt = DocSendStt.SignedAccountant;
            switch (signInfo.SignState)
            {
                case DocSignState.SIGN_ACCOUNTANT:
                    doc_send_stt = DocSendStt.SignedAccountant;
                    break;
                case DocSignState.SIGN_DIRECTOR:
                    doc_send_stt = DocSendStt.SignedDirector;
                    break;
                case DocSignState.SIGN_STAMP:
                    doc_send_stt = DocSendStt.SignedStamp;
                    break;
                case DocSignState.SIGN_EMPLOYEE:
                    doc_send_stt = DocSendStt.SignedEmployee;
                    break;
                case DocSignState.SIGN_REGISTRATOR:
                    doc_send_stt = DocSendStt.SignedRegistrator;
                    break;
                case DocSignState.SIGN_INDIVIDUAL:
                    doc_send_stt = DocSendStt.SignedIndividual;
                    break;
            }
            SaveIntoCardJournal(save_sign_data_in_reestr, doc_send_stt);
        }

        /// <summary>
        /// Saves the status into the card journal and the signing registry when the flag is set. A
        /// table with several rows is reduced to a one-row copy so that only this row is saved. The
        /// journal line is written only if a signature was made. STATE is set, SIGNNUM incremented
        /// with null counted as 0, both copied to the detached row, the registry row saved and the
        /// document status updated.
        /// </summary>
        private void SaveIntoCardJournal(bool save_sign_data_in_reestr, DocSendStt doc_send_stt)
        {
            if (save_sign_data_in_reestr)
            {
                DOCSIGNDataTable t;
                if (docSignRow.Table.Rows.Count > 1)
                {
                    t = new DOCSIGNDataTable();
                    t.ImportRow(docSignRow);
                }
                else
                {
                    t = docSignRow.Table as DOCSIGNDataTable;
                }

                if (_DoneSignInfoList.Count > 0)
                {
                    RepManagerObject.SaveCardJournal(t, Client.Globals.UserLogin, (int)doc_send_stt,
                                                         _DoneSignInfoList[_DoneSignInfoList.Count - 1].ToString());
                }
                docSignRow.STATE = (int)doc_send_stt;
                docSignRow.SIGNNUM = (docSignRow.IsSIGNNUMNull() ? 0 : docSignRow.SIGNNUM) + 1;
                if (!ReferenceEquals(t, docSignRow.Table))
                {
                    t[0].STATE = docSignRow.STATE;
                    t[0].SIGNNUM = docSignRow.SIGNNUM;
                }
                RepManagerObject.SaveDocInSigningReestr(t);
                if (docImplData != null)
                {
                    docImplData.FDocSendStt = doc_send_stt;
                }
            }
        }

        /// <summary>
        /// Writes the main and the additional document into one zip, in that order, with the
        /// highest compression and Zip64 off.
        /// </summary>
        private MemoryStream MakeZipFile(MemoryStream main_doc_stream, MemoryStream dod_doc_stream,
            string main_doc_file_name, string dod_doc_file_name)
        {
            MemoryStream outStream = new MemoryStream();
            ZipOutputStream oZipStream = new ZipOutputStream(outStream);
            oZipStream.SetLevel(9);
            oZipStream.UseZip64 = UseZip64.Off;
            byte[] main_file_body = main_doc_stream.ToArray();
            byte[] dod_file_body = dod_doc_stream.ToArray();
            ZipEntry main_Entry = new ZipEntry(main_doc_file_name);
            oZipStream.PutNextEntry(main_Entry);
            oZipStream.Write(main_file_body, 0, main_file_body.Length);
                                        
            ZipEntry dod_Entry = new ZipEntry(dod_doc_file_name);
            oZipStream.PutNextEntry(dod_Entry);
            oZipStream.Write(dod_file_body, 0, dod_file_body.Length);
            oZipStream.Finish();
            oZipStream.Close();

            return outStream;
        }

        public virtual bool MakeDocAllSign(bool save_sign_data, OnSignMaked dlg, bool useCadesSign, Guid? transId)
        {
            // Forwards without a protocol builder.
            return MakeDocAllSign(save_sign_data, null, dlg, useCadesSign, transId);
        }

        /// <summary>
        /// Signs the row for its queue. With save_sign_data only the entry equal to the row's
        /// SIGNNUM is applied, reading SIGNNUM again on each iteration; without it every entry is
        /// applied in order. Each success is logged with the role of the last signature made, and
        /// dlg is called after each attempted entry. A missing or empty file returns false.
        /// </summary>
        public virtual bool MakeDocAllSign(bool save_sign_data, StringBuilder signProto, OnSignMaked dlg, bool useCadesSign, Guid? transId)
        {

            if (docSignRow.SIGNFILE == null)
            {
                return false;
            }

            if (docSignRow.SIGNFILE.Length == 0) return false;
            bool stop_sign = false;
            if (!docSignRow.IsSTATENull())
            {
                _ = (DocSendStt)Enum.Parse(typeof(DocSendStt), docSignRow.STATE.ToString());
            }
            // May switch to the main organisation; the finally block switches back.
            CheckMainOrg(this, docSignRow.Table as DOCSIGNDataTable);
            try
            {
                CreateSignQueueList();

                if (!CheckSignQueue())
                    return false;

                for (int i = 0; i < signQueueList.Length; i++)
                {
                    if (stop_sign) break;
                    int signNum = docSignRow.IsSIGNNUMNull() ? 0 : docSignRow.SIGNNUM;
                    if (!save_sign_data || i == signNum)
                    {
                        SignInfo signInfo = signQueueList[i];
                        long formCode = ObjHelper.GetReps.GetFormCodeByCardCode(Convert.ToInt64(docSignRow.CARDCODE));
                        // Always saves the document signature and status and may ask for keys; a
                        // form code of 0 marks the document as RTF.
                        if (!MakeDocSign(signInfo, save_sign_data, i, false, SubSys, true, true, true,
                                         signProto, useCadesSign, formCode == 0, null, transId))
                        {
                            stop_sign = true;
                        }
                        else
                        {
                            AddLogEvent(docSignRow.CARDCODE, GetSignLavelName(_DoneSignInfoList.Count > 0
                                ? _DoneSignInfoList[_DoneSignInfoList.Count - 1].SignState
                                : signInfo.SignState));
                        }
                        if (dlg != null)
                        {
                            dlg();
                        }
                    }
                }
            }
            finally
            {
                if (_UsedMainOrg)
                {
                    ReSetOrgInfo();
                }
            }

            return (!stop_sign);
        }

        public virtual bool MakeDocSign(SignInfo signInfo, bool save_sign_data, int signNum, bool ignoreTSP,
            SubSystems subSys, StringBuilder signProto = null, SignerChecker signerChecker = null,
            bool useCadesSign = false, Guid? transId = null)
        {
            // Forwards with the document signature, key queries and status saving enabled, not as
            // an RTF document and with no stop after approval.
            return MakeDocSign(signInfo, save_sign_data, signNum, ignoreTSP, subSys, true, true, true, signProto,
                               useCadesSign, false, signerChecker, transId);
        }

        /// <summary>
        /// Signs with the three switches (keep the signature, ask for the keys, keep the document's state) and the
        /// protocol, no CAdES signature, signer check or transaction, as the organisation wizard signs its query.
        /// </summary>
        public bool MakeDocSign(SignInfo signInfo, bool saveSignOper, int signNum, bool ignoreTSP, SubSystems subSys,
            bool saveDocSign, bool canQueryKeys, bool saveDocStatus, StringBuilder signProto)
        {
            return MakeDocSign(signInfo, saveSignOper, signNum, ignoreTSP, subSys, saveDocSign, canQueryKeys, saveDocStatus, signProto,
                               false, false, null, null);
        }

        /// <summary>
        /// Возвращает ФИО, e-mail и телефон получателя документов
        /// </summary>
        private static (string NamePerson, string EMailPerson, string NumTelPerson) GetPersonContacts(string drfo)
        {
            (string NamePerson, string EMailPerson, string NumTelPerson) result = (string.Empty, string.Empty, string.Empty);
            if (string.IsNullOrEmpty(drfo))
            {
                return result;
            }
            // Looks the person up by DRFO within the current firm and uses the first row; null or
            // blank fields stay empty strings.
            PHYSPERSONSDataTable dt = ObjHelper.GetPersons.GetPersonByINNAndIDORG(Client.Globals.CurrentFirm, drfo);
            if (dt != null && dt.Count > 0 )
            {
                PHYSPERSONSRow personRow = (PHYSPERSONSRow)dt.Rows[0];
                if (!personRow.IsNAMENull() && !string.IsNullOrWhiteSpace(personRow.NAME))
                {
                    result.NamePerson = personRow.NAME;
                }

                if (!personRow.IsEMAILNull() && !string.IsNullOrWhiteSpace(personRow.EMAIL))
                {
                    result.EMailPerson = personRow.EMAIL;
                }

                if (!personRow.IsNUMTELNull() && !string.IsNullOrWhiteSpace(personRow.NUMTEL))
                {
                    result.NumTelPerson = personRow.NUMTEL;
                }
            }
            return result;
        }



        public static bool IncludeSignMatrixSettings(SignInfo signInfo, List<long> cardCodes, ref SendProto proto, bool force = false)
        {
            // Checks the signing matrix with the current firm's signing certificates for signInfo
            // and keeps the caller's protocol.
            return IncludeSignMatrixSettings(GetOrgCertBySignInfo(signInfo, true, CertAppointment.Sign, Client.Globals.CurrentFirmEDRPOU), signInfo, cardCodes, ref proto, force);
        }

        public static bool IncludeSignMatrixSettings(SignInfo signInfo, List<long> cardCodes, bool force = false)
        {
            // Same check with a fresh protocol that the caller does not see.
            return IncludeSignMatrixSettings(GetOrgCertBySignInfo(signInfo, true, CertAppointment.Sign, Client.Globals.CurrentFirmEDRPOU), signInfo, cardCodes, force);
        }
        
        public static bool IncludeSignMatrixSettings(CertDS.CERTIFDataTable cert_table, SignInfo nextSign, List<long> cardCodes, bool force = false)
        {
            // The protocol is local, so the results of link sending are discarded.
            SendProto proto = new SendProto();
            return IncludeSignMatrixSettings(cert_table, nextSign, cardCodes, ref proto, force);
        }

        /// <summary>
        /// Проверяет наличие/правильность заполнения контактных данных всех получателей
        /// </summary>
        public static bool IncludeSignMatrixSettings(CertDS.CERTIFDataTable cert_table, SignInfo nextSign, List<long> cardCodes, ref SendProto proto, bool force = false)
        {
            //документ отправляется на подпись по ссылке
            if (nextSign.SendEmail)
            {
                // Returns true when the entry is not sent by email, so signing goes on locally.
                // For an email entry the user is asked first when certificates exist and force is
                // off, and answering No also returns true. Otherwise the document is sent by link
                // and false is returned, so the caller does not sign locally.
                bool sendLink = true;
                //если есть получатели то запрашиваем
                if (cert_table != null && cert_table.Rows.Count > 0 && !force)
                {
                    // The prompt's action word depends on whether the entry is a coordination or a
                    // signature.
                    string nextAction = nextSign.SignState == DocSignState.OnlyCoordinationEmail ? "візування" : "підпису";
                    var signers = (nextSign.Signers ?? new string[0]).Select(s => GetPersonContacts(s).NamePerson).ToArray();
                    string toStr;
                    // For a stamp the prompt names the stamp with the first signer's name and
                    // code; otherwise it lists the signers' names found in the current firm.
                    if (nextSign.SignState == DocSignState.SIGN_STAMP)
                    {
                        toStr = "печатка ";
                        if (nextSign.Signers?.Length > 0)
                        {
                            toStr += nextSign.GetSignerName(0) + ", " + nextSign.Signers[0];
                        }
                    }
                    else
                    {
                        toStr = string.Join(", ", signers);
                    }
                    if (MsgBox.Show("Відправити документ для " + nextAction + " за посиланням для: " + toStr + "?", Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        sendLink = false;
                    }
                }
                
                if (sendLink)
                {
                    // Exactly one signer: the link goes straight to that person's contacts.
                    if (nextSign.Signers?.Length == 1)
                    {
                        var recept = GetPersonContacts(nextSign.Signers[0]);
                        SendProto ret = OnlinePublishManager.SignHrefDocuments(Client.Globals.UserID, Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU,
                            Client.Globals.CurrentFirmDept, cardCodes, recept, force, DocSendStt.OnConfirmationSignature);
                        if (ret?.Count>0)
                        {
                            foreach (var item in ret)
                            {
                                proto.Add(item);
                            }
                        }
                    }
                    else
                    {
                        // Several or no signers: without force the user picks contacts in a form,
                        // and cancelling it returns false; with force the e-mail and phone of each
                        // signer are used.
                        List<SpecOpWebDocContact> docContacts = new List<SpecOpWebDocContact>();
                        if (!force)
                        {
                            using (FormMultipleRecepientSelection form = new FormMultipleRecepientSelection(nextSign.Signers,
                                out docContacts))
                            {
                                if (form.ShowDialog() != DialogResult.OK)
                                {
                                    return false;
                                }
                            }

                        }
                        else
                        {
                            foreach (var sign in nextSign.Signers ?? new string[0])
                            {
                                var person = GetPersonContacts(sign);
                                docContacts.Add(new SpecOpWebDocContact {EMail = person.EMailPerson, Phone =  person.NumTelPerson});
                            }
                        }

                        
                        // Links are sent only when at least one contact was collected; returned
                        // items are appended to the protocol.
                        if (docContacts.Count > 0)
                        {
                            SendProto ret = OnlinePublishManager.SendSignHrefDocuments(Client.Globals.UserID, Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU,
                                Client.Globals.CurrentFirmDept, cardCodes, docContacts, DocSendStt.OnConfirmationSignature);
                            if (ret?.Count>0)
                            {
                                foreach (var item in ret)
                                {
                                    proto.Add(item);
                                }
                            }
                        }
                    }
                    // Reached after any link attempt, even when nothing was sent, so the caller
                    // skips local signing.
                    return false;
                }
            }

            return true;
        }

        public bool MakeDocSign(SignInfo signInfo, bool saveSignOper, int signNum, bool ignoreTSP,
                                SubSystems subSys, bool saveDocSign, bool canQueryKeys, bool saveDocStatus,
                                StringBuilder signProto, bool useCadesSign, bool RTFDocument,
                                SignerChecker signerChecker, Guid? transId)
        {
            // Forwards with no stop after approval and no card list.
            return MakeDocSign(signInfo, saveSignOper, signNum, ignoreTSP, subSys, saveDocSign, canQueryKeys, saveDocStatus, signProto,
                    useCadesSign, RTFDocument, signerChecker, transId, false, null);
        }

        /// <summary>
        /// Applies one queue entry to the row. Response entries go to MakeDocResponse. Otherwise it
        /// checks email-link settings, loads certificates, narrows them through the signer checker,
        /// picks a certificate and a key (cached, packet or from the form) and signs. Coordination
        /// entries then write a journal operation and may end the document, while ordinary
        /// signatures save the row, the next RTF step, the registrator name and the status. Returns
        /// false on any failure or cancellation.
        /// </summary>
        public bool MakeDocSign(SignInfo signInfo, bool saveSignOper, int signNum, bool ignoreTSP,
                                SubSystems subSys, bool saveDocSign, bool canQueryKeys, bool saveDocStatus,
                                StringBuilder signProto, bool useCadesSign, bool RTFDocument,
                                SignerChecker signerChecker, Guid? transId, bool stopAfterApprove, List<long> cardCodes = null)
        {
            Guid? queueTransId = transId;
            // If several signers are named and any of them also appears in another queue entry,
            // key lookups in this call use a new Guid. No list exists for it, so
            // GetCertSKeyInfoList creates an empty one and the lookups find only keys the user
            // kept, not sessional keys cached for another entry. Example: queue [director {A, B},
            // accountant {B}] signing entry 0 gets a fresh id.
            if (signInfo != null && 
                signInfo.Signers?.Length > 1 && 
                signQueueList != null)
            {
                bool doCreateCryptTrans = false;
                for (int i = 0, l = signQueueList.Length; i < l; i++)
                {
                    if (i != signNum)
                    {
                        var skipSignInfo = signQueueList[i];
                        if (skipSignInfo.Signers != null && 
                            skipSignInfo.Signers.Length > 0)
                        {
                            foreach (var signer in skipSignInfo.Signers)
                            {
                                foreach (var skSigner in signInfo.Signers)
                                {
                                    if (signer == skSigner)
                                    {
                                        doCreateCryptTrans = true;
                                    }
                                    if (doCreateCryptTrans) break;
                                }
                                if (doCreateCryptTrans) break;
                            }
                        }
                        if (doCreateCryptTrans) break;
                    }
                }
                
                if (doCreateCryptTrans)
                {
                    queueTransId = Guid.NewGuid();
                }
            }
            // Response entries are handled before the crypto library check; MakeDocResponse
            // records a decision through a form and makes no signature.
            if (signInfo.SignState == DocSignState.SIGN_RESPONSE)
            {
                return
                    MakeDocResponse(signInfo, saveSignOper, signNum, ignoreTSP, subSys,
                                    saveDocSign, canQueryKeys, saveDocStatus, signProto,
                                    useCadesSign, RTFDocument, signerChecker);
            }
            // Without an initialised crypto library nothing is signed and false is returned.
            if (!UniCryptWrapper.IsUniCryptInited)
                return false;


            // Certificates come from orgEDRPOU, which may be the main organisation's.
            CertDS.CERTIFDataTable cert_table = GetOrgCertBySignInfo(signInfo, true, CertAppointment.Sign, orgEDRPOU);
            //проверяем матрицу подписания    
            SignInfo nextSign = docSignRow.IsSIGNNUMNull() || signQueueList == null 
                || signQueueList.Count() <= docSignRow.SIGNNUM ? null : signQueueList[docSignRow.SIGNNUM];
            SendProto proto = new SendProto();
            // Without a card list the row's own card is the only one sent by link.
            if (cardCodes == null || cardCodes.Count == 0)
            {
                cardCodes = new List<long> {docSignRow.CARDCODE};
            }

            // The entry at the row's SIGNNUM, null when SIGNNUM is null or beyond the queue, is
            // checked for email-link sending; when that check returns false any protocol items are
            // shown and no signature is made.
            if (nextSign != null && !IncludeSignMatrixSettings(cert_table, nextSign, cardCodes, ref proto))
            {
                if (proto?.Count>0)
                {
                    PDRstUtils.BuildAndShowProtocol(proto, false, true);
                }
                return false;
            }
                
            // Checked after the link step, so a link can still be sent when no local certificate
            // exists.
            if (cert_table == null || cert_table.Rows.Count == 0)
            {
                MsgBox.Show("Відсутній сертифікат " + GetStringBySignState(signInfo.SignState),
                                Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            CertDS.CERTIFRow cert_row = null;
            CertSKeyInfo cert_skey_info = null;

            long certCode = -1;
            List<CertInfo> acceptableCerts = null;
            // Same acceptable-certificate filter as in QuerySignKeyForSignStage, here for the
            // row's card; it can rewrite signInfo.Signers.
            if (signerChecker != null)
            {
                acceptableCerts = signerChecker.GetAcceptable(docSignRow.CARDCODE);
                //если определён список допустимых сертификатов - отфильтруем сертификаты, что не входят в этот список
                if (acceptableCerts != null)
                {
                    var acceptableStrings = new List<string>(acceptableCerts.Count);
                    foreach (var info in acceptableCerts)
                    {
                        acceptableStrings.Add(info.CertDRFO);
                    }

                    bool breakQuery = false;
                    if (signInfo.SignState != DocSignState.SIGN_STAMP && signInfo.Signers != null)
                    {
                        foreach (var s in signInfo.Signers)
                        {
                            if (acceptableStrings.Contains(s))
                            {
                                breakQuery = true;
                                break;
                            }
                        }
                    }
                    else if (signInfo.SignState == DocSignState.SIGN_COMPLITE_ANYBODY)
                    {
                        signInfo.Signers = acceptableStrings.ToArray();
                        breakQuery = true;
                    }
                    if (!breakQuery)
                    {
                        acceptableCerts = null;
                    }
                }
            }

            // Role-based choice, used without a checker, for the stamp, for rows without a card or
            // when the filter was dropped: registrator, stamp, accountant, director, employee and
            // individual entries prefer the row with the remembered serial and otherwise take the
            // first row.
            if ((signerChecker == null) || signInfo.SignState == DocSignState.SIGN_STAMP || 
                docSignRow.CARDCODE <= 0 || acceptableCerts == null)
            {
                if (signInfo.SignState == DocSignState.SIGN_REGISTRATOR)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetRegistratorCertSerial()));
                    if (rows.Length != 0)
                    {
                        cert_row = rows[0] as CertDS.CERTIFRow;
                    }
                    else
                    {
                        cert_row = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_STAMP)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetStampCertSerial()));
                    if (rows.Length != 0)
                    {
                        cert_row = rows[0] as CertDS.CERTIFRow;
                    }
                    else
                    {
                        cert_row = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_ACCOUNTANT)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetBuhCertSerial()));
                    if (rows.Length != 0)
                    {
                        cert_row = rows[0] as CertDS.CERTIFRow;
                    }
                    else
                    {
                        cert_row = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_DIRECTOR)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetDirCertSerial()));
                    if (rows.Length != 0)
                    {
                        cert_row = rows[0] as CertDS.CERTIFRow;
                    }
                    else
                    {
                        cert_row = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_EMPLOYEE)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetEmployeeCertSerial()));
                    if (rows.Length != 0)
                    {
                        cert_row = rows[0] as CertDS.CERTIFRow;
                    }
                    else
                    {
                        cert_row = cert_table[0];
                    }
                }
                else if (signInfo.SignState == DocSignState.SIGN_INDIVIDUAL)
                {
                    DataRow[] rows = cert_table.Select(string.Format("SERIAL='{0}'", GetFizCertSerial()));
                    if (rows.Length != 0)
                    {
                        cert_row = rows[0] as CertDS.CERTIFRow;
                    }
                    else
                    {
                        cert_row = cert_table[0];
                    }
                }
                else
                {
                    // Other states, such as the any-signer entries, search the table; a packet key
                    // of a different state is dropped first.
                    cert_row = null;
                    if (usePacketSign && sKeyPacket != null && sKeyPacket.SignState != signInfo.SignState)
                    {
                        sKeyPacket = null;
                    }
                    foreach (CertDS.CERTIFRow certRow in cert_table)
                    {
                        bool know_level = false;
                        // A certificate qualifies by DRFO when signers are named; without signers,
                        // SIGN_COMPLITE_ANYBODY excludes stamp-level certificates and other states
                        // accept every certificate.
                        if (signInfo.Signers == null)
                        {
                            if (signInfo.SignState == DocSignState.SIGN_COMPLITE_ANYBODY)
                            {
                                know_level = certRow.SIGNLEVEL != (int)DocSignState.SIGN_STAMP;
                            }
                            else know_level = true;
                        }
                        else
                        {
                            foreach (string drfo in signInfo.Signers)
                            {
                                if (drfo == certRow.DRFO)
                                {
                                    know_level = true;
                                    break;
                                }
                            }
                        }
                        if (know_level)
                        {
                            // In packet mode the certificate whose DRFO equals the packet key's is
                            // chosen; otherwise the first qualifying certificate with a cached
                            // key.
                            if (usePacketSign && sKeyPacket != null)
                            {
                                if (!(sKeyPacket.DRFO == certRow.DRFO))
                                    continue;
                                cert_row = certRow;
                                break;
                            }
                            cert_skey_info = GetCertKeyInfoBySignInfo(signInfo.SignState, certRow.SERIAL, queueTransId);
                            if (cert_skey_info != null)
                            {
                                cert_row = certRow;
                                break;
                            }

                        }
                    }

                    // Nothing matched: the first row is used and the packet key dropped, so the
                    // key is looked up or asked for afresh.
                    if (cert_row == null)
                    {
                        if (sKeyPacket != null)
                        {
                            sKeyPacket = null;
                        }
                        cert_row = cert_table[0];
                    }
                }
            }
            else
            {
                // Filtered path, as in QuerySignKeyForSignStage: the first acceptable certificate
                // with a cached key decides the table; otherwise the table holds all acceptable
                // certificates and its first row is the default.
                foreach (CertInfo certInfo in acceptableCerts)
                {
                    cert_skey_info = GetCertKeyInfoBySignInfo(certInfo.SignState, certInfo.Serial, queueTransId);
                    if (cert_skey_info != null)
                    {
                        break;
                    }
                }

                if (cert_skey_info == null)
                {
                    cert_table = new CertDS.CERTIFDataTable();
                    foreach (CertInfo certInfo in acceptableCerts)
                    {
                        cert_table.Merge(ObjHelper.GetCert.GetCertBySerial(certInfo.Serial, CertAppointment.Sign));
                    }
                }
                else
                {
                    cert_table = ObjHelper.GetCert.GetCertBySerial(cert_skey_info.CertSerial, CertAppointment.Sign);
                }

                cert_row = cert_table[0];
            }
            // Certificate data is loaded from the registry when the row lacks it, and the row is
            // accepted so that it does not appear changed.
            if (cert_row != null && cert_row.IsCERTDATANull())
            {
                ICert crtReestr = MELVILIAEnvironment.GetObject<ICert>();
                cert_row.CERTDATA = crtReestr.GetCertData(cert_row.CODE);
                cert_row.AcceptChanges();
            }
            // When no key was found yet and the filter does not apply, the cache is searched for
            // the chosen certificate, then for each row of the table, and the first row with a key
            // becomes the certificate. Example: table [X, Y] with a key cached only for Y switches
            // cert_row to Y.
            if (cert_skey_info == null)
            {
                if ((signerChecker == null) || signerChecker.GetAcceptable(docSignRow.CARDCODE) == null
                    || signInfo.SignState == DocSignState.SIGN_STAMP)
                {
                    cert_skey_info = GetCertKeyInfoBySignInfo(signInfo.SignState, cert_row.SERIAL, queueTransId);
                    if (cert_skey_info == null && cert_table.Count > 1)
                    {
                        int ct;
                        for (ct = 0; ct < cert_table.Count; ct++)
                        {
                            cert_skey_info = GetCertKeyInfoBySignInfo(signInfo.SignState, cert_table[ct].SERIAL, queueTransId);
                            if (cert_skey_info != null)
                                break;
                        }
                        if (cert_skey_info != null)
                        {
                            cert_row = cert_table[ct];
                            if (cert_row.IsCERTDATANull())
                            {
                                cert_row.CERTDATA = ObjHelper.GetCert.GetCertData(cert_row.CODE);
                                cert_row.AcceptChanges();
                            }
                        }
                    }
                }
            }

            // Int16.MaxValue cast to the status type serves as a marker for no coordination status
            // and is compared against the real statuses below.
            DocSendStt doSttRq = (DocSendStt)Int16.MaxValue;
            string responseText = null;
            // Coordination entries ask for approval first; cancelling returns false, and the
            // answer selects the successful or the failed coordination status.
            if (signInfo != null && signInfo.SignState == DocSignState.OnlyCoordinationEmail)
            {
                bool responseAccept;
                if (!QueryDocResponse(signInfo, out responseAccept, out responseText))
                    return false;
                doSttRq = responseAccept ? DocSendStt.CoordinationSuccessfulEmail : DocSendStt.CoordinationErrorEmail;
            }

            CertSKeyInfo selectedSkInfo = null;
            // Key order: a cached key for the certificate, then the packet key, then the selection
            // form. When keys may not be asked for, or the form does not succeed, the entry index
            // goes into _signingCanceledAt, which the adaptive batch uses to limit later
            // documents.
            if (cert_skey_info != null)
            {
                if (!MakeSignWithSKGlobalVar(cert_skey_info, cert_row, ignoreTSP, subSys, signProto, useCadesSign, signInfo.SignState))
                    return false;
            }
            else if (usePacketSign && sKeyPacket != null)
            {
                if (!MakeSignWithSKGlobalVar(sKeyPacket, cert_row, ignoreTSP, subSys, signProto, useCadesSign, signInfo.SignState))
                    return false;
            }
            else if (!canQueryKeys || (MakeSignWithSKForm(signInfo, cert_table, docSignRow, saveSignOper, _SkipSignNativeData,
                                                          usePacketSign, ref sKeyPacket, ignoreTSP, subSys,
                                                          signProto, out certCode, out selectedSkInfo, useCadesSign, queueTransId) !=
                                       DialogResult.OK))
            {
                _signingCanceledAt = signNum;
                return false;
            }

            if (certCode == -1 && cert_row != null)
            {
                certCode = cert_row.CODE;
            }
            // The key actually used, in the same priority as above, goes into the DoneSignInfo,
            // which is linked to the last earlier signature that has a signer name.
            CertSKeyInfo curSkInfo = cert_skey_info ?? selectedSkInfo ?? sKeyPacket;
            DoneSignInfo doneSignInfo = new DoneSignInfo(curSkInfo.CertSk, signInfo.SignState);
            doneSignInfo.LastSignInfo = _DoneSignInfoList.LastOrDefault(x => !string.IsNullOrEmpty(x.GetSignerName()));
            // A rejected coordination is not counted as a signature.
            if (signInfo == null ||
                (signInfo.SignState != DocSignState.OnlyCoordinationEmail || doSttRq == DocSendStt.CoordinationSuccessfulEmail))
                _DoneSignInfoList.Add(doneSignInfo);
            // Coordination result: a journal operation stores the comment followed by the signer's
            // name, encoded in code page 1251, and a log event records the decision.
            if (signInfo != null && signInfo.SignState == DocSignState.OnlyCoordinationEmail)
            {
                DOCSIGNDataTable newDocSignTable = new DOCSIGNDataTable();
                newDocSignTable.ImportRow(docSignRow);
                responseText = (responseText ?? string.Empty) + Environment.NewLine + curSkInfo?.CertSk?.SignerName;
                
                ObjHelper.GetReps.AddCardJournalOper(docSignRow.CARDCODE, docSignRow.FILENAME, OperFileType.none, doSttRq, null, 
                    responseText == null ? null : Encoding.GetEncoding(1251).GetBytes(responseText), null, null, null, null, Client.Globals.UserLogin);
                
                AddLogEventApprove(docSignRow.CARDCODE, doSttRq);
                if (docImplData != null & saveDocStatus)
                {
                    docImplData.FDocSendStt = doSttRq;
                }

                // A rejection removes the row from the registry, stores the rejected status,
                // clears the next step and the done list and returns false, which stops the batch.
                if (doSttRq != DocSendStt.CoordinationSuccessfulEmail)
                {
                    if (docSignRow.CODE > 0)
                    {
                        ObjHelper.GetReps.DeleteFromDocSigningReestr((long)docSignRow.CODE, null);
                    }
                    ObjHelper.GetReps.SaveDocSTT(docSignRow.CARDCODE, (int)doSttRq);
                    //увесь комплект відхилили - збережемо інформацію про наступний крок
                    ObjHelper.GetRTFs.SaveNextSendStt(docSignRow.CARDCODE, null);
                    _DoneSignInfoList.Clear();
                    return false;
                }

                if (!docSignRow.IsCARDCODENull())
                {
                    // An approval saves the row only when it was changed and saving was requested.
                    if (docSignRow.RowState == DataRowState.Modified && saveSignOper)
                    {
                        //сохраняем журнал документов
                        DocSignHelper.SaveDocSignRow(docSignRow, doneSignInfo, signNum + 1, Client.Globals.UserLogin,
                            ResourceLifeTimeManager.IsNetRealization, saveDocSign, saveDocStatus, false);
                    }
                    if (RTFDocument)
                    {
                        // Next step for RTF documents: the status for the next entry's state, or
                        // ReadyToSend after the last entry when the entry asks for it and the new
                        // sign setting is on; otherwise null is stored.
                        DocSendStt nextSend = (DocSendStt)Int16.MaxValue;
                        if (signNum < signQueueList.Length - 1)
                        {
                            nextSend = RDUtils.GetSendSttForSignState(
                                signQueueList[signNum + 1].SignState);
                        }
                        else if (signInfo.SaveNextStt && ObjHelper.GetGlobalConfig.NewSignSetting)
                        {
                            nextSend = DocSendStt.ReadyToSend;
                        }
                        ObjHelper.GetRTFs.SaveNextSendStt(docSignRow.CARDCODE, 
                            nextSend == (DocSendStt)Int16.MaxValue ? null : (DocSendStt?) nextSend);
                        // With stopAfterApprove the call returns false after an approval unless
                        // the next step is another coordination, so the batch halts there.
                        if (stopAfterApprove && nextSend != DocSendStt.CoordinationSuccessfulEmail)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            
            // Ordinary signature: the row is saved only when signing changed it and saving was
            // requested; the ERPN subsystems record the signature as ERPN_CERT.
            if (docSignRow.RowState == DataRowState.Modified && saveSignOper)
            {
                if (subSys == SubSystems.APP_SUBSYSTEM_ERPN || subSys == SubSystems.APP_SUBSYSTEM_ERPN_ALT)
                {
                    doneSignInfo.SignState = DocSignState.ERPN_CERT;
                }
                DocSendStt currDocSendStt = DocSignHelper.SaveDocSignRow(docSignRow, doneSignInfo, signNum + 1, Client.Globals.UserLogin,
                    ResourceLifeTimeManager.IsNetRealization, saveDocSign, saveDocStatus, true);
                if (!docSignRow.IsCARDCODENull())
                {
                    if (RTFDocument)
                    {
                        DocSendStt nextSend = (DocSendStt)Int16.MaxValue;
                        if (signNum < signQueueList.Length - 1)
                        {
                            nextSend = RDUtils.GetSendSttForSignState(
                                signQueueList[signNum + 1].SignState);
                        }
                        else if (signInfo.SaveNextStt && ObjHelper.GetGlobalConfig.NewSignSetting)
                        {
                            nextSend = DocSendStt.ReadyToSend;
                        }
                        ObjHelper.GetRTFs.SaveNextSendStt(docSignRow.CARDCODE, 
                            nextSend == (DocSendStt)Int16.MaxValue ? null : (DocSendStt?) nextSend);
                    }
                }
                // Notes the registrator's name in the journal when the remembered registrator
                // certificate is in the table.
                SaveAdmRegFio(cert_table, docSignRow);
                // & evaluates both booleans; the status is updated when a document object exists
                // and status saving is on.
                if (docImplData != null & saveDocStatus)
                {
                    docImplData.FDocSendStt = currDocSendStt;
                }
            }

            // The log names the state of the cached key, else of the key picked in the form, else
            // the requested one.
            AddLogEvent(docSignRow.CARDCODE, GetSignLavelName(cert_skey_info != null ? cert_skey_info.CertSk.SignState : 
                (selectedSkInfo != null ? selectedSkInfo.SignState : signInfo.SignState)));
            return true;
        }

        /// <summary>
        /// Records an approve or refuse response chosen in a form. It needs a response entry and
        /// permission to ask; a wrong state, no permission or a cancelled form return false. The
        /// response is added to the done list and saved to the journal when saveSignOper is set.
        /// For RTF documents a refusal removes the card from the registry and clears the next step,
        /// while an approval stores the next step. A recorded approval returns true and a refusal
        /// false.
        /// </summary>
        public bool MakeDocResponse(SignInfo signInfo, bool saveSignOper, int signNum, bool ignoreTSP,
                                SubSystems subSys, bool saveDocSign, bool canQueryKeys, bool saveDocStatus,
                                StringBuilder signProto, bool useCadesSign, bool RTFDocument,
                                SignerChecker signerChecker)
        {
            if (signInfo.SignState != DocSignState.SIGN_RESPONSE)
                return false;

            if (!canQueryKeys)
                return false;

            string drfo;
            string name;
            string commentText;
            DocSendStt response;

            using (FormSelectResponse form = new FormSelectResponse(signInfo))
            {
                if (form.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                    return false;

                drfo = form.PersonDrfo;
                name = form.PersonName;
                commentText = form.ResponseText;
                response = form.Accept ? DocSendStt.UsrApproveFullResponse : DocSendStt.UsrApproveRefuseResponse;
            }

            DoneSignInfo doneSignInfo = new DoneSignInfo(signInfo.SignState, response, drfo, name, commentText);
            _DoneSignInfoList.Add(doneSignInfo);
            SaveIntoCardJournal(saveSignOper, response);
            if (saveSignOper)
            {
                if (RTFDocument && !docSignRow.IsCARDCODENull())
                {
                    if (response == DocSendStt.UsrApproveRefuseResponse)
                    {
                        RepManagerObject.DeleteFromDocSigningReestr(null, docSignRow.CARDCODE);
                        ObjHelper.GetRTFs.SaveNextSendStt(docSignRow.CARDCODE, null);
                    }
                    else
                    {
                        DocSendStt nextSend = (DocSendStt)Int16.MaxValue;
                        if (signNum < signQueueList.Length - 1)
                        {
                            nextSend = RDUtils.GetSendSttForSignState(
                                signQueueList[signNum + 1].SignState);
                        }
                        else if (signInfo.SaveNextStt && ObjHelper.GetGlobalConfig.NewSignSetting)
                        {
                            nextSend = DocSendStt.ReadyToSend;
                        }
                        ObjHelper.GetRTFs.SaveNextSendStt(docSignRow.CARDCODE,
                            nextSend == (DocSendStt)Int16.MaxValue ? null : (DocSendStt?)nextSend);
                    }
                }
            }

            return (response != DocSendStt.UsrApproveRefuseResponse);
        }

        /// <summary>
        /// For each registrator-level certificate in the table that has a name and carries the
        /// remembered registrator serial, appends "[ADMREGFIO:name]" to the notes of every journal
        /// operation of the card whose OPERTYPE is 23. A leading run of eight or more digits
        /// followed by whitespace is removed from the name first, so "12345678 NAME" becomes
        /// "NAME".
        /// </summary>
        public static void SaveAdmRegFio(CertDS.CERTIFDataTable cert_table, DOCSIGNRow docSignRow)
        {
            foreach (CertDS.CERTIFRow cert_row in cert_table)
            {
                if (!cert_row.IsSIGNLEVELNull() && cert_row.SIGNLEVEL == (int)DocSignState.SIGN_REGISTRATOR &&
                    !cert_row.IsISNAMENull() && !cert_row.IsSERIALNull() && GetRegistratorCertSerial() == cert_row.SERIAL)
                {
                    string ISNAME = cert_row.ISNAME;
                    if (!string.IsNullOrEmpty(ISNAME))
                    {
                        IReps rep = ObjHelper.GetReps;
                        ZvitData.DocJournalDS.CARDJOURNALOPERDataTable tCardOpers 
                            = rep.GetCardJournalWithoutDataLite(docSignRow.CARDCODE);
                        foreach (DataRow dataRow in tCardOpers)
                        {
                            if (!dataRow.IsNull("OPERTYPE") && dataRow.Field<decimal>("OPERTYPE") == 23)
                            {
                                StringBuilder sb = new StringBuilder();
                                if (!dataRow.IsNull("NOTES"))
                                {
                                    sb.Append(dataRow.Field<string>("NOTES"));
                                }
                                // Operations without a card code get the row's card code before
                                // saving.
                                if (dataRow.Field<decimal?>("CARDCODE") == null)
                                {
                                    dataRow.SetField("CARDCODE", docSignRow.CARDCODE);
                                }
                                Regex rx = new Regex(@"^\d{8,}\s");
                                Match match = rx.Match(ISNAME);
                                if (!string.IsNullOrEmpty(match.Value))
                                {
                                    ISNAME = ISNAME.Substring(match.Value.Length, ISNAME.Length - match.Value.Length);
                                }
                                sb.AppendFormat("[ADMREGFIO:{0}]", ISNAME);
                                dataRow.SetField<string>("NOTES", sb.ToString());
                                // The whole operations table is saved after each matching
                                // operation.
                                rep.SaveCardJournal(tCardOpers);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches certificate data through the registry service resolved from the environment.
        /// </summary>
        public static byte[] GetCertData(long code)
        {
            ICert crtReestr = MELVILIAEnvironment.GetObject<ICert>();
            return crtReestr.GetCertData(code);
        }

        /// <summary>
        /// Shows the certificate selection form and signs with the chosen key. Key files and tokens
        /// take separate paths, each signing through its own routine and returning OK on success or
        /// Cancel on failure. For the any-signer states a successful signature sets the row's STATE
        /// from the level of the chosen certificate. In other cases the dialog's own result is
        /// returned.
        /// </summary>
        protected static DialogResult MakeSignWithSKForm(SignInfo sign_level,
            CertDS.CERTIFDataTable cert_table, DOCSIGNRow docSignRow, bool save_data, bool skipSignNativeData,
            bool usePacketSign, ref CertSKeyInfo sKeyPacket, bool ignoreTSP, SubSystems subSys, StringBuilder signProto,
            out long certCode, out CertSKeyInfo selectedSkInfoInfo, bool useCadesSign, Guid? transId)
        {
            selectedSkInfoInfo = null;
            certCode = -1L;

            DialogResult drRes;
            FormSelectCert form = Client.Globals.MainWindow.CreateForm<FormSelectCert>(sign_level, cert_table, subSys, transId);
            try
            {
                // A form that already carries a result is not shown.
                drRes = (form.DialogResult != DialogResult.None) ? form.DialogResult : Client.Globals.MainWindow.SafeShowDialog(form);
                if (drRes == DialogResult.OK)
                {
                    if (form.SelCertBuffer != null && form.SelSKeyBuffer != null && form.SelSKeyPwd != null)
                    {
                        certCode = form.CertCode;
                        // The key is cached as sessional only when neither the form nor the caller
                        // saves it.
                        if (!form.SavePwd && !save_data)
                        {
                            CertSKeyInfo ck_info = form.CertSKeyInfo;
                            ck_info.SavePwdByUser = save_data;
                            
                            SaveCertKeyInfoBySignInfo(ck_info, transId);
                        }
                        // Same temporary password rule as in QuerySignKeyForSignStage.
                        if (form.CertSignLevel == DocSignState.SIGN_STAMP || (form.CertSignLevel == DocSignState.SIGN_DIRECTOR &&
                            SigningTempInfo.Pwd == null))
                        {
                            SigningTempInfo.Pwd = form.SelSKeyPwd;
                        }

                        Client.Globals.SkeyPath = form.SkeyPath;
                        string cryptSerialSel = form.CertSerial;
                        if (!string.IsNullOrEmpty(cryptSerialSel))
                        {
                            SaveRegistratorCertSerial(cryptSerialSel);
                        }
                        if (sign_level.SignState == DocSignState.SIGN_ACCOUNTANT)
                        {
                            if (!string.IsNullOrEmpty(form.CertSerial))
                                SaveBuhCertSerial(form.CertSerial);
                        }
                        else if (sign_level.SignState == DocSignState.SIGN_DIRECTOR)
                        {
                            if (!string.IsNullOrEmpty(form.CertSerial))
                                SaveDirCertSerial(form.CertSerial);
                        }
                        else if (sign_level.SignState == DocSignState.SIGN_EMPLOYEE)
                        {
                            if (!string.IsNullOrEmpty(form.CertSerial))
                                SaveEmployeeCertSerial(form.CertSerial);
                        }
                        else if (sign_level.SignState == DocSignState.SIGN_STAMP)
                        {
                            if (!string.IsNullOrEmpty(form.CertSerial))
                                SaveStampCertSerial(form.CertSerial);
                        }
                        else if (sign_level.SignState == DocSignState.SIGN_INDIVIDUAL)
                        {
                            if (!string.IsNullOrEmpty(form.CertSerial))
                                SaveFizCertSerial(form.CertSerial);
                        }

                        // In packet mode the chosen key becomes the packet key, reused for later
                        // signatures of the same state.
                        if (usePacketSign)
                        {
                            sKeyPacket = form.CertSKeyInfo;
                        }
                        
                        if (DoMakeSign(docSignRow, form.CertSk, skipSignNativeData, ignoreTSP, subSys,
                                                    signProto, useCadesSign, sign_level.SignState))
                        {
                            selectedSkInfoInfo = form.CertSKeyInfo;
                            if (sign_level.SignState == DocSignState.SIGN_ANYBODY ||
                                sign_level.SignState == DocSignState.SIGN_COMPLITE_ANYBODY ||
                                sign_level.SignState == DocSignState.OnlyCoordinationEmail)
                            {
                                switch (form.CertSignLevel)
                                {
                                    case DocSignState.SIGN_DIRECTOR:
                                        docSignRow.STATE = (int) DocSendStt.SignedDirector;
                                        break;
                                    case DocSignState.SIGN_ACCOUNTANT:
                                        docSignRow.STATE = (int) DocSendStt.SignedAccountant;
                                        break;
                                    case DocSignState.SIGN_STAMP:
                                        docSignRow.STATE = (int) DocSendStt.SignedStamp;
                                        break;
                                    case DocSignState.SIGN_EMPLOYEE:
                                        docSignRow.STATE = (int) DocSendStt.SignedEmployee;
                                        break;
                                    case DocSignState.SIGN_REGISTRATOR:
                                        docSignRow.STATE = (int) DocSendStt.SignedRegistrator;
                                        break;
                                    case DocSignState.SIGN_INDIVIDUAL:
                                        docSignRow.STATE = (int)DocSendStt.SignedIndividual;
                                        break;
                                }
                            }

                            return DialogResult.OK;
                        }
                        
                        return DialogResult.Cancel;
                    }

                    // Token path: needs a token and a password and signs through the packet
                    // signing routine; here STATE is set only for SIGN_ANYBODY and
                    // SIGN_COMPLITE_ANYBODY entries.
                    if (form.SelCertBuffer != null)
                    {
                        if (form.Token != null && form.SelSKeyPwd != null)
                        {
                            certCode = form.CertCode;
                            
                            if (DocSignerPacketSign.DoMakeSignDoc(docSignRow, form.CertSk, skipSignNativeData,
                                ignoreTSP, subSys, signProto, useCadesSign, sign_level.SignState))
                            {
                                selectedSkInfoInfo = form.CertSKeyInfo;
                                if (sign_level.SignState == DocSignState.SIGN_ANYBODY ||
                                    sign_level.SignState == DocSignState.SIGN_COMPLITE_ANYBODY)
                                {
                                    switch (form.CertSignLevel)
                                    {
                                        case DocSignState.SIGN_DIRECTOR:
                                            docSignRow.STATE = (int)DocSendStt.SignedDirector;
                                            break;
                                        case DocSignState.SIGN_ACCOUNTANT:
                                            docSignRow.STATE = (int)DocSendStt.SignedAccountant;
                                            break;
                                        case DocSignState.SIGN_STAMP:
                                            docSignRow.STATE = (int)DocSendStt.SignedStamp;
                                            break;
                                        case DocSignState.SIGN_EMPLOYEE:
                                            docSignRow.STATE = (int)DocSendStt.SignedEmployee;
                                            break;
                                        case DocSignState.SIGN_REGISTRATOR:
                                            docSignRow.STATE = (int)DocSendStt.SignedRegistrator;
                                            break;
                                        case DocSignState.SIGN_INDIVIDUAL:
                                            docSignRow.STATE = (int)DocSendStt.SignedIndividual;
                                            break;
                                    }
                                }

                                return DialogResult.OK;
                            }

                            return DialogResult.Cancel;
                        }
                    }
                }
            }
            finally
            {
                Client.Globals.MainWindow.SafeDispose(form);
            }

            return drRes;
            
        }

        /// <summary>
        /// Signs with a key already known, then sets the row's STATE from the certificate row's
        /// level; a null level leaves STATE unchanged. Returns false only when signing fails.
        /// </summary>
        protected virtual bool MakeSignWithSKGlobalVar(CertSKeyInfo cert_key_info, CertDS.CERTIFRow cert_row, bool ignoreTSP,
            SubSystems subSys, StringBuilder signProto, bool useCadesSign, DocSignState signCmplState)
        {
            if (!DocSignerPacketSign.DoMakeSignDoc(docSignRow, cert_key_info.CertSk, _SkipSignNativeData, ignoreTSP, subSys,
                    signProto, useCadesSign, signCmplState))
            {
                return false;
            }

            if (!cert_row.IsSIGNLEVELNull())
            {
                switch (cert_row.SIGNLEVEL)
                {
                    case (int)DocSignState.SIGN_DIRECTOR:
                        docSignRow.STATE = (int)DocSendStt.SignedDirector;
                        break;
                    case (int)DocSignState.SIGN_ACCOUNTANT:
                        docSignRow.STATE = (int)DocSendStt.SignedAccountant;
                        break;
                    case (int)DocSignState.SIGN_STAMP:
                        docSignRow.STATE = (int)DocSendStt.SignedStamp;
                        break;
                    case (int)DocSignState.SIGN_EMPLOYEE:
                        docSignRow.STATE = (int)DocSendStt.SignedEmployee;
                        break;
                    case (int)DocSignState.SIGN_REGISTRATOR:
                        docSignRow.STATE = (int)DocSendStt.SignedRegistrator;
                        break;
                    case (int)DocSignState.SIGN_INDIVIDUAL:
                        docSignRow.STATE = (int)DocSendStt.SignedIndividual;
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// True only in the regular interop mode and when the form's char code is a free form.
        /// </summary>
        private static bool CanOperateDPS(ZFormPart part, long formCode)
        {
            IProtect IDDPROT = MELVILIAEnvironment.GetObject<IProtect>();
            var charcode = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);

            if (Client.Globals.InteropMode == PrgInteropMode.Regular && IDDPROT.IsFreeForm(charcode))
                return true;

            return false;
        }

        /// <summary>
        /// Signs the row's file with certSk, then the card's related data. Unless the form is free
        /// or RTF (form code 0), or the program runs as a batch server, the subsystem licence is
        /// checked for the document's subsystem and then the given one; failing both refuses any
        /// certificate for which GetCertACSK does not return 9. After the main file it signs native
        /// data, each packet portion and, for RTF cards, the attachments.
        /// </summary>
        private static bool DoMakeSign(DOCSIGNRow docSignRow, CertSk certSk, bool skipSignNativeData,
            bool ignoreTSP, SubSystems subSys, StringBuilder signProto, bool useCadesSign, DocSignState signCmplState)
        {
            byte[] outSignBuffer = null;
            ZFormPart corpKey = (ZFormPart)RepManagerObject.GetPartByDocSign((long)docSignRow.CODE);
            long doc_cod = RepManagerObject.GetFormCodeByCardCode(docSignRow.CARDCODE);

            IProtect IDDPROT = MELVILIAEnvironment.GetObject<IProtect>();
            string charCodeA = ObjHelper.GetReps.GetCHARCODEByFormCode(doc_cod);
            bool isRemoteSign = IDDPROT.IsFreeForm(charCodeA) || doc_cod == 0;
            bool subSysOK = true;
            if (!isRemoteSign && Client.Globals.InteropMode != PrgInteropMode.BatchServer)
            {
                SubSystems newSubSys = CustomizedLicBehaviour.GetSubsystemForDoc(DocActions.SignDoc, subSys, doc_cod);
                subSysOK = IDDSubSys.Check(Client.Globals.CurrentFirm, newSubSys, Client.Globals.InteropMode == PrgInteropMode.BatchServer);
                if (!subSysOK)
                    subSysOK = IDDSubSys.Check(Client.Globals.CurrentFirm, subSys, Client.Globals.InteropMode == PrgInteropMode.BatchServer);
            }

            if (!subSysOK && certSk != null && UniCryptWrapper.GetCertACSK(certSk.Cert) != 9)
            {
                // The warning goes into the protocol when one is being collected, otherwise to a
                // message box.
                if (signProto != null)
                    signProto.Append(LicenseMessage.GetWarnMessageACSK());
                else
                    MsgBox.Show(LicenseMessage.GetWarnMessageACSK(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            // Loads the signing blob when the row has no file; no card code or an empty blob
            // returns false.
            if (docSignRow.IsSIGNFILENull())
            {
                if (docSignRow.IsCARDCODENull())
                {
                    return false;
                }
                byte[] arch_filebuf = RepManagerObject.GetDocumentSigningBlob(docSignRow.CARDCODE);
                if (arch_filebuf == null || arch_filebuf.Length == 0)
                {
                    return false;
                }
                docSignRow.SIGNFILE = arch_filebuf;
            }

            if (docSignRow.SIGNFILE.Length == 0) return false;
            bool isEtn = ETtnForm.IsETtn(doc_cod);
            int signRes;

            byte[] dataToSign = docSignRow.SIGNFILE;
            if (signCmplState == DocSignState.OnlyCoordinationEmail)
            {
                dataToSign = new byte[] {0x1, 0x2, 0x3}; // просто для визування достатньо будь-яких даних
            }
            // ETtn documents use their own signer; both calls take the same arguments, including
            // the TSP/OCSP flag from the row.
            if (isEtn)
            {
                signRes = ETtnSigner.MakeSignWithTSP(Client.Globals.Ctx, dataToSign, out outSignBuffer,
                    certSk.Sk, certSk.Token, certSk.Cert, certSk.Pwd, false, corpKey,
                    ignoreTSP,
                    CertReqFunction.IsCertReqForm(doc_cod) ||
                    subSys == SubSystems.APP_SUBSYSTEM_CH5_ENCRYPTOR ||
                    subSys == SubSystems.APP_SUBSYSTEM_EDNR,
                    Client.Globals.CurrentFirm, subSys, isRemoteSign, useCadesSign, false, 
                    (!docSignRow.IsTSPOCSPNull() && docSignRow.TSPOCSP == 1));
            }
            else
            {
                signRes = SignHelper.MakeSignWithTSP(Client.Globals.Ctx, dataToSign, out outSignBuffer,
                    certSk.Sk, certSk.Token, certSk.Cert, certSk.Pwd, false, corpKey,
                    ignoreTSP,
                    CertReqFunction.IsCertReqForm(doc_cod) ||
                    subSys == SubSystems.APP_SUBSYSTEM_CH5_ENCRYPTOR ||
                    subSys == SubSystems.APP_SUBSYSTEM_EDNR,
                    Client.Globals.CurrentFirm, subSys, isRemoteSign, useCadesSign, false, 
                    (!docSignRow.IsTSPOCSPNull() && docSignRow.TSPOCSP == 1));
            }

            // Coordination stops here and leaves SIGNFILE unchanged, since the signed bytes were
            // placeholder data.
            if (signRes == 0)
            {
                if (signCmplState == DocSignState.OnlyCoordinationEmail)
                {
                    return true;
                }
                // For an unchanged row the file is first set to null and accepted, so the row's
                // original version holds null instead of the old buffer; assigning the signature
                // then marks the row Modified, which callers test before saving.
                if (docSignRow.RowState == DataRowState.Unchanged)
                {
                    docSignRow.SIGNFILE = null;
                    docSignRow.AcceptChanges();
                }
                docSignRow.SIGNFILE = outSignBuffer;
            }
            else
            {
                // One specific result code shows the token-not-found message; for token keys, a
                // set of result codes clears all key caches and reports a wrong token password.
                // Any failure returns false.
                if (signRes == 0x40100020)
                {
                    MsgBox.SafeMsgBox(EvreTix.Properties.Resources.NotFoundToken, "Помилка", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                if (certSk.Token != null)
                {
                    if (signRes == 8 || signRes == 5 || signRes == 6 || signRes == 7)
                    {
                        ClearAll();
                        Client.Globals.Ctx.KeysCache.ClearCache();
                        MsgBox.SafeMsgBox("Помилка вводу пароля для захищенного носія!", "Помилка",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }

                }
                return false;
            }

            IReps repsO = MELVILIAEnvironment.GetObject<IReps>();
            byte[] nativeDataForSignBuffer;
            byte[] nativeSignedData;
            string portion;
            // The card's native data is signed too unless the caller skips it; a failure there is
            // ignored and the main signature stands. The buffers are released and the collector
            // run afterwards.
            if (!skipSignNativeData && !docSignRow.IsCARDCODENull())
            {
                nativeDataForSignBuffer = repsO.GetNativeDataForSign(docSignRow.CARDCODE, out portion);
                isRemoteSign = IDDPROT.IsFreeForm(charCodeA);
                if (nativeDataForSignBuffer != null)
                {
                    if (SignHelper.MakeSignWithTSP(Client.Globals.Ctx, nativeDataForSignBuffer, 
                        out nativeSignedData, certSk.Sk, certSk.Token, certSk.Cert, certSk.Pwd, false, corpKey,
                        ignoreTSP, CertReqFunction.IsCertReqForm(doc_cod),
                        Client.Globals.CurrentFirm, subSys, isRemoteSign, useCadesSign, false, false, 
                        (!docSignRow.IsTSPOCSPNull() && docSignRow.TSPOCSP == 1)) == 0)
                        repsO.SaveNativeSignedData(docSignRow.CARDCODE, nativeSignedData, portion);
                }
                nativeDataForSignBuffer=null;
                nativeSignedData = null;
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // Each packet portion of the card that has stored data is signed and saved; a portion
            // whose signing fails is left as it was.
            if (!docSignRow.IsCARDCODENull())
            {
                long? cardCode = docSignRow.CARDCODE;
                foreach (long cardPortion in repsO.GetPortionCodeList(cardCode.Value))
                {
                    byte[] packetBlobBuffer;
                    using (PACKETDOCSIGNDataTable packetDataSigningTable =
                        repsO.GetPacketDocSign(null, cardPortion, out packetBlobBuffer))
                    {
                        if (packetDataSigningTable.Count != 0 && packetBlobBuffer != null)
                        {
                            isRemoteSign = IDDPROT.IsFreeForm(charCodeA);
                            if (SignHelper.MakeSignWithTSP(Client.Globals.Ctx, packetBlobBuffer, out outSignBuffer,
                                certSk.Sk, certSk.Token, certSk.Cert, certSk.Pwd, false, corpKey, ignoreTSP,
                                CertReqFunction.IsCertReqForm(doc_cod),
                                Client.Globals.CurrentFirm, subSys, isRemoteSign, doc_cod == 0, false, false, 
                                (!docSignRow.IsTSPOCSPNull() && docSignRow.TSPOCSP == 1)) == 0)
                            {
                                packetBlobBuffer = outSignBuffer;
                                repsO.SavePacketDocSign(packetDataSigningTable, packetBlobBuffer);
                            }
                        }
                    }
                }
            }

            // RTF cards (form code 0) have their attachments signed and that result is returned;
            // when the card code is 0 the card is found from the row's file name.
            if (!docSignRow.IsCARDCODENull() && doc_cod == 0)
            {
                long? cardCode = docSignRow.CARDCODE;
                if (cardCode != null && cardCode != 0)
                {
                    return SignHelper.SignAttachments(Client.Globals.Ctx,
                        cardCode.Value, new List<DoneSignInfo>{new DoneSignInfo(certSk, signCmplState)}, signProto);
                }

                cardCode = SignHelper.GetCardCodeByFileName((string) docSignRow["FILENAME"]);
                return SignHelper.SignAttachments(Client.Globals.Ctx, 
                    cardCode.Value, new List<DoneSignInfo>{new DoneSignInfo(certSk, signCmplState)}, signProto);
            }

            return true;
        }

        /// <summary>
        /// Uses the current firm's EDRPOU.
        /// </summary>
        public static CertDS.CERTIFDataTable GetOrgCertBySignInfo(SignInfo signInfo, bool checkForDateEnd, CertAppointment certApp)
        {
            return GetOrgCertBySignInfo(signInfo, checkForDateEnd, certApp, Client.Globals.CurrentFirmEDRPOU);
        }

        /// <summary>
        /// Loads certificates for a queue entry in FirmEDRPOU, treating coordination as
        /// SIGN_COMPLITE_ANYBODY. Without signers, registrator certificates come from
        /// MailerCommons, for encryption when asked; other states read the registry, skip
        /// certificates outside their date range when checkForDateEnd is set, and keep non-stamp
        /// levels for SIGN_COMPLITE_ANYBODY, every level for SIGN_ANYBODY or the exact level
        /// otherwise. With signers each is looked up separately and the results merged. Returns
        /// null when nothing is found.
        /// </summary>
        public static CertDS.CERTIFDataTable GetOrgCertBySignInfo(SignInfo signInfo, bool checkForDateEnd, CertAppointment certApp, string FirmEDRPOU)
        {
            ICert crtReestr = MELVILIAEnvironment.GetObject<ICert>();
            CertDS.CERTIFDataTable cert_dt = null;
            DocSignState docSignState = signInfo.SignState; 
            if (docSignState == DocSignState.OnlyCoordinationEmail)
            {
                docSignState = DocSignState.SIGN_COMPLITE_ANYBODY;
            }
            if (signInfo.Signers == null)
            {
                if (docSignState == DocSignState.SIGN_REGISTRATOR)
                {
                    if (certApp == CertAppointment.Encipher)
                    {
                        return MailerCommons.GetOrgCertBySignLevelForEncipher(Client.Globals.Ctx, docSignState, checkForDateEnd);
                    }
                    return MailerCommons.GetOrgCertBySignLevel(Client.Globals.Ctx, docSignState, checkForDateEnd);
                }
                else
                {
                    DateTime today = DateTime.Now.Date;
                    CertDS.CERTIFDataTable t = crtReestr.GetSertReestr((int)AccessArea.Signing, FirmEDRPOU, certApp).CERTIF;
                    foreach (CertDS.CERTIFRow cert_row in t)
                    {
                        bool know_level;
                        if (checkForDateEnd)
                        {
                            if (!cert_row.IsDTFROMNull())
                            {
                                if (cert_row.DTFROM.Date > today)
                                    continue;
                            }
                            if (!cert_row.IsDTENDNull())
                            {
                                if (cert_row.DTEND.Date < today)
                                    continue;
                            }
                        }
                        if (docSignState == DocSignState.SIGN_COMPLITE_ANYBODY)
                        {
                            know_level = cert_row.SIGNLEVEL != (int)DocSignState.SIGN_STAMP;
                        }
                        else if (docSignState == DocSignState.SIGN_ANYBODY || cert_row.SIGNLEVEL == (int)docSignState)
                            know_level = true;
                        else know_level = false;

                        if (!know_level) continue;
                        if (cert_dt == null)
                        {
                            cert_dt = new CertDS.CERTIFDataTable();
                        }
                        cert_dt.ImportRow(cert_row);
                    }
                    if (cert_dt != null) cert_dt.AcceptChanges();
                }
            }
            else
            {
                // Each signer uses its own level from SignersLevel when that array is long enough,
                // else the entry's level. Example: two signers and a one-element SignersLevel give
                // the first signer that level and the second the entry's level.
                for (int i = 0; i < signInfo.Signers.Count(); i++)
                {
                    int signLevel = (int)docSignState;
                    if (signInfo.SignersLevel?.Count() > i)
                    {
                        signLevel = signInfo.SignersLevel[i];
                    }
                    CertDS.CERTIFDataTable tt = crtReestr.GetCertReestr(signInfo.Signers[i], FirmEDRPOU, signLevel, checkForDateEnd, certApp);
                    if (tt!=null && tt.Count>0)
                    {
                        if (cert_dt == null)
                        {
                            cert_dt = new CertDS.CERTIFDataTable();
                        }
                        cert_dt.Merge(tt);
                        cert_dt.AcceptChanges();
                    }
                }
            }

            return cert_dt;
        }

        /// <summary>
        /// Raw access to the row's SIGNFILE for derived signers.
        /// </summary>
        protected virtual byte[] DocBuffer
        {
            get
            {
                return docSignRow.SIGNFILE;
            }
            set
            {
                docSignRow.SIGNFILE = value;
            }
        }

        /// <summary>
        /// Builds signQueueList. For cards with form code 0, or forms that are not covering forms,
        /// the queue comes from the server for the card, for the client side on response routes and
        /// the service side otherwise, and the card's SDOCTYPE may change subSystemType. For
        /// covering forms the queue follows the form's document type. A forSignAndSend queue gets
        /// default signers filled in and is final; otherwise a custom queue replaces the list, and
        /// without one the sign settings supply it, except for SEVOVV cards. Some subsystem types
        /// get a one-entry default when the list is empty.
        /// </summary>
        public virtual void CreateSignQueueList()
        {            
            // Falls back to the current firm when orgCode or orgEDRPOU is not set.
            long curOrgCode = orgCode <= 0 ? Client.Globals.CurrentFirm : orgCode;
            string curOrgEdrpou = string.IsNullOrEmpty(orgEDRPOU)
                ? Client.Globals.CurrentFirmEDRPOU
                : orgEDRPOU;

            long formCode = -1;
            long cardCode = -1;
            if (docSignRow != null)
            {
                SignInfo[] customQueue = null;
                bool forSignAndSend = false;
                if (!docSignRow.IsCARDCODENull() && docSignRow.CARDCODE > 0)
                {
                    cardCode = docSignRow.CARDCODE;
                }
                formCode = cardCode > 0
                    ? ObjHelper.GetReps.GetFormCodeByCardCode(docSignRow.CARDCODE)
                    : -1;
                // Form code 0 marks an RTF document, as elsewhere in this class.
                if (formCode == 0 || (formCode > 0 && !ObjHelper.GetRTFs.IsCoveringForm(formCode)))
                {
                    if (ObjHelper.GetRTFs.GetDocRoute(docSignRow.CARDCODE) == RTFDocRoute.e_dr_Response)
                    {
                        customQueue = RepManagerObject.GetDocSignInfoQueue(docSignRow.CARDCODE, curOrgCode, RTFDocumentSignersSide.e_ds_Client, out forSignAndSend);
                    }
                    else
                    {
                        customQueue = RepManagerObject.GetDocSignInfoQueue(docSignRow.CARDCODE, curOrgCode, RTFDocumentSignersSide.Service, out forSignAndSend);
                    }

                    if (ObjHelper.GetRTFs.GetRDCardFieldsData(docSignRow.CARDCODE, "SDOCTYPE")
                        .TryGetValue("SDOCTYPE", out var sdocTypeObj))
                    {
                        SDoc sDocType = (SDoc) Convert.ToInt16(sdocTypeObj);
                        if (sDocType != SDoc.Unknown)
                        {
                            subSystemType = SignSettHelper.GetFormPartForSDocType(sDocType);
                        }
                    }
                }
                else if (formCode > 0)
                {
                    SDoc sDocType = SignSettHelper.GetSDocTypeByFormCode(formCode);
                    if (sDocType != SDoc.Unknown)
                    {
                        subSystemType = SignSettHelper.GetFormPartForSDocType(sDocType);
                        customQueue = DocSignHelper.CreateSignQueueList(curOrgCode, subSystemType);
                    }
                }
                
                
                // An empty custom queue leaves any existing signQueueList as it was.
                if (customQueue != null && customQueue.Length != 0)
                {
                    if (forSignAndSend)
                    {
                        signQueueList = new SignInfo[customQueue.Length];
                        // The organisation's registry certificates supply the DRFO codes for each
                        // level.
                        CertDS.CERTIFDataTable certInfo = CertManagerObject.GetSertReestr((int) AccessArea.Signing, curOrgEdrpou).CERTIF;
                        for (int i = 0; i < customQueue.Length; i++)
                        {
                            signQueueList[i] = customQueue[i];
                            // Only entries without signers and not SIGN_COMPLITE_ANYBODY are
                            // filled. Stamp and individual entries start with the organisation
                            // EDRPOU, director and accountant with Client.Globals.GetDirINN and
                            // GetBuhINN, employee with nothing; then every registry DRFO of that
                            // level is added without duplicates. An empty result leaves Signers
                            // null.
                            if (signQueueList[i].Signers == null || signQueueList[i].Signers.Length == 0)
                            {
                                if (signQueueList[i].SignState != DocSignState.SIGN_COMPLITE_ANYBODY)
                                {
                                    var rowByIndex = certInfo.Select(
                                        $"SIGNLEVEL={(int) signQueueList[i].SignState}");
                                    List<string> people = new List<string>();
                                    switch (customQueue[i].SignState)
                                    {
                                        case DocSignState.SIGN_STAMP:
                                            people.Add(curOrgEdrpou);
                                            break;
                                        case DocSignState.SIGN_DIRECTOR:
                                            people.Add(Client.Globals.GetDirINN);
                                            break;
                                        case DocSignState.SIGN_ACCOUNTANT:
                                            people.Add(Client.Globals.GetBuhINN);
                                            break;
                                        case DocSignState.SIGN_EMPLOYEE:
                                            signQueueList[i].Signers = null;
                                            break;
                                        case DocSignState.SIGN_COMPLITE_ANYBODY:
                                            if (subSystemType != ZFormPartSubSys.REPORTING)
                                            {
                                                signQueueList[i].Signers = null;
                                            }
                                            break;
                                        case DocSignState.SIGN_INDIVIDUAL:
                                            people.Add(curOrgEdrpou);
                                            break;
                                    }

                                    if (rowByIndex.Length > 0)
                                    {
                                        foreach (DataRow row in rowByIndex)
                                        {
                                            var drfo = row["DRFO"].ToString();
                                            if (!string.IsNullOrEmpty(drfo) && !people.Contains(drfo))
                                            {
                                                people.Add(drfo);
                                            }
                                        }
                                    }

                                    if (signQueueList[i] != null && signQueueList[i].Signers != null)
                                    {
                                        foreach (string s in signQueueList[i].Signers)
                                        {
                                            if (!string.IsNullOrEmpty(s) && !people.Contains(s))
                                            {
                                                people.Add(s);
                                            }
                                        }
                                    }
                                    if (people.Count == 0)
                                    {
                                        signQueueList[i].Signers = null;
                                    }
                                    else
                                    {
                                        signQueueList[i].Signers = people.ToArray();
                                    }

                                }
                            }
                        }
                        // Returns early, so the defaults below are not applied to a forSignAndSend
                        // queue.
                        return;
                    }
                    signQueueList = customQueue;
                }
            }

            // Only a queue that is still missing is loaded from the settings; SEVOVV RTF cards get
            // none here.
            if (signQueueList == null)
            {
                string charCode = null;
                if (formCode == 0 && cardCode > 0)
                {
                   charCode = ObjHelper.GetRtfDoc.GetRDCardFieldsData(cardCode, "CHARCODE")["CHARCODE"].ToString();
                }

                if (charCode != "SEVOVV")
                {
                    signQueueList = SignSettManagerObject.GetSignInfoList(curOrgCode, subSystemType);
                }
            }

            // Default queues for an empty set: any non-stamp signer for OS_CERT_REQ, an individual
            // for WORK_ACT and a director for WORK_PAY_CERT.
            if (subSystemType == ZFormPartSubSys.OS_CERT_REQ &&
                signQueueList.Length == 0)
            {
                signQueueList = new SignInfo[] { new SignInfo(DocSignState.SIGN_COMPLITE_ANYBODY) };
            }

            if (subSystemType == ZFormPartSubSys.WORK_ACT && signQueueList.Length == 0)
                signQueueList = new SignInfo[] { new SignInfo(DocSignState.SIGN_INDIVIDUAL) };
            if (subSystemType == ZFormPartSubSys.WORK_PAY_CERT && signQueueList.Length == 0)
                signQueueList = new SignInfo[] { new SignInfo(DocSignState.SIGN_DIRECTOR) };
        }

        /// <summary>
        /// Builds the queue without a row, so from the sign settings of the current firm and
        /// subsystem type, and reports whether signNum equals its length; an empty queue gives
        /// false. Example: a three-entry queue and signNum 3 give true. Constructing the signer
        /// also makes it docSignInstance.
        /// </summary>
        public static bool IsAllSignMake(int signNum, ZFormPartSubSys sub_system_type, SubSystems subSys)
        {
            DocSigner docSigner = new DocSigner(sub_system_type, subSys);
            docSigner.orgCode = Client.Globals.CurrentFirm;
            docSigner.CreateSignQueueList();
            if (docSigner.signQueueList.Length == 0)
                return false;
            return signNum == docSigner.signQueueList.Length;
        }

        /// <summary>
        /// A null row or SIGNNUM gives false. When NaklFunction.IsPDVbyMain holds for the card's
        /// form and a main organisation other than the current firm exists, the main organisation's
        /// sign settings decide.
        /// </summary>
        public static bool IsAllSignMake(ZvitData.RepDS.DOCSIGNRow row, ZFormPartSubSys sub_system_type, SubSystems subSys)
        {
            if (row == null || row.IsSIGNNUMNull()) return false;
            if (!row.IsCARDCODENull() && row.CARDCODE > 0 && NaklFunction.IsPDVbyMain((int)ObjHelper.GetReps.GetFormCodeByCardCode(row.CARDCODE))
                && Client.Globals.MainOrg > 0 && Client.Globals.MainOrg != Client.Globals.CurrentFirm)
            {
                SignInfo[] signInfos = ObjHelper.SignSettings.GetSignInfoList(Client.Globals.MainOrg, sub_system_type);
                return row.SIGNNUM == signInfos.Length;
            }
            return IsAllSignMake(row.SIGNNUM, sub_system_type, subSys);
        }

        /// <summary>
        /// Signs once per DPI02001 entry, by serial when one is given and otherwise by DRFO and
        /// level. The packet key and all caches are cleared before each entry, so every entry has
        /// to obtain its key again. The first failure sets breakOper and returns false. After all
        /// entries the journal file type becomes DPI and the caches are cleared again. An empty
        /// list returns false.
        /// </summary>
        internal bool MakeSpecialDPI02001DocSign(List<DPI02001Vals> DrfoSignlevelLst, int signNum, ref bool breakOper, Guid? transId = null)
        {
            if (DrfoSignlevelLst.Count == 0)
            {
                return false;
            }
            foreach (DPI02001Vals vals in DrfoSignlevelLst)
            {
                DocSignState signLevel = (DocSignState)vals.SignLevel;
                sKeyPacket = null;
                DocSigner.ClearAll();
                if (!string.IsNullOrEmpty(vals.Serial))
                {
                    CertSKeyInfo sKeyInfo;
                    bool save_data = false;
                    if (!MakeDocSignBySerial(vals.Serial, signNum, false, SubSystems.APP_SUBSYSTEM_REPORTERONPROT,
                        out sKeyInfo, save_data, transId))
                    {
                        breakOper = true;
                        return false;
                    }

                    continue;
                }
                if (!MakeDocSign(signLevel, vals.DRFO, signNum, false, SubSystems.APP_SUBSYSTEM_REPORTERONPROT, transId))
                {
                    breakOper = true;
                    return false;
                }
            }
            RepManagerObject.SetCardJournalFileType(docSignRow.CARDCODE, OperFileType.DPI);
            DocSigner.ClearAll();
            return true;
        }

        /// <summary>
        /// Signs as a given DRFO and level: takes the first certificate the registry returns, loads
        /// its data and signs with a cached key, the packet key or one chosen in the form with
        /// saving on, so the form's key is not cached as sessional. A changed row is saved with
        /// that certificate's serial, DRFO and name.
        /// </summary>
        private bool MakeDocSign(DocSignState sign_level, string drfo, int signNum, bool ignoreTSP,
            SubSystems subSys, Guid? transId)
        {
            if (!UniCryptWrapper.IsUniCryptInited)
                return false;

            CertDS.CERTIFDataTable cert_table = CertManagerObject.GetCertReestr(drfo, Client.Globals.CurrentFirmEDRPOU, (int)sign_level, true, CertAppointment.Sign);
            if (cert_table == null || cert_table.Rows.Count == 0)
            {
                MsgBox.Show(string.Format(ZvitInterface.Doc.DocSigner.errorCertNotExistsInCERTIF, GetStringBySignState(sign_level)),
                                Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            CertDS.CERTIFRow cert_row = cert_table[0];
            if (cert_row.IsCERTDATANull())
            {
                ICert crtReestr = MELVILIAEnvironment.GetObject<ICert>();
                cert_row.CERTDATA = crtReestr.GetCertData(cert_row.CODE);
                cert_row.AcceptChanges();
            }

            CertSKeyInfo cert_skey_info = GetCertKeyInfoBySignInfo(sign_level, cert_row.SERIAL, transId);
            long certCode = -1;

            if (cert_skey_info != null)
            {
                if (!MakeSignWithSKGlobalVar(cert_skey_info, cert_row, ignoreTSP, subSys, null, false, sign_level))
                    return false;
            }
            else if (usePacketSign && sKeyPacket != null)
            {
                if (!MakeSignWithSKGlobalVar(sKeyPacket, cert_row, ignoreTSP, subSys, null, false, sign_level))
                    return false;
            }
            else
            {
                CertSKeyInfo selectedSkInfo;
                if (MakeSignWithSKForm(new SignInfo(sign_level), cert_table, docSignRow, true, _SkipSignNativeData,
                    usePacketSign, ref sKeyPacket, ignoreTSP, subSys,
                    null, out certCode, out selectedSkInfo, false, transId) != DialogResult.OK)
                {
                    return false;
                }
            }

            if (certCode == -1 && cert_skey_info != null && cert_row != null)
            {
                certCode = cert_row.CODE;
            }

            if (docSignRow.RowState == DataRowState.Modified)
            {
                DocSignHelper.SaveDocSignRow(docSignRow, new DoneSignInfo(0, sign_level, cert_table[0].SERIAL,
                                                                          cert_table[0].DRFO, cert_table[0]["ISNAME"].ToString(),
                                                                          null), 
                        signNum, Client.Globals.UserLogin, ResourceLifeTimeManager.IsNetRealization);
            }

            return true;
        }

        /// <summary>
        /// Signs with the certificate of a serial, trying the trimmed serial when the exact one
        /// finds nothing; the role comes from the certificate's SIGNLEVEL. The key is taken from
        /// the cache by serial, then by trimmed serial, then the packet key, then the form, which
        /// skips native data. The key used is returned through cert_skey_info and a changed row is
        /// saved.
        /// </summary>
        public bool MakeDocSignBySerial(string serial, int signNum, bool ignoreTSP, SubSystems subSys,
            out CertSKeyInfo cert_skey_info, bool useCadesSign, Guid? transId)
        {
            CertDS.CERTIFDataTable cert_table = CertManagerObject.GetCertBySerial(serial, CertAppointment.All);
            if (cert_table.Rows.Count == 0)
            {
                cert_table = CertManagerObject.GetCertBySerial(CertUtils.TrimPublicKeyId(serial), CertAppointment.All);
            }

            if (cert_table == null || cert_table.Rows.Count == 0)
            {
                MsgBox.Show(string.Format(ZvitInterface.Doc.DocSigner.errorCertNotExistsInCERTIF, ""), Client.Globals.PrgName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                cert_skey_info = null;
                return false;
            }

            DocSignState sign_level;
            CertDS.CERTIFRow cert_row = cert_table[0];
            sign_level = (DocSignState)cert_row.SIGNLEVEL;
            if (cert_row.IsCERTDATANull())
            {
                ICert crtReestr = MELVILIAEnvironment.GetObject<ICert>();
                cert_row.CERTDATA = crtReestr.GetCertData(cert_row.CODE);
                cert_row.AcceptChanges();
            }

            cert_skey_info = GetCertKeyInfoBySerial(cert_row.SERIAL, transId);
            if (cert_skey_info == null)
            {
                cert_skey_info = GetCertKeyInfoBySerial(CertUtils.TrimPublicKeyId(cert_row.SERIAL), transId);
            }
            long certCode = -1;

            if (cert_skey_info != null)
            {
                if (!MakeSignWithSKGlobalVar(cert_skey_info, cert_row, ignoreTSP, subSys, null, useCadesSign, sign_level))
                    return false;
            }
            else if (usePacketSign && sKeyPacket != null)
            {
                if (!MakeSignWithSKGlobalVar(sKeyPacket, cert_row, ignoreTSP, subSys, null, useCadesSign, sign_level))
                    return false;
            }
            else if (MakeSignWithSKForm(new SignInfo(sign_level), cert_table, docSignRow, true, true,
                                    usePacketSign, ref sKeyPacket, ignoreTSP, subSys,
                                    null, out certCode, out cert_skey_info, useCadesSign, transId) != DialogResult.OK)
            {
                return false;
            }

            if (certCode == -1 && cert_skey_info != null && cert_row != null)
            {
                certCode = cert_row.CODE;
            }
            if (docSignRow.RowState == DataRowState.Modified)
            {
                DocSignHelper.SaveDocSignRow(docSignRow, new DoneSignInfo(certCode, sign_level, cert_table, null), 
                    signNum, Client.Globals.UserLogin, ResourceLifeTimeManager.IsNetRealization);
            }
            return true;
        }

        /// <summary>
        /// Просто указатель на выполняемое перечисление подписей.
        /// Задаётся выполняющимся процессом, может иметь значение -1, если перечисление не выполняется
        /// </summary>
        private int _signingCanceledAt = -1;

        /// <summary>
        /// Признак формирования пакета.
        /// </summary>
        public bool usePacketSign = false;
        /// <summary>
        /// Key chosen by the form in packet mode and reused for later signatures of the same state;
        /// MakeDocSign drops it when the state changes or no certificate matches its DRFO.
        /// </summary>
        public CertSKeyInfo sKeyPacket;

        /// <summary>
        /// True when the licence has corporate keys and the queue is a single employee signature.
        /// With showmsg it also reports this, clears the queue and opens the settings on the
        /// signing tab. CheckSignQueue runs inside the condition and may itself show a prompt when
        /// the queue is empty.
        /// </summary>
        public bool CheckSignCmplIsForOtherAdd(bool showmsg)
        {
            ZvitInterface.ExeCryptor.LicInfo li = Client.Globals.MainWindow.LicenseInfo;
            if (li != null && li.CorpKeys != null && li.CorpKeys.Count > 0 && CheckSignQueue() && signQueueList.Length == 1 && signQueueList[0].SignState == DocSignState.SIGN_EMPLOYEE)
            {
                if (showmsg)
                {
                    MsgBox.Show("Налаштовано комплект підписів який не дає можливості звітуватися до контролюючих органів.", MessageBoxIcon.Error);
                    signQueueList = null;
                    FormCompanyParams.RunWithSigningTabOpen(Client.Globals.MainWindow);
                   return true;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Ensures a non-empty queue. When no main-organisation switch is in effect, CheckMainOrg
        /// may switch for this call; the queue is built if missing; an empty queue shows a prompt
        /// whose OK opens the settings on the main thread, and false is returned either way. The
        /// finally block undoes only a switch made here.
        /// </summary>
        public bool CheckSignQueue()
        {
            bool changeOrg;
            if (!_UsedMainOrg)
            {
                CheckMainOrg(this, docSignRow == null ? null : docSignRow.Table as DOCSIGNDataTable);
                changeOrg = true;
            }
            else
            {
                changeOrg = false;
            }

            try
            {
                if (signQueueList == null)
                {
                    CreateSignQueueList();
                }
                
                if (signQueueList == null || signQueueList.Length == 0)
                {
                    var signsName = MELVILIAEnvironment.GetObject<IReps>().GetSignsName((int) subSystemType);
                    signsName =
                        $"Відсутні налаштування комплекту підписів \"{signsName}\"! \r\n" +
                        "Після натиснення на кнопку \"Ок\" відбудеться перехід в параметри системи\r\n" +
                        "для налаштування комплекту підписів.";
                    if (MsgBox.Show(signsName, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) != DialogResult.OK)
                        return false;

                    signQueueList = null;
                    Utils.RunInMainThread(delegate
                    {
                        FormCompanyParams.RunWithSigningTabOpen(Client.Globals.MainWindow);
                    });

                    return false;
                }

                return true;
            }
            finally
            {
                if (changeOrg && _UsedMainOrg)
                {
                    ReSetOrgInfo();
                }
            }
        }

        /// <summary>
        /// Last queue entry, or null when the queue is missing or empty.
        /// </summary>
        public SignInfo GetLastSignInfo()
        {
            if (signQueueList == null || signQueueList.Length == 0)
            {
                return null;
            }

            return signQueueList[signQueueList.Length - 1];
        }

        /// <summary>
        /// Signs buffer with the given key data for the row's card and, on success, replaces
        /// SIGNFILE so that the original version holds null, sets SIGNNUM to signNum + 1 and saves
        /// the row when it is changed. Exceptions are swallowed.
        /// </summary>
        private static void MakeSignForInfoDoc(byte[] buffer, DOCSIGNRow doc_sign_row, int signNum,
            byte[] sKeyBuffer, byte[] certBuffer, string sKeyPwd, DocSignState signState, SubSystems subSys, long orgCode)
        {
            try
            {
                byte[] file_body = null;
                ZFormPart corpKey = (ZFormPart)RepManagerObject.GetPartByDocSign((long)doc_sign_row.CODE);

                long doc_cod = RepManagerObject.GetFormCodeByCardCode(doc_sign_row.CARDCODE);
                string charCode = ObjHelper.GetReps.GetCHARCODEByFormCode(doc_cod);
                bool remoteSign = MELVILIAEnvironment.GetObject<IProtect>().IsFreeForm(charCode);

                Ctx tmpCtx = Client.Globals.Ctx;

                if (SignHelper.MakeSignWithTSP(tmpCtx, buffer, out file_body, sKeyBuffer, null, certBuffer,
                    sKeyPwd, false, corpKey, false, CertReqFunction.IsCertReqForm(doc_cod), orgCode, subSys, 
                    remoteSign, doc_cod == 0, false, false, (!doc_sign_row.IsTSPOCSPNull() && doc_sign_row.TSPOCSP == 1)) == 0)
                {
                    doc_sign_row.SIGNFILE = null;
                    doc_sign_row.AcceptChanges();
                    doc_sign_row.SIGNFILE = file_body;
                    doc_sign_row.SIGNNUM = signNum + 1;
                    if (doc_sign_row.RowState == DataRowState.Modified)
                    {
                        DocSignHelper.SaveDocSignRow(doc_sign_row, new DoneSignInfo(0, signState, null, null, null, null), 
                            signNum + 1, Client.Globals.UserLogin, ResourceLifeTimeManager.IsNetRealization);
                    }
                }

                file_body = null;
            }
            catch { }
        }

        /// <summary>
        /// Checks the signatures of block on a worker thread while the UI thread waits in 10 ms
        /// joins and pumps messages, so the wait window stays responsive; the wait window is hidden
        /// in the finally block. Results are shown only when the crypto call succeeded, and an
        /// empty result is reported as no signatures.
        /// </summary>
        public static void ChekSignBlockDlg(byte[] block, DateTime blockDate, DataTable p7s = null)
        {
            if (block == null)
            {
                MsgBox.Show("Немає даних для перевірки.", MessageBoxIcon.Information);
                return;
            }
            object wait = null;
            SignChkThParams prm;
            try
            {
                wait = Client.Globals.MainWindow.ShowWait("Перевірка стану сертифікатів...");
                Thread th = new Thread(new ParameterizedThreadStart(SignChkTh));
                prm = new SignChkThParams();
                prm.Data = block;
                prm.DocDate = blockDate;
                prm.dtP7S = p7s;
                th.Start(prm);
                while (!th.Join(10))
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                if (wait != null)
                {
                    Client.Globals.MainWindow.HideWait(wait);
                }
            }
            if (prm.CryptCallResult)
            {
                if (string.IsNullOrEmpty(prm.Result.ToString()))
                {
                    MsgBox.Show("Підписи відсутні.", MessageBoxIcon.Information);
                    return;
                }
                FormSignChkRes.Show(prm.Result.ToString());
            }
        }

        /// <summary>
        /// Carries inputs and results between the UI thread and the worker; the UI reads the
        /// results only after Join has returned.
        /// </summary>
        private class SignChkThParams
        {
            public byte[] Data;
            public DateTime? DocDate;
            public DataTable dtP7S=null;
            public StringBuilder Result;
            public bool CryptCallResult;
        }

        /// <summary>
        /// Uses the P7S check when a P7S table is given and the whole-document check otherwise; an
        /// exception is logged, CryptCallResult stays false and the dialog shows nothing.
        /// </summary>
        private static void SignChkTh(object p)
        {
            try
            {
                SignChkThParams prm = p as SignChkThParams;
                VerificationOfSignatures verifRez = VerificationOfSignatures.None;
                if (prm.dtP7S != null)
                {
                    prm.CryptCallResult = DocSignStatusProc.ProcessP7sSign(prm.dtP7S, prm.Data, prm.DocDate,
                        Client.Globals.SignCheckParams,
                        Client.Globals.UserID, out prm.Result, out verifRez);
                }
                else
                {
                    prm.CryptCallResult = DocSignStatusProc.CheckTotalDoc(prm.Data, prm.DocDate,
                        Client.Globals.SignCheckParams,
                        Client.Globals.UserID, out prm.Result, out verifRez);
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }



        #endregion

        #region Методы AddLogEvents

        /// <summary>
        /// One log event per card with the entry's role name.
        /// </summary>
        public static void AddLogEvents(List<long> cardCodes, SignInfo signInfo)
        {
            foreach(long cardCode in cardCodes)
                AddLogEvent(cardCode, GetSignLavelName(signInfo.SignState));
        }

        /// <summary>
        /// Writes a protocol event for a signature. Cards with the multi-document char codes are
        /// described by char code, name and RTF number and date; others by period name, form char
        /// code and document name. A card without fields is not logged.
        /// </summary>
        private static void AddLogEvent(long CARDCODE, string SignLavelName)
        {
            Dictionary<string, object> cardData = ObjHelper.GetReps.GetCardFieldsData(CARDCODE,
                "PERDATE", "PERTYPE", "DOCNAME", "FORM");

            if (cardData.Count > 0)
            {
                DateTime PERDATE = Convert.ToDateTime(cardData["PERDATE"]);
                int PERTYPE = Convert.ToInt32(cardData["PERTYPE"]);
                string DOCNAME = Convert.ToString(cardData["DOCNAME"]);
                int FORM = Convert.ToInt32(cardData["FORM"]);
                string CHARCODE = ObjHelper.GetReps.GetCHARCODEByFormCode(FORM);
                string currentCharCode = ObjHelper.GetRTFs.GetCharcodeByCardcode(CARDCODE);
                
                if (currentCharCode=="MULTIDOC" || currentCharCode == "NDT_MLT1" || currentCharCode == "NP_CRM2" || currentCharCode == "WinCoC" || currentCharCode == "2SIDEDOC")
                {
                    Client.Globals.CurrentEvent(LogEnum.Protocol_UT, "Підпис: " + SignLavelName +
                        " " + currentCharCode + " " + DOCNAME + " " + ObjHelper.GetRTFs.GetRDCardNumDate(CARDCODE));
                }
                else
                {
                    Client.Globals.CurrentEvent(LogEnum.Protocol_UT,
                     "Підпис: " + SignLavelName + " " + PeriodInfo.GetPeriodAnsiName(
                         PERDATE, (EPeriodType)PERTYPE, true) + " " +
                     CHARCODE + " " + DOCNAME);
                }
            }
        }
        
        
        /// <summary>
        /// Logs a coordination result with period, char code and name; any result other than a
        /// successful coordination is logged as rejected.
        /// </summary>
        public static void AddLogEventApprove(long CARDCODE, DocSendStt approveResult)
        {
            Dictionary<string, object> cardData = ObjHelper.GetReps.GetCardFieldsData(CARDCODE,
                "PERDATE", "PERTYPE", "DOCNAME", "FORM");

            if (cardData.Count > 0)
            {
                DateTime PERDATE = Convert.ToDateTime(cardData["PERDATE"]);
                int PERTYPE = Convert.ToInt32(cardData["PERTYPE"]);
                string DOCNAME = Convert.ToString(cardData["DOCNAME"]);
                int FORM = Convert.ToInt32(cardData["FORM"]);
                string CHARCODE = ObjHelper.GetReps.GetCHARCODEByFormCode(FORM);

                Client.Globals.CurrentEvent(LogEnum.Protocol_UT,
                    (approveResult == DocSendStt.CoordinationSuccessfulEmail ? "Документ завізовано" : "Візування відхилено") 
                    + " "
                    + PeriodInfo.GetPeriodAnsiName(PERDATE, (EPeriodType)PERTYPE, true) + " " + CHARCODE +
                    " " + DOCNAME);
            }
        }

        /// <summary>
        /// Role name for log events; unknown states get the generic text from
        /// ZvitInterface.Doc.DocSigner.Not.
        /// </summary>
        private static string GetSignLavelName(DocSignState signLevel)
        {
            string ret = string.Empty;
            switch (signLevel)
            {
                case DocSignState.SIGN_DIRECTOR:
                    ret = DocSignHelper.DirString;
                    break;
                case DocSignState.SIGN_ACCOUNTANT:
                    ret = DocSignHelper.BuhString;
                    break;
                case DocSignState.SIGN_STAMP:
                    ret = DocSignHelper.StampCertType;
                    break;
                case DocSignState.SIGN_EMPLOYEE:
                    ret = DocSignHelper.EmployeeString;
                    break;
                case DocSignState.SIGN_REGISTRATOR:
                    ret = DocSignHelper.RegistratorString;
                    break;
                case DocSignState.SIGN_COMPLITE_ANYBODY:
                    ret = DocSignHelper.SignAnybodyNotStampString;
                    break;
                case DocSignState.SIGN_INDIVIDUAL:
                    ret = DocSignHelper.PhysString;
                    break;
                default:
                    ret = ZvitInterface.Doc.DocSigner.Not;
                    break;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Filters a certificate table against the key files in the remembered key directory;
        /// without a directory the table is returned unchanged. Certificates for which GetCertACSK
        /// gives a value other than 9, 8 or 14 are kept without a key check; the others are kept
        /// only if a key file with the extension sk, zs2, dat or pfx matches them. Each key file
        /// claims at most one certificate.
        /// </summary>
        public static CertDS.CERTIFDataTable CheckSKFiles(CertDS.CERTIFDataTable certifTbl)
        {
            if (string.IsNullOrEmpty(Client.Globals.SkeyPath))
                return certifTbl;

            CertDS.CERTIFDataTable correctTbl = new CertDS.CERTIFDataTable();
            ZvitDirInfo diSkeyPath = new ZvitDirInfo(Client.Globals.SkeyPath);
            FileInfo[][] fiSK =
            {
                diSkeyPath.GetFiles("*.sk"), diSkeyPath.GetFiles("*.zs2"), diSkeyPath.GetFiles("*.dat"),
                diSkeyPath.GetFiles("*.pfx")
            };
            // A failed directory listing returns the still empty result table.
            foreach (FileInfo[] fi in fiSK)
                if (fi == null)
                    return correctTbl;

            CertDS.CERTIFDataTable allCertTbl = new CertDS.CERTIFDataTable();
            allCertTbl.Merge(certifTbl);

            //первая очистка сертификатов от сертификатов не относящихся к ключу
            for (int i = allCertTbl.Count - 1; i > -1; i--)
            {
                // Walks from the end so that RemoveAt does not shift rows not yet visited.
                int i1 = UniCryptWrapper.GetCertACSK(EvreTix.Adm.Cert.UCAsignCert.GetCertDataByRow(allCertTbl[i]));
                if (i1 != 9 && i1 != 8 && i1 != 14)
                {
                    correctTbl.ImportRow(allCertTbl[i]);
                    allCertTbl.Rows.RemoveAt(i); 
                }
            }

            for (int k = 0; k < 4; k++)
            {
                foreach (FileInfo fInfo in fiSK[k])
                {
                    // Each key file is read once and compared with the remaining certificates from
                    // the end; a match moves that certificate into the result.
                    byte[] localSk = File.ReadAllBytes(fInfo.FullName);
                    for (int i = allCertTbl.Count - 1; i > -1; i--)
                    {
                        byte[] certBClone = EvreTix.Adm.Cert.UCAsignCert.GetCertDataByRow(allCertTbl[i]);
                        if (UniCryptWrapper.CheckSKMatchCert(localSk, certBClone) == 0)
                        {
                            correctTbl.ImportRow(allCertTbl[i]);
                            allCertTbl.Rows.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            return correctTbl;
        }

        /// <summary>
        /// Loads a certificate and its key into the caches for external callers and returns a
        /// status code: 0 on success, -1 after an exception or when the certificate structure
        /// cannot be read, and the codes noted below for each check. An empty skPath means the key
        /// is searched on a token.
        /// </summary>
        public static int COM_CertToCache(string certPath, string skPath, string skPwd)
        {
            try
            {
                bool isCurr = string.IsNullOrEmpty(skPath);
                byte[] certFromFile = File.ReadAllBytes(certPath);
                byte[] skfile = new byte[] { };
                if (!isCurr)
                {
                    skfile = File.ReadAllBytes(skPath);
                    // A key file that does not match the certificate without a password returns 4
                    // when GetCertACSK gives 9; a mismatch with the password returns 3.
                    if (UniCryptWrapper.GetCertACSK(certFromFile) == 9 &&
                        UniCryptWrapper.CheckSKMatchCert(skfile, certFromFile) != 0)
                    {
                        return 4;
                    }

                    if (UniCryptWrapper.CheckSKMatchCert(skfile, certFromFile, skPwd) != 0)
                    {
                        return 3;
                    }
                }

                UACertInfo certInfo;
                if (UniCryptWrapper.UCL_Cert_GetExtStructB(certFromFile, out certInfo) == 0)
                {
                    // The certificate's EDRPOU must equal the current firm's after trimming,
                    // otherwise 6; its key identifier must be a serial in the registry, otherwise
                    // 5.
                    if (certInfo.EDRPOU.Trim() != Client.Globals.CurrentFirmEDRPOU.Trim())
                    {
                        return 6;
                    }

                    var dt = (ZvitData.CertDS.CERTIFDataTable)ObjHelper.GetCert.GetCertBySerial(
                       certInfo.subjectKeyIdentifier, CertAppointment.Sign);

                    if (dt.Count == 0)
                    {
                        return 5;
                    }

                    var currentRow = dt[0];
                    CertSk cSK = null;
                    if (isCurr)
                    {
                        UADonglesTokenInfo[] tokens;
                        // Token mode: a failed enumeration returns 2 and no tokens 7. The first
                        // token key whose id equals the certificate's key identifier is checked
                        // with the password; a mismatch returns 8 or 9 according to token flags,
                        // or 3.
                        if (UniCryptWrapper.Dongles_EnumTokens(out tokens) != 0)
                        {
                            return 2;
                        }

                        if (tokens == null || tokens.Length == 0)
                        {
                            return 7;
                        }

                        foreach (UADonglesTokenInfo token in tokens)
                        {
                            UADonglesKeyInfo[] keys;
                            if (UniCryptWrapper.Dongles_EnumTokenKeys(
                                ZvitInterface.UniCrypt.UADongleId.FromInfo(token), out keys) == 0 && keys != null)
                            {
                                foreach (UADonglesKeyInfo key in keys)
                                {
                                    if (certInfo.subjectKeyIdentifier == key.keyId)
                                    {
                                        if (
                                            UniCryptWrapper.CheckSKMatchCert(
                                                ZvitInterface.UniCrypt.UADongleId.FromInfo(token), certFromFile,
                                                skPwd) != 0)
                                        {
                                            UADonglesTokenInfo tokenInfo1 = new UADonglesTokenInfo();
                                            UniCryptWrapper.Dongles_GetTokenInfo(ZvitInterface.UniCrypt.UADongleId.FromInfo(token), out tokenInfo1);
                                            if ((tokenInfo1.TokenFlags & 0x00020000) == 0x00020000)
                                            {
                                                return 8;
                                            }

                                            if ((tokenInfo1.TokenFlags & 0x00040000) == 0x00040000)
                                            {
                                                return 9;
                                            }

                                            return 3;
                                        }
                                        cSK =
                                            new ZvitInterface.CertSk(currentRow,
                                            ZvitInterface.UniCrypt.UADongleId.FromInfo(token), skPwd);
                                        break;
                                    }
                                }

                                if (cSK != null)
                                {
                                    break;
                                }
                            }
                        }

                        // No token held the key: 7.
                        if (cSK == null)
                        {
                            return 7;
                        }
                    }
                    else
                    {
                        cSK = new
                            ZvitInterface.CertSk(currentRow, skfile, skPwd);
                    }

                    // The key is stored as sessional both outside any transaction and under
                    // COM_TransId.
                    if (cSK != null)
                    {
                        SaveCertKeyInfoBySignInfo(cSK, null);
                        SaveCertKeyInfoBySignInfo(cSK, COM_TransId);
                        return 0;
                    }
                }
            }
            catch
            {
            }

            return -1;
        }

        /// <summary>
        /// Signs a certificate request only in the ReadyToSign state. Extension requests go through
        /// SignCertExtensionReq unless Client.Globals.IsVALRERELCertReqOffice is set; other
        /// requests sign all queue entries through the shared instance with saving on. Any other
        /// state returns false.
        /// </summary>
        public static bool SignCertRequest(ZvitInterface.ZDocumentImplData docData)
        {
            bool res = false;
            if (docData.FDocSendStt == DocSendStt.ReadyToSign)
            {
                if (CertReqFunction.IsCertExtensionReqForm(docData.FormCode) && !Client.Globals.IsVALRERELCertReqOffice)
                {
                    res = SignCertExtensionReq(docData);
                }
                else
                {
                    DocSigner docSigner = CreateInstance(docData.FDocSignData, docData.SubSystemType, SubSystems.APP_SUBSYSTEM_EUSP);
                    docSigner.SetDocInfo = docData;
                    res = docSigner.MakeDocAllSign(true, null, false, null);
                }
            }
            return res;
        }

        /// <summary>
        /// Signs an extension request with the previous certificate, then its appendices, and packs
        /// the signed document and the signed appendices into one PCZ archive stored back in the
        /// row with SIGNNUM 1. Returns false when the previous serial is missing or unknown, its
        /// data cannot be loaded or the document signature fails.
        /// </summary>
        public static bool SignCertExtensionReq(ZvitInterface.ZDocumentImplData docData)
        {
            //получить сертификат с подписью
            //получить все документы патча
            //по очереди подписать все документы патча
            //докинуть документы патча в архив

            byte[] certData;
            
            // The previous certificate's serial is read from the document field PREV_CERT; the
            // exact serial is searched first and then its trimmed form.
            string certSerial = docData.FDocument.GetStringValue("PREV_CERT");
            if (string.IsNullOrEmpty(certSerial))
            {
                return false;
            }

            DocSigner.CertSKeyInfo certInfo;
            CertDS.CERTIFDataTable dt;

            ICert crtReestr = MELVILIAEnvironment.GetObject<ICert>();
            dt = crtReestr.GetCertBySerial(certSerial, CertAppointment.Sign);
            if (dt.Count == 0)
            {
                dt = crtReestr.GetCertBySerial(CertUtils.TrimPublicKeyId(certSerial), CertAppointment.Sign);
                if (dt.Count == 0)
                {
                    MsgBox.Show("Відстуній сертифікат підписувача");
                    return false;
                }
            }
            if (dt[0].IsCERTDATANull())
            {
                dt[0].CERTDATA = crtReestr.GetCertData(dt[0].CODE);
            }

            if (dt[0].IsCERTDATANull())
            {
                MsgBox.Show("Відстуній сертифікат підписувача");
                return false;
            }
            DocSigner docSigner = CreateInstance(docData.FDocSignData, docData.SubSystemType, SubSystems.APP_SUBSYSTEM_EUSP);
            docSigner.SetDocInfo = docData;
            // Signing by serial also returns the key info that is reused for the appendices.
            if (!docSigner.MakeDocSignBySerial(certSerial, 0, true, SubSystems.APP_SUBSYSTEM_EUSP, out certInfo, false, null))
            {
                return false;
            }
            IAppendixRD appendixes = MELVILIAEnvironment.GetObject<IAppendixRD>();
            IEnumerable<RtfAppendixe> list = appendixes.GetAppendixesForDoc(docData.FCardCode);
            foreach (var docAppendix in list)
            {
                if (docAppendix.Data != null)
                {
                    if (docAppendix.FileName == null)
                    {
                        // Appendices without a file name get a random name with a .DAT extension
                        // so that they can become zip entries.
                        docAppendix.FileName = Guid.NewGuid().ToString("N") + ".DAT";
                    }

                    int res = UniCryptWrapper.MakeSign(
                        docAppendix.Data, 
                        out certData, 
                        certInfo.SKeyBuffer, 
                        certInfo.CertSk.Token, 
                        dt[0].CERTDATA, 
                        certInfo.SKeyPwd, 
                        Client.Globals.InteropMode) ;
                    if (res == 0)
                    {
                        docAppendix.Sign = new RtfSign(docAppendix.Code) {DataWithSign = certData};
                        appendixes.UpdateSignFile(docAppendix.Sign, docAppendix.IsPDF);
                    }
                    else
                    {
                        // A failed appendix is reported unless the form is a certificate request,
                        // and it is left out of the archive.
                        if (!CertReqFunction.IsCertReqForm(docData.FormCode))
                        {
                            MsgBox.Show("Помилка підписання " + docAppendix.FileName + " " + res);
                        }
                        docAppendix.Sign = null;
                    }
                }
            }

            
            using (FileStream fs = new FileStream(Path.GetTempFileName(), FileMode.Create))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(fs))
                {
                    zipStream.UseZip64 = UseZip64.Off;
                    // The zip stream does not own the file stream, so disposing it leaves fs open
                    // for reading back.
                    zipStream.IsStreamOwner = false;
                    ZipEntry entry = new ZipEntry(docData.FDocSignData.FILENAME);
                    zipStream.PutNextEntry(entry);
                    zipStream.Write(docData.FDocSignData.SIGNFILE, 0, docData.FDocSignData.SIGNFILE.Length);
                    zipStream.CloseEntry();
                    foreach (var docAppendix in list)
                    {
                        if (docAppendix.Sign != null)
                        {
                            entry = new ZipEntry(docAppendix.FileName);
                            zipStream.PutNextEntry(entry);
                            zipStream.Write(docAppendix.Sign.DataWithSign, 0, docAppendix.Sign.DataWithSign.Length);
                            zipStream.CloseEntry();
                        }
                    }
                }

                fs.Seek(0, SeekOrigin.Begin);
                {
                    // The archive is read from the temporary file into SIGNFILE, the file name
                    // gets the PCZ extension and SIGNNUM becomes 1.
                    byte[] fileBody = new byte[fs.Length];
                    fs.Read(fileBody, 0, fileBody.Length);
                    string fileName = Path.GetFileNameWithoutExtension(docData.FDocSignData.FILENAME);
                    fileName += ".PCZ";
                    docData.FDocSignData.FILENAME = fileName;
                    docData.FDocSignData.SIGNFILE = fileBody;
                    docData.FDocSignData.SIGNNUM = 1;
                }
                string tempFileName;
                // The packer is created over the stream, the file is closed and then Repack runs;
                // the temporary file is deleted afterwards.
                using (ZvitInterface.UniCrypt.ZipPacker packer = new ZvitInterface.UniCrypt.ZipPacker(fs))
                {
                    tempFileName = fs.Name;
                    fs.Close();
                    packer.Repack();
                }

                File.Delete(tempFileName);
            }
            return true;
        }

        /// <summary>
        /// Asks for decryption keys. Returns Cancel when the table is empty or none of its
        /// certificates belongs to the current firm or the main organisation, comparing EDRPOU or,
        /// when that is null, DRFO. Otherwise shows the selection form, passes its
        /// IgnoreCurrentFiles flag back and returns its result, with the chosen keys on OK.
        /// Exceptions are logged, reset the flag and give Cancel.
        /// </summary>
        public static DialogResult QueryDecryptKey(ZvitData.CertDS.CERTIFDataTable certTable, Guid? transId,
            out List<CertSk> certSk, ref bool ignoreCurrentFiles)
        {
            certSk = null;
            try
            {
                if ((certTable?.Count ?? 0) < 1)
                {
                    return DialogResult.Cancel;
                }
                // The current EDRPOU is converted from Cyrillic to Latin letters before the
                // comparison.
                string curOrgEdrpou = ZvitInterface.Utl.TextUtil.ConvertCyrillicToLatin(Client.Globals.CurrentFirmEDRPOU);
                bool canFindCert = false;
                string mainOrgEdrpou = null;
                var mainOrgCode = Client.Globals.MainOrg;
                if (mainOrgCode != 0)
                {
                    mainOrgEdrpou = ZvitInterface.ObjHelper.GetOrg
                        .GetOrgFieldsByCode(mainOrgCode, "EDRPOU")?.FirstOrDefault()?.ToString() ?? string.Empty;
                }
                foreach (ZvitData.CertDS.CERTIFRow cr1 in certTable)
                {
                    var edrpou = cr1.IsEDRPOUNull() ? cr1.DRFO : cr1.EDRPOU;
                    if (string.Compare(edrpou, curOrgEdrpou) == 0 || String.Compare(edrpou, mainOrgEdrpou) == 0)
                    {
                        canFindCert = true;
                        break;
                    }
                }

                if (!canFindCert)
                {
                    return DialogResult.Cancel;
                }

                var form = Client.Globals.MainWindow.CreateForm<FormSelectDecryptCert>(certTable, transId);
                try
                {
                    DialogResult result = Client.Globals.MainWindow.SafeShowDialog(form);
                    ignoreCurrentFiles = form.IgnoreCurrentFiles;
                    if (result == DialogResult.OK)
                    {
                        certSk = form.CertSk;
                    }

                    return result;
                }
                finally
                {
                    Client.Globals.MainWindow.SafeDispose(form);
                }
            }
            catch (Exception ex)
            {
                ignoreCurrentFiles = false;
                Logger.LogException(ex);
            }

            return DialogResult.Cancel;
        }

        /// <summary>
        /// Role name for messages; both any-signer states share one text and unknown states get an
        /// empty string.
        /// </summary>
        public static string GetStringBySignState(DocSignState signState)
        {
            switch (signState)
            {
                case DocSignState.SIGN_DIRECTOR:
                    return ZvitInterface.Doc.DocSigner.Directors;

                case DocSignState.SIGN_ACCOUNTANT:
                    return ZvitInterface.Doc.DocSigner.Accountant;

                case DocSignState.SIGN_EMPLOYEE:
                    return ZvitInterface.Doc.DocSigner.Employee;

                case DocSignState.SIGN_INDIVIDUAL:
                    return ZvitInterface.Doc.DocSigner.Individual;

                case DocSignState.SIGN_REGISTRATOR:
                    return ZvitInterface.Doc.DocSigner.Recorder;

                case DocSignState.SIGN_STAMP:
                    return ZvitInterface.Doc.DocSigner.Stamp;

                case DocSignState.SIGN_COMPLITE_ANYBODY:
                case DocSignState.SIGN_ANYBODY:
                    return ZvitInterface.Doc.DocSigner.Anybody;

                default:
                    return string.Empty;
            }
        }
        
    }
}

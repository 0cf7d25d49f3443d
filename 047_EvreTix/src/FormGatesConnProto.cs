/*
 * Checks whether the program can reach its web services and shows the result in a read-only text
 * window. CheckConnections probes each manual address-book entry and two added server rows, then
 * probes the bank and signing endpoints when they apply. Addresses that fail are collected and
 * written into the form's text buffer as advice for an administrator. A wait indicator stays up
 * while the probes run and is hidden before the dialog opens. AddToProto accumulates lines in
 * _protoBuilder, and EndBuild copies them into the text box and clears the buffer, so EndBuild
 * must run after all AddToProto calls.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.ExeCryptor;
using ZvitData;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface.UniCrypt;

namespace EvreTix
{
    public partial class FormGatesConnProto : FormZBase
    {
        /// <summary>
        /// Line terminator that AddToProto puts after every line.
        /// </summary>
        const string LN = "\r\n";

        public static void CheckConnections(UserProxyDesc pxyDesc)
        {
            // Only manually entered address-book entries are checked. With none at all, the two
            // servers, the bank and the signing service are still checked and the form is shown.
            MailAddrBookDS.ADDRBOOKDataTable addrBookTbl = ObjHelper.GetIMail.GetAddrListByType(MailAddrType.ManualAddr, 0L, string.Empty);

            // An empty typed table lets the server rows below be added even when the address book
            // returns nothing.
            if (addrBookTbl == null)
                addrBookTbl = new MailAddrBookDS.ADDRBOOKDataTable();

            // The form is disposed when the block ends, after its dialog closes.
            using (FormGatesConnProto frm = new FormGatesConnProto())
            {

            // SHOW WAIT FORM
            object op = Client.Globals.MainWindow?.ShowWait("Перевірка з'єднання...");

            try
            {
				IWebGate webgate = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject( typeof( IWebGate ) ) as IWebGate;
                IGlobalConfig config = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IGlobalConfig)) as IGlobalConfig;

                // ALSO ADD SERVERS ADDRESSES
                string[] servers = { Client.Globals.SDOAddr + "/ZvitPost3/SDOWeb.asmx", config.PostamtAddr };
                string[] serverNames = { "Сервер Документообігу", "Сервер ДПС для обміну РК" };
                for (int i = 0; i < servers.Length; i++)
                {
                    DataRow r = addrBookTbl.NewRow();

                    r["RCVNAME"] = serverNames[i];
                    r["WEBSERVICEADDR"] = servers[i];
                    // i = 0 gives -1 and i = 1 gives -2.
                    r["CODE"] = -1 - i; // не має значення - інакше NULL кидає виняток
                    r["RCVTYPE"] = 0;

                    // The server rows are appended after the address-book rows, so the loop below
                    // probes them last.
                    addrBookTbl.Rows.Add(r);
                }

                frm._protoBuilder.Length = 0;
                // Set only by the address-book and server probes; the bank and signing checks
                // never affect it.
                bool anyoneAvailable = false;
                StringBuilder protoFails = new StringBuilder();
                foreach (MailAddrBookDS.ADDRBOOKRow row in addrBookTbl)
                {
                    // Rows with no address are skipped and count neither as a success nor as a
                    // failure.
                    if (row.IsWEBSERVICEADDRNull())
                    {
                        continue;
                    }

                    string htmlDoc;
                    if (webgate.CheckConnection(Client.Globals.UserID, out htmlDoc, 10000, row.WEBSERVICEADDR, pxyDesc))
                        anyoneAvailable = true;
                    else
                        protoFails.AppendLine("\t" + (row.IsRCVNAMENull() ? string.Empty : row.RCVNAME + " - ") + row.WEBSERVICEADDR);
                }

                // CHECK BANK CONNECTION
                //

                IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
                // The bank is checked only outside demo mode and when the firm may run the
                // BusinessReports module. This probe passes 50000 where the others pass 10000.
                if (!Client.Globals.DemoMode
                    && protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.BusinessReports)
                )
                {
                    string htmlDoc;
                    if (!webgate.CheckConnection(Client.Globals.UserID, out htmlDoc, 50000, "https://api.bank.gov.ua/RcBnk", pxyDesc))
                        protoFails.AppendLine("\t" + "Звітність НФУ до НБУ - https://api.bank.gov.ua");
                }

                // CHECK SMART ID CONNECTION
                //

                bool needSmartConnection = false;
                ICert iCertifHelper = MELVILIAEnvironment.GetObject<ICert>();
                // The signing check is needed when any certificate of the firm has ISSMARTID set;
                // the search stops at the first one found.
                CertDS.CERTIFDataTable certifTbl = iCertifHelper.GetOrgCertReestr(Client.Globals.CurrentFirm);
                if (certifTbl != null)
                {
                    foreach (CertDS.CERTIFRow row in certifTbl)
                    {
                        if (row.ISSMARTID != 0)
                        {
                            needSmartConnection = true;
                            break;
                        }
                    }
                }

                if (!needSmartConnection)
                {
                    // Used only when the firm registry has no such certificate, searching the user
                    // contingent for the firm's CurrentFirmEDRPOU.
                    CertDS certifTbl2 = iCertifHelper.GetSertReestr((int)CertContType.USER_CONTINGENT, Client.Globals.CurrentFirmEDRPOU, null);
                    if (certifTbl2 != null)
                    {
                        foreach (CertDS.CERTIFRow row in certifTbl2.CERTIF)
                        {
                            if (row.ISSMARTID != 0)
                            {
                                needSmartConnection = true;
                                break;
                            }
                        }
                    }
                }

                if (needSmartConnection)
                {
                    IUniCryptSrvReq cryptHelper = MELVILIAEnvironment.GetObject<IUniCryptSrvReq>();
                    string htmlDoc = null;
                    // htmlDoc starts as null because a ref argument must be assigned before the
                    // call.
                    if (!cryptHelper.CheckSmartIdConnection(Client.Globals.UserID, ref htmlDoc, 10000, pxyDesc))
                        protoFails.AppendLine("\t" + "UASign - " + config.SmartIdUrl);
                }


                // SHOW RESULTS
                //
                {
                    // Three outcomes. If some addresses answered, the advice lists the failed
                    // addresses and then asks about proxy access. If none answered and no proxy is
                    // used, it lists them and asks whether a proxy is used. If none answered with
                    // a proxy set, it points to the proxy settings first and lists the addresses
                    // after.
                    if (protoFails.Length > 0)
                    {
                        if (anyoneAvailable)
                        {
                            frm.AddToProto("Зверніться до вашого Адміністратора, аби:");
                            frm.AddToProto(@"а) Перевірити доступ до адрес:");
                            // protoFails already ends with a line break, so the LN that AddToProto
                            // adds leaves an empty line after the list.
                            frm.AddToProto(protoFails.ToString());
                            frm.AddToProto(@"б) Чи є доступ до адрес через проксі-сервер");

                        }
                        else
                        {

                            if (Client.Globals.UseProxy == ProxyUsageVariant.DontUseProxy)
                            {
                                frm.AddToProto("Зверніться до вашого Адміністратора, аби:");
                                frm.AddToProto(@"а) Перевірити доступ до адрес:");
                                frm.AddToProto(protoFails.ToString());
                                frm.AddToProto(@"б) Дізнатися чі використовується проксі-сервер");
                            }
                            else
                            {
                                frm.AddToProto("Зверніться до вашого Адміністратора, аби:");
                                frm.AddToProto(@"а) За налаштуваннями проксі-сервера;");
                                frm.AddToProto("б) Чи є доступ до адрес через проксі-сервер:");
                                frm.AddToProto(protoFails.ToString());
                            }

                        }
                    }
                    else
                    {
                        frm.AddToProto("Перевірка пройшла успішно");
                    }

                    // Runs inside the try, so an exception in any check skips the text and the
                    // dialog; the wait indicator is still hidden.
                    frm.EndBuild();
                }
            }
            finally
            {
                if (op != null)
                {
                    Client.Globals.MainWindow.HideWait(op);
                }
            }


            // Opened only after the wait indicator is hidden, so the two never overlap.
            frm.ShowDialog();
            }
        }

        /// <summary>
        /// Instance buffer that the static CheckConnections fills through the form it creates.
        /// </summary>
        private StringBuilder _protoBuilder = new StringBuilder();

        public FormGatesConnProto()
        {
            InitializeComponent();
            this.CenterToScreen();
        }

        public void AddToProto(string line)
        {
            _protoBuilder.Append( line );
            _protoBuilder.Append( LN );
        }

        /// <summary>
        /// Copies the text without clearing the buffer, so later AddToProto calls keep adding to
        /// the same text.
        /// </summary>
        public void Flush()
        {
            rtbProto.Text = _protoBuilder.ToString();
        }

        private void EndBuild()
        {
            rtbProto.Text = _protoBuilder.ToString();
            // Clearing after the copy leaves the buffer empty for any later build on the same
            // form.
            _protoBuilder.Length = 0;
        }

    }
}

/*
 * Lists the current firm's certificates that can be extended, prolonged or reissued, lets the user
 * tick rows, adjust start dates and enter contact data, and turns the ticked rows into certificate
 * request descriptions. The constructor sets the mode flags, restores saved contact fields and
 * fills the grid through LoadCerts. Grid and text events then call EnableOkBtn and RecalcSum to
 * validate e-mails, recompute end dates and show a price. bntOk_Click validates the input, builds
 * _SelectedCertRequests and _Drfos and closes the form with DialogResult.OK. The caller then calls
 * CreateReqParams, which packages that state and runs a funds check. _Year, _ReIssue and
 * _ProlongEndedAfter2402 drive the date, price and request logic together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using ZvitClientInterface;
using Common.UI;
using ZvitInterface;
using ZvitData;
using ZvitInterface.Doc;
using ZvitInterface.UniCrypt;
using ZvitClientInterface.Client;
using MELVILIA.Document;
using MELVILIA.Config;
using ZvitShared;
using System.Linq;
using EvreTix.Doc;
using System.Text.RegularExpressions;
using EvreTix.Org;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock;
using DevExpress.XtraEditors;
using DocSigner = EvreTix.Doc.DocSigner;

namespace EvreTix.Adm.Cert
{
    using Utils = ZvitClientInterface.Utils;
    #region Класс FrmCrtCertReq

    /// <summary>
    /// Форма для создание запроса сертификатов.
    /// </summary>
    public partial class FormCrtCertExtReq : FormZBase
    {

        /// <summary>
        /// Keys under which LoadConfig and SaveConfig keep the contact person's name and phone in
        /// this form's user-config section.
        /// </summary>
        internal const string SETK_PIB_OSB = "pib-osob";
        internal const string SETK_TEL_OSB = "tel-osob";

        #region Private fields

        /// <summary>
        /// Filled by bntOk_Click with one request for the signing part and one for the encryption
        /// part of each ticked row, then handed out by CreateReqParams.
        /// </summary>
        private SelectedCertReqTypes _SelectedCertRequests;
        /// <summary>
        /// _TelOsob, _PIBOsob and _DialogPswd are copies of the three text editors, taken only at
        /// the end of a successful bntOk_Click.
        /// </summary>
        private string _TelOsob;
        private string _PIBOsob;
        private string _DialogPswd;
        private Dictionary<string, string> _OldDrfos;
        /// <summary>
        /// Validity term in years. It is 2 in extension mode, toggled between 1 and 2 by
        /// llTerm_LinkClicked, and forced to 1 in prolong mode. In reissue mode without prolong it
        /// stays 0, and end dates then come from the old certificate.
        /// </summary>
        private int _Year;
        /// <summary>
        /// Publication consent. Seeded from the checkbox in the constructor and read again from it
        /// on the first OK click.
        /// </summary>
        private bool _Publish;
        private bool _CrtInvoice;

        /// <summary>
        /// Set by EnableOkBtn when at least one ticked row has a non-empty e-mail that fails
        /// _RegexEmailPattern; while it is true, OK stays disabled.
        /// </summary>
        private bool _WrongEmail;
        /// <summary>
        /// Turns to 1 as soon as any selected certificate has CERTTYPE 9 and then stays 1 for later
        /// rows, because the check ORs in its own previous value.
        /// </summary>
        private int _Typesert = 0;
        /// <summary>
        /// Starts at 45 and is lowered to the fewest whole days left before DTEND among the
        /// selected certificates. For example, certificates ending in 20 and 60 days leave 20.
        /// </summary>
        int _Timesert = 45;
        /// <summary>
        /// Cutoff date used by LoadCerts. Certificates that ended before it are never listed, and
        /// in prolong mode only those that ended between it and today are listed.
        /// </summary>
        private DateTime d24_02_2022 = new DateTime(2022, 02, 24);
        /// <summary>
        /// When true, bntOk_Click first signs and exports the editor's document through
        /// SignAndExportAJC. A successful export clears it.
        /// </summary>
        private bool needSign;
        /// <summary>
        /// Document editor whose document SignAndExportAJC signs and exports, and which
        /// FormCrtCertReq_FormClosing closes and deletes.
        /// </summary>
        private UCDocEdit2 ctrl;
        /// <summary>
        /// Full path of the XML file written by SignAndExportAJC, passed on through
        /// CreateReqParams.
        /// </summary>
        private string _AgreementJoinFName;
        /// <summary>
        /// Makes the publication question run only once per form instance. Later OK clicks keep the
        /// _Publish value fixed on the first pass.
        /// </summary>
        private bool publishCheck;
        private bool _ReIssue;
        private bool _CustomExtension;
        /// <summary>
        /// Distinct DRFO values of the processed ticked rows, in first-seen order, rebuilt on every
        /// OK click.
        /// </summary>
        private List<string> _Drfos;
        private bool _openOrgCard = false;
        /// <summary>
        /// Selects the RRO register in LoadCerts and is passed to the price and funds checks.
        /// </summary>
        private bool _IsRRO;
        /// <summary>
        /// Null makes RecalcSum clear the price label instead of querying a price.
        /// </summary>
        private bool? _IsSmartId;
        /// <summary>
        /// Set in bntOk_Click when any ticked row has ISSMARTID true; passed to the reissue funds
        /// check.
        /// </summary>
        private bool _HasSelectedSmartId;
        /// <summary>
        /// After OK, holds the grid's bound table, including the user's ticks and edited dates.
        /// </summary>
        public DataTable dtcerts = new DataTable();
        private bool _ProlongEndedAfter2402;

        #endregion

        /// <summary>
        /// reissue switches the texts to reissue mode and hides the term link. Otherwise extension
        /// mode starts with a two-year term. prolongEndedAfter2402 forces one year.
        /// badCertEmailsTable, when given, replaces the register as the row source. An empty result
        /// makes the form close itself as soon as it is shown.
        /// </summary>
        public FormCrtCertExtReq(Dictionary<string, string> olddrfos, bool reissue, bool customExtension = false, ZvitData.CertDS.CERTIFDataTable badCertEmailsTable = null, bool isRRO = false, bool? isSmartId = null, bool prolongEndedAfter2402 = false)
        {
            // Must run first because every following line reads or changes designer-created
            // controls.
            InitializeComponent();

            btnFilterOn.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "filter_on", 36);
            btnFilterOff.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "filter_off", 36);
            // The cancel button gets the shared button style only when the program is not running
            // as a plugin.
            if (Globals.InteropMode != PrgInteropMode.Plugin)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { btnCancel });
            }
            _ReIssue = reissue;
            _ProlongEndedAfter2402 = prolongEndedAfter2402;
            _CustomExtension = customExtension;
            _IsRRO = isRRO;
            _OldDrfos = olddrfos;
            _IsSmartId = isSmartId;
            CenterToParent();
            if (_ReIssue)
            {
                Text = "Перевидача сертифікатів";
                uLblWarn.Text =
                    "Новий сертифікат буде містити дані з Вашого попереднього сертифіката, крім дати початку дії. Дата зміниться на поточну";
                lblAction.Text = "Оберіть сертифікати, які потрібно оновити.";
                ulblTerm.Visible = llTerm.Visible = false;
                // Moves ultraLabel11, where RecalcSum writes the price, into the place of the
                // hidden term caption.
                ultraLabel11.Location = ulblTerm.Location; 
            }
            else
            {
                Text = "Сертифікати для продовження";
                _Year = 2;
                _Publish = ucePublishing.Checked;
                llTerm.Text = "2 роки";
            }
            // Runs after the mode branch, so it overrides the two-year default of extension mode.
            // Combined with reissue, it also sets _Year to 1.
            if(_ProlongEndedAfter2402)
            {
                _Year = 1;
                ulblTerm.Visible = llTerm.Visible = false;
                ultraLabel11.Location = ulblTerm.Location;

            }
            // Setting the editor texts fires ValueChanged and so EnableOkBtn. The grid has no data
            // source yet at this point, so OK starts disabled.
            LoadConfig();
            LoadCerts(customExtension, badCertEmailsTable, _IsRRO);
            // With no rows, _EmptyGrid lets the caller tell why the form closed, and the Shown
            // handler closes it right after it appears.
            if (ugCerts.Rows.Count == 0)
            {
                _EmptyGrid = true;
                Shown += MyForm_CloseOnStart;
            }

            // With CanSend, the invoice checkbox stays only when customExtension and reissue are
            // both true. Without CanSend, it stays only in reissue mode. Hiding it also shrinks
            // the form by 18 pixels.
            if (Globals.CertExtInfo.CanSend)
            {
                if (!customExtension || !reissue)
                {
                    uceCrtInvoice.Visible = uceCrtInvoice.Checked = false;
                    Height = Height - 18;
                }
                    
            }
            else
            {
                if (!_ReIssue)
                {
                    uceCrtInvoice.Visible = uceCrtInvoice.Checked = false;
                    Height = Height - 18;
                }
                
            }

            // Ratio of the physical screen width to the WPF device-independent width, in percent.
            // For example, 1920 physical pixels against 1280 units gives 150. Only exact 150 and
            // 125 move the term link; any other scale keeps the designer position.
            double scale = 100 * Screen.PrimaryScreen.Bounds.Width / System.Windows.SystemParameters.PrimaryScreenWidth; //Смещение в зависимости от скейла винды
            if (scale == 150)
            {
                llTerm.Location = new Point(245, 0);
            }

            else if (scale == 125)
            {
                llTerm.Location = new Point(200, 3);
            }
                // Created after LoadCerts has bound the grid, and used only by the filter buttons.
                gridController = new GridController(ugCerts);

        }
         /// <summary>
         /// Заполнение таблицы сертификатов для формирования заявки
         /// </summary>
         private void LoadCerts(bool customExtension, ZvitData.CertDS.CERTIFDataTable certTable, bool isRRO)
        {
            //выбираем все сертификаты в регестре, которые могут быть продлены
            ICert iCert = MELVILIAEnvironment.GetObject<ICert>();
            // The selection window for extension mode is 45 days ahead, or two years ahead when
            // customExtension is set.
            CertDS dsCert;
            CertDS.CERTIFDataTable tableCert = new CertDS.CERTIFDataTable();
            CertDS.CERTIFDataTable returnTable = new CertDS.CERTIFDataTable();
            DateTime datetimes;
            if (!customExtension)
                datetimes = DateTime.Now.AddDays(45);
            else
                datetimes = DateTime.Now.AddYears(2);
            // Reads the certificate register of the current firm's EDRPOU, either the RRO variant
            // or the full list, for all appointments.
            dsCert = iCert.GetSertReestr(isRRO ? (int)CertReestrTypes.All_rro : (int)CertReestrTypes.All, Globals.CurrentFirmEDRPOU,
                CertAppointment.All, false);
            // The extra columns are added to the typed certificate table, so ImportRow copies the
            // register fields and leaves these computed ones to be filled below.
            returnTable.Columns.Add("ISCHECKED", typeof(bool));
            returnTable.Columns.Add("FORNAME", typeof(string));
            returnTable.Columns.Add("CERTTYPENAME", typeof(string));
            returnTable.Columns.Add("NEWDTSTART", typeof(DateTime));
            returnTable.Columns.Add("NEWDTEND", typeof(DateTime));

            // A table passed by the caller replaces the register rows as the source; the register
            // is still queried in both cases.
            if (certTable == null)
                tableCert = dsCert.CERTIF;

            else
                tableCert = certTable;

            // Filters, in order: no type or end date; already expired, unless in prolong mode;
            // ended before the cutoff; outside the 45-day or two-year window, in non-reissue
            // modes; not a signing certificate; still valid, in prolong mode. For example, in
            // plain extension mode a certificate ending in 30 days is kept and one ending in 60
            // days is dropped.
            foreach (var row in tableCert)
            {
                if (row.IsCERTTYPENull() || row.IsDTENDNull()) continue;
                if (!_ProlongEndedAfter2402 && row.DTEND < DateTime.Today) continue;
                if (row.DTEND < d24_02_2022) continue;
                if (!_ReIssue && row.IsDTENDNull()) continue;
                if (!_ReIssue && row.DTEND > datetimes)
                    continue;
                if (row.IsFORSIGNNull() || row.FORSIGN == (int)No_Yes.No)
                    continue;
                if (_ProlongEndedAfter2402 && row.DTEND > d24_02_2022 && row.DTEND > DateTime.Today)
                    continue;
                returnTable.ImportRow(row);
                // Rows with FORSIGN null or No were skipped above, so the signing bit is always
                // set here. FORNAME becomes either signing or signing-and-encryption.
                int forcert = 0;
                //встановимо признак того, що подавать, шифрування чи підписання
                if (row.IsFORCRYPTNull() || row.FORCRYPT != (int)No_Yes.No)
                    forcert |= (int)Cert_FORCRYPT.FORCRYPT;
                if (row.IsFORSIGNNull() || row.FORSIGN != (int)No_Yes.No)
                    forcert |= (int)Cert_FORCRYPT.FORSIGN;

                // dr is the row that ImportRow has just appended.
                DataRow dr = returnTable.Rows[returnTable.Rows.Count - 1];
                //заповнюємо поле вирита, оновлення чи шифрування
                switch (forcert)
                {
                    case (int)Cert_FORCRYPT.FORCRYPT:
                        dr["FORNAME"] = "Шифрування";
                        break;
                    case (int)Cert_FORCRYPT.FORSIGN:
                        dr["FORNAME"] = "Підписання";
                        break;
                    case (int)Cert_FORCRYPT.FORCRYPT + (int)Cert_FORCRYPT.FORSIGN:
                        dr["FORNAME"] = "Підписання та шифрування";
                        break;
                }
                //тип сертифіката та ім'я власника
                byte[] certData = ZvitInterface.Cert.CertHelper.GetCertDataByRow(row);
                UAExtCertInfo CertInfoExt = new UAExtCertInfo();
                UACertInfo CertInfo = new UACertInfo();
                if (certData != null)
                {
                    if (UniCryptWrapper.UCL_Cert_GetExtStructB(certData, ref CertInfoExt) == 0)
                    {
                        if (UniCryptWrapper.UCL_Cert_GetStructB(certData, ref CertInfo) == 0)
                        {

                            if (CertInfo.Type == ECertBagTypes.uaUnknown)
                                dr["CERTTYPENAME"] = CertUtils.TypeToStr(row.SIGNLEVEL, DocSigner.UnknCertType);
                            else
                                if (((int)CertInfoExt.ExtKeyUsage & 0x800000) != 0)
                                    dr["CERTTYPENAME"] = CertUtils.Type7ToStr(CertInfo.Type, DocSigner.UnknCertType);
                            else
                                dr["CERTTYPENAME"] = CertUtils.TypeToStr(CertInfo.Type, DocSigner.UnknCertType);
                            if (CertInfo.Type != ECertBagTypes.uaCRL)
                            {
                                if (CertInfoExt.Surname.Contains(" "))
                                    dr["ISNAME"] = CertInfoExt.Surname;
                                else if (!string.IsNullOrEmpty(CertInfoExt.Surname) && !string.IsNullOrEmpty(CertInfoExt.GivenName))
                                    dr["ISNAME"] = CertInfoExt.Surname + " " + CertInfoExt.GivenName;
                                else if (!string.IsNullOrEmpty(CertInfoExt.Name) && !CertInfoExt.Name.Contains("."))
                                    dr["ISNAME"] = CertInfoExt.Name;
                            }
                        }
                    }
                }

                // Dates are written as short-date strings into DateTime columns, and the DataTable
                // converts them back to DateTime.
                returnTable.Rows[returnTable.Rows.Count - 1]["NEWDTSTART"] = DateTime.Today.ToShortDateString();
                // Extension gives today plus _Year years, for example today plus two years for
                // _Year 2. Reissue keeps the end date parsed from the old certificate.
                returnTable.Rows[returnTable.Rows.Count - 1]["NEWDTEND"] = _ReIssue ? CertInfoExt.GetDateEnd.ToShortDateString() : DateTime.Today.AddYears(_Year).ToShortDateString();

                // Every listed certificate starts ticked.
                returnTable.Rows[returnTable.Rows.Count - 1]["ISCHECKED"] = true;
            }
            // Marks all imported and computed values as unchanged before binding.
            returnTable.AcceptChanges();
            ugCerts.DataSource = returnTable;
            // Key-device and SmartId columns stay visible but read-only. E-mail becomes read-only
            // in prolong mode. Computed columns and columns with a designer Tag stay visible, and
            // all other imported columns are hidden. NEWDTSTART is editable, and highlighted, only
            // in plain extension mode.
            foreach (UltraGridColumn CurrColumn in ugCerts.DisplayLayout.Bands[0].Columns)
            {

                if (CurrColumn.Key == "ISKEYINDEVICE" || CurrColumn.Key == "ISSMARTID")
                {
                    CurrColumn.CellActivation = Activation.ActivateOnly;
                    continue;
                }
                if(CurrColumn.Key == "EMAIL" && _ProlongEndedAfter2402)
                {
                    CurrColumn.CellActivation = Activation.ActivateOnly;
                }
                if (CurrColumn.Key == "ISCHECKED" || CurrColumn.Key == "FORNAME" || CurrColumn.Key == "CERTTYPENAME" || CurrColumn.Key == "NEWDTSTART" || CurrColumn.Key == "NEWDTEND" || CurrColumn.Tag != null)
                {
                    if (CurrColumn.Key == "NEWDTSTART")
                    {
                        if (!_ReIssue && !_ProlongEndedAfter2402)
                        {
                            CurrColumn.CellActivation = Activation.AllowEdit;
                            CurrColumn.CellAppearance.BackColor = Color.Cornsilk;
                        }
                            
                    }  
                    continue;
                }
                CurrColumn.Hidden = true;
            }
            // FORNAME passes the visibility test above but is hidden afterwards; it is still read
            // by the grid handlers.
            ugCerts.DisplayLayout.Bands[0].Columns["FORNAME"].Hidden = true;

        }

        /// <summary>
        /// Rechecks the grid and the text fields after every edit. It also normalises the ticked
        /// rows' start dates and recomputes their end dates, so the values shown are the ones
        /// bntOk_Click will read.
        /// </summary>
        private void EnableOkBtn()
        {
            bool needControl = false;
            int cnt = 0;
            foreach (UltraGridRow rowi in ugCerts.Rows)
            {
                // The tick is judged by the cell's Text being exactly "True", not by its Value.
                if (rowi.Cells["ISCHECKED"].Value != DBNull.Value && System.Convert.ToBoolean((rowi.Cells["ISCHECKED"].Text == "True")))
                {
                    needControl = true;
                    break;
                }
            }

            foreach (UltraGridRow rowi in ugCerts.Rows)
            {
                if (((bool)rowi.Cells["ISCHECKED"].Value))
                {
                    string mailadr = ((object)rowi.Cells["EMAIL"].Value).ToString();
                    if (!string.IsNullOrEmpty(mailadr))
                    {
                        // The pattern is anchored with \A and \z, so the whole address must match.
                        // An empty address is neither counted nor recoloured.
                        Regex regex = new Regex(@"\A(?:" + _RegexEmailPattern + @")\z");
                        if (!regex.IsMatch(mailadr))
                        {
                            rowi.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            cnt++;
                        }                        
                        else
                        {
                            rowi.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                        }
                    }

                    
                    if (!_ReIssue)
                    {
                        DateTime tmpDate;
                        // A start date that cannot be converted, or one in the past, is reset to
                        // today.
                        try
                        {
                            tmpDate = Convert.ToDateTime(rowi.Cells["NEWDTSTART"].Value);
                        }
                        catch
                        {
                            tmpDate = DateTime.Today;
                            rowi.Cells["NEWDTSTART"].Value = DateTime.Today.ToShortDateString();
                        }

                        if (tmpDate < DateTime.Today)
                            rowi.Cells["NEWDTSTART"].Value = DateTime.Today.ToShortDateString();

                        // Prolong mode sets the end to DTFROM plus three years, capped at one year
                        // from today. For example, DTFROM 2.5 years ago gives an end about half a
                        // year ahead and is kept. DTFROM one year ago gives two years ahead, which
                        // is cut to today plus one year.
                        if (_ProlongEndedAfter2402)
                        {
                            rowi.Cells["NEWDTEND"].Value = Convert.ToDateTime(rowi.Cells["DTFROM"].Value).AddYears(3).ToShortDateString();
                            tmpDate = Convert.ToDateTime(rowi.Cells["NEWDTEND"].Value);
                            if (tmpDate.AddYears(-1) > DateTime.Today)
                                rowi.Cells["NEWDTEND"].Value = DateTime.Today.AddYears(1).ToShortDateString();
                        }
                            
                        else
                            rowi.Cells["NEWDTEND"].Value = Convert.ToDateTime(rowi.Cells["NEWDTSTART"].Value).AddYears(_Year).ToShortDateString();
                        
                    }
                }                
            }
            _WrongEmail = cnt > 0;
            // OK needs at least one ticked row, a non-empty name and phone, a password that is not
            // blank after trimming, and no bad e-mail.
            this.btnOk.Enabled = (needControl && this.uTEdPIBOsob.TextLength > 0 && this.uTEdTelOsob.TextLength > 0
                && this.uTEdDialogPswd.Text.Trim().Length > 0
                && !_WrongEmail
                  );
        }

        /// <summary>
        /// Maps the old certificate's signing level to a request type. The RRO and two DEO levels
        /// give the same type whether isSign is true or false. Unlisted levels give null, and
        /// callers skip those rows.
        /// </summary>
        private static CertReqTypes? SignLevelToReqType(DocSignState ss, bool isSign)
        {
            switch (ss)
            {
                case DocSignState.Secretary:
                    return isSign ? CertReqTypes.KONTR_SIGN : CertReqTypes.KONTR_CRYPT;
                case DocSignState.Chief_accountant:
                    return isSign ? CertReqTypes.DIR_SIGN : CertReqTypes.DIR_CRYPT;
                case DocSignState.Firma:
                    return isSign ? CertReqTypes.BUH_SIGN : CertReqTypes.BUH_CRYPT;
                case DocSignState.Other:
                    return isSign ? CertReqTypes.OSOB_SIGN : CertReqTypes.OSOB_CRYPT;
                case DocSignState.Firma_RRO:
                    return CertReqTypes.ADMIN_SIGN;
                case DocSignState.DEOKeyWorker:
                    return CertReqTypes.DEO_KEY;
                case DocSignState.DEOMainAdmin:
                    return CertReqTypes.DEO_ADMIN_TREAS;
                default:
                    return null;
            }
        }
        private void bntOk_Click(object sender, EventArgs e)
        {
            // CheckFields validates the name characters and the phone; CorrectMails then runs the
            // server-side domain check. Either failure leaves the form open.
            if (!CheckFields()) return;

            if (!CorrectMails())
            {
                MsgBox.Show(
                    "Ви використовуєте пошту на сервісах, які потрапили під заборону згідно Наказу Президента від 15.05.2017 №133/2017");
                return;

            }

            // These collections are rebuilt on every click, so a retry after a failed check starts
            // clean.
            _SelectedCertRequests = new SelectedCertReqTypes();
            _Drfos = new List<string>();
            _HasSelectedSmartId = false;
            // Declining the publication question aborts this click and leaves publishCheck false,
            // so the question returns next time.
            if (!publishCheck)
            {
                _Publish = ucePublishing.Checked;
                if (!_Publish && MsgBox.Show("Ви дійсно бажаєте відмовитись від публікації сертифікатів на загальнодоступному ресурсі КНЕДП?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                    return;
                publishCheck = true;
            }
            _CrtInvoice = uceCrtInvoice.Checked;

            // A failed sign-and-export aborts before any request is built.
            if (needSign)
            {
                if (!SignAndExportAJC())
                {
                    return;
                }
            }
            // Re-runs CellChange for the active cell so that a pending edit, such as a tick
            // spreading to the paired encryption row, applies before the rows are read.
            if (ugCerts.ActiveCell != null && ugCerts.ActiveRow != null)
            {

                CellEventArgs e1 = new CellEventArgs(ugCerts.ActiveCell);
                ugCerts.ActiveRow.Activate();
                ugCerts_CellChange(ugCerts, e1);
            }
            foreach (UltraGridRow rowi in ugCerts.Rows)
            {
                object value = rowi.Cells["ISCHECKED"].Value;
                object value1 = rowi.Cells["SIGNLEVEL"].Value;
                // Only ticked rows with a signing level produce requests.
                if (value != DBNull.Value && (bool)value && value1 != DBNull.Value
                )
                {
                    object SmartIdValue = rowi.Cells["ISSMARTID"].Value;
                    if (!(SmartIdValue == DBNull.Value)
                        && System.Convert.ToBoolean(SmartIdValue)
                    )
                    {
                        _HasSelectedSmartId = true;
                    }
                    // Signing requests for the accountant, director, controller and other-person
                    // levels become their _UPD variants. The admin and DEO types are kept, and the
                    // request is marked as a pair certificate.
                    if (Convert.ToInt32(rowi.Cells["FORSIGN"].Value) != (int)No_Yes.No)
                    {
                        SelectedCertReqType newRequest;
                        CertReqTypes? req = SignLevelToReqType(
                            (DocSignState)Convert.ToInt32(rowi.Cells["SIGNLEVEL"].Value),
                            true);
                        // continue jumps to the next grid row, so this row's encryption request
                        // and its DRFO are skipped as well.
                        if (req == null) continue;
                        newRequest = new SelectedCertReqType();
                        
                        newRequest.PairCertif = true;
                        switch (req.Value)
                        {
                            case CertReqTypes.BUH_SIGN:
                                newRequest.ReqType = CertReqTypes.BUH_UPD;
                                break;
                            case CertReqTypes.DIR_SIGN:
                                newRequest.ReqType = CertReqTypes.DIR_UPD;
                                break;
                            case CertReqTypes.KONTR_SIGN:
                                newRequest.ReqType = CertReqTypes.KONTR_UPD;
                                break;
                            case CertReqTypes.OSOB_SIGN:
                                newRequest.ReqType = CertReqTypes.OSOB_UPD;
                                break;
                            case CertReqTypes.ADMIN_SIGN:
                                newRequest.ReqType = CertReqTypes.ADMIN_SIGN;
                                break;
                            case CertReqTypes.DEO_KEY:
                                newRequest.ReqType = CertReqTypes.DEO_KEY;
                                break;
                            case CertReqTypes.DEO_ADMIN_TREAS:
                                newRequest.ReqType = CertReqTypes.DEO_ADMIN_TREAS;
                                break;
                            default:
                                break;
                        }
                        newRequest.CertCode = (System.Convert.ToInt64(rowi.Cells["CODE"].Value));
                        newRequest.DateStart = (Convert.ToDateTime(rowi.Cells["NEWDTSTART"].Value));
                        newRequest.DateEnd = (Convert.ToDateTime(rowi.Cells["NEWDTEND"].Value));
                        newRequest.newEmail = rowi.Cells["email"].Value.ToString();

                        // Reloads the certificate by CODE to take its DTEND for _Timesert, its
                        // CERTTYPE for _Typesert and cskType, and its serial number.
                        CertDS.CERTIFDataTable NewCerts1 = new CertDS.CERTIFDataTable();
                        NewCerts1 = ObjHelper.GetCert.GetCertByCode(newRequest.CertCode);
                        if (NewCerts1.Rows[0] != null)
                        {
                            int tmpTimesert = (Convert.ToDateTime(NewCerts1.Rows[0]["DTEND"])-DateTime.Now).Days;
                            if (_Timesert > tmpTimesert) _Timesert = tmpTimesert;
                            if (_Typesert == 1 || Convert.ToInt32(NewCerts1.Rows[0]["CERTTYPE"]) == 9) _Typesert = 1;
                            else _Typesert = 0;
                            newRequest.cskType = Convert.ToInt32(NewCerts1.Rows[0]["CERTTYPE"]);
                            newRequest.CertSerial = NewCerts1.Rows[0]["SN"].ToString();
                        }
                        _SelectedCertRequests.Add(newRequest);
                    }
                    // A null FORCRYPT counts as yes. The request uses the plain encryption type
                    // and leaves PairCertif unset.
                    if (rowi.Cells["FORCRYPT"].Value == DBNull.Value || System.Convert.ToInt32(rowi.Cells["FORCRYPT"].Value) != (int)No_Yes.No)
                    {
                        SelectedCertReqType newRequest;
                        CertReqTypes? req = SignLevelToReqType(
                            (DocSignState)Convert.ToInt32(rowi.Cells["SIGNLEVEL"].Value),
                            false);
                        if (req == null) continue;
                        newRequest = new SelectedCertReqType();
                        newRequest.ReqType = req.Value;
                        newRequest.CertCode = (System.Convert.ToInt64(rowi.Cells["CODE"].Value));
                        newRequest.DateStart = (Convert.ToDateTime(rowi.Cells["NEWDTSTART"].Value));
                        newRequest.DateEnd = (Convert.ToDateTime(rowi.Cells["NEWDTEND"].Value));
                        newRequest.newEmail = rowi.Cells["email"].Value.ToString();
                        CertDS.CERTIFDataTable NewCerts1 = new CertDS.CERTIFDataTable();
                        NewCerts1 = ObjHelper.GetCert.GetCertByCode(newRequest.CertCode);
                        if (NewCerts1.Rows[0] != null)
                        {
                            int tmpTimesert = (Convert.ToDateTime(NewCerts1.Rows[0]["DTEND"])-DateTime.Now).Days;
                            if (_Timesert > tmpTimesert) _Timesert = tmpTimesert;
                            if (_Typesert == 1 || Convert.ToInt32(NewCerts1.Rows[0]["CERTTYPE"]) == 9) _Typesert = 1;
                            else _Typesert = 0;
                            newRequest.cskType = Convert.ToInt32(NewCerts1.Rows[0]["CERTTYPE"]);
                            newRequest.CertSerial = NewCerts1.Rows[0]["SN"].ToString();
                        }
                        _SelectedCertRequests.Add(newRequest);
                    }
                    // Collects each DRFO once, for the funds checks in CreateReqParams.
                    string tmpDRFO = rowi.Cells["DRFO"].Value.ToString();
                    if (!_Drfos.Contains(tmpDRFO)) _Drfos.Add(tmpDRFO);
                }
            }

            this._PIBOsob = this.uTEdPIBOsob.Text;
            this._TelOsob = this.uTEdTelOsob.Text;
            this._DialogPswd = this.uTEdDialogPswd.Text;
            dtcerts = (DataTable)ugCerts.DataSource;

            // Setting DialogResult closes the modal form; the caller then calls CreateReqParams.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns false if any ticked row's e-mail fails the mail service domain check, colouring
        /// such cells red and the others black.
        /// </summary>
        private bool CorrectMails()
        {
            bool result = true;

            object wait = Globals.MainWindow.ShowWait("Зачекайте триває перевірка...");
            try
            {
                // Addresses are trimmed and lowercased before lookup, so rows differing only in
                // case or surrounding spaces share one service call and one result.
                Dictionary<string, bool> checkedMails = new Dictionary<string, bool>();

                var emailService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;

                foreach (UltraGridRow rowi in ugCerts.Rows)
                {
                    object value = rowi.Cells["ISCHECKED"].Value;
                    object value1 = rowi.Cells["SIGNLEVEL"].Value;
                    // Unticked rows, and rows without a signing level, are reset to black and not
                    // checked.
                    if (value == DBNull.Value || !((bool)value) || value1 == DBNull.Value)
                    {
                        rowi.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                        continue;
                    }
                    string mail = rowi.Cells["email"].Value.ToString().Trim().ToLower();

                    if (checkedMails.ContainsKey(mail))
                    {
                        if (!checkedMails[mail])
                        {
                            rowi.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                        }
                        else
                        {
                            rowi.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                        }

                    }
                    else
                    {
                        var incorecReason = string.Empty;

                        var isCorect = emailService.CheckDomainMailAddress(mail, ref incorecReason);

                        checkedMails.Add(mail, isCorect);

                        if (!isCorect)
                        {
                            rowi.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            result = false;
                        }
                        else
                        {
                            rowi.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                        }
                    }

                }
            }
            finally
            {
                // Runs in finally so the wait indicator is hidden even when the mail service
                // throws.
                Globals.MainWindow.HideWait(wait);
            }
            
            return result;

        }

        /// <summary>
        /// Validates the contact name letter by letter and the phone through OrgFunc.PhoneCheck,
        /// focusing the first failing editor.
        /// </summary>
        private bool CheckFields()
        {
            string pib = this.uTEdPIBOsob.Text;
            if (!string.IsNullOrEmpty(pib))
                for (int i = 0; i < pib.Length; i++)
                {
                    // Allowed characters are Cyrillic а–я and А–Я except ы, э, ъ and ё in both
                    // cases, plus і, ї, є, ґ, space, dot, three apostrophe forms, hyphen and
                    // parentheses. An empty name passes here and is blocked by EnableOkBtn
                    // instead.
                    if (pib[i] >= 'а' && pib[i] <= 'я' && pib[i] != 'ы' && pib[i] != 'э' && pib[i] != 'ъ' && pib[i] != 'ё'
                        || pib[i] >= 'А' && pib[i] <= 'Я' && pib[i] != 'Ы' && pib[i] != 'Э' && pib[i] != 'Ъ' && pib[i] != 'Ё'
                        || pib[i] == ' ' || pib[i] == '.' || pib[i] == 'І' || pib[i] == 'і' || pib[i] == 'Ї' || pib[i] == 'ї' || pib[i] == 'Є' || pib[i] == 'є' || pib[i] == 'Ґ' || pib[i] == 'ґ' || pib[i] == '\'' || pib[i] == '`' || pib[i] == '‘' || pib[i] == '-' || pib[i] == ')' || pib[i] == '(')
                        continue;
                    else
                    {
                        MsgBox.Show("В П.І.Б. \"" + pib + "\" допустимі лише українські літери!", Globals.PrgName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uTEdPIBOsob.Focus();
                        return false;
                    }
                }
            if (!OrgFunc.PhoneCheck(this.uTEdTelOsob.Text))
            {
                MsgBox.Show("Поле «Телефон» має бути коректно заповнене", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                uTEdTelOsob.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// All three text editors only re-run EnableOkBtn, which controls whether OK is enabled.
        /// </summary>
        private void uTEdPIBOsob_TextChanged(object sender, EventArgs e)
        {
            EnableOkBtn();
        }

        private void uTEdTelOsob_TextChanged(object sender, EventArgs e)
        {
            EnableOkBtn();
        }

        private void uTEdDialogPswd_TextChanged(object sender, EventArgs e)
        {
            EnableOkBtn();
        }


        #region Сохранение настроек формы

        /// <summary>
        /// The settings section is named after the runtime type, so a subclass would read and write
        /// its own section.
        /// </summary>
        private Dictionary<string, string> GetCfg()
        {
            return UserConfig.GetConfig(GetType().Name);
        }

        /// <summary>
        /// A key that is not stored leaves the editor unchanged.
        /// </summary>
        private void LoadConfig()
        {
            Dictionary<string, string> cfg = GetCfg();
            string value;
            if (UserConfig.GetParam(cfg, SETK_PIB_OSB, out value))
                uTEdPIBOsob.Text = value;
            if (UserConfig.GetParam(cfg, SETK_TEL_OSB, out value))
                uTEdTelOsob.Text = value;
        }

        /// <summary>
        /// Writes both contact fields into the section and persists it.
        /// </summary>
        private void SaveConfig()
        {
            Dictionary<string, string> cfg = GetCfg();
            UserConfig.SetParam(cfg, SETK_PIB_OSB, uTEdPIBOsob.Text);
            UserConfig.SetParam(cfg, SETK_TEL_OSB, uTEdTelOsob.Text);
            UserConfig.SaveConfig(GetType().Name, cfg);
        }

        #endregion Сохранение настроек формы

        #region Подсказки

        private void utxt_Enter(object sender, EventArgs e)
        {
            ShowToolTip(sender);
        }

        /// <summary>
        /// The designer gives uToolTipMgr an initial delay of 0, so the tooltip appears as soon as
        /// the editor gets focus. Its screen point comes from the control's bounds origin mapped
        /// through the form.
        /// </summary>
        private void ShowToolTip(object sender)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                Point pos = PointToScreen(ctrl.Bounds.Location);
                uToolTipMgr.ShowToolTip(ctrl, pos);
            }
        } 

        private void utxt_Leave(object sender, EventArgs e)
        {
            uToolTipMgr.HideToolTip();
        }


        private void txt_MouseClick(object sender, MouseEventArgs e)
        {
            ShowToolTip(sender);
        }

        #endregion

        /// <summary>
        /// Rows of type BUH_SIGN or ADMIN_SIGN get the DocSigner.pech image; every other type gets
        /// DocSigner.sot.
        /// </summary>
        private void ugReq_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            CertReqTypes id = (CertReqTypes)Convert.ToInt16(e.Row.Cells["id"].Value);
            if (id == CertReqTypes.BUH_SIGN || id == CertReqTypes.ADMIN_SIGN)
                e.Row.Cells["Name"].Appearance.Image = DocSigner.pech;
            else
                e.Row.Cells["Name"].Appearance.Image = DocSigner.sot;
        }

        GridController gridController;

        private void ugCerts_CellChange(object sender, CellEventArgs e)
        {
            // Filter-row cells are ignored so that typing a filter does not trigger validation or
            // tick syncing.
            if (e.Cell is UltraGridFilterCell) return;
            ugCerts.EndUpdate();
            
            EnableOkBtn();

            // A start date more than 30 days ahead is pulled back to now plus 30 days, matching
            // the MaxValue the designer gives this column.
            if (e.Cell.Column.Key == "NEWDTSTART")
            {
                var DateStart = (DateTime)e.Cell.Value;
                if (DateTime.Now.AddDays(30) < DateStart)
                {
                    e.Cell.Value = DateTime.Now.AddDays(30);
                }
            }
            
            if (e.Cell.Column.Key != "ISCHECKED") return;
            // Rows whose FORNAME is encryption-only are left alone, and the sync runs only from
            // signing rows.
            if (e.Cell.Row.Cells["FORNAME"].Value.ToString() == "Шифрування")
                return;
            int index = e.Cell.Row.Index;
            if (index < 0) return;
            // Copies the signing row's tick to every encryption row with the same DRFO, type name
            // and end date. The active row is then cleared.
            if (ugCerts.Rows[index].Cells["ISCHECKED"].Value != DBNull.Value && ugCerts.Rows[index].Cells["FORNAME"].Value.ToString().Contains("Підписання"))
            {
                foreach (UltraGridRow rowi in ugCerts.Rows)
                {
                    if (rowi.Cells["DRFO"].Text == ugCerts.Rows[index].Cells["DRFO"].Text && rowi.Cells["FORNAME"].Text == "Шифрування" &&
                        rowi.Cells["CERTTYPENAME"].Text == ugCerts.Rows[index].Cells["CERTTYPENAME"].Text &&
                        rowi.Cells["DTEND"].Text == ugCerts.Rows[index].Cells["DTEND"].Text)
                    {
                        rowi.Cells["ISCHECKED"].Value = bool.Parse(ugCerts.Rows[index].Cells["ISCHECKED"].Text);
                    }
                }
                ugCerts.ActiveRow = null;
            }
        }

        /// <summary>
        /// After a row commit, the price and the OK state are recomputed.
        /// </summary>
        private void ugCerts_AfterRowUpdate(object sender, RowEventArgs e)
        {
            RecalcSum();
            EnableOkBtn();
        }

        /// <summary>
        /// Toggling the header checkbox ticks or unticks all rows at once, so the OK state and the
        /// price are refreshed together.
        /// </summary>
        private void ugCerts_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            ugCerts.EndUpdate();
            EnableOkBtn();
            RecalcSum();
        }


        /// <summary>
        /// Switches the term between one and two years; any other current value, such as 0, becomes
        /// 2. The end date of every row, ticked or not, is then recomputed from its start date.
        /// </summary>
        private void llTerm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_Year == 2)
            {
                _Year = 1;
                llTerm.Text = "1 рік";
            }
            else
            {
                _Year = 2;
                llTerm.Text = "2 роки";
            }
            foreach (UltraGridRow rowi in ugCerts.Rows)
            {
                rowi.Cells["NEWDTEND"].Value =
                    (Convert.ToDateTime(rowi.Cells["NEWDTSTART"].Value).AddYears(_Year)).ToShortDateString();
            }

            RecalcSum();
        }

        /// <summary>
        /// Counts ticked signing rows by the request type their level maps to. BUH_SIGN and
        /// ADMIN_SIGN count as stamp certificates, and the others as personal ones. The counts then
        /// drive a server price query.
        /// </summary>
        private void RecalcSum()
        {
            if (_IsSmartId == null)
            {
                ultraLabel11.Text = "";
                return;
            }

            int cntstamp = 0, cntother = 0;
            foreach (UltraGridRow rowi in ugCerts.Rows)
            {
                object value = rowi.Cells["ISCHECKED"].Value;
                object value1 = rowi.Cells["SIGNLEVEL"].Value;
                if (!(value == DBNull.Value) && (bool) value && !(value1 == DBNull.Value) &&
                    Convert.ToInt32(rowi.Cells["FORSIGN"].Value) != 0 && (bool)value)
                {
                    CertReqTypes? req = SignLevelToReqType((DocSignState) Convert.ToInt32(rowi.Cells["SIGNLEVEL"].Value),
                        true);
                    if (req == null) continue;
                    switch (req.Value)
                    {
                        case CertReqTypes.BUH_SIGN:
                        case CertReqTypes.ADMIN_SIGN:
                            cntstamp++;
                            break;
                        case CertReqTypes.DIR_SIGN:
                        case CertReqTypes.KONTR_SIGN:
                        case CertReqTypes.OSOB_SIGN:
                        case CertReqTypes.DEO_KEY:
                        case CertReqTypes.DEO_ADMIN_TREAS:
                            cntother++;
                            break;
                    }
                }
            }
            if (!_ReIssue)
            {
                string res = null;
                Utils.RunInThread(() =>
                {
                    try
                    {
                        // _Year - 1 gives 0 for a one-year term and 1 for a two-year term.
                        res = ObjHelper.GetCert.GetCertsSum(Globals.UserID, Globals.CurrentFirmEDRPOU,
                            Convert.ToInt32(Globals.IsCurrFirmJur), cntother, cntstamp,
                            _Year - 1, _IsSmartId.Value, _IsRRO);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException("GetCertsSum", ex);
                    }
                });
                if (!string.IsNullOrEmpty(res))
                {
                    // Everything after the first colon is shown with closing braces removed. A
                    // reply such as {s:1200} would display 1200.
                    var sumstrArr = res.Split(new char[] { ':' }, 2);
                    ultraLabel11.Text = $"Сума до сплати: {sumstrArr[1].Replace("}", "")} грн.";
                }
                else
                {
                    ultraLabel11.Text = "";
                }
            }
            else
            {
                // Reissue prices are per certificate: the total is (cost + VAT) times the count.
                // For example, cost 100, VAT 20 and 3 certificates show 360. The price is shown
                // only when both values are positive.
                double cost = 0, VAT = 0;
                Utils.RunInThread(() =>
                {
                    try
                    {
                        ObjHelper.GetCert.GetCertsSumReissue(Globals.UserID, out cost, out VAT);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException("GetCertsSum", ex);
                    }
                });
                if (cost > 0 && VAT > 0)
                {
                    double doPlaty = (cost * (cntother + cntstamp)) + VAT * (cntother + cntstamp);
                    ultraLabel11.Text = $"Сума до сплати: {doPlaty} грн.";
                }
                else
                {
                    ultraLabel11.Text = "";
                }
            }
        }

        /// <summary>
        /// Signs the agreement document in ctrl and exports it to a timestamped XML file in the
        /// temp folder. It returns false and leaves needSign set when the document has to be reset
        /// or the export fails.
        /// </summary>
        private bool SignAndExportAJC()
        {
            IReps dbMediator = ObjHelper.GetReps;
            ctrl.CheckDocument(true);
            ctrl.SetDocSigned();
            ZDocumentImplData ZDocImplData = ctrl.Doc;
            // A finished document that was sent for correction is reset through SetAJCPrepared
            // instead of being exported.
            if (ZDocImplData.FDocSendStt == DocSendStt.Send_for_correction && ZDocImplData.FDocState == DocState.Finished)
            {
                SetAJCPrepared(ZDocImplData);
                return false;
            }

            dbMediator.Save(ZDocImplData, false);

            string tmpDir = Path.Combine(DataFolders.AppData, "temp");
            if (!Directory.Exists(tmpDir))
                Directory.CreateDirectory(tmpDir);

            // The file name is the local time as year-month-day-hour-minute-second, an underscore,
            // the upper-cased firm EDRPOU and .XML.
            string xmlFile = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss" + "_") + Globals.CurrentFirmEDRPOU.ToUpper() +
                             ".XML";
            bool IsAgreement = true;
            var ExpItems = new List<ZDocExpItem>();

            try
            {
                try
                {
                    var ExpCardIDs = new List<long>();

                    if (ZDocImplData.FCardCode > 0 && !ExpCardIDs.Contains(ZDocImplData.FCardCode))
                        ExpCardIDs.Add(ZDocImplData.FCardCode);

                    List<long> attCardIDs;
                    ZDocExpItem tmpitm;

                    dbMediator.ExportListToXmlV3WithClassif(ExpCardIDs, IsAgreement, out tmpitm, out attCardIDs);
                    ExpItems.Add(tmpitm);
                    ExpItems[0].FileName = xmlFile;
                }
                catch (Exception e)
                {
                    // Rethrows the grandchild exception when there is one, otherwise the original.
                    // An exception wrapped only once is therefore rethrown as is.
                    throw e.InnerException?.InnerException ?? e;
                }
            }
            catch (ExportZDocXMlException ex)
            {
                // A missing-prior-payment export error is passed on to the caller; other export
                // errors are shown and end the attempt.
                if (ex.ExportErrorCode == (int)EExportErrorCode.NoOrgPeriorPaymentCompleted) throw ex;
                MsgBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
                return false;
            }


            // The last argument is !IsAgreement, which is false here.
            if (!DocManager.SaveExportDocument(tmpDir, ExpItems,
                ZDocImplData.FTmpl.FTmplData.CHARCODE, ZDocImplData.FCardCode,
                ZDocImplData.FCardData.PERDATE, ZDocImplData.FCardData.PERTYPE,
                SubSystems.CryptCert, !IsAgreement))
            {
                return false;
            }

            dbMediator.CloseDocument(ZDocImplData.FCardCode);

            // Stored only after the export file is saved, and CreateReqParams passes it on.
            _AgreementJoinFName = Path.Combine(tmpDir, xmlFile);
            needSign = false;

            ctrl.Dispose();
            return true;
        }

        /// <summary>
        /// Removes the document's signatures and, unless it is a Buh_big document in demo mode,
        /// returns it to In_work and Not_send in the database and in memory. Then the editor is
        /// refreshed and made editable.
        /// </summary>
        private void SetAJCPrepared(ZDocumentImplData ZDocImplData)
        {
            IReps dbMediator = ObjHelper.GetReps;


            // Stops without changes when the signer check fails.
            if (!Utils.CheckSigners(ZDocImplData.FCardCode, false))
                return;

            var delsign = dbMediator.DeleteFromDocSigningReestr(Convert.ToInt64(ZDocImplData.FDocSignData.CODE));

            dbMediator.DeleteFromCardJournalAllSign(Convert.ToInt64(ZDocImplData.FCardCode));

            // Status is reset only if the signing-register entry was deleted.
            if (delsign)
            {
                if (!(ZDocImplData.FStatus == DocStatus.Buh_big && DocManager.IsSubSysDemoMode(ZDocImplData.FCardData.IDORG,ZDocImplData.FormCode) ))
                {
                    dbMediator.SaveDocStatus(ZDocImplData.FCardCode, (int)DocStatus.In_work);
                    dbMediator.SaveDocSTT(ZDocImplData.FCardCode, (int)DocSendStt.Not_send);
                    ZDocImplData.FDocSendStt = DocSendStt.Not_send;
                    ZDocImplData.FStatus = DocStatus.In_work;
                    ZDocImplData.FDocSignData = null;
                }
                    
            }
            ctrl.RefreshCardJournalAndDocSign();
            ctrl.StopPartialEditMode();
            ctrl.ReadOnly = false;
            ctrl.RefreshDocument();
        }

        /// <summary>
        /// When an agreement editor exists, its document is closed and deleted from the repository.
        /// The card code is read first because closing happens before the delete.
        /// </summary>
        private void FormCrtCertReq_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ctrl != null)
            {
                long cardCode = (long)ctrl.Doc.FCardCode;
                ctrl.CloseDocument();
                ObjHelper.GetReps.DeleteDocument(cardCode);
                ctrl.Dispose();   
            }
        }

        /// <summary>
        /// Expects bntOk_Click to have filled _SelectedCertRequests. cancelGenRequest becomes true
        /// when the funds check returns GenRequestsOnly.
        /// </summary>
        public CertReqParams CreateReqParams(out bool cancelGenRequest)
        {
            CertReqParams ReqParams = new CertReqParams(false);
            ReqParams.SelectedCertRequests = _SelectedCertRequests;
            ReqParams.TelOsob = _TelOsob;
            ReqParams.PIBOsob = _PIBOsob;
            ReqParams.DialogPswd = _DialogPswd;
            ReqParams.Year = _Year;
            ReqParams.Publish = _Publish;
            ReqParams.CrtInvoice = _CrtInvoice;
            ReqParams.Timesert = _Timesert;
            ReqParams.Typesert = _Typesert;
            ReqParams.AgreementJoinFName = _AgreementJoinFName;
            ReqParams.ReIssue = _ReIssue;
            ReqParams.ProlongEndedAfter2402 = _ProlongEndedAfter2402;
            ReqParams.drfos = _Drfos;
            // Serials of all requests except CloudKey ones that have a non-empty serial; the
            // reissue funds check uses them.
            List<string> cerials = ReqParams.SelectedCertRequests.Where(r => r.ReqType != CertReqTypes.CloudKey && !string.IsNullOrEmpty(r.CertSerial)).Select(r => r.CertSerial).ToList();
            ReqParams.Cerials = cerials;

            ReqParams.AddKartka = false;
            ReqParams.AddLName = false;
            // Prolong mode leaves SmartIdMoney at its default. An all-CloudKey set, which includes
            // an empty set, counts as HasMoney without a check.
            if (_ProlongEndedAfter2402)
            {
                
            }
            else if (ReqParams.SelectedCertRequests.All(r => r.ReqType == CertReqTypes.CloudKey))
            {
                ReqParams.SmartIdMoney = SmartIdMoneyCheckResult.HasMoney;
            }
            else if (_ReIssue)
            {
                // Reissue uploads the firm's certificates before checking funds for reissue.
                MELVILIAEnvironment.GetObject<ZvitInterface.ICert>().UploadOrgCertificates(Globals.CurrentFirmEDRPOU, Globals.UserID);

                // _Year == 2 passes whether the two-year term was chosen.
                ReqParams.SmartIdMoney = CertReqHelper.CheckSmartIdMoneyReissue(Globals.CurrentFirmEDRPOU,Globals.IsCurrFirmJur,_SelectedCertRequests.CoutnCerts(),_Year == 2,_Drfos, ReqParams.Cerials, _IsRRO,_HasSelectedSmartId);
            }
            else
            {
                ReqParams.SmartIdMoney = CertReqHelper.CheckSmartIdMoney(Globals.CurrentFirmEDRPOU,Globals.IsCurrFirmJur,_SelectedCertRequests.CoutnCerts(),_Year == 2,_Drfos, _IsRRO,true);
            }

            cancelGenRequest = ReqParams.SmartIdMoney == SmartIdMoneyCheckResult.GenRequestsOnly;

            return ReqParams;
        }

        public bool OpenOrgCard
        { get { return _openOrgCard; } }

        private bool _EmptyGrid = false;

        /// <summary>
        /// True when LoadCerts listed no rows and the form closed itself on start.
        /// </summary>
        public bool EmptyGrid
        { get { return _EmptyGrid; } }



        /// <summary>
        /// Suppresses the grid's own error message and restores the old value. For NEWDTSTART it
        /// then sets today plus 30 days and moves back to the previous cell.
        /// </summary>
        private void ugCerts_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            if (ugCerts.ActiveCell.Column.Key == "NEWDTSTART")
            {
                ugCerts.ActiveCell.Value = DateTime.Today.AddDays(30).ToShortDateString();
                ugCerts.PerformAction(UltraGridAction.PrevCell);
            }
        }

        /// <summary>
        /// Escape closes the form from any focused control and is marked as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Joins address parts with ", ": ZIP, region with the " обл." suffix, city-type short name
        /// and locality, street category and name, "буд." plus building number, and "/" plus
        /// letter. TrimStart removes the leading separator when earlier parts are missing, so a
        /// region alone gives "R обл." rather than ", R обл.".
        /// </summary>
        private string BuildAddress(OrgDS.ORGADRRow orgAdr)
        {
            StringBuilder adrBuilder = new StringBuilder();

            IRefBook iReferenceBook = MELVILIAEnvironment.GetObject<IRefBook>();

            if (!orgAdr.IsZIPNull() && !string.IsNullOrEmpty(orgAdr.ZIP))
            {
                adrBuilder.Append(orgAdr.ZIP);
            }

            if (!orgAdr.IsREGIONNAMENull() && !string.IsNullOrEmpty(orgAdr.REGIONNAME))
            {
                adrBuilder.Append(", ");
                adrBuilder.Append(orgAdr.REGIONNAME);
                adrBuilder.Append(" обл.");
            }

            if (!orgAdr.IsLOCALITYNAMENull() && !string.IsNullOrEmpty(orgAdr.LOCALITYNAME))
            {
                if (!orgAdr.IsCITYTYPENull() && !string.IsNullOrEmpty(orgAdr.CITYTYPE))
                {
                    // The city-type short name is looked up in HB_CITYTYPE by NUM and added only
                    // when the record has more than one field.
                    Dictionary<string, object> rec = iReferenceBook.GetRecordDirect("HB_CITYTYPE", "NUM", orgAdr.CITYTYPE);
                    if (rec.Count > 1)
                    {
                        adrBuilder.Append(", ");
                        adrBuilder.Append(rec["SHORTNAME"].ToString());
                        adrBuilder.Append(" ");
                    }
                }
                else
                {
                    adrBuilder.Append(", ");
                }

                adrBuilder.Append(orgAdr.LOCALITYNAME);
            }

            if (!orgAdr.IsSTREETNAMENull() && !string.IsNullOrEmpty(orgAdr.STREETNAME))
            {
                if (!orgAdr.IsSTREETCATNAMENull() && !string.IsNullOrEmpty(orgAdr.STREETCATNAME))
                {
                    adrBuilder.Append(", ");
                    adrBuilder.Append(orgAdr.STREETCATNAME);
                    adrBuilder.Append(" ");
                }
                else
                {
                    adrBuilder.Append(", ");
                }

                adrBuilder.Append(orgAdr.STREETNAME);
            }

            if (!orgAdr.IsBUILDNUMNull() && !string.IsNullOrEmpty(orgAdr.BUILDNUM))
            {
                adrBuilder.Append(", буд. ");
                adrBuilder.Append(orgAdr.BUILDNUM);
            }

            if (!orgAdr.IsBUILDLETTERNull() && !string.IsNullOrEmpty(orgAdr.BUILDLETTER))
            {
                adrBuilder.Append("/");
                adrBuilder.Append(orgAdr.BUILDLETTER);
            }

            try
            {
                return adrBuilder.ToString().TrimStart(' ', ',');
            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Shows expired certificates in red, except in prolong mode where every listed certificate
        /// has already ended.
        /// </summary>
        private void ugCerts_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var d = e.Row.ListObject as DataRowView;
            if (d == null)
                return;
            if ((d.Row as CertDS.CERTIFRow).DTEND < DateTime.Today && !_ProlongEndedAfter2402)
                e.Row.Appearance.ForeColor = Color.Red;
            else
                e.Row.Appearance.ForeColor = Color.Black;
        }

        /// <summary>
        /// Attached to Shown only when the grid is empty.
        /// </summary>
        private void MyForm_CloseOnStart(object sender, EventArgs e)
        {
            Close();
            
        }

        /// <summary>
        /// Both filter buttons share one position; the click swaps which one is visible and on top,
        /// then turns the grid filter on or off.
        /// </summary>
        private void btnFilterOn_Click(object sender, EventArgs e)
        {
            btnFilterOff.Visible = true;
            btnFilterOff.BringToFront();
            btnFilterOn.Visible = false;
            
            gridController.FilterOn();
        }

        private void btnFilterOff_Click(object sender, EventArgs e)
        {
            btnFilterOn.Visible = true;
            btnFilterOn.BringToFront();
            btnFilterOff.Visible = false;
            
            gridController.FilterOff();
        }

        /// <summary>
        /// Local part made of dot-separated atoms, then @, then one or more dot-ended labels and a
        /// final label. Each label starts and ends with a letter or digit. Quoted local parts and
        /// IP literals do not match.
        /// </summary>
        private static String _RegexEmailPattern = @"[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?";
    }
    #endregion Класс FormCrtCertReq
}

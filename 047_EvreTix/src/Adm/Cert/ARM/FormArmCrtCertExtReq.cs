/*
 * Runs a modal dialog that lists the current firm's signing certificates in a grid, lets the user
 * pick the ones to extend or reissue, and turns those picks into certificate request entries. Each
 * constructor sets the reissue mode and fills the grid through LoadCerts. Edits to the three
 * contact fields and to grid cells call EnableOkBtn, which checks emails, clamps start dates and
 * enables OK. bntOk_Click validates the fields and mail domains, then walks the checked rows to
 * fill _SelectedCertRequests, _Drfos, _Timesert and _Typesert, and closes the dialog with OK.
 * After the dialog closes, the caller reads the result through CreateReqParams, which copies this
 * state into _Prms and runs the smart ID payment check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvreTix.Doc;
using ZvitInterface;
using System.Text.RegularExpressions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using static ZvitData.CertDS;
using ZvitInterface.UniCrypt;
using ZvitClientInterface;
using MELVILIA.Config;
using System.Linq;
using ZvitInterface.Cert;
using System.IO;
using ZvitClientInterface.Client;

namespace EvreTix.Adm.Cert.ARM
{
    using Utils = ZvitClientInterface.Utils;
    public partial class FormArmCrtCertExtReq : FormZBase
    {
        /// <summary>
        /// Keys under which LoadConfig and SaveConfig store the contact person's name and phone in
        /// the per-form user config section.
        /// </summary>
        internal const string SETK_PIB_OSB = "pib-osob";
        internal const string SETK_TEL_OSB = "tel-osob";

        /// <summary>
        /// Request entries built by bntOk_Click from the checked rows; CreateReqParams reads them,
        /// so the OK click must come first.
        /// </summary>
        private SelectedCertReqTypes _SelectedCertRequests;
        private string _TelOsob;
        private string _PIBOsob;
        private string _DialogPswd;
        /// <summary>
        /// The grid's data table, captured at the end of a successful OK click so the caller can
        /// read the final row values.
        /// </summary>
        public DataTable dtcerts = new DataTable();
        private Dictionary<string, string> _OldDrfos;
        /// <summary>
        /// Validity term in years, used to compute NEWDTEND from NEWDTSTART; llTerm_LinkClicked
        /// toggles it between 1 and 2, and it stays 0 in reissue mode.
        /// </summary>
        private int _Year;
        /// <summary>
        /// Smallest number of days left on any selected old certificate; 45 is the starting ceiling
        /// that bntOk_Click lowers.
        /// </summary>
        private int _Timesert = 45;
        private bool _Publish;
        private bool _CrtInvoice;
        private bool _WrongEmail;
        /// <summary>
        /// Set to 1 once any selected certificate has CERTTYPE 9, otherwise 0; passed on through
        /// CreateReqParams.
        /// </summary>
        private int _Typesert;
        /// <summary>
        /// When true, bntOk_Click must sign and export the document in ctrl before it builds any
        /// requests; SignAndExportAJC clears it on success.
        /// </summary>
        private bool needSign = false;
        private UCDocEdit2 ctrl;
        private string _AgreementJoinFName;
        /// <summary>
        /// Makes the "refuse publication" confirmation appear only on the first OK click; later
        /// clicks reuse _Publish as it was set then.
        /// </summary>
        private bool publishCheck = false;
        private bool _ReIssue;
        private bool _CustomExtension;
        /// <summary>
        /// Distinct DRFO values of selected rows whose media type is 3, collected in bntOk_Click
        /// and passed to the smart ID money checks.
        /// </summary>
        private List<string> _Drfos;
        private bool _openOrgCard = false;//для відкриття картки огранізації
        private bool _IsRRO;
        private bool? _IsSmartId;
        private bool _HasSelectedSmartId = false;

        /// <summary>
        /// Parameter object returned by CreateReqParams; the second constructor replaces it with
        /// the caller's instance, so values set there carry over.
        /// </summary>
        private CertReqParams _Prms = new CertReqParams(false);


        /// <summary>
        /// Builds the dialog from a DRFO map and optional replacement certificate rows; when
        /// badCertEmailsTable is null, LoadCerts reads the registry instead.
        /// </summary>
        public FormArmCrtCertExtReq(Dictionary<string, string> olddrfos, bool reissue, bool customExtension, CertDS.CERTIFDataTable badCertEmailsTable, bool isRRO, bool? isSmartId)
        {
            // Must run before any control is touched below, because the controls are created
            // there.
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.DevExpress)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel); 
            }
            _ReIssue = reissue;
            _CustomExtension = customExtension;
            _IsRRO = isRRO;
            _OldDrfos = olddrfos;
            _IsSmartId = isSmartId;
            CenterToParent();
            // Reissue mode hides the term link and moves ultraLabel11 into its place; NEWDTEND
            // then comes from the old certificate's end date, not from _Year.
            if (_ReIssue)
            {
                Text = "Перевидача сертифікатів";
                uLblWarn.Text = "Новий сертифікат буде містити дані з Вашого попереднього сертифіката, крім дати початку дії. Дата зміниться на поточну";
                lblAction.Text = "Оберіть сертифікати, які потрібно оновити.";
                ulblTerm.Visible = llTerm.Visible = false;
                ultraLabel11.Location = ulblTerm.Location;
            }
            else
            {
                Text = "Сертифікати для продовження";
                // _Year has to be set before LoadCerts runs, because LoadCerts computes NEWDTEND
                // as today plus _Year years.
                _Year = 2;
                _Publish = ucePublishing.Checked;
                llTerm.Text = "2 роки";
            }
            LoadCerts(customExtension, badCertEmailsTable, _IsRRO);
            // When CanSend is true, the invoice checkbox stays only if both customExtension and
            // reissue are true. Otherwise it is unchecked, hidden, and the form shrinks by 18
            // pixels. When CanSend is false, only non-reissue mode hides it.
            if (Client.Globals.CertExtInfo.CanSend)
            {
                if (!customExtension || !reissue) { uceCrtInvoice.Visible = uceCrtInvoice.Checked = false; Height -= 18; }
            }
            else if (!_ReIssue) { uceCrtInvoice.Visible = uceCrtInvoice.Checked = false; Height -= 18; }
        }

        /// <summary>
        /// Builds the dialog from existing request parameters. It refills the three contact fields
        /// from prms and always loads the certificates from the registry, because no replacement
        /// table is passed.
        /// </summary>
        public FormArmCrtCertExtReq(CertReqParams prms, bool reissue, bool isRROMode = false)
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.DevExpress)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel); 
            }
            // Keeps the caller's object, so CreateReqParams later writes into this same instance,
            // and its earlier SmartIdMoney value can still decide cancelGenRequest.
            _Prms = prms;
            _ReIssue = reissue;
            _CustomExtension = false;
            _IsRRO = isRROMode;
            _OldDrfos = null;
            _IsSmartId = false;

            _TelOsob = _Prms.TelOsob;
            _PIBOsob = _Prms.PIBOsob;
            _DialogPswd = _Prms.DialogPswd;

            // Setting the text fires the ValueChanged handlers, which call EnableOkBtn while the
            // grid is still empty, so OK stays disabled until rows are loaded and edited.
            uTEdPIBOsob.Text = _PIBOsob;
            uTEdTelOsob.Text = _TelOsob;
            uTEdDialogPswd.Text = _DialogPswd;
            CenterToParent();
            if (_ReIssue)
            {
                Text = "Перевидача сертифікатів";
                uLblWarn.Text = "Новий сертифікат буде містити дані з Вашого попереднього сертифіката, крім дати початку дії. Дата зміниться на поточну";
                lblAction.Text = "Оберіть сертифікати, які потрібно оновити.";
                ulblTerm.Visible = llTerm.Visible = false;
                ultraLabel11.Location = ulblTerm.Location;
            }
            else
            {
                Text = "Сертифікати для продовження";
                _Year = 2;
                _Publish = ucePublishing.Checked;
                llTerm.Text = "2 роки";
            }
            LoadCerts(_CustomExtension, null, _IsRRO);
            if (Client.Globals.CertExtInfo.CanSend)
            {
                if (!_CustomExtension || !reissue) { uceCrtInvoice.Visible = uceCrtInvoice.Checked = false; Height -= 18; }
            }
            else if (!_ReIssue) { uceCrtInvoice.Visible = uceCrtInvoice.Checked = false; Height -= 18; }
        }


        /// <summary>
        /// Fetches the firm's certificate registry, or uses certTable when one is given, and copies
        /// the eligible rows into an extended table. It fills the display columns from the parsed
        /// certificate and then binds the table to ugCerts and sets which columns can be edited or
        /// are hidden.
        /// </summary>
        private void LoadCerts(bool customExtension, CERTIFDataTable certTable, bool isRRO)
        {
            var obj = MELVILIAEnvironment.GetObject<ICert>();

            // Registry category 5 is requested in RRO mode and 2 otherwise; the arguments are
            // passed through as they are.
            CertDS ds = obj.GetSertReestr(isRRO ? 5 : 2, Client.Globals.CurrentFirmEDRPOU, (CertAppointment)3, true);
            CERTIFDataTable certsTable = new CERTIFDataTable();
            // Extra columns the grid binds to by key; the designer's band columns with the same
            // keys pick them up.
            certsTable.Columns.Add("ISCHECKED", typeof(bool));
            certsTable.Columns.Add("FORNAME", typeof(string));
            certsTable.Columns.Add("CERTTYPENAME", typeof(string));
            certsTable.Columns.Add("Surname", typeof(string));
            certsTable.Columns.Add("GivenName", typeof(string));
            certsTable.Columns.Add("NEWDTSTART", typeof(DateTime));
            certsTable.Columns.Add("NEWDTEND", typeof(DateTime));
            certsTable.Columns.Add("TITLE", typeof(string));
            certsTable.Columns.Add("MEDIATYPE", typeof(int));
            CERTIFDataTable Souretable = new CERTIFDataTable();

            if (certTable == null)
            {
                Souretable = ds.CERTIF;
            }
            else
            {
                Souretable = certTable;
            }

            foreach (CertDS.CERTIFRow row in Souretable)
            {
                // Rows without a certificate type or end date are skipped entirely, as are rows
                // that cannot sign (FORSIGN null or 0).
                if (!row.IsCERTTYPENull() && !row.IsDTENDNull())
                {
                    string drfo;
                    if (row.IsDRFONull())
                    {
                        drfo = row.EDRPOU;
                    }
                    else
                    {
                        drfo = row.DRFO;
                    }

                    if (!row.IsFORSIGNNull() && row.FORSIGN != 0)
                    {
                        // Drops rows with SIGNLEVEL JurX509 when the current firm is not a legal
                        // entity; every other combination is imported.
                        if (!(!Client.Globals.IsCurrFirmJur && row.SIGNLEVEL == (int)DocSignState.JurX509))
                        {
                            certsTable.ImportRow(row);
                            int fortype = 0;
                            // Builds a purpose mask: bit 1 when FORCRYPT is null or non-zero, bit
                            // 2 when FORSIGN is null or non-zero. Rows reach here only with a
                            // non-zero FORSIGN, so e.g. FORCRYPT 0 gives 2 ("signing") and a null
                            // FORCRYPT gives 3 ("signing and encryption").
                            if (row.IsFORCRYPTNull() || row.FORCRYPT != 0)
                            {
                                fortype |= 1;
                            }
                            if (row.IsFORSIGNNull() || row.FORSIGN != 0)
                            {
                                fortype |= 2;
                            }

                            // ImportRow appends at the end, so the last row is the copy just
                            // imported.
                            DataRow tableRow = certsTable.Rows[certsTable.Rows.Count - 1];
                            switch (fortype)
                            {
                                case 1:
                                    tableRow["FORNAME"] = "Шифрування";
                                    break;
                                case 2:
                                    tableRow["FORNAME"] = "Підписання";
                                    break;
                                case 3:
                                    tableRow["FORNAME"] = "Підписання та шифрування";
                                    break;
                            }
                            byte[] certdata = CertHelper.GetCertDataByRow(row);
                            UAExtCertInfo extinfo = new UAExtCertInfo();
                            UACertInfo info = new UACertInfo();
                            // Certificate-derived columns are filled only when the data exists and
                            // both parse calls return 0; otherwise CERTTYPENAME, names and TITLE
                            // stay null.
                            if (certdata != null && UniCryptWrapper.UCL_Cert_GetExtStructB(certdata, ref extinfo) == 0 && UniCryptWrapper.UCL_Cert_GetStructB(certdata, ref info) == 0)
                            {
                                // Type -1 falls back to the registry SIGNLEVEL for the label; a
                                // set 0x800000 bit in ExtKeyUsage picks the Type7ToStr wording.
                                if (info.Type == -1)
                                {
                                    tableRow["CERTTYPENAME"] = CertUtils.TypeToStr(row.SIGNLEVEL);
                                }
                                else if (((int)extinfo.ExtKeyUsage & 0x800000) != 0)
                                {
                                    tableRow["CERTTYPENAME"] = CertUtils.Type7ToStr(info.Type);
                                }
                                else
                                {
                                    tableRow["CERTTYPENAME"] = CertUtils.TypeToStr(info.Type);
                                }
                                // For types other than 2, the surname and given name come from the
                                // certificate's name fields, and a Name with a dot is left out.
                                // Type 2 shows the organization name, or Name in RRO mode.
                                if (info.Type != 2)
                                {
                                    if (!string.IsNullOrEmpty(extinfo.Surname))
                                    {
                                        tableRow["Surname"] = extinfo.Surname;
                                        tableRow["GivenName"] = extinfo.GivenName;
                                    }
                                    else if(!string.IsNullOrEmpty(extinfo.Name) && (!extinfo.Name.Contains(".")))
                                        tableRow["Surname"] = extinfo.Name;
                                }
                                else
                                {
                                    tableRow["Surname"] = (isRRO)? extinfo.Name : extinfo.OrganizationName;
                                }
                                tableRow["TITLE"] = extinfo.Title;
                            }
                            // The string is converted back to DateTime by the typed column, so
                            // only the date part survives.
                            certsTable.Rows[certsTable.Rows.Count - 1]["NEWDTSTART"] = DateTime.Today.ToShortDateString();
                            // Reissue keeps the old certificate's end date; extension sets today
                            // plus _Year, e.g. _Year 2 gives a date two years from today.
                            certsTable.Rows[certsTable.Rows.Count - 1]["NEWDTEND"] = _ReIssue? extinfo.GetDateEnd.ToShortDateString() : DateTime.Today.AddYears(_Year).ToShortDateString();
                            // Every loaded row starts selected, with media type 1 (file key) as
                            // its default.
                            certsTable.Rows[certsTable.Rows.Count - 1]["ISCHECKED"] = true;
                            certsTable.Rows[certsTable.Rows.Count - 1]["MEDIATYPE"] = 1;
                        }
                    }
                }
            }
            // Accepting the changes here keeps the loader's writes from showing as pending row
            // edits in the grid.
            certsTable.AcceptChanges();
            ugCerts.DataSource = certsTable;
            // ISKEYINDEVICE and ISSMARTID are view-only. Listed keys and designer columns tagged
            // true stay visible with their designer activation, and every other registry column is
            // hidden.
            foreach (UltraGridColumn col in ugCerts.DisplayLayout.Bands[0].Columns)
            {
                if (col.Key == "ISKEYINDEVICE" || col.Key == "ISSMARTID")
                {
                    col.CellActivation = Activation.NoEdit;
                }
                else if (col.Key == "ISCHECKED" || col.Key == "FORNAME" || col.Key == "CERTTYPENAME" || col.Key == "NEWDTSTART" || col.Key == "NEWDTEND" || col.Key == "TITLE" || col.Key == "MEDIATYPE" || col.Tag != null)
                {
                    // Only the start date is editable when extending; on reissue the start date is
                    // fixed and the identity columns become editable instead.
                    if ((col.Key == "NEWDTSTART") && !_ReIssue)
                    {
                        col.CellActivation = Activation.AllowEdit;
                        col.CellAppearance.BackColor = Color.Cornsilk;
                    }
                    if (((col.Key == "DRFO") || (col.Key == "Surname") || (col.Key == "GivenName")) && _ReIssue)
                    {
                        col.CellActivation = Activation.AllowEdit;
                        col.CellAppearance.BackColor = Color.Cornsilk;
                    }

                }
                else
                {
                    col.Hidden = true;
                }
            }

            ugCerts.DisplayLayout.Bands[0].Columns["FORNAME"].Hidden = true;
            // Maps stored media type values to labels; bntOk_Click reads 1 as a file key and 3 as
            // a smart ID when it fills ISKEYINDEVICE and SMARTID.
            ValueList list = new ValueList();
            list.ValueListItems.Add(1, "Файловий ключ");
            list.ValueListItems.Add(2, "Захищений носій");
            list.ValueListItems.Add(3, "CloudKey");
            ugCerts.DisplayLayout.Bands[0].Columns["MEDIATYPE"].ValueList = list;
        }


        /// <summary>
        /// Re-validates the grid and contact fields after any change and enables OK only when
        /// everything passes. It also rewrites start and end dates in extension mode, so it changes
        /// row values as well as checking them.
        /// </summary>
        private void EnableOkBtn()
        {
            bool signedCert = false;
            int count = 0;
            foreach (UltraGridRow row in ugCerts.Rows)
            {
                // The checkbox counts as set when its cell text reads True; one checked row is
                // enough, so the scan stops at the first.
                if (row.Cells["ISCHECKED"].Value != System.DBNull.Value && Convert.ToBoolean(row.Cells["ISCHECKED"].Text == "True"))
                {
                    signedCert = true;
                    break;
                }
            }
            foreach (UltraGridRow row in ugCerts.Rows)
            {
                if ((bool)row.Cells["ISCHECKED"].Value)
                {
                    var email = row.Cells["EMAIL"].Value.ToString();
                    if (!string.IsNullOrEmpty(email))
                    {
                        // The pattern is wrapped in \A(?:...)\z, so the whole address must match.
                        // An empty address is neither flagged red nor counted as wrong.
                        var regex = new Regex(@"\A(?:" + _RegexEmailPattern + @")\z");
                        if (!regex.IsMatch(email))
                        {
                            row.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            count++;
                        }
                        else
                        {
                            row.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                        }
                    }
                    if (!_ReIssue)
                    {
                        DateTime newStart;
                        try
                        {
                            // An unreadable start date falls back to today and is written back to
                            // the cell.
                            newStart = Convert.ToDateTime(row.Cells["NEWDTSTART"].Value);
                        }
                        catch
                        {
                            newStart = DateTime.Today;
                            row.Cells["NEWDTSTART"].Value = DateTime.Today.ToShortDateString();
                        }

                        // Past start dates are clamped to today, so no request starts before the
                        // current day.
                        if (newStart < DateTime.Today)
                        {
                            row.Cells["NEWDTSTART"].Value = DateTime.Today.ToShortDateString();
                        }
                        // End is always start plus _Year years, e.g. a start of today with _Year 1
                        // ends one year later; reissue rows keep the dates set by LoadCerts.
                        row.Cells["NEWDTEND"].Value = Convert.ToDateTime(row.Cells["NEWDTSTART"].Value).AddYears(_Year).ToShortDateString();
                    }
                }
            }
            _WrongEmail = count > 0 ? true : false;
            // All five conditions are needed: a checked row, a name, a phone, a non-blank code
            // word after trimming, and no malformed email.
            btnOk.Enabled = signedCert && uTEdPIBOsob.TextLength > 0 && uTEdTelOsob.TextLength > 0 && uTEdDialogPswd.Text.Trim().Length > 0 && !_WrongEmail;
        }

        /// <summary>
        /// Maps a registry sign level to a request type. For the four X509/Sw levels, isSign picks
        /// the signing variant or the Sco variant. The three service levels map to a single type
        /// regardless of isSign. Any other level gives null, and callers then skip the row.
        /// </summary>
        private static CertReqTypes? SignLevelToReqType(DocSignState ss, bool isSign)
        {
            switch (ss)
            {
                case DocSignState.PersX509: return isSign ? CertReqTypes.Personal : CertReqTypes.PersonalSco;
                case DocSignState.PersSw: return isSign ? CertReqTypes.PersonalSw : CertReqTypes.PersonalSwSco;
                case DocSignState.JurX509: return isSign ? CertReqTypes.Jurid : CertReqTypes.JuridSco;
                case DocSignState.JurX509Pers: return isSign ? CertReqTypes.JuridPers : CertReqTypes.JuridPersSco;
                case DocSignState.BankIDServices: return CertReqTypes.BankIDPersonalSco;
                case DocSignState.SmartIdServices: return CertReqTypes.SmartIdPersonalSign;
                case DocSignState.TaxArmyIDServices: return CertReqTypes.TaxArmyIDPersonalSco;
            }
            return null;
        }

        /// <summary>
        /// Validates input, then turns each checked row into one or two request entries. The order
        /// is field check, mail-domain check, publication confirmation and optional document
        /// signing; any failure returns before the dialog result is set.
        /// </summary>
        private void bntOk_Click(object sender, EventArgs e)
        {
            if (!CheckFields())
                return;
            if (!CorrectMails())
            {
                MsgBox.Show("Ви використовуєте пошту на сервісах, які потрапили під заборону згідно Наказу Президента від 15.05.2017 №133/2017");
                return;
            }

            // The request list, DRFO list and smart ID flag are rebuilt on every click, so a retry
            // after a failed check does not duplicate entries.
            _SelectedCertRequests = new SelectedCertReqTypes();
            _Drfos = new List<string>();
            _HasSelectedSmartId = false;
            if (!publishCheck)
            {
                _Publish = ucePublishing.Checked;
                // Declining the confirmation returns with publishCheck still false, so the next
                // click asks again.
                if (!_Publish && MsgBox.Show("Ви дійсно бажаєте відмовитись від публікації сертифікатів на загальнодоступному ресурсі КНЕДП?",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) != DialogResult.Yes)
                    return;
                publishCheck = true;
            }
            _CrtInvoice = uceCrtInvoice.Checked;
            if (needSign && !SignAndExportAJC()) return;
            foreach (UltraGridRow row in ugCerts.Rows)
            {
                object oischeked = row.Cells["ISCHECKED"].Value;
                object osignlevel = row.Cells["SIGNLEVEL"].Value;
                // Only checked rows with a SIGNLEVEL value produce requests.
                if (oischeked != null && oischeked != DBNull.Value && (bool)oischeked && osignlevel != DBNull.Value)
                {
                    object ISSMARTID = row.Cells["ISSMARTID"].Value;
                    if (ISSMARTID != null && ISSMARTID != DBNull.Value)
                    {
                        if (Convert.ToBoolean(ISSMARTID))
                            _HasSelectedSmartId = true;
                    }

                    // The signing request is turned into its Pair variant and marked PairCertif. A
                    // null type here skips the rest of the row, including its encryption request
                    // and DRFO entry.
                    if (Convert.ToInt32(row.Cells["FORSIGN"].Value) != 0)
                    {
                        CertReqTypes? sigreqtypa = SignLevelToReqType((DocSignState)Convert.ToInt32(row.Cells["SIGNLEVEL"].Value), true);
                        if (sigreqtypa == null) continue;

                        var certdata = ObjHelper.GetCert.GetCertData(Convert.ToInt64(row.Cells["CODE"].Value));
                        UAExtCertInfo extinfo = new UAExtCertInfo();
                        UniCryptWrapper.UCL_Cert_GetExtStructB(certdata, ref extinfo);

                        var reqsert = new SelectedCertReqType();
                        reqsert.PairCertif = true;
                        switch (sigreqtypa)
                        {
                            case CertReqTypes.Personal:
                                reqsert.ReqType = CertReqTypes.PersonalPair;
                                break;
                            case CertReqTypes.PersonalSw:
                                reqsert.ReqType = CertReqTypes.PersonalSwPair;
                                break;
                            case CertReqTypes.Jurid:
                                reqsert.ReqType = CertReqTypes.JuridPair;
                                break;
                            case CertReqTypes.JuridPers:
                                reqsert.ReqType = CertReqTypes.JuridPersPair;
                                break;
                            case CertReqTypes.BankIDPersonalSco:
                                reqsert.ReqType = CertReqTypes.BankIDPersonalSco;
                                break;
                            case CertReqTypes.SmartIdPersonalSign:
                                reqsert.ReqType = CertReqTypes.SmartIdPersonalSign;
                                break;
                            case CertReqTypes.TaxArmyIDPersonalSco:
                                reqsert.ReqType = CertReqTypes.TaxArmyIDPersonalSco;
                                break;
                            default: continue;
                        }
                        reqsert.CertCode = Convert.ToInt64(row.Cells["CODE"].Value);
                        reqsert.DateStart = Convert.ToDateTime(row.Cells["NEWDTSTART"].Value);
                        reqsert.DateEnd = Convert.ToDateTime(row.Cells["NEWDTEND"].Value);
                        reqsert.newEmail = row.Cells["email"].Value.ToString();
                        // MediaType 1 maps to ISKEYINDEVICE 0 and SMARTID 0. Type 2 gives 1 and 0.
                        // Type 3 gives 1 and 1.
                        reqsert.newCertInfo = new ReqCertInfo
                        {
                            DRFO = row.Cells["DRFO"].Value.ToString(),
                            EDDRU = extinfo.EDDRU,
                            Name = row.Cells["Surname"].Value.ToString().Trim(),
                            GivenName = row.Cells["GivenName"].Value.ToString().Trim(),
                            Title = row.Cells["Title"].Value.ToString(),
                            EMail = row.Cells["EMail"].Value.ToString(),
                            ISKEYINDEVICE = Convert.ToInt32(row.Cells["MediaType"].Value) == 1 ? 0 : 1,
                            SMARTID = Convert.ToInt32(row.Cells["MediaType"].Value) == 3 ? 1 : 0
                        };
                        var certTable = new CERTIFDataTable();
                        certTable = (CERTIFDataTable)ObjHelper.GetCert.GetCertByCode(reqsert.CertCode);
                        if (certTable.Rows[0] != null)
                        {
                            // Keeps the minimum whole days left on any selected old certificate,
                            // e.g. certificates ending in 60 and 20 days leave 20. Neither this
                            // value nor _Typesert is reset at the start of a click.
                            TimeSpan t = Convert.ToDateTime(certTable.Rows[0]["DTEND"]) - DateTime.Now;
                            if (_Timesert > t.Days)
                                _Timesert = t.Days;
                            // Once any selected certificate has CERTTYPE 9, _Typesert stays 1 for
                            // later rows too.
                            if (_Typesert == 1 || Convert.ToInt32(certTable.Rows[0]["CERTTYPE"]) == 9)
                                _Typesert = 1;
                            else
                                _Typesert = 0;
                            reqsert.cskType = Convert.ToInt32(certTable.Rows[0]["CERTTYPE"]);
                            reqsert.CertSerial = certTable.Rows[0]["SN"].ToString();
                        }

                        _SelectedCertRequests.Add(reqsert);
                    }
                    // A second entry is added when the row can also encrypt (FORCRYPT null or
                    // non-zero), using the non-signing type from SignLevelToReqType and without
                    // the pair flag. A row that both signs and encrypts therefore yields two
                    // entries with the same CertCode.
                    if (row.Cells["FORCRYPT"].Value == DBNull.Value || Convert.ToInt32(row.Cells["FORCRYPT"].Value) != 0)
                    {
                        CertReqTypes? is7reqtypa = SignLevelToReqType((DocSignState)Convert.ToInt32(row.Cells["SIGNLEVEL"].Value), false);
                        if (is7reqtypa == null) continue;

                        var certdata = ObjHelper.GetCert.GetCertData(Convert.ToInt64(row.Cells["CODE"].Value));
                        UAExtCertInfo extinfo = new UAExtCertInfo();
                        UniCryptWrapper.UCL_Cert_GetExtStructB(certdata, ref extinfo);
                        
                        var reqsert = new SelectedCertReqType();
                        reqsert.ReqType = (CertReqTypes)is7reqtypa;
                        reqsert.CertCode = Convert.ToInt64(row.Cells["CODE"].Value);
                        reqsert.DateStart = Convert.ToDateTime(row.Cells["NEWDTSTART"].Value);
                        reqsert.DateEnd = Convert.ToDateTime(row.Cells["NEWDTEND"].Value);
                        reqsert.newEmail = row.Cells["email"].Value.ToString();
                        reqsert.newCertInfo = new ReqCertInfo
                        {
                            DRFO = row.Cells["DRFO"].Value.ToString(),
                            EDDRU = extinfo.EDDRU,
                            Name = row.Cells["Surname"].Value.ToString().Trim(),
                            GivenName = row.Cells["GivenName"].Value.ToString().Trim(),
                            Title = row.Cells["Title"].Value.ToString(),
                            EMail = row.Cells["EMail"].Value.ToString(),
                            ISKEYINDEVICE = Convert.ToInt32(row.Cells["MediaType"].Value) == 1 ? 0 : 1,
                            SMARTID = Convert.ToInt32(row.Cells["MediaType"].Value) == 3 ? 1 : 0
                        };
                        var certTable = new CERTIFDataTable();
                        certTable = (CERTIFDataTable)ObjHelper.GetCert.GetCertByCode(reqsert.CertCode);
                        if (certTable.Rows[0] != null)
                        {
                            TimeSpan t = Convert.ToDateTime(certTable.Rows[0]["DTEND"]) - DateTime.Now;
                            if (_Timesert > t.Days)
                                _Timesert = t.Days;
                            if (_Typesert == 1 || Convert.ToInt32(certTable.Rows[0]["CERTTYPE"]) == 9)
                                _Typesert = 1;
                            else
                                _Typesert = 0;
                            reqsert.cskType = Convert.ToInt32(certTable.Rows[0]["CERTTYPE"]);
                            reqsert.CertSerial = certTable.Rows[0]["SN"].ToString();
                        }
                        _SelectedCertRequests.Add(reqsert);
                    }

                    var drfo = row.Cells["DRFO"].Value.ToString();
                    // Collects each DRFO once, and only for rows with media type 3.
                    if (!_Drfos.Contains(drfo) && Convert.ToInt32(row.Cells["MediaType"].Value) == 3)
                        _Drfos.Add(drfo);
                }
            }

            // The contact values are copied out before the dialog result is set, because
            // CreateReqParams reads these fields rather than the controls.
            _PIBOsob = uTEdPIBOsob.Text;
            _TelOsob = uTEdTelOsob.Text;
            _DialogPswd = uTEdDialogPswd.Text;
            dtcerts = (DataTable)ugCerts.DataSource;
            // Setting DialogResult on a modal form closes it, and the caller sees OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks the domain of each checked row's email with the mail service and colours failing
        /// cells red. It returns false if any address fails; unchecked rows are reset to black.
        /// </summary>
        private bool CorrectMails()
        {
            var result = true;
            // A wait indicator stays up during the remote checks and is removed in finally, even
            // when the service throws.
            object oHwndWait = Client.Globals.MainWindow.ShowWait("Зачекайте триває перевірка...");
            try
            {
                var mails = new Dictionary<string, bool>();
                var ml = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IZMail)) as ZvitInterface.IZMail;//Зовнішній виклик!!!
                foreach (UltraGridRow row in ugCerts.Rows)
                {
                    var isChecked = row.Cells["ISCHECKED"].Value;
                    var signlevel = row.Cells["SIGNLEVEL"].Value;
                    // Uses the same row filter as bntOk_Click, so only addresses that will go into
                    // requests are checked.
                    if (isChecked == null || isChecked == DBNull.Value || !(bool)isChecked || signlevel == DBNull.Value)
                        row.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                    else
                    {
                        var ust = row.Cells["email"].Value.ToString().Trim().ToLower();
                        // Results are cached by the trimmed, lowercased address, so the service is
                        // asked once per distinct address. A repeat of a failing address is
                        // coloured red, and result was already set false on its first check.
                        if (mails.ContainsKey(ust))
                        {
                            if (!mails[ust])
                                row.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            else
                                row.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                            continue;
                        }

                        string comment = string.Empty;
                        var res = ml.CheckDomainMailAddress(ust, ref comment);
                        mails.Add(ust, res);
                        if (!res)
                        {
                            row.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            result = false;
                        }
                        else
                            row.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                    }
                }
                return result;
            }
            catch
            {
                throw;
            }
            finally
            {//всегда будет вызван перед return
                Client.Globals.MainWindow.HideWait(oHwndWait);
            }
        }

        /// <summary>
        /// Validates the contact name character by character and the phone through
        /// OrgFunc.PhoneCheck. On the first failure it shows an error, focuses the field and
        /// returns false.
        /// </summary>
        private bool CheckFields()
        {
            string pib = uTEdPIBOsob.Text;
            // An empty name passes this check; EnableOkBtn already keeps OK disabled while the
            // name is empty.
            if (!string.IsNullOrEmpty(pib))
            {
                for (int i = 0; i < pib.Length; i++)
                {
                    // A character is rejected only when it fits none of three groups: the first
                    // code range minus a few excluded values, the second code range minus a few
                    // excluded values, or the explicit list of extra allowed values.
                    if ((pib[i] < 1072 || pib[i] > 1103 || pib[i] == 1099 || pib[i] == 1101 || pib[i] == 1098 || pib[i] == 1105) &&
                       (pib[i] < 1040 || pib[i] > 1071 || pib[i] == 1067 || pib[i] == 1069 || pib[i] == 1066 || pib[i] == 1025) &&
                       (pib[i] != 32 && pib[i] != 46 && pib[i] != 1030 && pib[i] != 1110 && pib[i] != 1031 && pib[i] != 1111 && pib[i] != 1028 && pib[i] != 1108 && pib[i] != 1168 && pib[i] != 1169 && pib[i] != 39 && pib[i] != 96 && pib[i] != 8216 && pib[i] != 45 && pib[i] != 41 && pib[i] != 40))
                    {
                        MsgBox.Show("В П.І.Б. \"" + pib + "\" допустимі лише українські літери!",
                            Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        uTEdPIBOsob.Focus();
                        return false;
                    }
                }
            }
            if (!Org.OrgFunc.PhoneCheck(uTEdTelOsob.Text))
            {
                MsgBox.Show("Поле «Телефон» має бути коректно заповнене",
                    Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                uTEdTelOsob.Focus();
                return false;
            }
            return true;
        }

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

        /// <summary>
        /// The config section is keyed by the runtime type name, so LoadConfig and SaveConfig share
        /// one section per form class.
        /// </summary>
        private Dictionary<string, string> GetCfg()
        {
            return UserConfig.GetConfig(GetType().Name);
        }

        /// <summary>
        /// Fills the name and phone fields only for keys that are present in the stored config.
        /// </summary>
        private void LoadConfig()
        {
            var cfg = GetCfg();
            string sVal;
            if (UserConfig.GetParam(cfg, SETK_PIB_OSB, out sVal)) uTEdPIBOsob.Text = sVal;
            if (UserConfig.GetParam(cfg, SETK_TEL_OSB, out sVal)) uTEdTelOsob.Text = sVal;
        }

        /// <summary>
        /// Writes both keys into the section and persists it; the code word is not stored.
        /// </summary>
        private void SaveConfig()
        {
            var cfg = GetCfg();
            UserConfig.SetParam(cfg, SETK_PIB_OSB, uTEdPIBOsob.Text);
            UserConfig.SetParam(cfg, SETK_TEL_OSB, uTEdTelOsob.Text);
            UserConfig.SaveConfig(GetType().Name, cfg);
        }

        private void utxt_Enter(object sender, EventArgs e)
        {
            ShowToolTip(sender);
        }

        /// <summary>
        /// Shows the control's tooltip at a point computed by converting the control's
        /// Bounds.Location with the form's PointToScreen.
        /// </summary>
        private void ShowToolTip(object sender)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                var loc = PointToScreen(ctrl.Bounds.Location);
                uToolTipMgr.ShowToolTip(ctrl, loc);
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

        /// <summary>
        /// Re-validates after any cell edit. For checkbox edits on signing rows, it copies the new
        /// check state to the matching encryption rows.
        /// </summary>
        private void ugCerts_CellChange(object sender, CellEventArgs e)
        {
            ugCerts.EndUpdate();
            EnableOkBtn();
            // Changes in other columns, and checkbox changes on encryption-only rows, stop here
            // after validation.
            if (e.Cell.Column.Key != "ISCHECKED" || e.Cell.Row.Cells["FORNAME"].Value.ToString() == "Шифрування")
                return;
            var row = e.Cell.Row.Index;
            if (ugCerts.Rows[row].Cells["ISCHECKED"].Value != System.DBNull.Value && 
                ugCerts.Rows[row].Cells["FORNAME"].Value.ToString().Contains("Підписання"))
            {
                foreach (var n in ugCerts.Rows)
                {
                    // Rows are paired when DRFO, certificate type name and old end date match and
                    // the other row is an encryption row, so its check state follows the signing
                    // row.
                    if (n.Cells["DRFO"].Text == ugCerts.Rows[row].Cells["DRFO"].Text && 
                        n.Cells["FORNAME"].Text == "Шифрування" && 
                        n.Cells["CERTTYPENAME"].Text == ugCerts.Rows[row].Cells["CERTTYPENAME"].Text && 
                        n.Cells["DTEND"].Text == ugCerts.Rows[row].Cells["DTEND"].Text)
                    {
                        n.Cells["ISCHECKED"].Value = Boolean.Parse(ugCerts.Rows[row].Cells["ISCHECKED"].Text);
                    }
                }
                // Clearing the active row commits the pending cell edit before the user moves on.
                ugCerts.ActiveRow = null;
            }
        }

        private void ugCerts_AfterRowUpdate(object sender, RowEventArgs e)
        {
            RecalcSum();
            EnableOkBtn();
        }

        /// <summary>
        /// The header checkbox toggles every row, so the OK state and the label are refreshed
        /// afterwards.
        /// </summary>
        private void ugCerts_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            ugCerts.EndUpdate();
            EnableOkBtn();
            RecalcSum();
        }

        /// <summary>
        /// Toggles the term between 1 and 2 years and recomputes NEWDTEND for every row, checked or
        /// not; e.g. a start of today with 1 year gives an end one year later.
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

            foreach (UltraGridRow row in ugCerts.Rows)
            {
                row.Cells["NEWDTEND"].Value = Convert.ToDateTime(row.Cells["NEWDTSTART"].Value).AddYears(_Year).ToShortDateString();
            }
            RecalcSum();
        }

        /// <summary>
        /// Clears the text of ultraLabel11.
        /// </summary>
        private void RecalcSum()
        {
            ultraLabel11.Text = "";
        }

        /// <summary>
        /// Signs the document open in ctrl, exports it with its classifiers to an XML file in the
        /// app-data temp folder and stores that path in _AgreementJoinFName. Returns false if any
        /// step fails, so bntOk_Click stops.
        /// </summary>
        private bool SignAndExportAJC()
        {
            IReps rp = ObjHelper.GetReps;
            ctrl.CheckDocument(true);
            ctrl.SetDocSigned();
            ZDocumentImplData ZDocImplData = ctrl.Doc;

            // A direct-send document that is still only Prepared is rolled back to an unsigned
            // state and the click is aborted.
            if (ZDocImplData.FDocSendStt == DocSendStt.Direct && ZDocImplData.FDocState == DocState.Prepared)
            {
                SetAJCPrepared(ZDocImplData);
                return false;
            }
            rp.Save(ZDocImplData, false);
            string sTempFolder = Path.Combine(DataFolders.AppData, "temp");
            if (!Directory.Exists(sTempFolder)) 
                Directory.CreateDirectory(sTempFolder);
            // File name is a timestamp followed by the upper-cased firm EDRPOU and .XML, written
            // to sTempFolder.
            string sFileName = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss_") + Client.Globals.CurrentFirmEDRPOU.ToUpper() + ".XML";
            bool _IsNeedValidation = true;
            var docLinkedRep = new List<ZDocExpItem>();
            try
            {
                List<long> lstClscDcd = new List<long>();
                if (ZDocImplData.FCardCode > 0)
                {
                    if (!lstClscDcd.Contains(ZDocImplData.FCardCode))
                    {
                        lstClscDcd.Add(ZDocImplData.FCardCode);
                    }
                }
                try
                {
                    ZDocExpItem zei = null;
                    rp.ExportListToXmlV3WithClassif(lstClscDcd, _IsNeedValidation, out zei, out _);
                    docLinkedRep.Add(zei);
                    docLinkedRep[0].FileName = sFileName;
                }
                catch (Exception ex)
                {
                    // The innermost wrapped exception is thrown when there are two levels of inner
                    // exceptions; otherwise the original is rethrown, so the handlers below see
                    // the real error type.
                    throw ex?.InnerException?.InnerException ?? ex;
                }
            }
            catch (ExportZDocXMlException ex)
            {
                // Export error code 10 is thrown on to the caller; other export errors are shown
                // and return false.
                if (ex.ExportErrorCode == 10) throw ex;
                MsgBox.Show(ex.Message, Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
                return false;
            }
            if (!DocManager.SaveExportDocument(sTempFolder, docLinkedRep, ZDocImplData.FTmpl.FTmplData.CHARCODE,
                ZDocImplData.FCardCode, ZDocImplData.FCardData.PERDATE, ZDocImplData.FCardData.PERTYPE, SubSystems.KEP, !_IsNeedValidation))
                return false;
            rp.CloseDocument(ZDocImplData.FCardCode);
            _AgreementJoinFName = Path.Combine(sTempFolder, sFileName);
            // Clearing needSign and disposing the editor means a later OK click goes straight to
            // building requests.
            needSign = false;
            ctrl.Dispose();

            return true;
        }

        /// <summary>
        /// Removes the document's signatures and resets it to Saved and NotSigned, then makes the
        /// editor editable again. The reset is skipped when the signer check fails.
        /// </summary>
        private void SetAJCPrepared(ZDocumentImplData ZDocImplData)
        {
            IReps rp = ObjHelper.GetReps;
            if (!Utils.CheckSigners(ZDocImplData.FCardCode, false))
                return;
            bool ret = rp.DeleteFromDocSigningReestr(Convert.ToInt64(ZDocImplData.FDocSignData.CODE));
            rp.DeleteFromCardJournalAllSign(Convert.ToInt64(ZDocImplData.FCardCode));
            // The status is reset only if the signing-registry delete succeeded and the document
            // is not an answered document in demo mode.
            if (ret && (ZDocImplData.FStatus != DocStatus.Answered || !DocManager.IsSubSysDemoMode(ZDocImplData.FCardData.IDORG, ZDocImplData.FormCode)))
            {
                rp.SaveDocStatus(ZDocImplData.FCardCode, (int)DocStatus.Saved);
                rp.SaveDocSTT(ZDocImplData.FCardCode, DocSendStt.NotSigned);
                ZDocImplData.FDocSendStt = DocSendStt.NotSigned;
                ZDocImplData.FStatus = DocStatus.Saved;
                ZDocImplData.FDocSignData = null;
            }
            ctrl.RefreshCardJournalAndDocSign();
            ctrl.StopPartialEditMode();
            ctrl.ReadOnly = false;
            ctrl.RefreshDocument();
        }

        /// <summary>
        /// An unfinished document in the editor is closed and deleted from the repository, so a
        /// closed dialog leaves no draft behind.
        /// </summary>
        private void FormCrtCertReq_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ctrl != null)
            {
                long cardcode = ctrl.Doc.FCardCode;
                ctrl.CloseDocument();
                ObjHelper.GetReps.DeleteDocument(cardcode);
                ctrl.Dispose();
            }
        }
        
        /// <summary>
        /// Copies the state collected by bntOk_Click into _Prms and decides whether request
        /// generation must be cancelled because of the smart ID payment check. It must be called
        /// after a successful OK click, because it reads _SelectedCertRequests.
        /// </summary>
        public CertReqParams CreateReqParams(out bool cancelGenRequest)
        {
            _Prms.SelectedCertRequests = _SelectedCertRequests;
            _Prms.TelOsob = _TelOsob;
            _Prms.PIBOsob = _PIBOsob;
            _Prms.DialogPswd = _DialogPswd;
            _Prms.Year = _Year;
            _Prms.Publish = _Publish;
            _Prms.CrtInvoice = _CrtInvoice;
            _Prms.Timesert = _Timesert;
            _Prms.Typesert = _Typesert;
            _Prms.AgreementJoinFName = _AgreementJoinFName;
            _Prms.ReIssue = false;//цей метод використовується лише для формування замовлення на отримання нових сертів
            _Prms.drfos = _Drfos;//список ДРФО чи ЄДРПОУ отриманих сертифікатів
            // Serials of all non-cancel requests that have one are forwarded; a row that yields
            // two requests contributes its serial twice.
            _Prms.Cerials = _SelectedCertRequests.Where(r => r.ReqType != CertReqTypes.CancelCert && !string.IsNullOrEmpty(r.CertSerial)).Select(r => r.CertSerial).ToList();
            _Prms.AddKartka = false;
            _Prms.AddLName = false;

            // All returns true for an empty list, so no selected requests is handled the same as
            // all-cancel.
            var isOnlyCancel = _SelectedCertRequests.All(r => r.ReqType == CertReqTypes.CancelCert);
            if (isOnlyCancel)
            {
                _Prms.SmartIdMoney = SmartIdMoneyCheckResult.HasMoney;
                // SmartIdMoney was just set to HasMoney, so cancelGenRequest comes out false on
                // this path.
                cancelGenRequest = _Prms.SmartIdMoney == SmartIdMoneyCheckResult.GenRequestsOnly;
                return _Prms;
            }

            SelectedCertReqTypes onlySmartIdReqs = new SelectedCertReqTypes();

            // Smart ID requests are those with SMARTID 1, i.e. rows whose media type was 3.
            var smartIdCrts = _SelectedCertRequests.Where(r => r.ReqType != CertReqTypes.CancelCert && r.newCertInfo.SMARTID == 1);
            foreach (var smrtit in smartIdCrts)
            {
                onlySmartIdReqs.Add(smrtit);
            }

            bool onlyKey = onlySmartIdReqs.Count == 0;

            if (!onlyKey)
            {
                List<string> onlysmartidcerials = onlySmartIdReqs.Where(r => r.ReqType != CertReqTypes.CancelCert && !string.IsNullOrEmpty(r.CertSerial)).Select(r => r.CertSerial).ToList();     
                // On reissue, the organisation's certificates are uploaded before
                // CheckSmartIdMoneyReissue is called, which also receives the smart ID serials and
                // flag. Extension calls CheckSmartIdMoney instead.
                if (_ReIssue)
                {
				    var certSvc = MELVILIAEnvironment.GetObject<ICert>();
                    certSvc.UploadOrgCertificates(Client.Globals.CurrentFirmEDRPOU, Client.Globals.UserID);
                    _Prms.SmartIdMoney = CertReqHelper.CheckSmartIdMoneyReissue(Client.Globals.CurrentFirmEDRPOU, Client.Globals.IsCurrFirmJur,
                        onlySmartIdReqs.CoutnCerts(), _Year == 2, _Drfos, onlysmartidcerials, _IsRRO, _HasSelectedSmartId);
                }
                else
                {
                    _Prms.SmartIdMoney = CertReqHelper.CheckSmartIdMoney(Client.Globals.CurrentFirmEDRPOU, Client.Globals.IsCurrFirmJur, 
                        onlySmartIdReqs.CoutnCerts(), _Year == 2, _Drfos, _IsRRO, true);
                }
                // Request generation is cancelled only when the check reports NoMoney.
                cancelGenRequest = _Prms.SmartIdMoney == SmartIdMoneyCheckResult.NoMoney;
                return _Prms;
            }

            // Without smart ID requests no check runs; the SmartIdMoney value already in _Prms,
            // such as one passed to the second constructor, decides the outcome.
            cancelGenRequest = _Prms.SmartIdMoney == SmartIdMoneyCheckResult.GenRequestsOnly;
            return _Prms;
        }

        public bool OpenOrgCard => _openOrgCard;

        /// <summary>
        /// Invalid cell input is silently reverted to the previous value instead of showing the
        /// grid's error dialog.
        /// </summary>
        private void ugCerts_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
        }

        /// <summary>
        /// Escape closes the form from any focused control; a modal caller then sees Cancel.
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
        /// Joins the non-empty address parts in order: ZIP, region, locality, street, building and
        /// building letter, separated by commas. The leading comma and space are trimmed at the
        /// end, e.g. with no ZIP the result starts at the region.
        /// </summary>
        private string BuildAddress(OrgDS.ORGADRRow orgAdr)
        {
            var sb = new StringBuilder();
            var refBook = MELVILIAEnvironment.GetObject<IRefBook>();

            // Індекс
            if (!orgAdr.IsZIPNull() && !string.IsNullOrEmpty(orgAdr.ZIP))
            {
                sb.Append(orgAdr.ZIP);
            }

            // Регіон
            if (!orgAdr.IsREGIONNAMENull() && !string.IsNullOrEmpty(orgAdr.REGIONNAME))
            {
                sb.Append(", ");
                sb.Append(orgAdr.REGIONNAME);
                sb.Append(" обл.");
            }

            // Населений пункт
            if (!orgAdr.IsLOCALITYNAMENull() && !string.IsNullOrEmpty(orgAdr.LOCALITYNAME))
            {
                if (!orgAdr.IsCITYTYPENull() && !string.IsNullOrEmpty(orgAdr.CITYTYPE))
                {
                    var cityTypeData = refBook.GetRecordDirect("HB_CITYTYPE", "NUM", orgAdr.CITYTYPE);
                    // The short city-type name is written only when the lookup returns more than
                    // one field.
                    if (cityTypeData.Count > 1)
                    {
                        sb.Append(", ");
                        sb.Append(cityTypeData["SHORTNAME"].ToString());
                        sb.Append(" ");
                    }
                }
                else
                {
                    sb.Append(", ");
                }

                sb.Append(orgAdr.LOCALITYNAME);
            }

            // Вулиця
            if (!orgAdr.IsSTREETNAMENull() && !string.IsNullOrEmpty(orgAdr.STREETNAME))
            {
                if (!orgAdr.IsSTREETCATNAMENull() && !string.IsNullOrEmpty(orgAdr.STREETCATNAME))
                {
                    sb.Append(", ");
                    sb.Append(orgAdr.STREETCATNAME);
                    sb.Append(" ");
                }
                else 
                {
                    sb.Append(", ");
                }
                sb.Append(orgAdr.STREETNAME);
            }

            // Будинок
            if (!orgAdr.IsBUILDNUMNull() && !string.IsNullOrEmpty(orgAdr.BUILDNUM))
            {
                sb.Append(", буд. ");
                sb.Append(orgAdr.BUILDNUM);
            }

            // Літера будівлі
            if (!orgAdr.IsBUILDLETTERNull() && !string.IsNullOrEmpty(orgAdr.BUILDLETTER))
            {
                sb.Append("/");
                sb.Append(orgAdr.BUILDLETTER);
            }
            try
            {
                return sb.ToString().TrimStart(' ', ',');
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Switches the TITLE column between editable and disabled based on the active row's
        /// request type. The setting is column-wide, so it applies to all rows until another row is
        /// activated.
        /// </summary>
        private void ugCerts_AfterRowActivate(object sender, EventArgs e)
        {
            // Rows that cannot sign leave the current TITLE setting unchanged.
            if (Convert.ToInt32(ugCerts.ActiveRow.Cells["FORSIGN"].Value) != 0)
            {
                CertReqTypes? sigreqtypa = SignLevelToReqType((DocSignState)Convert.ToInt32(ugCerts.ActiveRow.Cells["SIGNLEVEL"].Value), true);
                if (sigreqtypa == null) return;
                if (sigreqtypa == CertReqTypes.BankIDPersonalSco || sigreqtypa == CertReqTypes.Jurid || sigreqtypa == CertReqTypes.JuridPair)
                {
                    ugCerts.DisplayLayout.Bands[0].Columns["TITLE"].CellActivation = Activation.Disabled;
                }
                else
                {
                    ugCerts.DisplayLayout.Bands[0].Columns["TITLE"].CellActivation = Activation.AllowEdit;
                }
            }
        }
    }
}

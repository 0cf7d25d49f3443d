/*
 * Runs a two-step wizard dialog: the first tab collects organisation, address and contact-person
 * data, and the second holds a grid of certificate requests bound to dsReqTypes. The winState
 * field records the current step and decides what bntOk_Click, btnCancel_Click and EnableOkBtn do.
 * Grid and text handlers keep row ids, dates, editability and cell colours in sync, and each edit
 * ends by recomputing whether the Ok button is enabled. On the second step a successful Ok fills
 * _SelectedCertRequests and closes with DialogResult.OK. After that the caller must call
 * CreateReqParams, which writes every field back into the shared CertReqParams and runs the
 * smart-id money check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using EvreTix.Org;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Text;
using ZvitInterface;
using MELVILIA.Config;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.Adm.Cert.ARM
{
    public partial class FormArmCrtCertReq : FormZBase {
        /// <summary>
        /// Maps toolbar tool keys to image resource names for MenuUtils.ChangeImagesForToolBar; the
        /// keys must match the designer ButtonTool keys add_rec and del_rec, or the buttons keep
        /// their old images.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            {"del_rec", "delete_item"},
            {"add_rec", "add_item"}
        };
        /// <summary>
        /// Built only by bntOk_Click on the second step. CreateReqParams reads it with All and
        /// Where, so it is non-null only after the dialog has closed with OK.
        /// </summary>
        private SelectedCertReqTypes _SelectedCertRequests;
        /// <summary>
        /// The same instance the caller passed in (or a new one for the person request): the
        /// constructors load the controls from it and CreateReqParams writes the edited values back
        /// into it.
        /// </summary>
        private CertReqParams reqParams;
        /// <summary>
        /// True once the user has confirmed refusing publication, so the question is not asked
        /// again on a later Ok press; ucePublishing_CheckedChanged clears it whenever the box
        /// changes.
        /// </summary>
        private bool publishCheck;
        /// <summary>
        /// Current wizard step; every branch in EnableOkBtn, bntOk_Click and btnCancel_Click
        /// depends on it, so it must be changed before a tab switch, which triggers EnableOkBtn.
        /// </summary>
        public ReqWindowState winState;
        /// <summary>
        /// Set by the first LoadGridValues call so the one-time column hiding and caption change
        /// are not repeated when the user goes back and forward.
        /// </summary>
        private bool _Loaded;
        /// <summary>
        /// True when orgKoatu equals the fixed value "8000000000"; the region editor is then
        /// disabled and EnableOkBtn no longer requires it.
        /// </summary>
        private bool _IsCapital;
        /// <summary>
        /// Not shown in any control; it comes from orgInfo or from the locality picked in
        /// uTEdCity_EditorButtonClick, and CreateReqParams stores it back.
        /// </summary>
        private string orgKoatu;
        /// <summary>
        /// Selects the RRO request set in FillReqTypesDs, the row type added by the add tool, stamp
        /// naming in RefreshView and how many leading rows are locked.
        /// </summary>
        private bool _IsRROMode;
        /// <summary>
        /// Unanchored on purpose here; EnableOkBtn wraps it as \A(?:...)\z so the whole e-mail must
        /// match, not just a substring.
        /// </summary>
        private static string _RegexEmailPattern = "[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?\\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?";

        /// <summary>
        /// OrgInfo is the first tab with organisation and contact fields; ReqsInfo is the second
        /// tab with the request grid.
        /// </summary>
        public enum ReqWindowState
        {
            OrgInfo,
            ReqsInfo
        }
        /// <summary>
        /// Запит про нову фірму
        /// </summary>
        public FormArmCrtCertReq(ReqWindowState winState, CertReqParams certReqParams, bool isRROMode = false)
        {
            // Must run first, since every statement below writes to controls that
            // InitializeComponent creates.
            InitializeComponent();
            // Custom button styling is applied only outside interop mode and only to btnCancel.
            if (Client.Globals.InteropMode != PrgInteropMode.Interop)
                Common.UI.CustomControls.SetButtonsStyle(new[]
{
                btnCancel,
            });
            // Stored before the Text assignments below because each assignment raises a
            // TextChanged handler that calls EnableOkBtn, which branches on winState.
            this.winState = winState;
            reqParams = certReqParams;

            // Loads the organisation and address fields from orgInfo; uTEdEdrpou_TextChanged fires
            // here and colours the EDRPOU red if it fails CheckEdrpou.
            uTEdEdrpou.Text = reqParams.orgInfo.Edrpou;
            uTEdOrgName.Text = reqParams.orgInfo.OrgName;

            uTEdArea.Text = reqParams.orgInfo.OrgObl;
            uTEdZip.Text = reqParams.orgInfo.OrgZip;
            uTEdCityType.Text = reqParams.orgInfo.OrgCityType;
            uTEdCity.Text = reqParams.orgInfo.OrgCity;
            uTEdStreetType.Text = reqParams.orgInfo.OrgStreetType;
            uTEdStreet.Text = reqParams.orgInfo.OrgStreet;
            uTEdBuildNum.Text = reqParams.orgInfo.BuildNum;
            uTEdBuildLetter.Text = reqParams.orgInfo.BuildLetter;
            uTEdCorpsNum.Text = reqParams.orgInfo.CorpusNum;
            uTEdApartType.Text = reqParams.orgInfo.ApartType;
            uTEdAppartment.Text = reqParams.orgInfo.ApartNum;
            // Kept in a field because no editor displays it; it must survive until CreateReqParams
            // writes it back.
            orgKoatu = reqParams.orgInfo.OrgKoatu;

            // Відповідальна особа
            uTEdPIBOsob.Text = reqParams.PIBOsob;
            uTEdTelOsob.Text = reqParams.TelOsob;
            uTEdDialogPswd.Text = reqParams.DialogPswd;
            // Matches the initial _Year of 2; llTerm_LinkClicked switches between "1 рік" and "2
            // роки".
            llTerm.Text = "2 роки";
            uceKartka.Checked = true;


            // Only the equality test decides the result: orgKoatu "8000000000" gives true and
            // disables the region editor; any other value, including null, gives false.
            _IsCapital = orgKoatu != null && !string.IsNullOrEmpty(orgKoatu) && orgKoatu == "8000000000";
            uTEdArea.Enabled = !_IsCapital;
            _IsRROMode = isRROMode;
            // The old-style images are applied first and then overridden by the _customRes mapping
            // for the two grid tools.
            MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
            CenterToParent();

            // Must run before LoadGridValues, which iterates the grid rows that this call creates
            // and binds.
            FillReqTypesDs(_IsRROMode);

            // Opening directly on the grid step hides the Back button so the user cannot return to
            // the organisation tab, and fills stamp rows from the organisation fields just loaded.
            if (winState == ReqWindowState.ReqsInfo)
            {
                btnCancel.Text = "Назад";
                btnCancel.Visible = false;
                LoadGridValues();

                // Selecting the tab raises SelectedTabChanged, so EnableOkBtn evaluates the grid
                // rules right away.
                utc_Main.SelectedTab = utc_Main.Tabs[1];
            }
        }

        /// <summary>
        /// Запит про фізичну особу
        /// </summary>
        public FormArmCrtCertReq(bool isRROMode)
        {
            // Person request: a fresh CertReqParams(true) supplies the initial field values
            // instead of a caller-provided object.
            InitializeComponent();
            reqParams = new CertReqParams(true);

            // winState still has its default, OrgInfo (the first enum member), while these
            // TextChanged handlers run, so they use the first-step rules.
            uTEdEdrpou.Text = reqParams.orgInfo.Edrpou;
            uTEdOrgName.Text = reqParams.orgInfo.OrgName;

            uTEdArea.Text = reqParams.orgInfo.OrgObl;
            uTEdZip.Text = reqParams.orgInfo.OrgZip;
            uTEdCityType.Text = reqParams.orgInfo.OrgCityType;
            uTEdCity.Text = reqParams.orgInfo.OrgCity;
            uTEdStreetType.Text = reqParams.orgInfo.OrgStreetType;
            uTEdStreet.Text = reqParams.orgInfo.OrgStreet;
            uTEdBuildNum.Text = reqParams.orgInfo.BuildNum;
            uTEdBuildLetter.Text = reqParams.orgInfo.BuildLetter;
            uTEdCorpsNum.Text = reqParams.orgInfo.CorpusNum;
            uTEdApartType.Text = reqParams.orgInfo.ApartType;
            uTEdAppartment.Text = reqParams.orgInfo.ApartNum;
            orgKoatu = reqParams.orgInfo.OrgKoatu;
            // Any code starting with "80" is replaced by the fixed value, so _IsCapital below
            // becomes true for it. StartsWith is called directly, so OrgKoatu must be non-null at
            // this point.
            if (orgKoatu.StartsWith("80"))
                orgKoatu = "8000000000";
            llTerm.Text = "2 роки";
            uceKartka.Checked = true;
            winState = ReqWindowState.OrgInfo;
            _IsCapital = orgKoatu != null && !string.IsNullOrEmpty(orgKoatu) && orgKoatu == "8000000000";
            uTEdArea.Enabled = !_IsCapital;
            _IsRROMode = isRROMode;
            MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
            CenterToParent();

            // No LoadGridValues here; it runs when the user presses Далі on the first tab.
            FillReqTypesDs(_IsRROMode);
        }

        /// <summary>
        /// Rebuilds the request rows. Each object array fills id, reqTypeName, forsign and forcrypt
        /// in column order, and the other columns keep their defaults (MediaType defaults to 1).
        /// The reqTypeName value list is built with the same names because ugReq_AfterRowUpdate
        /// maps the chosen name back to an id.
        /// </summary>
        private void FillReqTypesDs(bool isRROMode)
        {
            dsReqTypes.Rows.Clear();

            Infragistics.Win.ValueList colList = new Infragistics.Win.ValueList();
            
            // RRO mode: three rows, with only the stamp row preselected for signing and
            // encryption.
            if (isRROMode)
            {
                dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cOpsStampOrg, "Печатка РРО", true, true });
                dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cOpsHeadCashier, "Старший касир РРО", false, false });
                dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cOpsCashier, "Касир РРО", false, false });
                
                colList.ValueListItems.Add("Печатка РРО");
                colList.ValueListItems.Add("Старший касир РРО");
                colList.ValueListItems.Add("Касир РРО");
            }
            else
            {
                // For a legal entity the stamp row becomes row 0; otherwise the head row is row 0.
                if (Client.Globals.IsCurrFirmJur)
                    dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cStampOrg, "Печатка установи", true, true });
                dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cHead, "Керівник", true, true });
                // Non-legal firm: Rows[0] is the head row. DRFO gets the EDRPOU and OrgName is
                // split at the first space, e.g. "Шевченко Тарас Григорович" gives Name "Шевченко"
                // and GName "Тарас Григорович". With no space, IndexOf returns -1, Substring
                // throws, and the catch keeps only the DRFO already set.
                if (!Client.Globals.IsCurrFirmJur)
                {
                    try
                    {
                        dsReqTypes.Rows[0]["DRFO"] = this.reqParams.orgInfo.Edrpou;
                        int index = this.reqParams.orgInfo.OrgName.IndexOf(" ");
                        dsReqTypes.Rows[0]["Name"] = this.reqParams.orgInfo.OrgName.Substring(0, index).Trim(); ;
                        dsReqTypes.Rows[0]["GName"] = this.reqParams.orgInfo.OrgName.Substring(index).Trim();
                    }
                    catch { }
                }
                // Accountant and employee rows start unselected; the user ticks them if needed.
                dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cAccountant, "Бухгалтер", false, false });
                dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cPerson, "Співробітник", false, false });
                if (Client.Globals.IsCurrFirmJur)
                    colList.ValueListItems.Add("Печатка установи");
                colList.ValueListItems.Add("Керівник");
                colList.ValueListItems.Add("Бухгалтер");
                colList.ValueListItems.Add("Співробітник");
                // The registration-admin row is offered only when the current firm's EDRPOU equals
                // this fixed value and the office flag is set.
                if ("36865753" == Client.Globals.CurrentFirmEDRPOU && Client.Globals.IsVALRERELCertReqOffice)
                {
                    dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cRegAdmin, "Адміністратор реєстрації", false, false });
                    colList.ValueListItems.Add("Адміністратор реєстрації");
                }
            }

            // Binding must happen before Bands[0].Columns is accessed, because the band's columns
            // come from the bound data source.
            ugReq.DataSource = dsReqTypes;
            ugReq.DisplayLayout.Bands[0].Columns["reqTypeName"].ValueList = colList;

            // Keys 1 to 3 are what bntOk_Click converts: 1 gives ISKEYINDEVICE 0 and any other
            // gives 1; 3 gives SMARTID 1 and any other gives 0.
            var mediaTypeList = new ValueList();
            mediaTypeList.ValueListItems.Add(1, "Файловий ключ");
            mediaTypeList.ValueListItems.Add(2, "Захищений носій");
            mediaTypeList.ValueListItems.Add(3, "CloudKey");
            ugReq.DisplayLayout.Bands[0].Columns["MediaType"].ValueList = mediaTypeList;
        }

        /// <summary>
        /// Recomputes bntOk.Enabled for the current step. On the first step every required field
        /// must be non-empty; the region may be empty when _IsCapital is set. Only the dialog
        /// password is trimmed, so a field of spaces alone passes the other length tests.
        /// </summary>
        private void EnableOkBtn()
        {
            if (winState == ReqWindowState.OrgInfo)
            {
                bntOk.Enabled = (
                    uTEdEdrpou.TextLength > 0 &&
                    uTEdOrgName.TextLength > 0 &&
                    uTEdPIBOsob.TextLength > 0 &&
                    uTEdTelOsob.TextLength > 0 &&
                    uTEdDialogPswd.Text.Trim().Length > 0 &&
                    (uTEdArea.TextLength > 0 || _IsCapital) &&
                    uTEdCity.TextLength > 0);
            }
            else if (winState == ReqWindowState.ReqsInfo)
            {
                // On the grid step the button is enabled only when at least one row is selected
                // and no selected row has an error; the loop also colours the failing cells.
                bool selected = false;
                int errors = 0;
                foreach (var row in ugReq.Rows)
                {
                    // A row counts as selected when forsign is not DBNull and either forsign or
                    // forcrypt shows "True"; a row whose forsign is DBNull is treated as
                    // unselected whatever forcrypt holds.
                    if (row.Cells["forsign"].Value != DBNull.Value &&
                        (Convert.ToBoolean(row.Cells["forsign"].Text == "True") ||
                         Convert.ToBoolean(row.Cells["forcrypt"].Text == "True")))
                    {
                        selected = true;

                        // An empty DRFO gets a red background; a non-empty one that fails
                        // CheckEdrpou gets red text on a normal background.
                        string DRFO = row.Cells["DRFO"].Value.ToString();
                        if (!CheckEdrpou(DRFO))
                        {
                            if (DRFO.Length == 0)
                                row.Cells["DRFO"].Appearance.BackColor = System.Drawing.Color.Red;
                            else
                            {
                                row.Cells["DRFO"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                                row.Cells["DRFO"].Appearance.ForeColor = System.Drawing.Color.Red;
                            }
                            errors++;
                        }
                        else
                        {
                            row.Cells["DRFO"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                            row.Cells["DRFO"].Appearance.ForeColor = System.Drawing.Color.Black;
                        }

                        var Name = row.Cells["Name"].Value.ToString();
                        var GName = row.Cells["GName"].Value.ToString();
                        // An error if both Name and GName are empty, or if the row id is neither 0
                        // nor 16 and Name fails either letter check. Rows with id 0 or 16 skip the
                        // letter checks on Name.
                        if ((Name.Length == 0 && GName.Length == 0) || ((Convert.ToInt16(row.Cells["id"].Value) != 0 && Convert.ToInt16(row.Cells["id"].Value) != 16) && (!CheckUkrainianLetters(Name) || !CheckSpecSymbols(Name))))
                        {
                            if (Name.Length == 0 && GName.Length == 0)
                            {
                                row.Cells["Name"].Appearance.BackColor = System.Drawing.Color.Red;
                                row.Cells["GName"].Appearance.BackColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                row.Cells["Name"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                                row.Cells["Name"].Appearance.ForeColor = System.Drawing.Color.Red;
                            }
                            errors++;
                        }
                        else
                        {
                            row.Cells["Name"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                            row.Cells["Name"].Appearance.ForeColor = System.Drawing.Color.Black;
                            row.Cells["GName"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        }
                        // GName letter checks use the same id exemption; an empty GName passes
                        // both checkers because their loops never run, so it is caught only by the
                        // combined empty test above.
                        if ((Convert.ToInt16(row.Cells["id"].Value) != 0 && Convert.ToInt16(row.Cells["id"].Value) != 16) && (!CheckUkrainianLetters(GName) || !CheckSpecSymbols(GName)))
                        {
                            row.Cells["GName"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                            row.Cells["GName"].Appearance.ForeColor = System.Drawing.Color.Red;
                            errors++;
                        }
                        else
                            row.Cells["GName"].Appearance.ForeColor = System.Drawing.Color.Black;

                        var EMail = row.Cells["EMail"].Value.ToString();
                        // An empty e-mail is always an error for a selected row. A non-empty one must
                        // match the pattern as a whole.
                        if (!string.IsNullOrEmpty(EMail))
                        {
                            row.Cells["EMail"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                            Regex regex = new Regex(@"\A(?:" + _RegexEmailPattern + @")\z");
                            if (!regex.IsMatch(EMail))
                            {
                                row.Cells["EMail"].Appearance.ForeColor = System.Drawing.Color.Red;
                                errors++;
                            }
                            else
                                row.Cells["EMail"].Appearance.ForeColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                            row.Cells["EMail"].Appearance.BackColor = System.Drawing.Color.Red;
                            errors++;
                        }
                    }
                    else
                    {
                        // Unselected rows get only their DRFO, Name and EMail backgrounds reset;
                        // text colours and GName are left as they were.
                        row.Cells["DRFO"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        row.Cells["Name"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        row.Cells["EMail"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                    }
                }
                // Example: two rows selected, one with an invalid e-mail, gives errors 1 and a
                // disabled button.
                bntOk.Enabled = selected && errors == 0;
            }
        }

        /// <summary>
        /// On the first step this validates and moves to the grid. On the second it runs, in order:
        /// e-mail domain check, publication confirmation, date parsing, building the request list,
        /// the name-completeness prompt and the empty-selection prompt, and only then closes with
        /// OK. Any failed step returns and leaves the dialog open.
        /// </summary>
        private void bntOk_Click(object sender, EventArgs e)
        {
            if (winState == ReqWindowState.OrgInfo)
            {
                // CheckFields shows its own messages; a false result keeps the user on the first
                // tab.
                if (!CheckFields())
                    return;

                // winState changes before LoadGridValues and the tab switch, so the
                // SelectedTabChanged handler evaluates EnableOkBtn with grid rules.
                winState = ReqWindowState.ReqsInfo;
                btnCancel.Text = "Назад";
                LoadGridValues();
                utc_Main.SelectedTab = utc_Main.Tabs[1];
                return;
            }
            else
            {
                //Корректность почтового адреса
                if (!CorrectMails())
                {
                    ZvitClientInterface.MsgBox.Show(@"Ви використовуєте пошту на сервісах, які потрапили під заборону згідно Наказу Президента від 15.05.2017 №133/2017");
                    return;
                }

                // Asks only when the box is unchecked and the refusal has not been confirmed yet;
                // any answer other than Yes aborts.
                if (!publishCheck && !ucePublishing.Checked &&
                    ZvitClientInterface.MsgBox.Show("Ви дійсно бажаєте відмовитись від публікації сертифікатів на загальнодоступному ресурсі КНЕДП?",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Asterisk) != DialogResult.Yes)
                {
                    return;
                }
                // Set even when the box is checked; the prompt is suppressed until
                // ucePublishing_CheckedChanged clears the flag again.
                publishCheck = true;

                // Only rows with forsign true are checked; both date texts must parse, and the
                // first failure shows a message and aborts before anything is built.
                foreach (var row in ugReq.Rows)
                {
                    if (row.Cells["forsign"].Value != DBNull.Value && Convert.ToBoolean(row.Cells["forsign"].Value))
                    {
                        DateTime dtStart, dtEnd;
                        if (!DateTime.TryParse(row.Cells["DateStart"].Text, out dtStart) ||
                            !DateTime.TryParse(row.Cells["DateEnd"].Text, out dtEnd))
                        {
                            ZvitClientInterface.MsgBox.Show("Неправильна дата");
                            return;
                        }
                    }
                }

                bool hasSn = false;
                bool nameSplitCheck = false;

                // Recreated on every press, so requests built during an earlier press that was
                // then aborted at a prompt are discarded.
                _SelectedCertRequests = new SelectedCertReqTypes();
                foreach (var row in ugReq.Rows)
                {
                    SelectedCertReqType rec = new SelectedCertReqType();
                    // Only rows with forsign true produce a request; forcrypt alone adds nothing
                    // here.
                    if (row.Cells["forsign"].Value != DBNull.Value)
                    {
                        ZvitInterface.CertReqTypes reqType = (ZvitInterface.CertReqTypes)Convert.ToInt32(row.Cells["id"].Value);
                        if (Convert.ToBoolean(row.Cells["forsign"].Value))
                        {
                            // Runs until the first hit and skips stamp rows. GName is split on
                            // spaces and name punctuation, and any part of one character after
                            // trimming is flagged, e.g. "Тарас Г." gives parts "Тарас" and "Г", so
                            // the prompt appears.
                            if (!nameSplitCheck && reqType != CertReqTypes.cStampOrg && reqType != CertReqTypes.cOpsStampOrg)
                            {
                                var name = row.Cells["GName"].Value.ToString().Trim();
                                var nameArr = name.Split(new char[] { ' ', '-', '`', '‘', '.', '\'' }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (var n in nameArr)
                                    if (n.Trim(new char[] { '-', '`', '‘', '.', '\'' }).Length == 1)
                                    {
                                        nameSplitCheck = true;
                                        break;
                                    }
                            }

                            rec.PairCertif = true;

                            // Base types are mapped to their _X509 variants, while RRO and admin
                            // types keep their own value; any other type leaves the record's
                            // ReqType at its default.
                            switch (reqType)
                            {
                                case CertReqTypes.cStampOrg:
                                    rec.ReqType = CertReqTypes.cStampOrg_X509;
                                    break;
                                case CertReqTypes.cHead:
                                    rec.ReqType = CertReqTypes.cHead_X509;
                                    break;
                                case CertReqTypes.cAccountant:
                                    rec.ReqType = CertReqTypes.cAccountant_X509;
                                    break;
                                case CertReqTypes.cPerson:
                                    rec.ReqType = CertReqTypes.cPerson_X509;
                                    break;
                                case CertReqTypes.cPhys:
                                    rec.ReqType = CertReqTypes.cPhys_X509;
                                    break;
                                case CertReqTypes.cOpsStampOrg:
                                    rec.ReqType = CertReqTypes.cOpsStampOrg;
                                    break;
                                case CertReqTypes.cOpsHeadCashier:
                                    rec.ReqType = CertReqTypes.cOpsHeadCashier;
                                    break;
                                case CertReqTypes.cOpsCashier:
                                    rec.ReqType = CertReqTypes.cOpsCashier;
                                    break;
                                case CertReqTypes.cRegAdmin:
                                    rec.ReqType = CertReqTypes.cRegAdmin;
                                    break;
                                default:
                                    break;
                            }

                            rec.cskType = 9;
                            // Name and GName are trimmed; DRFO, EDDRU, Title and EMail are copied
                            // as stored. Example: MediaType 3 gives ISKEYINDEVICE 1 and SMARTID 1,
                            // while MediaType 1 gives 0 and 0.
                            rec.newCertInfo = new ReqCertInfo()
                            {
                                DRFO = row.Cells["DRFO"].Value.ToString(),
                                EDDRU = row.Cells["EDDRU"].Value.ToString(),
                                Name = row.Cells["Name"].Value.ToString().Trim(),
                                GivenName = row.Cells["GName"].Value.ToString().Trim(),
                                Title = row.Cells["Title"].Value.ToString(),
                                EMail = row.Cells["EMail"].Value.ToString(),
                                ISKEYINDEVICE = Convert.ToInt32(row.Cells["MediaType"].Value) == 1 ? 0 : 1,
                                SMARTID = Convert.ToInt32(row.Cells["MediaType"].Value) == 3 ? 1 : 0
                            };

                            // Reads the cell values; their texts already parsed in the date loop
                            // above, which aborts on any row that does not.
                            rec.DateStart = Convert.ToDateTime(row.Cells["DateStart"].Value);
                            rec.DateEnd = Convert.ToDateTime(row.Cells["DateEnd"].Value);

                            // True as soon as one request is added, so the warning below appears
                            // only when no row is selected for signing.
                            hasSn = true;
                            _SelectedCertRequests.Add(rec);
                        }
                    }
                }

                if (nameSplitCheck && ZvitClientInterface.MsgBox.Show("Переконайтесь в тому, що ПІБ вказано повністю. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                { return; }

                if (!hasSn &&
                    ZvitClientInterface.MsgBox.Show("Увага! Не обрано жодної заявки на сертифікат шифрування. Продовжити?",
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Asterisk) != DialogResult.Yes)
                    return;

                // Setting DialogResult closes the modal dialog; the caller is then expected to
                // call CreateReqParams.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns true when the first step is valid; result is an error flag and is inverted on
        /// return. Every check runs, so several messages can appear together. Only the two
        /// empty-field cases show a message here; invalid EDRPOU, name letters or phone block
        /// silently, relying on the red text set by the TextChanged handlers.
        /// </summary>
        private bool CheckFields()
        {
            bool result = false;

            if (!CheckEdrpou(uTEdEdrpou.Text))
            {
                result = true;
            }

            if (string.IsNullOrEmpty(uTEdOrgName.Text.Trim()))  //Назва організації
            {
                ZvitClientInterface.MsgBox.Show("Поле \"Назва організації\" не може бути порожнім");
                result = true;
            }

            string bossName = uTEdPIBOsob.Text;
            if (string.IsNullOrEmpty(bossName.Trim()))  //П.І.Б. відповідальної особи
            {
                ZvitClientInterface.MsgBox.Show("Поле \"П.І.Б контактної особи\" не може бути порожнім");
                result = true;
            }
            else if (!CheckUkrainianLetters(bossName) || !CheckSpecSymbols(bossName))
            {
                result = true;
            }

            if (!OrgFunc.PhoneCheck(this.uTEdTelOsob.Text))  //Телефон відповідальної особи
            {
                result = true;
            }

            return !result;
        }

        /// <summary>
        /// Date columns are ignored. A forsign edit copies its value into forcrypt, which the grid
        /// hides after the first load. For the cPhys row an information dialog appears when the
        /// edited cell reads True and the two flags differ. UpdateData then commits the row, and a
        /// type change re-runs RefreshView so the row is prefilled for its new type.
        /// </summary>
        private void ugReq_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.DataType == typeof(DateTime))
                return;
            short reqID = Convert.ToInt16(e.Cell.Row.Cells["id"].Value);

            if (GetCellVal(e.Cell, "forsign") && e.Cell.Column.Key == "forsign")
            {
                SetCell(e.Cell, "forcrypt", true);
            }
            else if (e.Cell.Column.Key == "forsign")
            {
                SetCell(e.Cell, "forcrypt", false);
            }

            if (reqID == (int)CertReqTypes.cPhys)
            {
                var applyChange = GetCellVal(e.Cell, e.Cell.Column.Key);
                var isCheckPerson = GetCellVal(e.Cell, "forsign");
                var isCheckPersonCrypt = GetCellVal(e.Cell, "forcrypt");
                if (applyChange && (isCheckPerson != isCheckPersonCrypt)) 
                {
                    new FormMsgPhys().ShowDialog();
                }
            }
            
            ugReq.UpdateData();

            if (e.Cell.Column.Key == "reqTypeName")
                RefreshView(true);
        }

        /// <summary>
        /// Compares the cell's display text with "True"; any other text, including empty for
        /// DBNull, gives false.
        /// </summary>
        private bool GetCellVal(UltraGridCell cell, string col)
        {
            return cell.Row.Cells[col].Text == "True" ? true : false;
        }

        private void SetCell(UltraGridCell cell, string col, bool val)
        {
            cell.Row.Cells[col].Value = val;
        }

        /// <summary>
        /// Shared by the required editors that have no extra colour rule.
        /// </summary>
        private void uTEd_TextChanged(object sender, EventArgs e)
        {
            EnableOkBtn();
        }

        private void uTEdEdrpou_TextChanged(object sender, EventArgs e)
        {
            // Only the colour depends on CheckEdrpou; EnableOkBtn checks just the length, and
            // CheckFields rejects the value later.
            uTEdEdrpou.Appearance.ForeColor = CheckEdrpou(uTEdEdrpou.Text) ? Color.Black : Color.Red;
            EnableOkBtn();
        }

        private void uTEdPIBOsob_TextChanged(object sender, EventArgs e)
        {
            // Colours by CheckUkrainianLetters only; CheckFields also applies CheckSpecSymbols
            // when Ok is pressed.
            uTEdPIBOsob.Appearance.ForeColor = CheckUkrainianLetters(uTEdPIBOsob.Text) ? Color.Black : Color.Red;
            EnableOkBtn();
        }

        private void uTEdTelOsob_TextChanged(object sender, EventArgs e)
        {
            uTEdTelOsob.Appearance.ForeColor = OrgFunc.PhoneCheck(uTEdTelOsob.Text) ? Color.Black : Color.Red;
            EnableOkBtn();
        }

        #region Tool tips

        private void utxt_Enter(object sender, EventArgs e)
        {
            ShowToolTip(sender);
        }

        /// <summary>
        /// Shows the tooltip assigned in the designer for the focused editor, at a screen point
        /// computed from the editor's bounds by the form's PointToScreen.
        /// </summary>
        private void ShowToolTip(object sender)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                Point locInParentForm = this.PointToScreen(ctrl.Bounds.Location);
                uToolTipMgr.ShowToolTip(ctrl, locInParentForm);
            }
        }

        private void utxt_Leave(object sender, EventArgs e)
        {
            uToolTipMgr.HideToolTip();
        }
        #endregion

        #region [Grid]

        /// <summary>
        /// Row icon: both stamp types get DocSigner.pech and every other type gets DocSigner.sot.
        /// </summary>
        private void ugReq_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var reqID = (CertReqTypes)Convert.ToInt16(e.Row.Cells["id"].Value);
            if (reqID == CertReqTypes.cStampOrg || reqID == CertReqTypes.cOpsStampOrg)
                e.Row.Cells["reqTypeName"].Appearance.Image = ZvitInterface.Doc.DocSigner.pech;
            else
                e.Row.Cells["reqTypeName"].Appearance.Image = ZvitInterface.Doc.DocSigner.sot;
        }
        #endregion

        /// <summary>
        /// Writes the form back into reqParams and decides whether generation must stop.
        /// ShortAddress and Address are built only when empty, so values already present are kept.
        /// If every request is a registration admin, including an empty list, the money check is
        /// skipped as HasMoney. If any other request uses SMARTID, only those requests are checked
        /// and a NoMoney result cancels. Otherwise the result is NotChecked.
        /// </summary>
        public CertReqParams CreateReqParams(out bool cancelGenRequest)
        {
            reqParams.SelectedCertRequests = _SelectedCertRequests;

            // Відповідальна особа
            reqParams.PIBOsob = uTEdPIBOsob.Text;
            reqParams.TelOsob = uTEdTelOsob.Text;
            reqParams.DialogPswd = uTEdDialogPswd.Text;

            // Інформація про фірму
            reqParams.orgInfo.Edrpou = uTEdEdrpou.Text;
            reqParams.orgInfo.OrgName = uTEdOrgName.Text;

            reqParams.orgInfo.OrgCityType = uTEdCityType.Text;
            reqParams.orgInfo.OrgCity = uTEdCity.Text;
            reqParams.orgInfo.OrgStreetType = uTEdStreetType.Text;
            reqParams.orgInfo.OrgStreet = uTEdStreet.Text;
            reqParams.orgInfo.OrgZip = uTEdZip.Text;
            reqParams.orgInfo.OrgObl = uTEdArea.Text;
            reqParams.orgInfo.OrgKoatu = orgKoatu;
            reqParams.orgInfo.BuildNum = uTEdBuildNum.Text;
            reqParams.orgInfo.BuildLetter = uTEdBuildLetter.Text;
            reqParams.orgInfo.CorpusNum = uTEdCorpsNum.Text;
            reqParams.orgInfo.ApartType = uTEdApartType.Text;
            reqParams.orgInfo.ApartNum = uTEdAppartment.Text;
            if (string.IsNullOrEmpty(reqParams.orgInfo.ShortAddress))
                reqParams.orgInfo.ShortAddress = BuildAddress(reqParams.orgInfo, false);
            if (string.IsNullOrEmpty(reqParams.orgInfo.Address))
                reqParams.orgInfo.Address = BuildAddress(reqParams.orgInfo, true);

            reqParams.Publish = ucePublishing.Checked;
            reqParams.Year = _Year;
            reqParams.AddKartka = uceKartka.Checked;
            reqParams.AddLName = uceList.Checked;

            if (_SelectedCertRequests.All(r => r.ReqType == CertReqTypes.cRegAdmin))                // RegAdmin не требует пару ShortID
            {
                reqParams.SmartIdMoney = SmartIdMoneyCheckResult.HasMoney;
            }
            else if (_SelectedCertRequests.Where(r => r.ReqType != CertReqTypes.cRegAdmin
                && r.newCertInfo.SMARTID == 1).Count() > 0)                                         // Хотя-бы один сертификат KEP
            {
                SelectedCertReqTypes smartIdSelectedCertRequests = new SelectedCertReqTypes();
                foreach (var req in _SelectedCertRequests.Where(r => r.ReqType != CertReqTypes.cRegAdmin
                    && r.newCertInfo.SMARTID == 1))
                    smartIdSelectedCertRequests.Add(req);
                // Passes the EDRPOU, whether it is a legal entity, the certificate count of the
                // smart-id subset, whether the term is two years, their DRFO codes and the RRO
                // flag.
                reqParams.SmartIdMoney = CertReqHelper.CheckSmartIdMoney(
                    reqParams.orgInfo.Edrpou,
                    CertReqHelper.IsFirmJur(reqParams.orgInfo.Edrpou),
                    smartIdSelectedCertRequests.CoutnCerts(),
                    this._Year == 2,
                    smartIdSelectedCertRequests.Select(r => r.newCertInfo.DRFO).ToList(),
                    _IsRROMode,
                    false);

                cancelGenRequest = reqParams.SmartIdMoney == SmartIdMoneyCheckResult.NoMoney;
                return reqParams;
            }
            else
            {
                reqParams.SmartIdMoney = SmartIdMoneyCheckResult.NotChecked;
            }

            // Reached only on the HasMoney and NotChecked paths, so cancelGenRequest is false
            // here.
            cancelGenRequest = reqParams.SmartIdMoney == SmartIdMoneyCheckResult.GenRequestsOnly;
            return reqParams;
        }

        /// <summary>
        /// Appends street type, street, building, building letter, corpus and apartment; the full
        /// form adds city, region with " обл." and postcode. Leading spaces and commas are trimmed,
        /// e.g. street type "вул.", street "Хрещатик", building "1", apartment "5" with no type
        /// gives "вул. Хрещатик, буд. 1, кв. 5", and a lone building "1" gives "буд. 1".
        /// </summary>
        private string BuildAddress(ReqOrgInfo orgInfo, bool full)
        {
            StringBuilder address = new StringBuilder();
            IRefBook hlp = MELVILIAEnvironment.GetObject<IRefBook>();

            if (!string.IsNullOrEmpty(orgInfo.OrgStreetType))
                address.Append(orgInfo.OrgStreetType);
            if (!string.IsNullOrEmpty(orgInfo.OrgStreet))
            {
                address.Append(" ");
                address.Append(orgInfo.OrgStreet);
            }
            if (!string.IsNullOrEmpty(orgInfo.BuildNum))
            {
                address.Append(", буд. ");
                address.Append(orgInfo.BuildNum);
            }
            if (!string.IsNullOrEmpty(orgInfo.BuildLetter))
            {
                address.Append("/");
                address.Append(orgInfo.BuildLetter);
            }
            if (!string.IsNullOrEmpty(orgInfo.CorpusNum))
            {
                address.Append(", корпус ");
                address.Append(orgInfo.CorpusNum);
            }
            if (!string.IsNullOrEmpty(orgInfo.ApartNum))
            {
                if (!string.IsNullOrEmpty(orgInfo.ApartType))
                {
                    // Looks up the apartment type's short name; a record with more than one field
                    // counts as found, otherwise the default "кв. " prefix is used.
                    var rec = hlp.GetRecordDirect("HBDMAINO_KVTYPE", "NAME", orgInfo.ApartType);
                    if (rec.Count > 1)
                    {
                        address.Append(", ");
                        address.Append(rec["SHORTNAME"].ToString());
                        address.Append(" ");
                    }
                    else
                        address.Append(", кв. ");
                }
                else
                    address.Append(", кв. ");

                address.Append(orgInfo.ApartNum);
            }

            if (full)
            {
                if (!string.IsNullOrEmpty(orgInfo.OrgCity))
                {
                    if (!string.IsNullOrEmpty(orgInfo.OrgCityType))
                    {
                        // With a city type that is not found, only the separator is added before
                        // the city.
                        var rec = hlp.GetRecordDirect("HB_CITYTYPE", "NAME", orgInfo.OrgCityType);
                        if (rec.Count > 1)
                        {
                            address.Append(", ");
                            address.Append(rec["SHORTNAME"].ToString());
                            address.Append(" ");
                        }
                        else
                            address.Append(", ");
                    }
                    else
                        address.Append(", ");

                    address.Append(orgInfo.OrgCity);
                }

                // For a capital address the region is usually empty because its editor is
                // disabled, so this part is skipped.
                if (!string.IsNullOrEmpty(orgInfo.OrgObl))
                {
                    address.Append(", ");
                    address.Append(orgInfo.OrgObl);
                    address.Append(" обл.");
                }
                if (!string.IsNullOrEmpty(orgInfo.OrgZip))
                {
                    address.Append(", ");
                    address.Append(orgInfo.OrgZip);
                }
            }

            try
            {
                return address.ToString().TrimStart(new char[] { ' ', ',' });
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Certificate term in years, 1 or 2; used for end dates in AfterRowUpdate, RefreshView and
        /// llTerm_LinkClicked, and passed on by CreateReqParams.
        /// </summary>
        private int _Year = 2;
        /// <summary>
        /// Toggles the term and recomputes DateEnd as DateStart plus the new term for every row.
        /// Rows without a start date fail Convert.ToDateTime on DBNull and are skipped by the empty
        /// catch. The end date is stored as short date text.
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

            foreach (var row in ugReq.Rows)
            {
                try
                {
                    UltraGridCell cell = row.Cells["DateEnd"];
                    DateTime moment = Convert.ToDateTime(row.Cells["DateStart"].Value);
                    moment = moment.AddYears(this._Year);

                    cell.Value = moment.ToShortDateString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// On the first step it cancels the dialog. On the grid step it returns to the first tab;
        /// winState changes first so the tab-change handler re-evaluates with first-step rules.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (winState == ReqWindowState.OrgInfo)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            if (winState == ReqWindowState.ReqsInfo)
            {
                btnCancel.Text = "Скасувати";
                winState = ReqWindowState.OrgInfo;
                utc_Main.SelectedTab = utc_Main.Tabs[0];
            }
        }

        /// <summary>
        /// Runs on every move to the grid, so edits to EDRPOU or organisation name reach the stamp
        /// rows. RRO stamps are numbered in grid order, e.g. the first one gets "Печатка №1 для РРО
        /// " plus the organisation name. Cashier rows get fixed titles.
        /// </summary>
        private void LoadGridValues()
        {
            int rroStampNum = 0;
            foreach (var row in ugReq.Rows)
            {
                var reqType = Convert.ToInt16(row.Cells["id"].Value);
                if (reqType == (Int16)CertReqTypes.cStampOrg || reqType == (Int16)CertReqTypes.cOpsStampOrg)
                {
                    row.Cells["DRFO"].Value = this.uTEdEdrpou.Text;
                    if (reqType == (Int16)CertReqTypes.cStampOrg)
                        row.Cells["Name"].Value = this.uTEdOrgName.Text;
                    else
                        row.Cells["Name"].Value = "Печатка №" + (++rroStampNum) + " для РРО " + this.uTEdOrgName.Text;
                }
                if (reqType == (Int16)CertReqTypes.cOpsHeadCashier)
                {
                    row.Cells["Title"].Value = "Старший касир";
                }
                if (reqType == (Int16)CertReqTypes.cOpsCashier)
                {
                    row.Cells["Title"].Value = "Касир";
                }
            }
            // One-time layout changes: Title is hidden for non-legal firms, and forcrypt is hidden
            // because ugReq_CellChange keeps it equal to forsign.
            if (!_Loaded)
            {
                if (!Client.Globals.IsCurrFirmJur)
                    this.ugReq.DisplayLayout.Bands[0].Columns["Title"].Hidden = true;
                this.ugReq.DisplayLayout.Bands[0].Columns["forcrypt"].Hidden = true;
                this.ugReq.DisplayLayout.Bands[0].Columns["forsign"].Header.Caption = "Сертифікат";
                this._Loaded = true;
            }
        }

        #region Grid events
        /// <summary>
        /// A past start date becomes today, and an empty end date or one before the start becomes
        /// start plus _Year, e.g. a start of yesterday with no end gives today and today plus two
        /// years.
        /// </summary>
        private void ugReq_AfterRowUpdate(object sender, RowEventArgs e)
        {
            DateTime dtStart = DateTime.Now;
            // A start date in the past is moved to today. The end date is recalculated when it is
            // empty or earlier than the start. This uses e.Row for every test.
            if (DateTime.TryParse(e.Row.Cells["DateStart"].Text, out dtStart))
            {
                if (dtStart < DateTime.Today)
                {
                    dtStart = DateTime.Today;
                    e.Row.Cells["DateStart"].Value = dtStart;
                }
                DateTime dtEnd = DateTime.Now;
                if (e.Row.Cells["DateEnd"].Value == System.DBNull.Value
                    || (DateTime.TryParse(e.Row.Cells["DateEnd"].Text, out dtEnd) && dtStart > dtEnd))
                {
                    e.Row.Cells["DateEnd"].Value = dtStart.AddYears(this._Year);
                }
            }
            // Maps the chosen type name back to its id; an unknown name leaves the id unchanged,
            // and EnableOkBtn then re-validates with the new id.
            switch (Convert.ToString(e.Row.Cells["reqTypeName"].Value))
            {
                case ("Печатка установи"):
                    e.Row.Cells["id"].Value = (Int16)CertReqTypes.cStampOrg;
                    break;
                case ("Керівник"):
                    e.Row.Cells["id"].Value = (Int16)CertReqTypes.cHead;
                    break;
                case ("Бухгалтер"):
                    e.Row.Cells["id"].Value = (Int16)CertReqTypes.cAccountant;
                    break;
                case ("Співробітник"):
                    e.Row.Cells["id"].Value = (Int16)CertReqTypes.cPerson;
                    break;
                case ("Фізична особа"):
                    e.Row.Cells["id"].Value = (Int16)CertReqTypes.cPhys;
                    break;
                case ("Печатка РРО"):
                    e.Row.Cells["id"].Value = (Int16)CertReqTypes.cOpsStampOrg;
                    break;
                case ("Старший касир РРО"):
                    e.Row.Cells["id"].Value = (Int16)CertReqTypes.cOpsHeadCashier;
                    break;
                case ("Касир РРО"):
                    e.Row.Cells["id"].Value = (Int16)CertReqTypes.cOpsCashier;
                    break;
                case ("Адміністратор реєстрації"):
                    e.Row.Cells["id"].Value = (Int16)CertReqTypes.cRegAdmin;
                    break;
            }
            EnableOkBtn();
        }
        #endregion
        

        /// <summary>
        /// The cell button picks a person from the PHYSPERSONS directory; only cStampOrg rows skip
        /// it. A result with more than one field counts as a choice; GName becomes first name, a
        /// space, and middle name.
        /// </summary>
        private void ugReq_ClickCellButton(object sender, CellEventArgs e)
        {
            if (Convert.ToInt16(e.Cell.Row.Cells["id"].Value) == (Int16)CertReqTypes.cStampOrg)
                return;
            var result = FormZvitSpr.GetRecord("PHYSPERSONS");
            if (result.Count > 1)
            {
                e.Cell.Row.Cells["DRFO"].Value = result["NUM"].ToString();
                e.Cell.Row.Cells["Name"].Value = result["LASTNAME"].ToString();
                e.Cell.Row.Cells["GName"].Value = result["FIRSTNAME"].ToString() + " " + result["MIDDLENAME"].ToString();
                if (Convert.ToInt16(e.Cell.Row.Cells["id"].Value) == (Int16)CertReqTypes.cRegAdmin)
                    e.Cell.Row.Cells["Title"].Value = "Адміністратор реєстрації";
            }
        }

        private void ugReq_AfterRowActivate(object sender, EventArgs e)
        {
            RefreshView(false);
        }


        /// <summary>
        /// Adjusts the active row and the column editability. Empty dates are filled with today and
        /// today plus _Year. For ids 0 and 16 the personal columns are disabled and, after a type
        /// change, refilled from the organisation fields. Other ids re-enable them. The settings
        /// are column-wide, so they are reapplied every time a row activates.
        /// </summary>
        private void RefreshView(bool cellChanged)
        {
            if (!ugReq.ActiveRow.IsDataRow)
                return;

            if (ugReq.ActiveRow.Cells["DateStart"].Value == System.DBNull.Value)
            {
                ugReq.ActiveRow.Cells["DateStart"].Value = DateTime.Today;
                ugReq.ActiveRow.Cells["DateEnd"].Value = DateTime.Today.AddYears(this._Year);
            }

            int reqTypeID = Convert.ToInt16(ugReq.ActiveRow.Cells["id"].Value);
            int activeRowIndex = ugReq.ActiveRow.Index;

            if (reqTypeID == 0 || reqTypeID == 16)
            {
                if (cellChanged == true)
                {
                    ugReq.ActiveRow.Cells["DRFO"].Value = this.uTEdEdrpou.Text;
                    // In RRO mode the stamp number is the count of rows already holding the
                    // cOpsStampOrg id, from GetRROStampCnt.
                    ugReq.ActiveRow.Cells["Name"].Value = !this._IsRROMode ? this.uTEdOrgName.Text : string.Format("Печатка №{0} для РРО {1}", this.GetRROStampCnt(), this.uTEdOrgName.Text);
                    ugReq.ActiveRow.Cells["EDDRU"].Value = string.Empty;
                    ugReq.ActiveRow.Cells["GName"].Value = string.Empty;
                    ugReq.ActiveRow.Cells["Title"].Value = string.Empty;
                }
                
                ugReq.DisplayLayout.Bands[0].Columns["DRFO"].Style = ColumnStyle.Edit;
                ugReq.DisplayLayout.Bands[0].Columns["Name"].Style = ColumnStyle.Edit;
                ugReq.DisplayLayout.Bands[0].Columns["DRFO"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                ugReq.DisplayLayout.Bands[0].Columns["EDDRU"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                ugReq.DisplayLayout.Bands[0].Columns["GName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                ugReq.DisplayLayout.Bands[0].Columns["Title"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                
            }
            else
            {
                if (cellChanged)
                {
                    // On a type change, ids 17 and 18 get fixed titles.
                    if (reqTypeID == 17)
                    {
                        ugReq.ActiveRow.Cells["Title"].Value = "Старший касир";
                    }

                    if (reqTypeID == 18)
                    {
                        ugReq.ActiveRow.Cells["Title"].Value = "Касир";
                    }
                }

                ugReq.DisplayLayout.Bands[0].Columns["DRFO"].Style = ColumnStyle.Edit;
                ugReq.DisplayLayout.Bands[0].Columns["Name"].Style = ColumnStyle.Edit;
                ugReq.DisplayLayout.Bands[0].Columns["DRFO"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                ugReq.DisplayLayout.Bands[0].Columns["EDDRU"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                ugReq.DisplayLayout.Bands[0].Columns["GName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                ugReq.DisplayLayout.Bands[0].Columns["Title"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // The leading rows from FillReqTypesDs (one in RRO mode, two otherwise) cannot change
            // type or be deleted; other rows can.
            if (activeRowIndex < (_IsRROMode ? 1 : 2))
            {
                ugReq.DisplayLayout.Bands[0].Columns["reqTypeName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                tbManager.Tools["del_rec"].SharedProps.Enabled = false;
            }
            else
            {
                ugReq.DisplayLayout.Bands[0].Columns["reqTypeName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                tbManager.Tools["del_rec"].SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Counts every grid row whose id is cOpsStampOrg.
        /// </summary>
        private int GetRROStampCnt()
        {
            int cnt = 0;
            foreach (var row in ugReq.Rows)
            {
                if (Convert.ToInt16(row.Cells["id"].Value) == (Int16)CertReqTypes.cOpsStampOrg)
                    cnt++;
            }
            return cnt;
        }

        /// <summary>
        /// Add appends a row preselected for signing: accountant normally, cashier in RRO mode.
        /// Delete disables its own button and removes the active row without a prompt. The last row
        /// is then activated, which runs RefreshView through AfterRowActivate and sets the delete
        /// button state again.
        /// </summary>
        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "add_rec")
            {
                if (!this._IsRROMode)
                    dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cAccountant, "Бухгалтер", true, true });
                else
                    dsReqTypes.Rows.Add(new object[] { (int)CertReqTypes.cOpsCashier, "Касир РРО", true, true });
            }
            else if (e.Tool.Key == "del_rec")
            {
                e.Tool.SharedProps.Enabled = false;
                ugReq.ActiveRow.Delete(false);
            }
            ugReq.ActiveRow = this.ugReq.Rows[this.ugReq.Rows.Count - 1];
            EnableOkBtn();
        }

        private void utc_Main_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            EnableOkBtn();
        }

        /// <summary>
        /// Accepts exactly 8, 9 or 10 digits, or a value OrgHelper.IsPassport accepts; e.g.
        /// "1234567" with 7 digits passes only through the passport check.
        /// </summary>
        private bool CheckEdrpou(string edrpou)
        {
            return Regex.IsMatch(edrpou, "^[0-9]{10}$") ||
                   Regex.IsMatch(edrpou, "^[0-9]{9}$") ||
                   Regex.IsMatch(edrpou, "^[0-9]{8}$") ||
                   OrgHelper.IsPassport(edrpou);
        }

        /// <summary>
        /// Allows the Cyrillic blocks with the three excluded letters, the four Ukrainian letters,
        /// space, dot, hyphen, brackets and three apostrophe forms. Example: "Іван-Петро" passes, a
        /// Latin "A" fails, and an empty string returns true.
        /// </summary>
        private bool CheckUkrainianLetters(string PIB)
        {
            for (CharEnumerator e = PIB.GetEnumerator(); e.MoveNext();)
            {
                char c = e.Current;
                bool isLower = c >= 0x0430 && c <= 0x044F && c != 0x044B && c != 0x044D && c != 0x044A; //а - я, крім ы, э, ъ
                bool isUpper = c >= 0x0410 && c <= 0x042F && c != 0x042B && c != 0x042D && c != 0x042A; //А - Я, крім Ы, Э, Ъ
                bool isOther = c == ' ' || c == '.' ||
                               c == 0x0406 || c == 0x0456 || //І, і
                               c == 0x0407 || c == 0x0457 || //Ї, ї
                               c == 0x0404 || c == 0x0454 || //Є, є
                               c == 0x0490 || c == 0x0491 || //Ґ, ґ
                               c == '\'' || c == '`' || c == 0x2018 || c == '-' || c == '(' || c == ')';
                if (!(isLower || isUpper || isOther))
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Allows any letter of any script, any whitespace and the same punctuation set; callers
        /// require both this and CheckUkrainianLetters to pass.
        /// </summary>
        private bool CheckSpecSymbols(string PIB)
        {
            foreach (char c in PIB)
            {
                if (!(char.IsLetter(c) || char.IsWhiteSpace(c) || c == '-' || c == '\'' || c == '`' || c == 8216 || c == '.' || c == '(' || c == ')'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the domain of each relevant row's e-mail through IZMail. Results are cached per
        /// lowercased, trimmed address, so duplicates are checked once. A cached failure recolours
        /// the cell but does not set Correct again, because the first occurrence already did. Rows
        /// with neither forsign nor forcrypt are skipped.
        /// </summary>
        private bool CorrectMails()
        {
            // The wait indicator is hidden in finally, so it is removed even if the mail check
            // throws.
            bool Correct = true;
            var wait = Client.Globals.MainWindow.ShowWait("Зачекайте триває перевірка...");
            try
            {
                Dictionary<string, bool> mailResults = new Dictionary<string, bool>();                
                var tMail = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
                foreach (var row in ugReq.Rows)
                {
                    // Unselected rows get black e-mail text and are not sent to the domain check.
                    if (!Convert.ToBoolean(row.Cells["forsign"].Value) && !Convert.ToBoolean(row.Cells["forcrypt"].Value))
                        row.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                    else
                    {
                        var mail = row.Cells["email"].Value.ToString().Trim().ToLower();
                        if (mailResults.ContainsKey(mail))
                        {
                            if (mailResults[mail] == false)
                                row.Cells["EMAIL"].Appearance.ForeColor = System.Drawing.Color.Red;
                            else
                                row.Cells["EMAIL"].Appearance.ForeColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                            string checkMailError = string.Empty;
                            // The result is cached before colouring, so a later row with the same
                            // address reuses it without another call.
                            bool res = tMail.CheckDomainMailAddress(mail, ref checkMailError);
                            mailResults.Add(mail, res);
                            if (res == false)
                            {
                                row.Cells["EMAIL"].Appearance.ForeColor = System.Drawing.Color.Red;
                                Correct = false;
                            }
                            else
                                row.Cells["EMAIL"].Appearance.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    
                }
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(wait);
            }
            return Correct;
        }

        /// <summary>
        /// The show button picks a region from the hbregion directory, and a result with more than
        /// one field counts as a choice; the clear button empties the editor. EnableOkBtn runs in
        /// both cases because the region is required unless _IsCapital.
        /// </summary>
        private void uTEdArea_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                var hbRegion = FormZvitSpr.GetRecord("hbregion");

                if (hbRegion.Count > 1)
                {
                    this.uTEdArea.Text = hbRegion["NAME"].ToString();                    
                }
            }
            else
            {
                this.uTEdArea.Clear();
            }
            EnableOkBtn();
        }

        /// <summary>
        /// The region matched by the current area text restricts the locality list; if it is not
        /// found, CodeHBRegion stays null. A chosen locality updates orgKoatu, _IsCapital and
        /// whether the region editor is enabled. Clearing the city leaves orgKoatu and _IsCapital
        /// unchanged.
        /// </summary>
        private void uTEdCity_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                IRefBook refBook = ObjHelper.GetRefBook;

                // Вибираємо регіон
                var hbRegion = refBook.GetRecordDirect("HBREGION", "NAME", uTEdArea.Text);

                long? CodeHBRegion = null;
                // Here a region record with any field counts as found, while the picker results
                // below need more than one.
                if (hbRegion.Count > 0)
                {
                    CodeHBRegion = Convert.ToInt64(hbRegion["CODE"]);
                }

                // Вибираємо місто
                var hbCity = FormZvitSpr.GetRecord(
                    "hblocality",
                    null,
                    null,
                    CodeHBRegion
                );

                if (hbCity.Count > 1)
                {
                    this.uTEdCity.Text = hbCity["NAME"].ToString();
                    orgKoatu = hbCity["C_KOATU"].ToString();
                    if (orgKoatu != null && !string.IsNullOrEmpty(orgKoatu) && orgKoatu == "8000000000")
                        _IsCapital = true;
                    else
                        _IsCapital = false;
                    uTEdArea.Enabled = !_IsCapital;
                }
            }
            else
            {
                this.uTEdCity.Clear();
            }
            EnableOkBtn();
        }

        /// <summary>
        /// Street, city type, street type and apartment type are optional, so these pickers do not
        /// call EnableOkBtn.
        /// </summary>
        private void uTEdStreet_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                var hbStreet = FormZvitSpr.GetRecord("hbstreet");
                if (hbStreet.Count > 1)
                {
                    this.uTEdStreet.Text = hbStreet["NAME"].ToString();
                }
            }
            else
            {
                this.uTEdStreet.Clear();
            }
        }

        private void uTEdCityType_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                var hbCityType = FormZvitSpr.GetRecord("HB_CITYTYPE");
                if (hbCityType.Count > 1)
                {
                    this.uTEdCityType.Text = hbCityType["NAME"].ToString();
                }
            }
            else
            {
                this.uTEdCityType.Clear();
            }
        }

        private void uTEdStreetType_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                var hbStreetType = FormZvitSpr.GetRecord("hbstreetcat");
                if (hbStreetType.Count > 1)
                {
                    this.uTEdStreetType.Text = hbStreetType["NAME"].ToString();
                }
            }
            else
            {
                this.uTEdStreetType.Clear();
            }
        }

        private void uTEdApartType_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                var hbApartmentType = FormZvitSpr.GetRecord("HBDMAINO_KVTYPE");
                if (hbApartmentType.Count > 1)
                {
                    this.uTEdApartType.Text = hbApartmentType["NAME"].ToString();
                }
            }
            else
            {
                this.uTEdApartType.Clear();
            }
        }

        /// <summary>
        /// Any change re-arms the publication refusal prompt in bntOk_Click.
        /// </summary>
        private void ucePublishing_CheckedChanged(object sender, EventArgs e)
        {
            publishCheck = false;
        }
    }
}

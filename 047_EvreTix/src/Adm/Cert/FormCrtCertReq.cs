/*
 * A two-step wizard dialog collects organisation, address and contact-person data on its first tab
 * and a grid of certificate request rows on its second, then turns them into a CertReqParams. The
 * field winState decides what the OK button, the Cancel button and EnableOkBtn do. On the first
 * tab OK runs CheckFields and LoadGridValues and switches tabs. On the second it checks mail
 * domains, asks about publication and rebuilds _SelectedCertRequests before closing with OK.
 * EnableOkBtn reruns on text, tab, row and toolbar changes, and CreateReqParams relies on the list
 * that the last second-step OK click filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface.Doc;
using Common;
using Common.UI;
using EvreTix.Org;
using Infragistics.Win.UltraWinTabControl;

namespace EvreTix.Adm.Cert 
{
	public class FormCrtCertReq : FormZBase
	{
		/// <summary>
		/// Rebuilt from scratch on every OK click on the second tab, so rows unticked since the
		/// last click drop out; it is null until the first such click, and CreateReqParams hands it
		/// to reqParams as is.
		/// </summary>
		private SelectedCertReqTypes _SelectedCertRequests;
        /// <summary>
        /// Created once in the constructor with prefilled organisation data; CreateReqParams writes
        /// the edited form values back into this same object and returns it.
        /// </summary>
        CertReqParams reqParams;
        /// <summary>
        /// Becomes true once the publication question in bntOk_Click has been passed, so it is
        /// asked at most once; ucePublishing_CheckedChanged clears it, so toggling the checkbox
        /// brings the question back on the next OK click.
        /// </summary>
        bool publishCheck = false;
        /// <summary>
        /// OrgInfo matches tab 0 and ReqsInfo matches tab 1 of utc_Main; OK, Cancel and EnableOkBtn
        /// all branch on it, so it must change together with the selected tab.
        /// </summary>
        private enum ReqWindowState { OrgInfo, ReqsInfo };
		ReqWindowState winState;
        /// <summary>
        /// Maps the toolbar tool keys to the resource names that ChangeImagesForToolBar uses for
        /// their images.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>() { { "del_rec", "delete_item" }, { "add_rec", "add_item" } };
        /// <summary>
        /// The pattern has no anchors of its own; EnableOkBtn wraps it in \A(?:...)\z so that the
        /// whole cell text must match, not just a part of it.
        /// </summary>
        private static string _RegexEmailPattern =
        @"[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?";
        /// <summary>
        /// Set at the end of the first LoadGridValues call; later calls only refresh the stamp rows
        /// and keep what the user typed in the other rows.
        /// </summary>
        private bool _Loaded = false;

        /// <summary>
        /// True when orgKoatu equals "8000000000"; the region editor is then disabled, and
        /// EnableOkBtn no longer requires a region on the first tab.
        /// </summary>
        bool _IsCapital = false;
        /// <summary>
        /// Starts from the stored organisation data, is replaced when a locality is picked in
        /// uTEdCity_EditorButtonClick, and is written back by CreateReqParams.
        /// </summary>
        string orgKoatu = string.Empty;
        private bool _IsRROMode;
        /// <summary>
        /// Certificate term in years, switched between 2 and 1 by llTerm_LinkClicked. Only the
        /// value 2 gives a real DateEnd in bntOk_Click, and the same comparison is passed to
        /// CheckSmartIdMoney as a two-year flag.
        /// </summary>
        private int _Year = 2;

        /// <summary>
        /// isRROMode chooses which request types FillReqTypesDs offers. It also changes stamp
        /// naming, how many leading rows are locked and what the add button adds.
        /// </summary>
        public FormCrtCertReq(bool isRROMode)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.imJava)
            {
                CustomControls.SetButtonsStyle(btnCancel);
            }

            reqParams = new CertReqParams(true);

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
            this.orgKoatu = reqParams.orgInfo.OrgKoatu;

            // Any code starting with "80" is collapsed to "8000000000"; for example "8012345678"
            // becomes "8000000000", which then makes _IsCapital true below.
            if (this.orgKoatu.StartsWith("80"))
            {
                this.orgKoatu = "8000000000";
            }

            // The initial label text ("2 years") matches the initial _Year of 2;
            // llTerm_LinkClicked keeps the two in step.
            llTerm.Text = "2 роки";
            this.uceKartka.Checked = true;

            winState = ReqWindowState.OrgInfo;

            // Computed after the normalisation above, so every code beginning with "80" disables
            // the region field.
            _IsCapital = (!string.IsNullOrEmpty(orgKoatu) && orgKoatu == "8000000000");
            uTEdArea.Enabled = !_IsCapital;

            if (isRROMode)
            {
                this._IsRROMode = true;
            }

            MenuUtils.ChangeImagesForToolBarOld(this.tbManager, false);
            MenuUtils.ChangeImagesForToolBar(this.tbManager, _customRes, false);

            this.CenterToParent();

            // Must run after _IsRROMode is set, because the mode decides which rows are added.
            this.FillReqTypesDs(this._IsRROMode);
        }

        /// <summary>
        /// Each row is added positionally as {id, reqTypeName, forsign, forcrypt}, matching the
        /// first four data source columns. The value list repeats the same names for the type
        /// drop-down, and ugReq_AfterRowUpdate turns a chosen name back into an id, so a name
        /// changed here must be changed there too.
        /// </summary>
        void FillReqTypesDs(bool isRROMode)
        {
            this.dsReqTypes.Rows.Clear();            

            ValueList forGrid = new ValueList();
            if (isRROMode)
            {
                // Only the first row starts with both flags ticked; the other types are offered
                // but unselected.
                this.dsReqTypes.Rows.Add(new object[] { 16, "Печатка РРО", true, true });
                this.dsReqTypes.Rows.Add(new object[] { 17, "Старший касир РРО", false, false });
                this.dsReqTypes.Rows.Add(new object[] { 18, "Касир РРО", false, false });
                forGrid.ValueListItems.Add("Печатка РРО");
                forGrid.ValueListItems.Add("Старший касир РРО");
                forGrid.ValueListItems.Add("Касир РРО");
            }
            else
            {
                //Печатка є лише у юрособи
                if (Client.Globals.IsCurrFirmJur)
                {
                    // With this row present, the stamp is row 0 and the chief is row 1; without
                    // it, the chief becomes row 0, which matters for the locked leading rows in
                    // RefreshView.
                    this.dsReqTypes.Rows.Add(new object[] { 0, "Печатка установи", true, true });
                }
                this.dsReqTypes.Rows.Add(new object[] { 1, "Керівник", true, true });
                this.dsReqTypes.Rows.Add(new object[] { 2, "Бухгалтер", false, false });
                this.dsReqTypes.Rows.Add(new object[] { 4, "Співробітник", false, false });

                if (Client.Globals.IsCurrFirmJur)
                {                    
                    forGrid.ValueListItems.Add("Печатка установи");
                }
                forGrid.ValueListItems.Add("Керівник");
                forGrid.ValueListItems.Add("Бухгалтер");
                forGrid.ValueListItems.Add("Співробітник");

                // The registration-admin type is offered only for the one firm code tested here,
                // and only when the VALREREL request-office flag is set.
                if (string.Compare(Client.Globals.CurrentFirmEDRPOU, "36865753") == 0 && Client.Globals.IsVALRERELCertReqOffice)
                {
                    this.dsReqTypes.Rows.Add(new object[] { 19, "Адміністратор реєстрації", false, false });
                    forGrid.ValueListItems.Add("Адміністратор реєстрації");
                }
            }

            // Rebinding after Rows.Clear shows the fresh set of rows; the value list feeds the
            // drop-down list style given to reqTypeName in InitializeComponent.
            this.ugReq.DataSource = this.dsReqTypes;
            this.ugReq.DisplayLayout.Bands[0].Columns["reqTypeName"].ValueList = forGrid;
        }

        /// <summary>
        /// Runs after nearly every edit. On the first tab it only checks that the required fields
        /// are filled (the region may be empty in the capital case), and CheckFields checks the
        /// formats later. On the second tab it colours cells row by row and enables OK only when at
        /// least one row has a key ticked and no ticked row has an error.
        /// </summary>
        void EnableOkBtn()
        {
            if (winState == ReqWindowState.OrgInfo)
            {
                bntOk.Enabled = uTEdEdrpou.TextLength > 0 && uTEdOrgName.TextLength > 0 && uTEdPIBOsob.TextLength > 0 && uTEdTelOsob.TextLength > 0 && uTEdDialogPswd.Text.Trim().Length > 0 && (uTEdArea.TextLength > 0 || _IsCapital) && uTEdCity.TextLength > 0;
            }
            else if (winState == ReqWindowState.ReqsInfo)
            {
                bool any_key = false;
                int errorsCount = 0;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugReq.Rows)
                {
                    // A row whose forsign value is DBNull, such as a freshly added grid row,
                    // counts as unticked; unticked rows get their colours reset and are not
                    // validated.
                    if (row.Cells["forsign"].Value != DBNull.Value
                        && (Convert.ToBoolean(row.Cells["forsign"].Text == "True") || Convert.ToBoolean(row.Cells["forcrypt"].Text == "True")))
                    {
                        any_key = true;
                    }
                    else
                    {
                        row.Cells["DRFO"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        row.Cells["Name"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        row.Cells["EMail"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        continue;
                    }

                    // Uses the same rule as the organisation code: 8 to 10 digits or a passport.
                    // An empty value paints the background red, and a wrong non-empty value paints
                    // the text red.
                    string edr = row.Cells["DRFO"].Value.ToString();
                    if (!CheckEdrpou(edr))
                    {
                        if (edr.Length == 0)
                        {
                            row.Cells["DRFO"].Appearance.BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            row.Cells["DRFO"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                            row.Cells["DRFO"].Appearance.ForeColor = System.Drawing.Color.Red;
                        }
                        errorsCount++;
                    }
                    else
                    {
                        row.Cells["DRFO"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        row.Cells["DRFO"].Appearance.ForeColor = System.Drawing.Color.Black;
                    }

                    string name = row.Cells["Name"].Value.ToString();
                    string gName = row.Cells["GName"].Value.ToString();
                    // A row fails when both name parts are empty, or when a row that is neither
                    // the organisation stamp (id 0) nor an RRO stamp has disallowed characters in
                    // its surname; stamp rows carry an organisation name and skip the letter
                    // checks. For example, a chief row with Name "Ivanenko" fails on the Latin
                    // letters and gets red text, while a stamp row with the same name passes.
                    if (name.Length == 0 && gName.Length == 0 || (((Convert.ToInt16(row.Cells["id"].Value) != 0) && (Convert.ToInt16(row.Cells["id"].Value) != (short)CertReqTypes.RRO_stamp)) && (!CheckUkrainianLetters(name) || !CheckSpecSymbols(name))))
                    {
                        if (name.Length == 0 && gName.Length == 0)
                        {
                            row.Cells["Name"].Appearance.BackColor = System.Drawing.Color.Red;
                            row.Cells["GName"].Appearance.BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            row.Cells["Name"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                            row.Cells["Name"].Appearance.ForeColor = System.Drawing.Color.Red;
                        }
                        errorsCount++;
                    }
                    else
                    {
                        row.Cells["Name"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        row.Cells["Name"].Appearance.ForeColor = System.Drawing.Color.Black;
                        row.Cells["GName"].Appearance.BackColor = System.Drawing.SystemColors.Window;

                    }

                    // The given-name part is checked on its own, with the same exemption for stamp
                    // rows; an empty given name passes both letter checks, so it fails only in the
                    // check above, when the surname is empty too.
                    if (Convert.ToInt16(row.Cells["id"].Value) != 0 && Convert.ToInt16(row.Cells["id"].Value) != (short)CertReqTypes.RRO_stamp && (!CheckUkrainianLetters(gName) || !CheckSpecSymbols(gName)))
                    {
                        row.Cells["GName"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        row.Cells["GName"].Appearance.ForeColor = System.Drawing.Color.Red;
                        errorsCount++;
                    }
                    else
                    {
                        row.Cells["GName"].Appearance.ForeColor = System.Drawing.Color.Black;
                    }

                    // An empty e-mail always counts as an error. A non-empty one must match the
                    // pattern as a whole.
                    string eMail = row.Cells["EMail"].Value.ToString();
                    if (!string.IsNullOrEmpty(eMail))
                    {
                        row.Cells["EMail"].Appearance.BackColor = System.Drawing.SystemColors.Window;
                        // The regex object is built anew for every ticked row.
                        System.Text.RegularExpressions.Regex reEmail = new System.Text.RegularExpressions.Regex(@"\A(?:" + _RegexEmailPattern + @")\z");
                        if (!reEmail.IsMatch(eMail))
                        {
                            row.Cells["EMail"].Appearance.ForeColor = System.Drawing.Color.Red;
                            errorsCount++;
                        }
                        else
                        {
                            row.Cells["EMail"].Appearance.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    else
                    {
                        row.Cells["EMail"].Appearance.BackColor = System.Drawing.Color.Red;
                        errorsCount++;
                    }
                }
                // errorsCount counts failed cells, not rows; one bad cell is enough to keep OK
                // disabled.
                bntOk.Enabled = any_key && errorsCount == 0;
            }
        }
        #region Events
        /// <summary>
        /// On the first tab: validate, switch state, relabel Cancel as "Back" and load the grid
        /// before tab 1 is shown. On the second tab the checks run in a fixed order: mail domains,
        /// publication consent, building the request list, the short-name warning, then the
        /// empty-selection warning. Any declined question returns without closing.
        /// </summary>
        private void bntOk_Click(object sender, EventArgs e)
        {
			if (winState == ReqWindowState.OrgInfo)
			{
                if (!CheckFields())
                    return;

				winState = ReqWindowState.ReqsInfo;
                btnCancel.Text = "Назад";
                // Runs before the tab switch, so the grid already holds the organisation data when
                // it appears.
                this.LoadGridValues();
				utc_Main.SelectedTab = utc_Main.Tabs[1];
            }
			else
			{
                bool bHaveChoice = false;

                // CorrectMails asks the mail provider about each distinct address in the ticked
                // rows and colours rejected ones red; any rejection stops here with a message
                // about banned mail services.
                if (!this.CorrectMails())
                {
                    MsgBox.Show("Ви використовуєте пошту на сервісах, які потрапили під заборону згідно Наказу Президента від 15.05.2017 №133/2017");
					return;
				}

                // A checked consent box needs no question, while an unchecked one is accepted only
                // after a Yes. Either way publishCheck is set, so the question is not repeated on
                // the next click.
                if (!this.publishCheck)
                {
                    if (!this.ucePublishing.Checked
                        && MsgBox.Show("Ви дійсно бажаєте відмовитись від публікації сертифікатів на загальнодоступному ресурсі КНЕДП?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                    {
                        return;
                    }
                    this.publishCheck = true;
                }
				
                // Set when a signing row other than a stamp has a one-letter given-name part. For
                // example "І. П." splits into "І" and "П", both of length 1, so the warning after
                // the loop asks whether the full name was entered. Once it is set, later rows skip
                // the scan.
                bool sourameneChecker = false;
				this._SelectedCertRequests = new SelectedCertReqTypes();
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugReq.Rows)
				{
                    SelectedCertReqType newReq = new SelectedCertReqType();
                    newReq.DateStart = DateTime.Today;
                    // Only the two-year term gets an end date (today plus two years); the one-year
                    // term leaves DateEnd at DateTime.MinValue.
                    if (this._Year == 2)
                    {
                        newReq.DateEnd = DateTime.Today.AddYears(this._Year);
                    }
                    else
                    {
                        newReq.DateEnd = DateTime.MinValue;
                    }

                    // Rows with a DBNull forsign are skipped and add no request.
                    if (row.Cells["forsign"].Value != DBNull.Value)
                    {
                        CertReqTypes type = (CertReqTypes)Convert.ToInt32(row.Cells["id"].Value);

                        // forsign takes precedence: a ticked forsign gives one paired request
                        // (PairCertif true) of the matching _PRK type, and forcrypt is read only
                        // when forsign is false. For example, a chief row with forsign ticked
                        // becomes Chief_PRK, and with only forcrypt ticked it becomes ChiefCrypt.
                        // RRO types map to themselves.
                        if (Convert.ToBoolean(row.Cells["forsign"].Value))
                        {
							// Splits on spaces, hyphens, dots and the three apostrophe forms;
							// RemoveEmptyEntries drops the empty pieces between adjacent
							// separators such as ". ".
							string[] sr = row.Cells["GName"].Value.ToString().Trim().Split(new char[] { ' ', '-', '`', '‘', '.', '\'' }, StringSplitOptions.RemoveEmptyEntries);
                            if (!sourameneChecker && type != CertReqTypes.StampEP && type != CertReqTypes.RRO_stamp)
                            {
                                foreach (string str in sr)
                                {
                                    if (str.Trim(new char[] { '-', '`', '‘', '.', '\''}).Length == 1)
                                    {
                                        sourameneChecker = true;
                                        break;
                                    }
                                }
                            }

							newReq.PairCertif = true;
							switch (type)
							{
								case CertReqTypes.StampEP:
									newReq.ReqType = CertReqTypes.StampPRK;
									break;
								case CertReqTypes.Chief:
									newReq.ReqType = CertReqTypes.Chief_PRK;
									break;
								case CertReqTypes.Accountant:
									newReq.ReqType = CertReqTypes.Accountant_PRK;
									break;
								case CertReqTypes.Employee:
									newReq.ReqType = CertReqTypes.Employee_PRK;
									break;
								case CertReqTypes.PH:
									newReq.ReqType = CertReqTypes.PH_PRK;
									break;
                                case CertReqTypes.RRO_stamp:
                                    newReq.ReqType = CertReqTypes.RRO_stamp;
                                    break;
                                case CertReqTypes.RRO_sen_cassier:
                                    newReq.ReqType = CertReqTypes.RRO_sen_cassier;
                                    break;
                                case CertReqTypes.RRO_cassier:
                                    newReq.ReqType = CertReqTypes.RRO_cassier;
                                    break;
                                case CertReqTypes.RRO_Reg_Admin:
                                    newReq.ReqType = CertReqTypes.RRO_Reg_Admin;
                                    break;
							}
							newReq.cskType = 9;
                            newReq.newCertInfo = new ReqCertInfo()
							{
								DRFO = row.Cells["DRFO"].Value.ToString(),
                                EDDRU = row.Cells["EDDRU"].Value.ToString(),
								Name = row.Cells["Name"].Value.ToString().Trim(),
								GivenName = row.Cells["GName"].Value.ToString().Trim(),
								Title = row.Cells["Title"].Value.ToString(),
								EMail = row.Cells["EMail"].Value.ToString(),
							};
							bHaveChoice = true;
                            this._SelectedCertRequests.Add(newReq);
						}
                        else if (Convert.ToBoolean(row.Cells["forcrypt"].Value))
                        {
                            // This switch has branches only for the non-RRO types and
                            // RRO_Reg_Admin; the RRO stamp and cashier types have no
                            // encryption-only mapping.
                            switch (type)
                            {
                                case CertReqTypes.StampEP:
                                    newReq.ReqType = CertReqTypes.StampCrypt;
                                    break;
                                case CertReqTypes.Chief:
                                    newReq.ReqType = CertReqTypes.ChiefCrypt;
                                    break;
                                case CertReqTypes.Accountant:
                                    newReq.ReqType = CertReqTypes.AccountantCrypt;
                                    break;
                                case CertReqTypes.Employee:
                                    newReq.ReqType = CertReqTypes.EmployeeCrypt;
                                    break;
                                case CertReqTypes.PH:
                                    newReq.ReqType = CertReqTypes.PhCrypt;
                                    break;
                                case CertReqTypes.RRO_Reg_Admin:
                                    newReq.ReqType = CertReqTypes.RRO_Reg_Admin;
                                    break;
                            }
                            newReq.cskType = 9;
                            newReq.newCertInfo = new ReqCertInfo()
                            {
                                DRFO = row.Cells["DRFO"].Value.ToString(),
                                EDDRU = row.Cells["EDDRU"].Value.ToString(),
                                Name = row.Cells["Name"].Value.ToString().Trim(),
                                GivenName = row.Cells["GName"].Value.ToString().Trim(),
                                Title = row.Cells["Title"].Value.ToString(),
                                EMail = row.Cells["EMail"].Value.ToString(),
                            };
                            bHaveChoice = true;
                            this._SelectedCertRequests.Add(newReq);
                        }
                    }
				}

                // Asked after the loop, so it appears once however many rows have short name
                // parts.
                if (sourameneChecker && MsgBox.Show("Переконайтесь в тому, що ПІБ вказано повністю. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                {
                    return;
                }

				// If the user goes on with no row selected, _SelectedCertRequests stays empty. The
				// All check in CreateReqParams is then true for the empty list, so it sets
				// HasMoney without calling CheckSmartIdMoney.
				if (!bHaveChoice && MsgBox.Show("Увага! Не обрано жодної заявки на сертифікат шифрування. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                {
                    return;
                }

				// Setting DialogResult on a form shown modally closes it and returns OK to the
				// caller.
				this.DialogResult = DialogResult.OK;
			}
		}

        /// <summary>
        /// Runs every check instead of stopping at the first failure, so the user sees all the
        /// messages at once. Only an empty organisation name or an empty contact name shows a
        /// message here. A bad organisation code, disallowed letters in the contact name or a
        /// failed phone check only set the flag.
        /// </summary>
        private bool CheckFields()
        {
            bool error = false;

            if (!CheckEdrpou(this.uTEdEdrpou.Text))
            {
                error = true;
            }

            if (string.IsNullOrEmpty(this.uTEdOrgName.Text.Trim()))
            {
                MsgBox.Show("Поле \"Назва організації\" не може бути порожнім");
                error = true;
            }

            string pibOsob = this.uTEdPIBOsob.Text;
            if (string.IsNullOrEmpty(pibOsob.Trim()))
            {
                MsgBox.Show("Поле \"П.І.Б контактної особи\" не може бути порожнім");                
                error = true;
            }
            else if(!CheckUkrainianLetters(pibOsob) || !CheckSpecSymbols(pibOsob))
            {                
                error = true;
            }

            if (!OrgFunc.PhoneCheck(this.uTEdTelOsob.Text))
            {                
                error = true;
            }

            return !error;
        }

        /// <summary>
        /// Ticking or unticking forsign copies the same state to forcrypt, so the two flags move
        /// together; this is why LoadGridValues can hide the forcrypt column.
        /// </summary>
        private void ugReq_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
            int row = Convert.ToInt16(e.Cell.Row.Cells["id"].Value);
            if (GetCellVal(e.Cell, "forsign") && e.Cell.Column.Key == "forsign")
            {
                SetCell(e.Cell, "forcrypt", true);
            }
            else if (e.Cell.Column.Key == "forsign")
            {
                SetCell(e.Cell, "forcrypt", false);
            }

            // Type id 5 is the one ugReq_AfterRowUpdate assigns to "Фізична особа". For that type,
            // a FormMsgPhys dialog opens when the changed cell is now ticked and the two flags
            // differ.
            if (row == 5)
            {
                bool change = GetCellVal(e.Cell, e.Cell.Column.Key);
                bool forsign = GetCellVal(e.Cell, "forsign");
                bool forcrypt = GetCellVal(e.Cell, "forcrypt");
                if (change && forsign != forcrypt)
                {
                    FormMsgPhys f = new FormMsgPhys();
                    f.ShowDialog();
                }
            }

            // виправлення неактуальних grid даних
            ugReq.UpdateData();

            // Change row data
            if (e.Cell.Column.Key == "reqTypeName")
            {
                // A new type was chosen in the drop-down, so RefreshView(true) refills the row's
                // cells for that type.
                this.RefreshView(true);
            }
        }

        /// <summary>
        /// Reads the cell's Text, not its Value, and compares it with "True"; empty text counts as
        /// false.
        /// </summary>
        private bool GetCellVal(Infragistics.Win.UltraWinGrid.UltraGridCell cell, string col)
        {
            return cell.Row.Cells[col].Text == "True";
        }

        private void SetCell(Infragistics.Win.UltraWinGrid.UltraGridCell cell, string col, bool val)
        {
            cell.Row.Cells[col].Value = val;
        }

        /// <summary>
        /// Shared by the city, region, organisation name and dialog password editors, which need
        /// only a recheck of the OK button.
        /// </summary>
        private void uTEd_TextChanged(object sender, EventArgs e)
        {
            this.EnableOkBtn();
        }
        private void uTEdEdrpou_TextChanged(object sender, EventArgs e)
        {
            // Red text marks, while typing, a code that is neither 8 to 10 digits nor a passport.
            this.uTEdEdrpou.Appearance.ForeColor = CheckEdrpou(uTEdEdrpou.Text) ? Color.Black : Color.Red;
            this.EnableOkBtn();
        }

        private void uTEdPIBOsob_TextChanged(object sender, EventArgs e)
        {
            // Colours the text only by CheckUkrainianLetters; CheckFields also applies
            // CheckSpecSymbols before leaving the first tab.
            this.uTEdPIBOsob.Appearance.ForeColor = CheckUkrainianLetters(uTEdPIBOsob.Text) ? Color.Black : Color.Red;
            this.EnableOkBtn();
        }

        private void uTEdTelOsob_TextChanged(object sender, EventArgs e)
        {
            this.uTEdTelOsob.Appearance.ForeColor = OrgFunc.PhoneCheck(uTEdTelOsob.Text) ? Color.Black : Color.Red;
            this.EnableOkBtn();
        }
        private void utxt_Enter(object sender, EventArgs e)
        {
            ShowToolTip(sender);
        }

        /// <summary>
        /// Shows the tooltip set in InitializeComponent for the editor that received focus;
        /// utxt_Leave hides it again when focus moves away.
        /// </summary>
        private void ShowToolTip(object sender)
        {
            Control txt = sender as Control;
            if (txt != null)
            {
                System.Drawing.Point p = this.PointToScreen(txt.Bounds.Location);
                this.uToolTipMgr.ShowToolTip(txt, p);
            }
        }

        private void utxt_Leave(object sender, EventArgs e)
        {
            this.uToolTipMgr.HideToolTip();
        }

        /// <summary>
        /// Gives stamp rows (organisation or RRO stamp) the DocSigner.pech image and every other
        /// row DocSigner.sot.
        /// </summary>
        private void ugReq_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            CertReqTypes crt = (CertReqTypes)Convert.ToInt16(e.Row.Cells["id"].Value);
            
            if (crt == CertReqTypes.StampEP || crt == CertReqTypes.RRO_stamp)
            {
                e.Row.Cells["reqTypeName"].Appearance.Image = DocSigner.pech;
            }
            else
            {
                e.Row.Cells["reqTypeName"].Appearance.Image = DocSigner.sot;
            }
        }

        #endregion Events

        /// <summary>
        /// Copies every editor value into reqParams and builds the two address strings, using
        /// _SelectedCertRequests from the last second-step OK click. When every request is
        /// RRO_Reg_Admin, the money check is skipped. Otherwise CheckSmartIdMoney gets the
        /// organisation code, its legal-entity flag, the certificate count, the two-year flag, the
        /// DRFO values of the non-admin requests and the RRO mode. cancelGenRequest reports a
        /// GenRequestsOnly result to the caller.
        /// </summary>
        public CertReqParams CreateReqParams(out bool cancelGenRequest)
		{
			this.reqParams.SelectedCertRequests = this._SelectedCertRequests;            
            this.reqParams.PIBOsob = this.uTEdPIBOsob.Text;
            this.reqParams.TelOsob = this.uTEdTelOsob.Text;

            this.reqParams.DialogPswd = this.uTEdDialogPswd.Text;

            this.reqParams.orgInfo.Edrpou = this.uTEdEdrpou.Text;
            this.reqParams.orgInfo.OrgName = this.uTEdOrgName.Text;
            this.reqParams.orgInfo.OrgCityType = this.uTEdCityType.Text;
            this.reqParams.orgInfo.OrgCity = this.uTEdCity.Text;
            this.reqParams.orgInfo.OrgStreetType = this.uTEdStreetType.Text;
            this.reqParams.orgInfo.OrgStreet = this.uTEdStreet.Text;
            this.reqParams.orgInfo.OrgZip = this.uTEdZip.Text;
            this.reqParams.orgInfo.OrgObl = this.uTEdArea.Text;
            this.reqParams.orgInfo.OrgKoatu = this.orgKoatu;
            this.reqParams.orgInfo.BuildNum = this.uTEdBuildNum.Text;
            this.reqParams.orgInfo.BuildLetter = this.uTEdBuildLetter.Text;
            this.reqParams.orgInfo.CorpusNum = this.uTEdCorpsNum.Text;
            this.reqParams.orgInfo.ApartType = uTEdApartType.Text;
            this.reqParams.orgInfo.ApartNum = this.uTEdAppartment.Text;

            // The short form stops at the apartment; the full form adds locality, region and
            // postal code.
            this.reqParams.orgInfo.ShortAddress = BuildAddress(reqParams.orgInfo, false);
            this.reqParams.orgInfo.Address = BuildAddress(reqParams.orgInfo, true);

            this.reqParams.Publish = ucePublishing.Checked;
			this.reqParams.Year = this._Year;
            this.reqParams.AddKartka = this.uceKartka.Checked;
            this.reqParams.AddLName = this.uceList.Checked;

            if (_SelectedCertRequests.All(r => r.ReqType == CertReqTypes.RRO_Reg_Admin))
            {
                this.reqParams.SmartIdMoney = SmartIdMoneyCheckResult.HasMoney;
            }
            else
            {
                // RRO_Reg_Admin requests are left out of the DRFO list passed here.
                this.reqParams.SmartIdMoney = CertReqHelper.CheckSmartIdMoney(reqParams.orgInfo.Edrpou, CertReqHelper.IsFirmJur(reqParams.orgInfo.Edrpou), _SelectedCertRequests.CoutnCerts(), this._Year == 2, _SelectedCertRequests.Where(r => r.ReqType != CertReqTypes.RRO_Reg_Admin).Select(r => r.newCertInfo.DRFO).ToList(), this._IsRROMode, false);
            }

            cancelGenRequest = this.reqParams.SmartIdMoney == SmartIdMoneyCheckResult.GenRequestsOnly;
			
            return this.reqParams;
		}

        /// <summary>
        /// Appends only the non-empty parts, each with its own leading separator, and trims leading
        /// spaces and commas at the end. For example, street type "вул.", street "Шевченка",
        /// building "5", letter "А" and apartment "12" with no apartment type give "вул. Шевченка,
        /// буд. 5/А, кв. 12". With only building "5", the raw ", буд. 5" is trimmed to "буд. 5".
        /// With full set, the locality, the region with " обл." and the postal code follow.
        /// </summary>
        private string BuildAddress(ReqOrgInfo orgInfo, bool full)
        {
            StringBuilder sb = new StringBuilder();
            // The reference book turns the apartment type and locality type names into their short
            // names.
            IRefBook refBook = MELVILIA.Config.MELVILIAEnvironment.GetObject<IRefBook>();

            if (!string.IsNullOrEmpty(orgInfo.OrgStreetType))
            {
                sb.Append(orgInfo.OrgStreetType);
            }

            if (!string.IsNullOrEmpty(orgInfo.OrgStreet))
            {
                sb.Append(" ");
                sb.Append(orgInfo.OrgStreet);
            }

            if (!string.IsNullOrEmpty(orgInfo.BuildNum))
            {
                sb.Append(", буд. ");
                sb.Append(orgInfo.BuildNum);
            }

            if (!string.IsNullOrEmpty(orgInfo.BuildLetter))
            {

                sb.Append("/");
                sb.Append(orgInfo.BuildLetter);
            }

            if (!string.IsNullOrEmpty(orgInfo.CorpusNum))
            {
                sb.Append(", корпус ");
                sb.Append(orgInfo.CorpusNum);
            }

            if (!string.IsNullOrEmpty(orgInfo.ApartNum))
            {
                if (!string.IsNullOrEmpty(orgInfo.ApartType))
                {
                    var apartData = refBook.GetRecordDirect("HBDMAINO_KVTYPE", "NAME", orgInfo.ApartType);
                    // Count > 1 is the "record found" test this form uses for reference lookups;
                    // when a record is found, its SHORTNAME replaces the default "кв." prefix.
                    if (apartData.Count > 1)
                    {
                        sb.Append(", ");
                        sb.Append(apartData["SHORTNAME"].ToString());
                        sb.Append(" ");
                    }
                    else
                    {
                        sb.Append(", кв. ");
                    }
                }
                else
                {
                    sb.Append(", кв. ");
                }
                sb.Append(orgInfo.ApartNum);
            }

            if (full)
            {
                if (!string.IsNullOrEmpty(orgInfo.OrgCity))
                {
                    // When the city type is set but not found in the reference book, only the
                    // separator is written before the city.
                    if (!string.IsNullOrEmpty(orgInfo.OrgCityType))
                    {
                        var cityData = refBook.GetRecordDirect("HB_CITYTYPE", "NAME", orgInfo.OrgCityType);
                        if (cityData.Count > 1)
                        {
                            sb.Append(", ");
                            sb.Append(cityData["SHORTNAME"].ToString());
                            sb.Append(" ");
                        }
                        else
                        {
                            sb.Append(", ");
                        }
                    }
                    else
                    {
                        sb.Append(", ");
                    }
                    sb.Append(orgInfo.OrgCity);
                }

                if (!string.IsNullOrEmpty(orgInfo.OrgObl))
                {
                    sb.Append(", ");
                    sb.Append(orgInfo.OrgObl);
                    sb.Append(" обл.");
                }

                if (!string.IsNullOrEmpty(orgInfo.OrgZip))
                {
                    sb.Append(", ");
                    sb.Append(orgInfo.OrgZip);
                }            
            }

            try
            {
                // TrimStart removes the separators left when the first parts are empty, such as
                // the space before the street or the comma before "буд.".
                return sb.ToString().TrimStart(new char[] { ' ', ',' }); ;
            }
            catch   
            {                
                return string.Empty;    
            }
        }

        /// <summary>
        /// Flips the term between 2 years and 1 year and updates the link text to match.
        /// </summary>
        private void llTerm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this._Year == 2)
            {
                this._Year = 1;
                llTerm.Text = "1 рік";
            }
            else
            {
                this._Year = 2;
                llTerm.Text = "2 роки";
            }
        }

		/// <summary>
		/// On the first tab it closes the dialog with Cancel. On the second it only goes back to
		/// tab 0. The grid keeps its edits, and because _Loaded stays true, the next OK refreshes
		/// only the stamp rows.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (winState == ReqWindowState.OrgInfo)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (winState == ReqWindowState.ReqsInfo)
			{
                btnCancel.Text = "Скасувати";
                winState = ReqWindowState.OrgInfo;
				utc_Main.SelectedTab = utc_Main.Tabs[0];
			}
		}

		/// <summary>
		/// The first loop runs on every call, so stamp rows follow edits to the organisation code
		/// and name on tab 0. RRO stamps are numbered in grid order; for example, two stamp rows
		/// become "Печатка №1 для РРО &lt;name&gt;" and "Печатка №2 для РРО &lt;name&gt;". The rest
		/// runs once: person rows are filled from the firm record, and the grid columns are
		/// adjusted.
		/// </summary>
		private void LoadGridValues()
		{
            int rroStampNum = 0;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugReq.Rows)
            {
                int id = Convert.ToInt16(row.Cells["id"].Value);

                if (id == 0)
                {
                    row.Cells["DRFO"].Value = this.uTEdEdrpou.Text;
                    row.Cells["Name"].Value = this.uTEdOrgName.Text;
                }
                if (id == (int)CertReqTypes.RRO_stamp)
                {
                    row.Cells["DRFO"].Value = this.uTEdEdrpou.Text;
                    row.Cells["Name"].Value = "Печатка №" + (++rroStampNum) + " для РРО " + this.uTEdOrgName.Text;
                }
            }

            if (_Loaded)
            {
                return;                
            }

            IOrg orgHelper = ObjHelper.GetOrg;
            
            // The values come back in the order of the requested field names: index 0 goes to
            // DRFO, 1 to Name, 2 and 3 joined by a space to GName, and 4 to Title.
            object[] head = orgHelper.GetOrgFieldsByCode(Client.Globals.CurrentFirm, new string[] { "LEADINDTAX", "LEADLASTNAME", "LEADNAME", "LEADPATRONYM", "LEADPOS" });
            object[] mainAccount = orgHelper.GetOrgFieldsByCode(Client.Globals.CurrentFirm, new string[] { "CHIEFACCINDTAX", "CHIEFACCLASTNAME", "CHIEFACCNAME", "CHIEFACCPATRONYM", "CHIEFACCPOS" });

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugReq.Rows)
            {
                int id = Convert.ToInt16(row.Cells["id"].Value);
                switch (id)
                {
                    case (int)CertReqTypes.Chief:
                        // A missing value becomes an empty string instead of failing in ToString.
                        row.Cells["DRFO"].Value = (head[0] ?? string.Empty).ToString();
                        row.Cells["Name"].Value = (head[1] ?? string.Empty).ToString();
                        row.Cells["GName"].Value = (head[2] ?? string.Empty).ToString() + " " + (head[3] ?? string.Empty).ToString();
                        row.Cells["Title"].Value = (head[4] ?? string.Empty).ToString();
                        break;
                    case (int)CertReqTypes.Accountant:
                        row.Cells["DRFO"].Value = (mainAccount[0] ?? string.Empty).ToString();
                        row.Cells["Name"].Value = (mainAccount[1] ?? string.Empty).ToString();
                        row.Cells["GName"].Value = (mainAccount[2] ?? string.Empty).ToString() + " " + (mainAccount[3] ?? string.Empty).ToString();
                        row.Cells["Title"].Value = (mainAccount[4] ?? string.Empty).ToString();
                        break;
                    case (int)CertReqTypes.RRO_sen_cassier:
                        row.Cells["Title"].Value = "Старший касир";
                        break;
                    case (int)CertReqTypes.RRO_cassier:
                        row.Cells["Title"].Value = "Касир";
                        break;
                    // The registration admin row gets the head's personal data with a fixed title.
                    case (int)CertReqTypes.RRO_Reg_Admin:
                        row.Cells["DRFO"].Value = (head[0] ?? string.Empty).ToString();
                        row.Cells["Name"].Value = (head[1] ?? string.Empty).ToString();
                        row.Cells["GName"].Value = (head[2] ?? string.Empty).ToString() + " " + (head[3] ?? string.Empty).ToString();
                        row.Cells["Title"].Value = "Адміністратор реєстрації";
                        break;
                }

                // для подвійних сертифікатів - почті в два серта одна і та же. 
                if (Convert.ToBoolean(row.Cells["forcrypt"].Value) || Convert.ToBoolean(row.Cells["forsign"].Value))
                    row.Cells["EMail"].Value = this.reqParams.orgInfo.EMail;
            }


            // The position column is hidden for firms that are not legal entities.
            if (!Client.Globals.IsCurrFirmJur)
            {
                this.ugReq.DisplayLayout.Bands[0].Columns["Title"].Hidden = true;
            }

            // forcrypt is hidden because ugReq_CellChange keeps it equal to forsign, and forsign
            // is relabelled simply "Certificate".
            this.ugReq.DisplayLayout.Bands[0].Columns["forcrypt"].Hidden = true;
            this.ugReq.DisplayLayout.Bands[0].Columns["forsign"].Header.Caption = "Сертифікат";
            this._Loaded = true;
		}

        /// <summary>
        /// Turns the chosen type name back into an id after a row is committed; the names must
        /// match those added in FillReqTypesDs. A name not listed here leaves the id unchanged.
        /// EnableOkBtn then recolours the grid.
        /// </summary>
        private void ugReq_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            switch (Convert.ToString(e.Row.Cells["reqTypeName"].Value))
            {
                case "Печатка установи":                     
                    e.Row.Cells["id"].Value = 0;                    
                    break;
				case "Керівник":
					e.Row.Cells["id"].Value = 1;
					break;
				case "Бухгалтер":
					e.Row.Cells["id"].Value = 2;
					break;
				case "Співробітник":
					e.Row.Cells["id"].Value = 4;
					break;
				case "Фізична особа":
					e.Row.Cells["id"].Value = 5;
					break;
                case "Печатка РРО":
                    e.Row.Cells["id"].Value = 16;
                    break;
                case "Старший касир РРО":
                    e.Row.Cells["id"].Value = 17;
                    break;
                case "Касир РРО":
                    e.Row.Cells["id"].Value = 18;
                    break;
                case "Адміністратор реєстрації":
                    e.Row.Cells["id"].Value = 19;
                    break;
            }
            this.EnableOkBtn();            
        }

        /// <summary>
        /// Opens the PHYSPERSONS picker for person rows; organisation stamp rows (id 0) ignore the
        /// button. A chosen record fills DRFO, the surname, and the given name plus patronymic;
        /// registration-admin rows also get their fixed title.
        /// </summary>
        private void ugReq_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (Convert.ToInt16(e.Cell.Row.Cells["id"].Value) == 0)
            {
                return;
            }

            Dictionary<string, object> rec = FormZvitSpr.GetRecord("PHYSPERSONS", null);

            // Count > 1 is taken as a chosen record; otherwise the row is left unchanged.
            if (rec.Count > 1)
            {
                e.Cell.Row.Cells["DRFO"].Value = rec["NUM"].ToString();
                e.Cell.Row.Cells["Name"].Value = rec["LASTNAME"].ToString();
                e.Cell.Row.Cells["GName"].Value = rec["FIRSTNAME"].ToString() + " " + rec["MIDDLENAME"].ToString();
                
                if(Convert.ToInt16(e.Cell.Row.Cells["id"].Value) == (int)CertReqTypes.RRO_Reg_Admin)
                {
                    e.Cell.Row.Cells["Title"].Value = "Адміністратор реєстрації";
                }
            }
        }

        #region RefreshView
        private void ugReq_AfterRowActivate(object sender, EventArgs e)
        {
            this.RefreshView(false);
        }

        /// <summary>
        /// Style and CellActivation are set on the band's columns, so they apply to every row and
        /// follow the type of the active row. Stamp rows get plain editors and locked person
        /// columns, while other rows get picker buttons and editable columns. With cellChanged set,
        /// the row's cells are also refilled for the new type.
        /// </summary>
        private void RefreshView(bool cellChanged)
        {
            if (!this.ugReq.ActiveRow.IsDataRow)
            {
                return;
            }

            int reqInd = Convert.ToInt16(this.ugReq.ActiveRow.Cells["id"].Value);
            int rowInd = this.ugReq.ActiveRow.Index;

            if (reqInd == 0 || reqInd == (short)CertReqTypes.RRO_stamp)
            {
                if (cellChanged)
                {
                    this.ugReq.ActiveRow.Cells["DRFO"].Value = this.uTEdEdrpou.Text;
                    // In RRO mode the number comes from GetRROStampCnt, the count of RRO stamp
                    // rows in the grid.
                    this.ugReq.ActiveRow.Cells["Name"].Value = this._IsRROMode ?  $"Печатка №{GetRROStampCnt()} для РРО {this.uTEdOrgName.Text}" : this.uTEdOrgName.Text;
                    this.ugReq.ActiveRow.Cells["EDDRU"].Value = string.Empty;
                    this.ugReq.ActiveRow.Cells["GName"].Value = string.Empty;
                    this.ugReq.ActiveRow.Cells["Title"].Value = string.Empty;
                }
                
                this.ugReq.DisplayLayout.Bands[0].Columns["DRFO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
                this.ugReq.DisplayLayout.Bands[0].Columns["Name"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;

                this.ugReq.DisplayLayout.Bands[0].Columns["DRFO"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                this.ugReq.DisplayLayout.Bands[0].Columns["EDDRU"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                this.ugReq.DisplayLayout.Bands[0].Columns["GName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                this.ugReq.DisplayLayout.Bands[0].Columns["Title"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                if (cellChanged)
                {
                    if (reqInd == (short)CertReqTypes.RRO_sen_cassier)
                    {
                        this.ugReq.ActiveRow.Cells["Title"].Value = "Старший касир";
                    }
                    if (reqInd == (short)CertReqTypes.RRO_cassier)
                    {
                        this.ugReq.ActiveRow.Cells["Title"].Value = "Касир";
                    }
                }
                
                this.ugReq.DisplayLayout.Bands[0].Columns["DRFO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                this.ugReq.DisplayLayout.Bands[0].Columns["Name"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;

                this.ugReq.DisplayLayout.Bands[0].Columns["DRFO"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                this.ugReq.DisplayLayout.Bands[0].Columns["EDDRU"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                this.ugReq.DisplayLayout.Bands[0].Columns["GName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                this.ugReq.DisplayLayout.Bands[0].Columns["Title"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // The first row in RRO mode, or the first two rows otherwise, cannot change type or be
            // deleted. For example, for a legal-entity firm rows 0 and 1 are the stamp and the
            // chief.
            if (rowInd < (_IsRROMode ? 1 : 2))
            {
                this.ugReq.DisplayLayout.Bands[0].Columns["reqTypeName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                this.tbManager.Tools["del_rec"].SharedProps.Enabled = false;
            }
            else
            {
                this.ugReq.DisplayLayout.Bands[0].Columns["reqTypeName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                this.tbManager.Tools["del_rec"].SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Counts the rows with the RRO stamp id across the whole grid.
        /// </summary>
        private int GetRROStampCnt()
        {
            int ret = 0;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugReq.Rows)
            {
              if (Convert.ToInt16(row.Cells["id"].Value) == (int)CertReqTypes.RRO_stamp)
              {
                  ret++;
              }
            }

            return ret;
        }

		/// <summary>
		/// "add_rec" appends a ticked accountant row, or a ticked cashier row in RRO mode.
		/// "del_rec" deletes the active row without asking and disables itself. The last row is
		/// then made active, and EnableOkBtn revalidates.
		/// </summary>
		private void tbManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
            if (e.Tool.Key == "add_rec")
			{
                if (!_IsRROMode)
                {
                    this.dsReqTypes.Rows.Add(new object[] { 2, "Бухгалтер", true, true });
                }
                else
                {
                    dsReqTypes.Rows.Add(new object[] { 18, "Касир РРО", true, true });
                }
			}
			else if (e.Tool.Key == "del_rec")
			{
				e.Tool.SharedProps.Enabled = false;
                this.ugReq.ActiveRow.Delete(false);
			}

            this.ugReq.ActiveRow = this.ugReq.Rows[this.ugReq.Rows.Count - 1];
			this.EnableOkBtn();
        }
        #endregion RefreshView

        private void utc_Main_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            this.EnableOkBtn();
        }

        /// <summary>
        /// Accepts exactly 8, 9 or 10 digits, or whatever OrgHelper.IsPassport accepts; for example
        /// "1234567" (7 digits) can pass only through the passport check.
        /// </summary>
        private bool CheckEdrpou(string edrpou)
        {
            return
                System.Text.RegularExpressions.Regex.IsMatch(edrpou, "^[0-9]{10}$") ||
                System.Text.RegularExpressions.Regex.IsMatch(edrpou, "^[0-9]{9}$") ||
                System.Text.RegularExpressions.Regex.IsMatch(edrpou, "^[0-9]{8}$") ||
                OrgHelper.IsPassport(edrpou);
        }

        /// <summary>
        /// Allows Cyrillic а–я and А–Я except ы, э, ъ, ё and their capitals, plus і, ї, є, ґ and
        /// their capitals, space, dot, hyphen, parentheses and the three apostrophe forms. Any
        /// other character, including Latin letters and digits, gives false, and an empty string
        /// gives true. For example, "Іван-Петро" passes and "Ivan" fails at its first letter.
        /// </summary>
        private bool CheckUkrainianLetters(string PIB)
        {
            for (int i = 0; i < PIB.Length; i++)
            {
                if ((PIB[i] < 'а' || PIB[i] > 'я' || PIB[i] == 'ы' || PIB[i] == 'э' || PIB[i] == 'ъ' || PIB[i] == 'ё')
                    && (PIB[i] < 'А' || PIB[i] > 'Я' || PIB[i] == 'Ы' || PIB[i] == 'Э' || PIB[i] == 'Ъ' || PIB[i] == 'Ё')
                    && (PIB[i] != ' ') && (PIB[i] != '.') && (PIB[i] != 'І') && (PIB[i] != 'і') && (PIB[i] != 'Ї') && (PIB[i] != 'ї') && (PIB[i] != 'Є') && (PIB[i] != 'є') && (PIB[i] != 'Ґ') && (PIB[i] != 'ґ') && (PIB[i] != '\'') && (PIB[i] != '`') && (PIB[i] != '‘') && (PIB[i] != '-') && (PIB[i] != '(') && (PIB[i] != ')'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Allows letters of any script, whitespace, hyphen, dot, parentheses and the three
        /// apostrophe forms; digits and other punctuation give false. Callers use it together with
        /// CheckUkrainianLetters.
        /// </summary>
        private bool CheckSpecSymbols(string PIB)
        {
            foreach (var letter in PIB)
            {
                if (!char.IsLetter(letter) && !char.IsWhiteSpace(letter) && letter != '-' && letter != '\'' && letter != '`' && letter != '‘' && letter != '.' && letter != '(' && letter != ')')
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false if the mail provider's domain check rejects the address of any ticked row;
        /// the provider's error text is discarded.
        /// </summary>
        private bool CorrectMails()
        {
            bool mailsOk = true;

            Dictionary<string, bool> checked_mails = new Dictionary<string, bool>();
            IZMail provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugReq.Rows)
            {
                // Only rows with the signing or the encryption flag set are checked here. A row
                // with neither flag set is not checked and is painted black. Each distinct
                // lower-cased, trimmed address is sent to the mail
                // provider once. A repeated address reuses the cached result, so rows sharing an
                // address get the same colour.
                if (Convert.ToBoolean(row.Cells["forsign"].Value) || Convert.ToBoolean(row.Cells["forcrypt"].Value))
                {
                    string mail = row.Cells["email"].Value.ToString().Trim().ToLower();
                    if (checked_mails.ContainsKey(mail))
                    {
                        if (checked_mails[mail] == false)
                        {
                            row.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            mailsOk = false;
                        }
                        else
                        {
                            row.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        string errMsg = string.Empty;
                        bool mailRep = provider.CheckDomainMailAddress(mail, out errMsg);

                        checked_mails.Add(mail, mailRep);
                        if (!mailRep)
                        {
                            row.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            mailsOk = false;
                        }
                        else
                        {
                            row.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    row.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                }
            }

            return mailsOk;
        }

        /// <summary>
        /// "show" opens the region picker and copies the chosen name, and the other button clears
        /// the field. Both paths end with EnableOkBtn, since the region is a required first-tab
        /// field.
        /// </summary>
        private void uTEdArea_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                Dictionary<string, object> rec = FormZvitSpr.GetRecord("hbregion", null);
                if (rec.Count > 1)
                {
                    this.uTEdArea.Text = rec["NAME"].ToString();
                }
            }
            else
            {
                this.uTEdArea.Clear();
            }

            this.EnableOkBtn();
        }

        /// <summary>
        /// The locality picker is narrowed to the region named in the region editor, when that
        /// region is found. Picking a locality also replaces orgKoatu and recomputes _IsCapital,
        /// which enables or disables the region editor. Clearing the field leaves orgKoatu as it
        /// was.
        /// </summary>
        private void uTEdCity_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                Dictionary<string, object> recRegion = ObjHelper.GetRefBook.GetRecordDirect("HBREGION", "NAME", uTEdArea.Text);
                long? locRegion = null;
                if (recRegion.Count > 0)
                {
                    locRegion = Convert.ToInt64(recRegion["CODE"]);
                }

                Dictionary<string, object> rec = FormZvitSpr.GetRecord("hblocality", null, null, locRegion);
                if (rec.Count > 1)
                {
                    this.uTEdCity.Text = rec["NAME"].ToString();
                    this.orgKoatu = rec["C_KOATU"].ToString();

                    if (!string.IsNullOrEmpty(orgKoatu) && orgKoatu == "8000000000")
                    {                        
                        _IsCapital = true;
                    }
                    else
                    {
                        _IsCapital = false;
                    }

                    this.uTEdArea.Enabled = !_IsCapital;                    
                }
            }
            else
            {
                this.uTEdCity.Clear();
            }
            this.EnableOkBtn();
        }

        /// <summary>
        /// Street, street type, locality type and apartment type are not required by EnableOkBtn,
        /// so these handlers do not call it.
        /// </summary>
        private void uTEdStreet_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                Dictionary<string, object> rec = FormZvitSpr.GetRecord("hbstreet", null);
                if (rec.Count > 1)
                {
                    this.uTEdStreet.Text = rec["NAME"].ToString();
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
                Dictionary<string, object> rec = FormZvitSpr.GetRecord("HB_CITYTYPE", null);
                if (rec.Count > 1)
                {
                    this.uTEdCityType.Text = rec["NAME"].ToString();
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
                Dictionary<string, object> rec = FormZvitSpr.GetRecord("hbstreetcat", null);
                if (rec.Count > 1)
                {
                    this.uTEdStreetType.Text = rec["NAME"].ToString();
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
                Dictionary<string, object> rec = FormZvitSpr.GetRecord("HBDMAINO_KVTYPE", null);
                if (rec.Count > 1)
                {
                    this.uTEdApartType.Text = rec["NAME"].ToString();
                }
            }
            else
            {
                this.uTEdApartType.Clear();
            }
        }

        /// <summary>
        /// Any change of the consent box makes bntOk_Click ask its publication question again.
        /// </summary>
        private void ucePublishing_CheckedChanged(object sender, EventArgs e)
        {
            publishCheck = false;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer's components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two wizard-style tabs, the request grid with a hidden id column over ten data
        /// source columns, and the add/delete toolbar. bntOk starts disabled with the caption
        /// "Next". The city, region, organisation name and dialog password editors share
        /// uTEd_TextChanged, while the organisation code, contact name and phone editors have
        /// handlers that also recolour their text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Поле Місто має бути заповнено", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Поле Область має бути заповнено", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Може бути вказано серію та номер паспорта або 8-10 цифр", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Це будь-яке слово чи словосполучення, яке слугує підтвердженням в разі, якщо потрібно заблокувати даний сертифікат в телефонному режимі", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCrtCertReq));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(resources.GetString("uTEdPIBOsob.UltraToolTip"), Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Контактний телефон відповідальної особи.", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("reqTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("forsign");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("forcrypt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRFO");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDDRU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMail");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("reqTypeName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("forsign");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("forcrypt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DRFO");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("EDDRU");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Title");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("EMail");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uTEdApartType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdCorpsNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdBuildLetter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdStreetType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdCityType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdAppartment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdBuildNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdStreet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdArea = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdZip = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.panelOrg = new System.Windows.Forms.Panel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uTEdEdrpou = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdOrgName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uTEdDialogPswd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdPIBOsob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdTelOsob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.uceList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceKartka = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugReq = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.llTerm = new System.Windows.Forms.LinkLabel();
            this.ulblTerm = new Infragistics.Win.Misc.UltraLabel();
            this.ucePublishing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.dsReqTypes = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bntOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.utc_Main = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.uToolTipMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdApartType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdCorpsNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdBuildLetter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdStreetType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdCityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdAppartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdBuildNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdZip)).BeginInit();
            this.panelOrg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdEdrpou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdOrgName)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdDialogPswd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdPIBOsob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdTelOsob)).BeginInit();
            this.ultraPanel5.ClientArea.SuspendLayout();
            this.ultraPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKartka)).BeginInit();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugReq)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucePublishing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsReqTypes)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utc_Main)).BeginInit();
            this.utc_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel2);
            this.ultraTabPageControl1.Controls.Add(this.panelOrg);
            this.ultraTabPageControl1.Controls.Add(this.panel1);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel5);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1009, 438);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraGroupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 91);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1009, 150);
            this.panel2.TabIndex = 21;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uTEdApartType);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox1.Controls.Add(this.uTEdCorpsNum);
            this.ultraGroupBox1.Controls.Add(this.uTEdBuildLetter);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox1.Controls.Add(this.uTEdStreetType);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Controls.Add(this.uTEdCityType);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox1.Controls.Add(this.uTEdAppartment);
            this.ultraGroupBox1.Controls.Add(this.uTEdCity);
            this.ultraGroupBox1.Controls.Add(this.uTEdBuildNum);
            this.ultraGroupBox1.Controls.Add(this.uTEdStreet);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.uTEdArea);
            this.ultraGroupBox1.Controls.Add(this.uTEdZip);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Location = new System.Drawing.Point(105, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(796, 141);
            this.ultraGroupBox1.TabIndex = 11;
            this.ultraGroupBox1.Text = "Адреса";
            // 
            // uTEdApartType
            // 
            this.uTEdApartType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton1.Width = 22;
            editorButton2.Key = "clear";
            editorButton2.Text = "X";
            editorButton2.Width = 22;
            this.uTEdApartType.ButtonsRight.Add(editorButton1);
            this.uTEdApartType.ButtonsRight.Add(editorButton2);
            this.uTEdApartType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdApartType.Location = new System.Drawing.Point(512, 107);
            this.uTEdApartType.Name = "uTEdApartType";
            appearance1.FontData.ItalicAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.Gray;
            this.uTEdApartType.NullTextAppearance = appearance1;
            this.uTEdApartType.Size = new System.Drawing.Size(183, 24);
            this.uTEdApartType.TabIndex = 24;
            this.uTEdApartType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdApartType_EditorButtonClick);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel14.Location = new System.Drawing.Point(570, 84);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(10, 17);
            this.ultraLabel14.TabIndex = 23;
            this.ultraLabel14.Text = "/";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel13.Location = new System.Drawing.Point(649, 86);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(50, 17);
            this.ultraLabel13.TabIndex = 22;
            this.ultraLabel13.Text = "Корпус";
            // 
            // uTEdCorpsNum
            // 
            this.uTEdCorpsNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEdCorpsNum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdCorpsNum.Location = new System.Drawing.Point(701, 80);
            this.uTEdCorpsNum.Name = "uTEdCorpsNum";
            appearance2.FontData.ItalicAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Gray;
            this.uTEdCorpsNum.NullTextAppearance = appearance2;
            this.uTEdCorpsNum.Size = new System.Drawing.Size(87, 24);
            this.uTEdCorpsNum.TabIndex = 21;
            // 
            // uTEdBuildLetter
            // 
            this.uTEdBuildLetter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEdBuildLetter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdBuildLetter.Location = new System.Drawing.Point(585, 81);
            this.uTEdBuildLetter.Name = "uTEdBuildLetter";
            appearance3.FontData.ItalicAsString = "True";
            appearance3.ForeColor = System.Drawing.Color.Gray;
            this.uTEdBuildLetter.NullTextAppearance = appearance3;
            this.uTEdBuildLetter.Size = new System.Drawing.Size(50, 24);
            this.uTEdBuildLetter.TabIndex = 20;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel10.Location = new System.Drawing.Point(6, 85);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(28, 17);
            this.ultraLabel10.TabIndex = 19;
            this.ultraLabel10.Text = "Тип";
            // 
            // uTEdStreetType
            // 
            this.uTEdStreetType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton3.Width = 22;
            editorButton4.Key = "clear";
            editorButton4.Text = "X";
            editorButton4.Width = 22;
            this.uTEdStreetType.ButtonsRight.Add(editorButton3);
            this.uTEdStreetType.ButtonsRight.Add(editorButton4);
            this.uTEdStreetType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdStreetType.Location = new System.Drawing.Point(512, 26);
            this.uTEdStreetType.Name = "uTEdStreetType";
            this.uTEdStreetType.NullText = "введіть назву вулиці";
            appearance4.FontData.ItalicAsString = "True";
            appearance4.ForeColor = System.Drawing.Color.Gray;
            this.uTEdStreetType.NullTextAppearance = appearance4;
            this.uTEdStreetType.Size = new System.Drawing.Size(276, 24);
            this.uTEdStreetType.TabIndex = 17;
            this.uTEdStreetType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdStreetType_EditorButtonClick);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel9.Location = new System.Drawing.Point(417, 31);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(74, 17);
            this.ultraLabel9.TabIndex = 18;
            this.ultraLabel9.Text = "Тип вулиці";
            // 
            // uTEdCityType
            // 
            this.uTEdCityType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton5.Width = 22;
            editorButton6.Key = "clear";
            editorButton6.Text = "X";
            editorButton6.Width = 22;
            this.uTEdCityType.ButtonsRight.Add(editorButton5);
            this.uTEdCityType.ButtonsRight.Add(editorButton6);
            this.uTEdCityType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdCityType.Location = new System.Drawing.Point(68, 79);
            this.uTEdCityType.Name = "uTEdCityType";
            this.uTEdCityType.NullText = "введіть тип населеного пункту";
            appearance5.FontData.ItalicAsString = "True";
            appearance5.ForeColor = System.Drawing.Color.Gray;
            this.uTEdCityType.NullTextAppearance = appearance5;
            this.uTEdCityType.Size = new System.Drawing.Size(314, 24);
            this.uTEdCityType.TabIndex = 16;
            this.uTEdCityType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdCityType_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel8.Location = new System.Drawing.Point(418, 112);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(58, 17);
            this.ultraLabel8.TabIndex = 15;
            this.ultraLabel8.Text = "Кв./офіс";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel11.Location = new System.Drawing.Point(6, 111);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(42, 17);
            this.ultraLabel11.TabIndex = 13;
            this.ultraLabel11.Text = "Назва";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel12.Location = new System.Drawing.Point(418, 85);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(59, 17);
            this.ultraLabel12.TabIndex = 14;
            this.ultraLabel12.Text = "Будинок";
            // 
            // uTEdAppartment
            // 
            this.uTEdAppartment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEdAppartment.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdAppartment.Location = new System.Drawing.Point(701, 107);
            this.uTEdAppartment.Name = "uTEdAppartment";
            appearance6.FontData.ItalicAsString = "True";
            appearance6.ForeColor = System.Drawing.Color.Gray;
            this.uTEdAppartment.NullTextAppearance = appearance6;
            this.uTEdAppartment.Size = new System.Drawing.Size(87, 24);
            this.uTEdAppartment.TabIndex = 12;
            // 
            // uTEdCity
            // 
            this.uTEdCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdCity.Appearance = appearance7;
            this.uTEdCity.BackColor = System.Drawing.Color.Cornsilk;
            editorButton7.Key = "show";
            editorButton7.Text = "...";
            editorButton7.Width = 22;
            editorButton8.Key = "clear";
            editorButton8.Text = "X";
            editorButton8.Width = 22;
            this.uTEdCity.ButtonsRight.Add(editorButton7);
            this.uTEdCity.ButtonsRight.Add(editorButton8);
            this.uTEdCity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdCity.Location = new System.Drawing.Point(68, 106);
            this.uTEdCity.Name = "uTEdCity";
            this.uTEdCity.NullText = "введіть назву населеного пункту";
            appearance8.BackColor = System.Drawing.Color.Cornsilk;
            appearance8.FontData.ItalicAsString = "True";
            appearance8.ForeColor = System.Drawing.Color.Gray;
            this.uTEdCity.NullTextAppearance = appearance8;
            this.uTEdCity.Size = new System.Drawing.Size(314, 24);
            this.uTEdCity.TabIndex = 10;
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo1.ToolTipText = "Поле Місто має бути заповнено";
            this.uToolTipMgr.SetUltraToolTip(this.uTEdCity, ultraToolTipInfo1);
            this.uTEdCity.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdCity_EditorButtonClick);
            this.uTEdCity.TextChanged += new System.EventHandler(this.uTEd_TextChanged);
            // 
            // uTEdBuildNum
            // 
            this.uTEdBuildNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEdBuildNum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdBuildNum.Location = new System.Drawing.Point(512, 80);
            this.uTEdBuildNum.Name = "uTEdBuildNum";
            appearance9.FontData.ItalicAsString = "True";
            appearance9.ForeColor = System.Drawing.Color.Gray;
            this.uTEdBuildNum.NullTextAppearance = appearance9;
            this.uTEdBuildNum.Size = new System.Drawing.Size(50, 24);
            this.uTEdBuildNum.TabIndex = 11;
            // 
            // uTEdStreet
            // 
            this.uTEdStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton9.Key = "show";
            editorButton9.Text = "...";
            editorButton9.Width = 22;
            editorButton10.Key = "clear";
            editorButton10.Text = "X";
            editorButton10.Width = 22;
            this.uTEdStreet.ButtonsRight.Add(editorButton9);
            this.uTEdStreet.ButtonsRight.Add(editorButton10);
            this.uTEdStreet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdStreet.Location = new System.Drawing.Point(512, 53);
            this.uTEdStreet.Name = "uTEdStreet";
            this.uTEdStreet.NullText = "введіть назву вулиці";
            appearance10.FontData.ItalicAsString = "True";
            appearance10.ForeColor = System.Drawing.Color.Gray;
            this.uTEdStreet.NullTextAppearance = appearance10;
            this.uTEdStreet.Size = new System.Drawing.Size(276, 24);
            this.uTEdStreet.TabIndex = 2;
            this.uTEdStreet.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdStreet_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel4.Location = new System.Drawing.Point(418, 58);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(51, 17);
            this.ultraLabel4.TabIndex = 9;
            this.ultraLabel4.Text = "Вулиця";
            // 
            // uTEdArea
            // 
            this.uTEdArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdArea.Appearance = appearance11;
            this.uTEdArea.BackColor = System.Drawing.Color.Cornsilk;
            editorButton11.Key = "show";
            editorButton11.Text = "...";
            editorButton11.Width = 22;
            editorButton12.Key = "clear";
            editorButton12.Text = "X";
            editorButton12.Width = 22;
            this.uTEdArea.ButtonsRight.Add(editorButton11);
            this.uTEdArea.ButtonsRight.Add(editorButton12);
            this.uTEdArea.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdArea.Location = new System.Drawing.Point(68, 26);
            this.uTEdArea.Name = "uTEdArea";
            this.uTEdArea.NullText = "введіть область";
            appearance12.BackColor = System.Drawing.Color.Cornsilk;
            appearance12.FontData.ItalicAsString = "True";
            appearance12.ForeColor = System.Drawing.Color.Gray;
            this.uTEdArea.NullTextAppearance = appearance12;
            this.uTEdArea.Size = new System.Drawing.Size(314, 24);
            this.uTEdArea.TabIndex = 0;
            ultraToolTipInfo2.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo2.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo2.ToolTipText = "Поле Область має бути заповнено";
            this.uToolTipMgr.SetUltraToolTip(this.uTEdArea, ultraToolTipInfo2);
            this.uTEdArea.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdArea_EditorButtonClick);
            this.uTEdArea.TextChanged += new System.EventHandler(this.uTEd_TextChanged);
            // 
            // uTEdZip
            // 
            this.uTEdZip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEdZip.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdZip.Location = new System.Drawing.Point(68, 53);
            this.uTEdZip.Name = "uTEdZip";
            this.uTEdZip.NullText = "введіть індекс";
            appearance13.FontData.ItalicAsString = "True";
            appearance13.ForeColor = System.Drawing.Color.Gray;
            this.uTEdZip.NullTextAppearance = appearance13;
            this.uTEdZip.Size = new System.Drawing.Size(314, 24);
            this.uTEdZip.TabIndex = 1;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel5.Location = new System.Drawing.Point(6, 30);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(57, 17);
            this.ultraLabel5.TabIndex = 5;
            this.ultraLabel5.Text = "Область";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel7.Location = new System.Drawing.Point(6, 57);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(47, 17);
            this.ultraLabel7.TabIndex = 7;
            this.ultraLabel7.Text = "Індекс";
            // 
            // panelOrg
            // 
            this.panelOrg.Controls.Add(this.ultraGroupBox4);
            this.panelOrg.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOrg.Location = new System.Drawing.Point(0, 0);
            this.panelOrg.Name = "panelOrg";
            this.panelOrg.Size = new System.Drawing.Size(1009, 91);
            this.panelOrg.TabIndex = 20;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.uTEdEdrpou);
            this.ultraGroupBox4.Controls.Add(this.uTEdOrgName);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox4.Location = new System.Drawing.Point(105, 3);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(796, 85);
            this.ultraGroupBox4.TabIndex = 11;
            this.ultraGroupBox4.Text = "Дані організації";
            // 
            // uTEdEdrpou
            // 
            this.uTEdEdrpou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdEdrpou.Appearance = appearance14;
            this.uTEdEdrpou.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdEdrpou.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdEdrpou.Location = new System.Drawing.Point(220, 22);
            this.uTEdEdrpou.Name = "uTEdEdrpou";
            this.uTEdEdrpou.NullText = "введіть ЄДРПОУ організації";
            appearance15.BackColor = System.Drawing.Color.Cornsilk;
            appearance15.FontData.ItalicAsString = "True";
            appearance15.ForeColor = System.Drawing.Color.Gray;
            this.uTEdEdrpou.NullTextAppearance = appearance15;
            this.uTEdEdrpou.Size = new System.Drawing.Size(569, 24);
            this.uTEdEdrpou.TabIndex = 0;
            ultraToolTipInfo3.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo3.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo3.ToolTipText = "Може бути вказано серію та номер паспорта або 8-10 цифр";
            this.uToolTipMgr.SetUltraToolTip(this.uTEdEdrpou, ultraToolTipInfo3);
            this.uTEdEdrpou.TextChanged += new System.EventHandler(this.uTEdEdrpou_TextChanged);
            this.uTEdEdrpou.Enter += new System.EventHandler(this.utxt_Enter);
            this.uTEdEdrpou.Leave += new System.EventHandler(this.utxt_Leave);
            // 
            // uTEdOrgName
            // 
            this.uTEdOrgName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdOrgName.Appearance = appearance16;
            this.uTEdOrgName.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdOrgName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdOrgName.Location = new System.Drawing.Point(220, 49);
            this.uTEdOrgName.MaxLength = 64;
            this.uTEdOrgName.Name = "uTEdOrgName";
            this.uTEdOrgName.NullText = "введіть назву організації";
            appearance17.BackColor = System.Drawing.Color.Cornsilk;
            appearance17.FontData.ItalicAsString = "True";
            appearance17.ForeColor = System.Drawing.Color.Gray;
            this.uTEdOrgName.NullTextAppearance = appearance17;
            this.uTEdOrgName.Size = new System.Drawing.Size(569, 24);
            this.uTEdOrgName.TabIndex = 1;
            this.uTEdOrgName.TextChanged += new System.EventHandler(this.uTEd_TextChanged);
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel18.Location = new System.Drawing.Point(6, 26);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(56, 17);
            this.ultraLabel18.TabIndex = 5;
            this.ultraLabel18.Text = "ЄДРПОУ";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel19.Location = new System.Drawing.Point(6, 53);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(115, 17);
            this.ultraLabel19.TabIndex = 7;
            this.ultraLabel19.Text = "Назва організації";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraGroupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 241);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1009, 136);
            this.panel1.TabIndex = 16;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.uTEdDialogPswd);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.uTEdPIBOsob);
            this.ultraGroupBox2.Controls.Add(this.uTEdTelOsob);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Location = new System.Drawing.Point(105, 3);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(796, 118);
            this.ultraGroupBox2.TabIndex = 11;
            this.ultraGroupBox2.Text = "Відповідальна особа";
            // 
            // uTEdDialogPswd
            // 
            this.uTEdDialogPswd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdDialogPswd.Appearance = appearance18;
            this.uTEdDialogPswd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdDialogPswd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdDialogPswd.Location = new System.Drawing.Point(220, 83);
            this.uTEdDialogPswd.Name = "uTEdDialogPswd";
            this.uTEdDialogPswd.NullText = "введіть кодове слово для ідентифікації особи при спілкуванні з представником КНЕДП ";
            appearance19.BackColor = System.Drawing.Color.Cornsilk;
            appearance19.FontData.ItalicAsString = "True";
            appearance19.ForeColor = System.Drawing.Color.Gray;
            this.uTEdDialogPswd.NullTextAppearance = appearance19;
            this.uTEdDialogPswd.Size = new System.Drawing.Size(569, 24);
            this.uTEdDialogPswd.TabIndex = 2;
            ultraToolTipInfo4.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo4.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo4.ToolTipText = "Це будь-яке слово чи словосполучення, яке слугує підтвердженням в разі, якщо потрібно заблокувати даний сертифікат в телефонному режимі";
            this.uToolTipMgr.SetUltraToolTip(this.uTEdDialogPswd, ultraToolTipInfo4);
            this.uTEdDialogPswd.TextChanged += new System.EventHandler(this.uTEd_TextChanged);
            this.uTEdDialogPswd.Enter += new System.EventHandler(this.utxt_Enter);
            this.uTEdDialogPswd.Leave += new System.EventHandler(this.utxt_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel3.Location = new System.Drawing.Point(6, 87);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(124, 17);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "Парольний діалог:";
            // 
            // uTEdPIBOsob
            // 
            this.uTEdPIBOsob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance20.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdPIBOsob.Appearance = appearance20;
            this.uTEdPIBOsob.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdPIBOsob.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdPIBOsob.Location = new System.Drawing.Point(220, 29);
            this.uTEdPIBOsob.Name = "uTEdPIBOsob";
            this.uTEdPIBOsob.NullText = "введіть дані особи, з якою зможе зв’язатися менеджер у разі додаткових запитань ";
            appearance21.BackColor = System.Drawing.Color.Cornsilk;
            appearance21.FontData.ItalicAsString = "True";
            appearance21.ForeColor = System.Drawing.Color.Gray;
            this.uTEdPIBOsob.NullTextAppearance = appearance21;
            this.uTEdPIBOsob.Size = new System.Drawing.Size(569, 24);
            this.uTEdPIBOsob.TabIndex = 0;
            ultraToolTipInfo5.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo5.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo5.ToolTipText = resources.GetString("ultraToolTipInfo5.ToolTipText");
            this.uToolTipMgr.SetUltraToolTip(this.uTEdPIBOsob, ultraToolTipInfo5);
            this.uTEdPIBOsob.TextChanged += new System.EventHandler(this.uTEdPIBOsob_TextChanged);
            this.uTEdPIBOsob.Enter += new System.EventHandler(this.utxt_Enter);
            this.uTEdPIBOsob.Leave += new System.EventHandler(this.utxt_Leave);
            // 
            // uTEdTelOsob
            // 
            this.uTEdTelOsob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance22.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdTelOsob.Appearance = appearance22;
            this.uTEdTelOsob.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdTelOsob.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdTelOsob.Location = new System.Drawing.Point(220, 56);
            this.uTEdTelOsob.Name = "uTEdTelOsob";
            this.uTEdTelOsob.NullText = "введіть контактний номер уповноваженої особи ";
            appearance23.BackColor = System.Drawing.Color.Cornsilk;
            appearance23.FontData.ItalicAsString = "True";
            appearance23.ForeColor = System.Drawing.Color.Gray;
            this.uTEdTelOsob.NullTextAppearance = appearance23;
            this.uTEdTelOsob.Size = new System.Drawing.Size(569, 24);
            this.uTEdTelOsob.TabIndex = 1;
            ultraToolTipInfo6.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo6.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo6.ToolTipText = "Контактний телефон відповідальної особи.";
            this.uToolTipMgr.SetUltraToolTip(this.uTEdTelOsob, ultraToolTipInfo6);
            this.uTEdTelOsob.TextChanged += new System.EventHandler(this.uTEdTelOsob_TextChanged);
            this.uTEdTelOsob.Enter += new System.EventHandler(this.utxt_Enter);
            this.uTEdTelOsob.Leave += new System.EventHandler(this.utxt_Leave);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel1.Location = new System.Drawing.Point(6, 33);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(156, 17);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "П.І.Б контактної особи:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel2.Location = new System.Drawing.Point(6, 60);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(180, 17);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "Телефон контактної особи:";
            // 
            // ultraPanel5
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.uceList);
            this.ultraPanel5.ClientArea.Controls.Add(this.uceKartka);
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraPanel6);
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel5.Location = new System.Drawing.Point(0, 377);
            this.ultraPanel5.Margin = new System.Windows.Forms.Padding(10);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(1009, 61);
            this.ultraPanel5.TabIndex = 17;
            // 
            // uceList
            // 
            this.uceList.AutoSize = true;
            this.uceList.Location = new System.Drawing.Point(11, 44);
            this.uceList.Name = "uceList";
            this.uceList.Size = new System.Drawing.Size(159, 17);
            this.uceList.TabIndex = 16;
            this.uceList.Text = "Лист про скорочену назву";
            // 
            // uceKartka
            // 
            this.uceKartka.AutoSize = true;
            this.uceKartka.Location = new System.Drawing.Point(11, 28);
            this.uceKartka.Name = "uceKartka";
            this.uceKartka.Size = new System.Drawing.Size(415, 17);
            this.uceKartka.TabIndex = 15;
            this.uceKartka.Text = "Картка приєднання до договору про надання послуг електронного підпису";
            // 
            // ultraPanel6
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel6.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(1009, 28);
            this.ultraPanel6.TabIndex = 6;
            // 
            // ultraLabel6
            // 
            appearance24.FontData.BoldAsString = "True";
            this.ultraLabel6.Appearance = appearance24;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(3, 7);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(244, 14);
            this.ultraLabel6.TabIndex = 11;
            this.ultraLabel6.Text = "Оберіть документи, які необхідно створити:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ugReq);
            this.ultraTabPageControl2.Controls.Add(this.panel4);
            this.ultraTabPageControl2.Controls.Add(this._ultraTabPageControl2_Toolbars_Dock_Area_Left);
            this.ultraTabPageControl2.Controls.Add(this._ultraTabPageControl2_Toolbars_Dock_Area_Right);
            this.ultraTabPageControl2.Controls.Add(this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom);
            this.ultraTabPageControl2.Controls.Add(this._ultraTabPageControl2_Toolbars_Dock_Area_Top);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1009, 438);
            // 
            // ugReq
            // 
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            appearance25.TextVAlignAsString = "Middle";
            this.ugReq.DisplayLayout.Appearance = appearance25;
            this.ugReq.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn2.Header.Caption = "Заявка";
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn2.Width = 147;
            ultraGridColumn3.Header.Caption = "Сертифікат підписання";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Width = 90;
            ultraGridColumn4.Header.Caption = "Сертифікат шифрування";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.Width = 94;
            ultraGridColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            appearance26.Image = global::EvreTix.Properties.Resources.dotsGridButton;
            appearance26.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance26.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn5.CellButtonAppearance = appearance26;
            ultraGridColumn5.Header.Caption = "ЄДРПОУ/\nІПН";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.MaskInput = "";
            ultraGridColumn5.MaxLength = 10;
            ultraGridColumn5.PromptChar = ' ';
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn5.Width = 93;
            ultraGridColumn6.Header.Caption = "ЄДДР";
            ultraGridColumn6.Header.ToolTipText = "Значення для даного поля може бути вказано з ID-паспорта або біометричного закордонного паспорта";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaskInput = "";
            ultraGridColumn6.MaxLength = 15;
            ultraGridColumn6.PromptChar = ' ';
            ultraGridColumn6.Width = 114;
            ultraGridColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            appearance27.Image = global::EvreTix.Properties.Resources.dotsGridButton;
            appearance27.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance27.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn7.CellButtonAppearance = appearance27;
            ultraGridColumn7.Header.Caption = "Назва організації/Прізвище";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MaxLength = 64;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn7.Width = 203;
            ultraGridColumn8.Header.Caption = "Ім'я по батькові";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.Caption = "Посада";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn10.Header.Caption = "E-Mail";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            ultraGridBand1.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            ultraGridBand1.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.ugReq.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugReq.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugReq.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.ugReq.DisplayLayout.GroupByBox.Appearance = appearance28;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugReq.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
            this.ugReq.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugReq.DisplayLayout.GroupByBox.Hidden = true;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance30.BackColor2 = System.Drawing.SystemColors.Control;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugReq.DisplayLayout.GroupByBox.PromptAppearance = appearance30;
            this.ugReq.DisplayLayout.MaxColScrollRegions = 1;
            this.ugReq.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugReq.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Highlight;
            appearance32.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugReq.DisplayLayout.Override.ActiveRowAppearance = appearance32;
            this.ugReq.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TabRepeat;
            this.ugReq.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugReq.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugReq.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.ugReq.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugReq.DisplayLayout.Override.CellAppearance = appearance34;
            this.ugReq.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugReq.DisplayLayout.Override.CellPadding = 0;
            this.ugReq.DisplayLayout.Override.DefaultRowHeight = 30;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.ugReq.DisplayLayout.Override.GroupByRowAppearance = appearance35;
            appearance36.TextHAlignAsString = "Center";
            appearance36.TextVAlignAsString = "Middle";
            this.ugReq.DisplayLayout.Override.HeaderAppearance = appearance36;
            this.ugReq.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ugReq.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            this.ugReq.DisplayLayout.Override.RowAppearance = appearance37;
            this.ugReq.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugReq.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugReq.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugReq.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
            this.ugReq.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugReq.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugReq.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugReq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugReq.Location = new System.Drawing.Point(0, 35);
            this.ugReq.Name = "ugReq";
            this.ugReq.Size = new System.Drawing.Size(1009, 354);
            this.ugReq.TabIndex = 18;
            this.ugReq.Text = "ultraGrid1";
            this.ugReq.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugReq_InitializeRow);
            this.ugReq.AfterRowActivate += new System.EventHandler(this.ugReq_AfterRowActivate);
            this.ugReq.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugReq_AfterRowUpdate);
            this.ugReq.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugReq_CellChange);
            this.ugReq.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugReq_ClickCellButton);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.llTerm);
            this.panel4.Controls.Add(this.ulblTerm);
            this.panel4.Controls.Add(this.ucePublishing);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 389);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1009, 49);
            this.panel4.TabIndex = 19;
            // 
            // llTerm
            // 
            this.llTerm.ActiveLinkColor = System.Drawing.Color.Black;
            this.llTerm.AutoSize = true;
            this.llTerm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.llTerm.LinkColor = System.Drawing.Color.Black;
            this.llTerm.Location = new System.Drawing.Point(70, 5);
            this.llTerm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llTerm.Name = "llTerm";
            this.llTerm.Size = new System.Drawing.Size(37, 14);
            this.llTerm.TabIndex = 15;
            this.llTerm.TabStop = true;
            this.llTerm.Text = "Term";
            this.llTerm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llTerm_LinkClicked);
            // 
            // ulblTerm
            // 
            this.ulblTerm.AutoSize = true;
            this.ulblTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ulblTerm.Location = new System.Drawing.Point(14, 4);
            this.ulblTerm.Margin = new System.Windows.Forms.Padding(4);
            this.ulblTerm.Name = "ulblTerm";
            this.ulblTerm.Size = new System.Drawing.Size(44, 14);
            this.ulblTerm.TabIndex = 14;
            this.ulblTerm.Text = "Термін:";
            // 
            // ucePublishing
            // 
            this.ucePublishing.AutoSize = true;
            this.ucePublishing.BackColor = System.Drawing.Color.White;
            this.ucePublishing.BackColorInternal = System.Drawing.Color.White;
            this.ucePublishing.Checked = true;
            this.ucePublishing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ucePublishing.Location = new System.Drawing.Point(16, 25);
            this.ucePublishing.Margin = new System.Windows.Forms.Padding(4);
            this.ucePublishing.Name = "ucePublishing";
            this.ucePublishing.Size = new System.Drawing.Size(439, 17);
            this.ucePublishing.TabIndex = 12;
            this.ucePublishing.Text = "Надаю згоду на публікацію сертифікатів на загальнодоступному ресурсі КНЕДП";
            this.ucePublishing.CheckedChanged += new System.EventHandler(this.ucePublishing_CheckedChanged);
            // 
            // _ultraTabPageControl2_Toolbars_Dock_Area_Left
            // 
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Left";
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 403);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this.ultraTabPageControl2;
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.Office2007UICompatibility = false;
            this.tbManager.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.False;
            this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.tbManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tbManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tbManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            buttonTool3.SharedPropsInternal.Caption = "Додати запис";
            buttonTool4.SharedPropsInternal.Caption = "Видалити запис";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // _ultraTabPageControl2_Toolbars_Dock_Area_Right
            // 
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1009, 35);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Right";
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 403);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // _ultraTabPageControl2_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 438);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Bottom";
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1009, 0);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _ultraTabPageControl2_Toolbars_Dock_Area_Top
            // 
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Top";
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1009, 35);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // dsReqTypes
            // 
            this.dsReqTypes.Band.AllowAdd = Infragistics.Win.DefaultableBoolean.True;
            this.dsReqTypes.Band.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn1.DataType = typeof(short);
            ultraDataColumn3.DataType = typeof(bool);
            ultraDataColumn4.DataType = typeof(bool);
            this.dsReqTypes.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10});
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.bntOk);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 438);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1009, 50);
            this.ultraPanel1.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Location = new System.Drawing.Point(778, 14);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // bntOk
            // 
            this.bntOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bntOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bntOk.Appearance.Options.UseFont = true;
            this.bntOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bntOk.Enabled = false;
            this.bntOk.Location = new System.Drawing.Point(896, 14);
            this.bntOk.Margin = new System.Windows.Forms.Padding(4);
            this.bntOk.Name = "bntOk";
            this.bntOk.Size = new System.Drawing.Size(100, 28);
            this.bntOk.TabIndex = 10;
            this.bntOk.Text = "Далі";
            this.bntOk.Click += new System.EventHandler(this.bntOk_Click);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.utc_Main);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(13, 12, 13, 25);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1009, 438);
            this.ultraPanel2.TabIndex = 16;
            // 
            // utc_Main
            // 
            this.utc_Main.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utc_Main.Controls.Add(this.ultraTabPageControl1);
            this.utc_Main.Controls.Add(this.ultraTabPageControl2);
            this.utc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utc_Main.Location = new System.Drawing.Point(0, 0);
            this.utc_Main.Name = "utc_Main";
            this.utc_Main.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utc_Main.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
            this.utc_Main.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.utc_Main.Size = new System.Drawing.Size(1009, 438);
            this.utc_Main.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.utc_Main.TabIndex = 19;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            this.utc_Main.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utc_Main.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utc_Main_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1009, 438);
            // 
            // uToolTipMgr
            // 
            this.uToolTipMgr.ContainingControl = this;
            this.uToolTipMgr.InitialDelay = 0;
            // 
            // FormCrtCertReq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 488);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCrtCertReq";
            this.Text = "Формування заявок на сертифікат";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdApartType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdCorpsNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdBuildLetter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdStreetType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdCityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdAppartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdBuildNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdZip)).EndInit();
            this.panelOrg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdEdrpou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdOrgName)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdDialogPswd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdPIBOsob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdTelOsob)).EndInit();
            this.ultraPanel5.ClientArea.ResumeLayout(false);
            this.ultraPanel5.ClientArea.PerformLayout();
            this.ultraPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKartka)).EndInit();
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ClientArea.PerformLayout();
            this.ultraPanel6.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugReq)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucePublishing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsReqTypes)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utc_Main)).EndInit();
            this.utc_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        /// <summary>
        /// Serves as "Next" on tab 0 and as the final confirmation on tab 1; after start-up only
        /// EnableOkBtn turns it on or off.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton bntOk;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uToolTipMgr;
        /// <summary>
        /// Rows are positional: id (short), reqTypeName, forsign and forcrypt (bool), then DRFO,
        /// EDDRU, Name, GName, Title and EMail.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dsReqTypes;
        /// <summary>
        /// Tab 0 holds the organisation and contact fields and tab 1 the request grid; winState
        /// must agree with the selected tab.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utc_Main;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel5;
        private Infragistics.Win.Misc.UltraPanel ultraPanel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdDialogPswd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdPIBOsob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdTelOsob;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Panel panelOrg;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdEdrpou;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdOrgName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdAppartment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdBuildNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdStreet;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdArea;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdZip;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        /// <summary>
        /// Bound to dsReqTypes; the event handlers key each row's behaviour on its id cell.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugReq;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Its text shows the current _Year and is updated by llTerm_LinkClicked.
        /// </summary>
        private System.Windows.Forms.LinkLabel llTerm;
        private Infragistics.Win.Misc.UltraLabel ulblTerm;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePublishing;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceList;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceKartka;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl2_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl2_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl2_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl2_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdStreetType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdCityType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdCorpsNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdBuildLetter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdApartType;

        #endregion
    }
}

/*
 * A wizard page that binds registration editors to the current row of the organisation data table
 * and enables the wizard's Next action only while the required fields are filled. CreateSheetSink
 * must run first: it stores the previous sheet and the ManageOrgInstance, fills the
 * responsible-person combo and binds every editor through orgBS. Activate then puts the control
 * into the parent form, and from then on the lookup buttons write their results into the current
 * DataRowView while the change handlers re-run CheckReqTxt to enable or disable Next. NextSheet
 * commits and validates the input, copies two values onto the org instance and activates the
 * following page; PreviousSheet discards pending edits and goes back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvreTix;
using ZvitClientInterface;
using ZvitInterface;
using MELVILIA.Config;

namespace EvreTix.Org.Wizard
{
    using Utils = ZvitClientInterface.Utils;
    ///<summary>Клас вікна для роботи з реєстраційними даними в ПФУ</summary>
	public partial class UCWORstTeldanex : System.Windows.Forms.UserControl, ISheetSinkProvider, ISheetSink{
        /// <summary>
        /// Points the help provider at a CHM file under the application folder and sets this
        /// control's topic. InitF4Spr runs after InitializeComponent, so the child editors already
        /// exist when the control is passed to it.
        /// </summary>
        public UCWORstTeldanex(){
            InitializeComponent();
            hpRstDoc.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.CHM";
            hpRstDoc.SetHelpNavigator(this, HelpNavigator.TopicId);
            hpRstDoc.SetHelpKeyword(this, "61");
            new Utils().InitF4Spr(this);
        }

        /// <summary>
        /// The sheet to return to. CreateSheetSink sets it and ReleaseResource clears it;
        /// PreviousSheet does nothing while it is null.
        /// </summary>
        private ISheetSink previousSheet;
        /// <summary>
        /// Organisation state shared with the other wizard pages. NextSheet returns at once when
        /// this is null, for example after ReleaseResource.
        /// </summary>
        private ManageOrgInstance orgInstance;
        ///<summary>Попередній об`єкт ISheetSink</summary>
		public ISheetSink PreviousSheet {
			get {
				return previousSheet;
			}
		}
        public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet) {
            previousSheet = prev_sheet;
            orgInstance = org_instance;
            ucomboPerson.Items.Add(0, "Керівник");
            // The combo item with value 1 is added only for IsJur organisations, so only they can
            // reach NextSheet's chief-accountant check. Other organisations get the values 0 and 2
            // only.
            if (orgInstance.IsJur)
                ucomboPerson.Items.Add(1, "Головний бухгалтер"); 
            ucomboPerson.Items.Add(2, "Інша особа");            

            // The row count guard avoids indexing an empty table. For every non-IsFiz
            // organisation, PFURESP is reset to 0, the first combo item, each time the page is
            // created, so an earlier choice is replaced before the binding reads it.
            if (!orgInstance.IsFiz && orgInstance.OrgDataTable.Rows.Count > 0)
                org_instance.OrgDataTable[0].PFURESP = 0;
            // The data source is set before the bindings are added, so each binding resolves its
            // column name against the organisation table.
            orgBS.DataSource = org_instance.OrgDataTable;
                       
            utxtTELDANEXCodeName.DataBindings.Add("Text", orgBS, "PFUNAME", true);
            utxtFiliyaCodeinTELDANEX.DataBindings.Add("Text", orgBS, "PFUDEPT", true);              
           
            utxtPayerCat.DataBindings.Add("Text", orgBS, "PLATNAME", true);
            utxtRegCodeInTELDANEX.DataBindings.Add("Text", orgBS, "INSURNUM", true);
            utxtPFUCODE.DataBindings.Add("Text", orgBS, "PFUNUM", true);
            ucomboPerson.DataBindings.Add("Value", orgBS, "PFURESP", true);
            utxtIPNOtherPerson.DataBindings.Add("Text", orgBS, "PFUOTVINN", true);
            utxtPIBOtherPerson.DataBindings.Add("Text", orgBS, "PFUOTVFIO", true);


            uceOrgType.DataBindings.Add("Value", orgBS, "ORG_TYPE_TELDANEX", true);
            utxtProfRisk.DataBindings.Add("Text", orgBS, "PROF_RISK", true);
            utxtPFUOGU.DataBindings.Add("Text", orgBS, "PFUOGUNAME", true);
            
            // The bound masked editors accept two-digit whole numbers from 1 to 31, as set in
            // InitializeComponent.
            ume1Half.DataBindings.Add("Value", orgBS, "VUPL_ZP1", true);
            ume2Half.DataBindings.Add("Value", orgBS, "VUPL_ZP2", true);

            uchIndFOP.DataBindings.Add("Checked", orgBS, "INDFOP", true);
            
            return this;
        }
        
        ///<summary>Вивільнити ресурси</summary>
        public void ReleaseResource() {
            // References are cleared before Dispose, so any later NextSheet call stops at its null
            // check.
            previousSheet = null;
            orgInstance = null;
            parent_form = null;
            this.Dispose();
        }
        ///<summary>Перейти до наступного об`єкта</summary>
        public void NextSheet() {
            if (orgInstance == null) return;
            // EndEdit commits the editors' pending values into the row before the checks below
            // read the row's columns.
            orgBS.EndEdit(); 

        	// This repeats the KeyPress check on the whole text, which also covers text that
        	// reached the editor without key presses, such as text from the binding. On failure
        	// the editor gets focus and the page does not advance.
        	if(OrgFunc.ContainsLatinChar(utxtRegCodeInTELDANEX.Text))
        	{
        		MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtRegCodeInTELDANEX.Focus();
                return;
        	}
            // Choice 1 fails only when both the chief accountant's tax number and name are DBNull
            // in the current row. For example, a name with no tax number passes.
            if (ucomboPerson.SelectedItem != null) {
                if (System.Convert.ToInt32(ucomboPerson.SelectedItem.DataValue) == 1) {
                    DataRowView dr = orgBS.Current as DataRowView;
                    if (dr != null && dr["CHIEFACCINDTAX"] == DBNull.Value && dr["CHIEFACCFIO"] == DBNull.Value) {
                        MsgBox.Show("Заповніть дані про головного бухгалтера", Client.Globals.PrgName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Choice 2 needs both the name and the tax number to be non-blank after Trim. The
                // name is checked first, and focus moves to the first empty field.
                if (System.Convert.ToInt32(ucomboPerson.SelectedItem.DataValue) == 2) {
                    if (string.IsNullOrEmpty(utxtPIBOtherPerson.Text.Trim())) {
                        MsgBox.Show("Заповніть дані про іншу відповідальну особу", Client.Globals.PrgName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtPIBOtherPerson.Focus();
                        return;
                    }
                    if (string.IsNullOrEmpty(utxtIPNOtherPerson.Text.Trim())) {
                        MsgBox.Show("Заповніть дані про іншу відповідальну особу", Client.Globals.PrgName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtIPNOtherPerson.Focus();
                        return;
                    }
                } 
            }
        	
            // The two lookup texts are copied onto the org instance before the next page is built.
            // That page gets the same instance and this control as its previous sheet.
            orgInstance.PayerCat = utxtPayerCat.Text;
            orgInstance.TELDANEXCodeName = utxtTELDANEXCodeName.Text;
            new UCWORstOther().CreateSheetSink(this.orgInstance, this).Activate(this.Parent as FormSheetMain);
        }
        void ISheetSink.PreviousSheet() {
            if (previousSheet == null) return;
            try {
                // CancelEdit rolls back uncommitted edits to the current row. Its exceptions are
                // swallowed so that going back always proceeds.
                orgBS.CancelEdit();
            } catch { }
            previousSheet.Activate(this.Parent as FormSheetMain);
        }
        
        private FormSheetMain parent_form;
        private bool profRiskFillingCheckEnabled;

        /// <summary>
        /// Detaches the first child of the form that is an ISheetSink but not an UltraPanel, which
        /// is the page shown before. The loop breaks right after detaching, because setting Parent
        /// removes that control from the collection being enumerated.
        /// </summary>
        public void Activate(FormSheetMain parent_form) {
            {foreach (Control sh in parent_form.Controls) {
	       		if (!(sh is Infragistics.Win.Misc.UltraPanel) && sh is ISheetSink) {
	       			sh.Parent = null;
                    break;
	       		}
	       	}}	
            this.Parent = parent_form;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            // Next starts disabled and is re-enabled only if CheckReqTxt passes. The stored form
            // is what the change handlers toggle later.
            parent_form.SetEnableOperation(false, true);
            parent_form.NextButtonText = "Далі >>";
            this.parent_form = parent_form;
            if (CheckReqTxt()) {
                parent_form.SetEnableOperation(true, true);
            }

            if (orgInstance.IsFiz){
                // The delete buttons on TELDANEX name and payer category appear only for IsFiz
                // organisations.
                utxtTELDANEXCodeName.ButtonsRight["del"].Visible = true;
                utxtPayerCat.ButtonsRight["del"].Visible = true;
            }else{
                utxtTELDANEXCodeName.ButtonsRight["del"].Visible = false;
                utxtPayerCat.ButtonsRight["del"].Visible = false;
            }

            this.Show();
        }

        /// <summary>
        /// The TELDANEX name and the payer category are always required. PFUOGU is required only
        /// while profRiskFillingCheckEnabled is set; for example, category 3 with an empty PFUOGU
        /// returns false.
        /// </summary>
        private bool CheckReqTxt() {
            if (string.IsNullOrEmpty(utxtTELDANEXCodeName.Text))
                return false;
            if (string.IsNullOrEmpty(utxtPayerCat.Text))
                return false;
            if (profRiskFillingCheckEnabled && string.IsNullOrEmpty(utxtPFUOGU.Text)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The "show" button starts the lookup from the row's current PFUNUM, if there is one. The
        /// region filter comes from the first address row with JUR = 1.
        /// </summary>
        private void utxtTELDANEXCodeName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            DataRowView dr = (DataRowView)orgBS.Current;
            if (dr != null) {
                if (e.Button.Key.Equals("show")) {
                    string id = string.Empty;
                    if (dr["PFUNUM"] != DBNull.Value)
                        id = dr["PFUNUM"].ToString();
                    
                    long? reg = null;
                    DataRow[] jurRows = orgInstance.OrgAdrDataTable.Select("JUR = 1");
                    if (jurRows.Length > 0) // ZVIT_ORG_ADR: Юр. адреса
                        try {
                            IOrg org = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                            if (!jurRows[0].IsNull("LOCALITY"))
                                reg = org.GetRegionInLocality(Convert.ToInt32(jurRows[0]["LOCALITY"]));
                            if (!jurRows[0].IsNull("REGION"))
                                if (reg == null || reg < 1)
                                  reg = Convert.ToInt64(jurRows[0]["REGION"]);
                        } catch { }
                    // A zero region is passed to the lookup as null.
                    reg = (reg == 0) ? null : reg;

                    Dictionary<string, object> res = FormZvitSpr.GetRecord("hbpfu", id, (DateTime?)null, (DateTime?)null, (object)reg);
                    // A result with one entry or none leaves the row and the texts unchanged.
                    // Otherwise the code and the name are written to the row and shown.
                    if (res.Count > 1) {
                        dr["PFUNUM"] = res["NUM"];
                        dr["PFUNAME"] = res["NAME"];
                        utxtTELDANEXCodeName.Text = res["NAME"].ToString();
                        utxtPFUCODE.Text = res["NUM"].ToString();
                    }
                } else if (e.Button.Key.Equals("del")) {
                    // Clears the code and the name together, in both the row and the editors.
                    // Activate shows this "del" button only for IsFiz organisations.
                    dr["PFUNUM"] = DBNull.Value;
                    dr["PFUNAME"] = DBNull.Value;
                    utxtTELDANEXCodeName.Text = string.Empty;
                    utxtPFUCODE.Text = string.Empty;
                }
            }
        }

        private void utxtRegCodeInTELDANEX_KeyPress(object sender, KeyPressEventArgs e)
        {
        	// Every typed Latin character brings up the message. Setting Handled keeps that
        	// character out of the editor.
        	if(OrgFunc.ContainsLatinChar(e.KeyChar.ToString()))
        	{
        		MsgBox.Show("Необхідно ввести кириличні символи або цифри", Client.Globals.PrgName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                (sender as Control).Focus();
                e.Handled = true;
        	}
        }

        private void utxtPayerCat_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            DataRowView dr = (DataRowView)orgBS.Current;
            if (dr != null) {
                if (e.Button.Key.Equals("show")) {
                    string id = string.Empty;
                    if (dr["CATPLATNUM"] != DBNull.Value)
                        id = dr["CATPLATNUM"].ToString();
                    // The extra lookup argument is 1 for IsJur organisations and 0 otherwise.
                    Dictionary<string, object> res = FormZvitSpr.GetRecord("hbpfu03", id, (DateTime?)null, (DateTime?)null, (object)(orgInstance.IsJur?1:0));
                    if (res.Count > 1) {
                        // CATPLATNUM is written to the row before the text is set. As a result,
                        // utxtPayerCat_ValueChanged, which reads the category from the row, sees
                        // the new value.
                        dr["CATPLATNUM"] = res["NUM"];
                        dr["PLATNAME"] = res["NAME"];
                        utxtPayerCat.Text = res["NAME"].ToString();
                    }
                } else if (e.Button.Key.Equals("del")) {
                    dr["CATPLATNUM"] = DBNull.Value;
                    dr["PLATNAME"] = DBNull.Value;
                    utxtPayerCat.Text = string.Empty;
                }


            }
        }

        /// <summary>
        /// Only choice 2 shows the other person's tax number and name fields. For IsJur
        /// organisations, the panel with the checkbox is hidden and upnlVO is moved into its place.
        /// </summary>
        private void ucomboPerson_ValueChanged(object sender, EventArgs e) {
            if (ucomboPerson.SelectedItem != null) {
                if (System.Convert.ToInt32(ucomboPerson.SelectedItem.DataValue) == 2) {
                    utxtIPNOtherPerson.Visible = true;
                    utxtPIBOtherPerson.Visible = true;
                } else {
                    utxtIPNOtherPerson.Visible = false;
                    utxtPIBOtherPerson.Visible = false;
                }
            }
            if (orgInstance.IsJur) {
                upnlIndFOP.Visible = false;
                upnlVO.Location = upnlIndFOP.Location;
            }
        }

        private void utxtIPNOtherPerson_TextChanged(object sender, EventArgs e) {
            // Removes the characters matched by OrgHelper.PatternNotDigits. Setting Text raises
            // TextChanged again, but the second pass finds nothing left to remove.
            utxtIPNOtherPerson.Text = System.Text.RegularExpressions.Regex.Replace(utxtIPNOtherPerson.Text, OrgHelper.PatternNotDigits, string.Empty);
            // Reassigning Text can leave the caret at the start, so it is moved to the end
            // whenever the text is not empty.
            if (utxtIPNOtherPerson.SelectionStart == 0 && !string.IsNullOrEmpty(utxtIPNOtherPerson.Text))
                utxtIPNOtherPerson.SelectionStart = utxtIPNOtherPerson.Text.Length;
        }

        private void utxtPIBOtherPerson_TextChanged(object sender, EventArgs e) {
            // Same filtering and caret handling as the tax number field, here with
            // OrgFunc.PatternLatinAndDigits.
            utxtPIBOtherPerson.Text = System.Text.RegularExpressions.Regex.Replace(utxtPIBOtherPerson.Text, OrgFunc.PatternLatinAndDigits, string.Empty);
            if (utxtPIBOtherPerson.SelectionStart == 0 && !string.IsNullOrEmpty(utxtPIBOtherPerson.Text))
                utxtPIBOtherPerson.SelectionStart = utxtPIBOtherPerson.Text.Length;
        }

        private void utxtProfRisk_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            DataRowView dr = (DataRowView)orgBS.Current;

            if (dr != null) {
                // Any button key other than "show" clears the value. The editor shows the NUM
                // value, and the percentage goes only to PROF_RISK_PCT.
                if (e.Button.Key == "show") {
                    string id = string.Empty;
                    if (dr["PROF_RISK"] != DBNull.Value) {
                        id = dr["PROF_RISK"].ToString();
                    }
                    Dictionary<string, object> res = FormZvitSpr.GetRecord(242, id);

                    if (res.Count > 1) {
                        dr["PROF_RISK"] = res["NUM"];
                        // The percentage is kept in step with the code, so both columns are set or
                        // cleared together.
                        dr["PROF_RISK_PCT"] = res["PROF_RISK_PCT"];
                        utxtProfRisk.Text = res["NUM"].ToString();
                    }
                } else {
                    dr["PROF_RISK_PCT"] = DBNull.Value;
                    dr["PROF_RISK"] = DBNull.Value;
                    utxtProfRisk.Text = string.Empty;
                }
            }
        }

        private void uceOrgType_SelectionChanged(object sender, EventArgs e) {
            // Every branch applies the same rule: Next is enabled exactly when CheckReqTxt passes.
            if (uceOrgType.SelectedItem != null) {
                if (uceOrgType.SelectedItem.DataValue != null &&
                    uceOrgType.SelectedItem.DataValue != DBNull.Value &&
                    System.Convert.ToInt32(uceOrgType.SelectedItem.DataValue) == 1) {

                    if (CheckReqTxt()) {
                        parent_form.SetEnableOperation(true, true);
                    } else {
                        parent_form.SetEnableOperation(false, true);
                    }
                } else {
                    if (CheckReqTxt()) {
                        parent_form.SetEnableOperation(true, true);
                    } else {
                        parent_form.SetEnableOperation(false, true);
                    }
                }
            }
            else {
                if (CheckReqTxt()) {
                    parent_form.SetEnableOperation(true, true);
                } else {
                    parent_form.SetEnableOperation(false, true);
                }
            }
        }

        private void utxtProfRisk_TextChanged(object sender, EventArgs e) {
            // Until Activate has stored the form, there is nothing to enable or disable.
            if (parent_form == null) return;
            Infragistics.Win.UltraWinEditors.UltraTextEditor textBox = (sender as Infragistics.Win.UltraWinEditors.UltraTextEditor);
            // Both the sender's own text and CheckReqTxt must pass. This handler is also attached
            // to the TELDANEX name, payer category and PFUOGU editors, so clearing any of them, or
            // PROF_RISK, disables Next.
            if (!string.IsNullOrEmpty(textBox.Text) && CheckReqTxt()) {
                parent_form.SetEnableOperation(true, true);
            } else {
                parent_form.SetEnableOperation(false, true);
            }

        }

        private void utxtPFUOGU_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            DataRowView dr = (DataRowView)orgBS.Current;

            if (dr != null) {
                if (e.Button.Key == "show") {
                    string id = string.Empty;
                    if (dr["PFUOGU"] != DBNull.Value) {
                        id = dr["PFUOGU"].ToString();
                    }
                    Dictionary<string, object> res = FormZvitSpr.GetRecord(334, id);

                    // Same rule as the other lookups: a result with more than one entry replaces
                    // the code and the name. Clearing the text fires utxtProfRisk_TextChanged,
                    // which disables Next.
                    if (res.Count > 1) {
                        dr["PFUOGU"] = res["NUM"];
                        dr["PFUOGUNAME"] = res["NAME"];
                        utxtPFUOGU.Text = res["NAME"].ToString();
                    }
                } else {
                    dr["PFUOGU"] = DBNull.Value;
                    dr["PFUOGUNAME"] = DBNull.Value;
                    utxtPFUOGU.Text = string.Empty;
                }
            }
        }

        private void utxtPayerCat_ValueChanged(object sender, EventArgs e) {
            DataRowView dr = (DataRowView)orgBS.Current;
            // The flag and the highlight are reset first, so a cleared category (DBNull) drops the
            // PFUOGU requirement.
            utxtPFUOGU.Appearance.BackColor = Color.Empty;
            profRiskFillingCheckEnabled = false;
            if (dr["CATPLATNUM"] != DBNull.Value) {
                // Categories 1, 3 and 4 make PFUOGU required and colour it Cornsilk, like the
                // other required fields. For example, category 2 leaves the flag false and the
                // default colour.
                profRiskFillingCheckEnabled = System.Convert.ToInt32(dr["CATPLATNUM"]) == 1
                    || System.Convert.ToInt32(dr["CATPLATNUM"]) == 3 || System.Convert.ToInt32(dr["CATPLATNUM"]) == 4;
                utxtPFUOGU.Appearance.BackColor = profRiskFillingCheckEnabled ? Color.Cornsilk : Color.Empty;
            }

            if (parent_form == null) return;
            // The Next state is re-evaluated because the PFUOGU requirement may have just changed.
            if (CheckReqTxt()) {
                parent_form.SetEnableOperation(true, true);
            } else {
                parent_form.SetEnableOperation(false, true);
            }
        }
    }
}

/*
 * Provides one page of a WinForms wizard where the user enters an organization's tax registration
 * details, bound directly to the organization's data table. The host calls CreateSheetSink once to
 * bind the fields and remember the previous page, then Activate to swap this page into the host
 * form. NextSheet validates the inputs, commits the bound row and hands the same organization
 * instance to a newly created next page, giving it this page as its predecessor. PreviousSheet
 * discards pending edits and reactivates the remembered page. The tax inspection can only be
 * chosen through the editor button's lookup, and the next operation is enabled only while an
 * inspection name is present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using ZvitShared;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Text.RegularExpressions;

namespace EvreTix.Org.Wizard
{
    using Utils = ZvitClientInterface.Utils;
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class UCWORstDoc : UserControl, ISheetSinkProvider, ISheetSink
    {
        #region ISheetSinkProvider Members
        /// <summary>
        /// Page to return to on PreviousSheet; null when this page was created without a
        /// predecessor, in which case going back does nothing.
        /// </summary>
        private ISheetSink previousSheet;

        public UCWORstDoc()
        {
            InitializeComponent();
            // Help opens a topic in the CHM file under the application's help folder, with the
            // topic keyword fixed to "60".
            hpRstDoc.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.CHM";
            hpRstDoc.SetHelpNavigator(this, HelpNavigator.TopicId);
            hpRstDoc.SetHelpKeyword(this, "60");
            Utils utils = new Utils();
            utils.InitF4Spr(this);
        }

        /// <summary>
        /// Adds the data bindings each time it runs, and WinForms refuses a second binding to the
        /// same control property, so call it only once per instance.
        /// </summary>
        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            previousSheet = prev_sheet;
            orgInstance = org_instance;
            this.orgBS.DataSource = org_instance.OrgDataTable;
            this.utxtTInspNum.DataBindings.Add(new System.Windows.Forms.Binding(
        "Text", this.orgBS, "TAXINSPNUM", true));

            this.utxtTInsp.DataBindings.Add(new System.Windows.Forms.Binding(
                        "Text", this.orgBS, "TAXINSPNAME", true));
            
            this.utxtRegNum.DataBindings.Add(new System.Windows.Forms.Binding(
                        "Text", this.orgBS, "REGTAXNUM", true));
            
            // The date picker's Text is bound with formatting enabled, so REGTAXDATE goes through
            // type conversion both ways.
            this.dtpDateRegInDPI.DataBindings.Add(new System.Windows.Forms.Binding(
                        "Text", this.orgBS, "REGTAXDATE", true));
            this.utxtCertNum.DataBindings.Add(new System.Windows.Forms.Binding(
        "Text", this.orgBS, "CODENDS", true));

            this.utxtPayTaxNum.DataBindings.Add(new System.Windows.Forms.Binding(
                        "Text", this.orgBS, "INDTAXNUM", true));
            return this;
        }

        /// <summary>
        /// Validation stops at the first failing field, shows a message and focuses that field,
        /// leaving the page active.
        /// </summary>
        void ISheetSink.NextSheet()
        {
           
            if (orgInstance == null)
            {
                return;
            }
            if (OrgFunc.ContainsLatinChar(utxtRegNum.Text))
            {
                MsgBox.Show("Введені неправильні символи",
                    ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtRegNum.Focus();
                return;
            }
            // An empty number is accepted. Otherwise it must pass OrgHelper.IsPassport or be 9 to
            // 12 digits: "123456789" passes, while "12345678" passes only as a passport.
            if (!string.IsNullOrEmpty(utxtPayTaxNum.Text) && 
                !OrgHelper.IsPassport(utxtPayTaxNum.Text) && !(Regex.IsMatch(utxtPayTaxNum.Text, "^([0-9]{9,12})$")))
            {
                MsgBox.Show("Введіть номер платника ПДВ 9 - 12 цифр або серію та номер паспорта",
                    ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtPayTaxNum.Focus();
                return;
            }
            if (OrgHelper.ContainsNoDigits(utxtCertNum.Text))
            {
                MsgBox.Show("Введені неправильні символи",
                    ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtCertNum.Focus();
                return;
            }
            // Empty is allowed; otherwise the length must be 8 or 9, or the text exactly "7". For
            // example, "1234567" is rejected and "7" is accepted.
            if (!String.IsNullOrEmpty(utxtCertNum.Text) && utxtCertNum.Text.Length != 8 && utxtCertNum.Text.Length != 9 && utxtCertNum.Text!="7")
            {
                MsgBox.Show("Введіть номер свідоцтва платника ПДВ - 8 або 9 цифр, або значення \"7\"",
                    ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtCertNum.Focus();
                return;
            }

            // EndEdit pushes the bound editor values into the current row before the name is
            // copied to TaxInsp and the next page receives the instance.
            orgBS.EndEdit();
            orgInstance.TaxInsp = utxtTInsp.Text;
            ((ISheetSinkProvider)new UCWORstTeldanex())
                .CreateSheetSink(orgInstance, this)
                .Activate(this.Parent as FormSheetMain);
        }

        /// <summary>
        /// Any exception from CancelEdit is swallowed, so the previous page is reactivated even if
        /// discarding the edits fails.
        /// </summary>
        void ISheetSink.PreviousSheet()
        {
            if (previousSheet == null)
            {
                return;
            }
            try
            {
                this.orgBS.CancelEdit();
            }
            catch
            {
            }
            previousSheet.Activate(this.Parent as FormSheetMain);
        }

        /// <summary>
        /// Only one wizard page is hosted at a time. UltraPanel controls are skipped, and the first
        /// ISheetSink child found is detached before this page docks itself to fill the form.
        /// </summary>
        void ISheetSink.Activate(FormSheetMain parent_form)
        {
            foreach (Control ctrl in parent_form.Controls)
            {
                if (ctrl is UltraPanel)
                {
                    continue;
                }
                if (ctrl is ISheetSink)
                {
                    ctrl.Parent = null;
                    break;
                }
            }
            this.Parent = parent_form;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            parent_form.SetEnableOperation(false, true);
            parent_form.NextButtonText = "Далі >>";
            this.parent_form = parent_form;
            // Operations are first disabled and are re-enabled only when the inspection name is
            // already filled.
            if (CheckReqTxt())
            {
                parent_form.SetEnableOperation(true, true);
            }
            parent_form.SetVisibleProxyButton(true);
            this.Show();
        }

        /// <summary>
        /// Picks the tax inspection from the "hbtaxinsp" lookup, starting at the current TAXINSPNUM
        /// and filtered by C_REG and by STATUS "0".
        /// </summary>
        private void utxtTInsp_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView cur_row = (DataRowView)this.orgBS.Current;

            string inspNum = string.Empty;
            if (cur_row["TAXINSPNUM"] != DBNull.Value)
                inspNum = cur_row["TAXINSPNUM"].ToString();

            long? cReg = null;
            // Region lookup runs only when a row with JUR = 1 exists, and the region and locality
            // are read from that row. Any exception leaves cReg at whatever it had
            // reached, usually null.
            DataRow[] jurRows = orgInstance.OrgAdrDataTable.Select("JUR = 1");
            if (jurRows.Length > 0)
            {
                var jurRow = (ZvitData.OrgDS.ORGADRRow)jurRows[0];
                try
                {
                    MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg));
                    if (!jurRow.IsREGIONNull())
                    {
                        cReg = Convert.ToInt64(jurRow.REGION);
                    }
                    // A lifted comparison with null is false, so this runs when REGION gave a
                    // value below 1, or REGION was null and a locality exists. Example: REGION 0
                    // with locality "КИЇВ" gives 26; REGION 0 with another locality stays 0.
                    if (cReg < 1 || (cReg == null && jurRow.IsLOCALITYNAMENull() == false))
                    {
                        if (jurRow.LOCALITYNAME == "КИЇВ")
                            cReg = 26;
                    }
                }
                catch
                {
                }
            }

            // Zero becomes null, so a zero region passes a null C_REG value to the lookup.
            if (cReg == 0)
                cReg = null;

            List<Dictionary<string, object>> param = new List<Dictionary<string, object>>();
            param.Add(new Dictionary<string, object> {
                { "colName", "C_REG" },
                { "operType", OperType.Equal },
                { "val", cReg } });
            param.Add(new Dictionary<string, object> {
                { "colName", "STATUS" },
                { "operType", OperType.Equal },
                { "val", "0" } });

            var retval = FormZvitSpr.GetRecord("hbtaxinsp", inspNum, null, null, param);
            // Results are written only when more than one entry comes back, and both the row and
            // the read-only text boxes are updated.
            if (retval.Count > 1)
            {
                cur_row["TAXINSPNUM"] = retval["NUM"];
                cur_row["TAXINSPNAME"] = retval["NAME"];
                utxtTInsp.Text = retval["NAME"].ToString();
                utxtTInspNum.Text = retval["NUM"].ToString();
            }
        }

        /// <summary>
        /// The only required field is the inspection name.
        /// </summary>
        private bool CheckReqTxt()
        {
            if (string.IsNullOrEmpty(utxtTInsp.Text))
                return false;
            return true;
        }

        private void utxtPayTaxNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters | Digits | Control Chars.
            if (!char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != (char)8 && !char.IsControl(e.KeyChar))
            {
                // Setting Handled drops the keystroke. Backspace and other control characters
                // pass, so editing keys still work.
                MsgBox.Show("Неправильні символи", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                (sender as Control).Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ignored until Activate has set parent_form. The handler is attached only to utxtTInsp,
        /// so str holds the same text that CheckReqTxt tests.
        /// </summary>
        private void utxtTInsp_TextChanged(object sender, EventArgs e)
        {
            if (parent_form == null)
            {
                return;
            }
            string str = (sender as UltraTextEditor).Text;

            if (!string.IsNullOrEmpty(str) && CheckReqTxt())
            {
                parent_form.SetEnableOperation(true, true);
            }
            else
            {
                parent_form.SetEnableOperation(false, true);
            }
        }

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return previousSheet; }
        }
        #endregion

        #region ISheetSink Members
        /// <summary>
        /// Organization data shared by the wizard pages; it is set in CreateSheetSink, and
        /// NextSheet does nothing while it is null.
        /// </summary>
        private ManageOrgInstance orgInstance;
        #endregion

        /// <summary>
        /// Host form set in Activate; TextChanged uses it to toggle operations.
        /// </summary>
        private FormSheetMain parent_form;

        /// <summary>
        /// Clears the page, organization and form references, then disposes the control.
        /// </summary>
        public void ReleaseResource()
        {
            previousSheet = null;
            orgInstance = null;
            parent_form = null;
            base.Dispose();
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }
        private void utxtCertNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits | Control Chars.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && !char.IsControl(e.KeyChar))
            {
                // Only digits and control characters are let through; any other key is dropped
                // after the message.
                MsgBox.Show("Необхідно ввести цифри", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                (sender as Control).Focus();
                e.Handled = true;
            }
        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTInsp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtRegNum;
        private System.Windows.Forms.DateTimePicker dtpDateRegInDPI;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCertNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPayTaxNum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        /// <summary>
        /// Binding source over OrgDataTable; its Current row is what the lookup edits directly.
        /// </summary>
        private System.Windows.Forms.BindingSource orgBS;
        private System.Windows.Forms.HelpProvider hpRstDoc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTInspNum;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both inspection boxes are read-only, and the text lengths are capped at
        /// 25, 9 and 12 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWORstDoc));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTInsp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtRegNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dtpDateRegInDPI = new System.Windows.Forms.DateTimePicker();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtCertNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtPayTaxNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.orgBS = new System.Windows.Forms.BindingSource(this.components);
            this.hpRstDoc = new System.Windows.Forms.HelpProvider();
            this.utxtTInspNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTInsp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRegNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCertNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPayTaxNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTInspNum)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.hpRstDoc.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.hpRstDoc.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.hpRstDoc.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.hpRstDoc.SetShowHelp(this.ultraLabel5, ((bool)(resources.GetObject("ultraLabel5.ShowHelp"))));
            // 
            // utxtTInsp
            // 
            resources.ApplyResources(this.utxtTInsp, "utxtTInsp");
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtTInsp.Appearance = appearance3;
            this.utxtTInsp.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(editorButton1, "editorButton1");
            this.utxtTInsp.ButtonsRight.Add(editorButton1);
            this.utxtTInsp.Name = "utxtTInsp";
            this.utxtTInsp.ReadOnly = true;
            this.hpRstDoc.SetShowHelp(this.utxtTInsp, ((bool)(resources.GetObject("utxtTInsp.ShowHelp"))));
            this.utxtTInsp.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTInsp_EditorButtonClick);
            this.utxtTInsp.TextChanged += new System.EventHandler(this.utxtTInsp_TextChanged);
            // 
            // utxtRegNum
            // 
            resources.ApplyResources(this.utxtRegNum, "utxtRegNum");
            this.utxtRegNum.MaxLength = 25;
            this.utxtRegNum.Name = "utxtRegNum";
            this.hpRstDoc.SetShowHelp(this.utxtRegNum, ((bool)(resources.GetObject("utxtRegNum.ShowHelp"))));
            // 
            // dtpDateRegInDPI
            // 
            this.dtpDateRegInDPI.Checked = false;
            resources.ApplyResources(this.dtpDateRegInDPI, "dtpDateRegInDPI");
            this.dtpDateRegInDPI.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateRegInDPI.Name = "dtpDateRegInDPI";
            this.dtpDateRegInDPI.ShowCheckBox = true;
            this.hpRstDoc.SetShowHelp(this.dtpDateRegInDPI, ((bool)(resources.GetObject("dtpDateRegInDPI.ShowHelp"))));
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            this.hpRstDoc.SetShowHelp(this.ultraLabel18, ((bool)(resources.GetObject("ultraLabel18.ShowHelp"))));
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            this.hpRstDoc.SetShowHelp(this.ultraLabel17, ((bool)(resources.GetObject("ultraLabel17.ShowHelp"))));
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            this.hpRstDoc.SetShowHelp(this.ultraLabel16, ((bool)(resources.GetObject("ultraLabel16.ShowHelp"))));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.hpRstDoc.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
            this.ultraLabel2.Click += new System.EventHandler(this.ultraLabel2_Click);
            // 
            // utxtCertNum
            // 
            resources.ApplyResources(this.utxtCertNum, "utxtCertNum");
            this.utxtCertNum.MaxLength = 9;
            this.utxtCertNum.Name = "utxtCertNum";
            this.hpRstDoc.SetShowHelp(this.utxtCertNum, ((bool)(resources.GetObject("utxtCertNum.ShowHelp"))));
            this.utxtCertNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtCertNum_KeyPress);
            // 
            // utxtPayTaxNum
            // 
            resources.ApplyResources(this.utxtPayTaxNum, "utxtPayTaxNum");
            this.utxtPayTaxNum.MaxLength = 12;
            this.utxtPayTaxNum.Name = "utxtPayTaxNum";
            this.hpRstDoc.SetShowHelp(this.utxtPayTaxNum, ((bool)(resources.GetObject("utxtPayTaxNum.ShowHelp"))));
            this.utxtPayTaxNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtPayTaxNum_KeyPress);
            // 
            // ultraLabel20
            // 
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            this.hpRstDoc.SetShowHelp(this.ultraLabel20, ((bool)(resources.GetObject("ultraLabel20.ShowHelp"))));
            // 
            // ultraLabel19
            // 
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            this.hpRstDoc.SetShowHelp(this.ultraLabel19, ((bool)(resources.GetObject("ultraLabel19.ShowHelp"))));
            // 
            // utxtTInspNum
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtTInspNum.Appearance = appearance4;
            this.utxtTInspNum.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.utxtTInspNum, "utxtTInspNum");
            this.utxtTInspNum.Name = "utxtTInspNum";
            this.utxtTInspNum.ReadOnly = true;
            this.hpRstDoc.SetShowHelp(this.utxtTInspNum, ((bool)(resources.GetObject("utxtTInspNum.ShowHelp"))));
            // 
            // UCWORstDoc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utxtTInspNum);
            this.Controls.Add(this.utxtCertNum);
            this.Controls.Add(this.utxtPayTaxNum);
            this.Controls.Add(this.ultraLabel20);
            this.Controls.Add(this.ultraLabel19);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.utxtTInsp);
            this.Controls.Add(this.utxtRegNum);
            this.Controls.Add(this.dtpDateRegInDPI);
            this.Controls.Add(this.ultraLabel18);
            this.Controls.Add(this.ultraLabel17);
            this.Controls.Add(this.ultraLabel16);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraPanel1);
            this.hpRstDoc.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UCWORstDoc";
            this.hpRstDoc.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utxtTInsp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRegNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCertNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPayTaxNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTInspNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

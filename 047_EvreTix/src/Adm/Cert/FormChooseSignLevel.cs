/*
 * Shows a certificate's owner code, name and issuer and lets the user pick a signing level from a
 * drop-down list. The caller builds the form, optionally adding the seal entry, calls SetInfo to
 * fill the labels, shows it and reads ChousenLevel after OK. The Load handler selects the first
 * entry, so a choice exists even if the list is never opened. The level returned is the item's
 * data value, not its position.
 */
using System;
using System.Windows.Forms;

namespace EvreTix.Adm.Cert
{
    public class FormChooseSignLevel : ZvitClientInterface.FormZBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorChooseSignLevel;
        private DevExpress.XtraEditors.SimpleButton ultraBtOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelDRFO;
        private Infragistics.Win.Misc.UltraLabel ultraLabelName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabelISSUER;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;

        public FormChooseSignLevel()
            : this(false)
        { }

        public FormChooseSignLevel(bool includeSeal)
        {
            InitializeComponent();
            if (includeSeal)
            {
                // Added after the designer items with values 0, 1 and 3, so the seal entry sits
                // fourth but carries value 2; picking it makes ChousenLevel return 2.
                ultraComboEditorChooseSignLevel.Items.Add(2, AdmResource.SealName);
            }
        }

        private void ultraBtOK_Click(object sender, EventArgs e)
        {
            Close();
            // Callers detect confirmation by DialogResult being OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each label is checked for null before its text is set.
        /// </summary>
        public void SetInfo(String drfo, String name, String issuer)
        {
            if (ultraLabelDRFO != null)
            {
                ultraLabelDRFO.Text = drfo;
            }
            if (ultraLabelName != null)
            {
                ultraLabelName.Text = name;
            }
            if (ultraLabelISSUER != null)
            {
                ultraLabelISSUER.Text = issuer;
            }
        }

        public Int32 ChousenLevel
        {
            get
            {
                // With the default first selection, DataValue 0 yields 0.
                return Convert.ToInt32(ultraComboEditorChooseSignLevel.SelectedItem.DataValue);
            }
        }

        private void FormChooseSignLevel_Load(object sender, EventArgs e)
        {
            // Runs after the constructor may have added the seal item, and picks the first
            // designer item either way.
            ultraComboEditorChooseSignLevel.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraBtOK = new DevExpress.XtraEditors.SimpleButton();
            this.ultraComboEditorChooseSignLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelDRFO = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelISSUER = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorChooseSignLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraBtOK
            // 
            this.ultraBtOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.ultraBtOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ultraBtOK.Appearance.Options.UseFont = true;
            this.ultraBtOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ultraBtOK.Location = new System.Drawing.Point(455, 93);
            this.ultraBtOK.Name = "ultraBtOK";
            this.ultraBtOK.Size = new System.Drawing.Size(75, 23);
            this.ultraBtOK.TabIndex = 1;
            this.ultraBtOK.Text = "OK";
            this.ultraBtOK.Click += new System.EventHandler(this.ultraBtOK_Click);
            // 
            // ultraComboEditorChooseSignLevel
            // 
            this.ultraComboEditorChooseSignLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.ultraComboEditorChooseSignLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Директор";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Бухгалтер";
            valueListItem3.DataValue = 3;
            valueListItem3.DisplayText = "Співробітник";
            this.ultraComboEditorChooseSignLevel.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ultraComboEditorChooseSignLevel.Location = new System.Drawing.Point(16, 93);
            this.ultraComboEditorChooseSignLevel.Name = "ultraComboEditorChooseSignLevel";
            this.ultraComboEditorChooseSignLevel.Size = new System.Drawing.Size(414, 21);
            this.ultraComboEditorChooseSignLevel.TabIndex = 2;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "ІПВ власника:";
            // 
            // ultraLabelDRFO
            // 
            this.ultraLabelDRFO.Location = new System.Drawing.Point(116, 12);
            this.ultraLabelDRFO.Name = "ultraLabelDRFO";
            this.ultraLabelDRFO.Size = new System.Drawing.Size(410, 22);
            this.ultraLabelDRFO.TabIndex = 4;
            // 
            // ultraLabelName
            // 
            this.ultraLabelName.Location = new System.Drawing.Point(178, 34);
            this.ultraLabelName.Name = "ultraLabelName";
            this.ultraLabelName.Size = new System.Drawing.Size(348, 23);
            this.ultraLabelName.TabIndex = 6;
            this.ultraLabelName.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 34);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(139, 14);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Прізвище/Найменування:";
            // 
            // ultraLabelISSUER
            // 
            this.ultraLabelISSUER.Location = new System.Drawing.Point(90, 56);
            this.ultraLabelISSUER.Name = "ultraLabelISSUER";
            this.ultraLabelISSUER.Size = new System.Drawing.Size(436, 19);
            this.ultraLabelISSUER.TabIndex = 8;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(12, 56);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel6.TabIndex = 7;
            this.ultraLabel6.Text = "Видавець:";
            // 
            // FormChooseSignLevel
            // 
            this.AcceptButton = this.ultraBtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 126);
            this.Controls.Add(this.ultraLabelISSUER);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabelName);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabelDRFO);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraComboEditorChooseSignLevel);
            this.Controls.Add(this.ultraBtOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormChooseSignLevel";
            this.Text = "Виберіть тип сертифікату";
            this.Load += new System.EventHandler(this.FormChooseSignLevel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorChooseSignLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

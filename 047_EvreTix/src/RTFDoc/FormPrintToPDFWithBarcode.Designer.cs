namespace EvreTix.RTFDoc
{
    partial class FormPrintToPDFWithBarcode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrintToPDFWithBarcode));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PrintToPDFWithBarcode", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISCHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            this.uPanelForCheckBoxes = new Infragistics.Win.Misc.UltraPanel();
            this.uChkActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChkPref = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uTePref = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uTeCode = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uChkSyf = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uTeSyf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uChkEDRPOU = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uBtAdd = new DevExpress.XtraEditors.SimpleButton();
            this.uBtDelete = new DevExpress.XtraEditors.SimpleButton();
            this.uBtSave = new DevExpress.XtraEditors.SimpleButton();
            this.uBtSaveAndExit = new DevExpress.XtraEditors.SimpleButton();
            this.uBtExit = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uPanelForTable = new Infragistics.Win.Misc.UltraPanel();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uPanelForExit = new Infragistics.Win.Misc.UltraPanel();
            this.uPanelForSample = new Infragistics.Win.Misc.UltraPanel();
            this.uPanelForCheckBoxes.ClientArea.SuspendLayout();
            this.uPanelForCheckBoxes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChkActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkPref)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTePref)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkSyf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTeSyf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkEDRPOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.uPanelForTable.ClientArea.SuspendLayout();
            this.uPanelForTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            this.uPanelForExit.ClientArea.SuspendLayout();
            this.uPanelForExit.SuspendLayout();
            this.uPanelForSample.ClientArea.SuspendLayout();
            this.uPanelForSample.SuspendLayout();
            this.SuspendLayout();
            // 
            // uPanelForCheckBoxes
            // 
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.uChkActive);
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.uChkPref);
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.uTePref);
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.ultraLabel1);
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.uTeCode);
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.uChkSyf);
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.uTeSyf);
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.uChkEDRPOU);
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.uBtAdd);
            this.uPanelForCheckBoxes.ClientArea.Controls.Add(this.uBtDelete);
            this.uPanelForCheckBoxes.Location = new System.Drawing.Point(0, 0);
            this.uPanelForCheckBoxes.Name = "uPanelForCheckBoxes";
            this.uPanelForCheckBoxes.Size = new System.Drawing.Size(412, 205);
            this.uPanelForCheckBoxes.TabIndex = 0;
            // 
            // uChkActive
            // 
            this.uChkActive.Location = new System.Drawing.Point(12, 7);
            this.uChkActive.Name = "uChkActive";
            this.uChkActive.Size = new System.Drawing.Size(100, 32);
            this.uChkActive.TabIndex = 1;
            this.uChkActive.Text = "Активація";
            this.uChkActive.CheckedChanged += new System.EventHandler(this.uChkActive_CheckedChanged);
            // 
            // uChkPref
            // 
            this.uChkPref.Location = new System.Drawing.Point(27, 37);
            this.uChkPref.Name = "uChkPref";
            this.uChkPref.Size = new System.Drawing.Size(99, 32);
            this.uChkPref.TabIndex = 3;
            this.uChkPref.Text = "Префікс";
            this.uChkPref.CheckedChanged += new System.EventHandler(this.uChkPref_CheckedChanged);
            // 
            // uTePref
            // 
            this.uTePref.Location = new System.Drawing.Point(182, 42);
            this.uTePref.MaxLength = 20;
            this.uTePref.Name = "uTePref";
            this.uTePref.Size = new System.Drawing.Size(110, 21);
            this.uTePref.TabIndex = 4;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(40, 79);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(136, 24);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "Значення коду";
            // 
            // uTeCode
            // 
            this.uTeCode.Location = new System.Drawing.Point(182, 75);
            this.uTeCode.Name = "uTeCode";
            this.uTeCode.Size = new System.Drawing.Size(110, 21);
            this.uTeCode.TabIndex = 6;
            this.uTeCode.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.uTeCode.PromptChar = ' ';
            // 
            // uChkSyf
            // 
            this.uChkSyf.Location = new System.Drawing.Point(27, 105);
            this.uChkSyf.Name = "uChkSyf";
            this.uChkSyf.Size = new System.Drawing.Size(99, 20);
            this.uChkSyf.TabIndex = 7;
            this.uChkSyf.Text = "Суфікс";
            this.uChkSyf.CheckedChanged += new System.EventHandler(this.uChkSyf_CheckedChanged);
            // 
            // uTeSyf
            // 
            this.uTeSyf.Location = new System.Drawing.Point(182, 104);
            this.uTeSyf.Name = "uTeSyf";
            this.uTeSyf.Size = new System.Drawing.Size(110, 21);
            this.uTeSyf.TabIndex = 8;
            // 
            // uChkEDRPOU
            // 
            this.uChkEDRPOU.Location = new System.Drawing.Point(27, 132);
            this.uChkEDRPOU.Name = "uChkEDRPOU";
            this.uChkEDRPOU.Size = new System.Drawing.Size(339, 20);
            this.uChkEDRPOU.TabIndex = 9;
            this.uChkEDRPOU.Text = "Додавання ЕДРПОУ контрагента до імені файла";
            this.uChkEDRPOU.CheckedChanged += new System.EventHandler(this.uChkEDRPOU_CheckedChanged);
            // 
            // uBtAdd
            // 
            this.uBtAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtAdd.Appearance.Options.UseFont = true;
            this.uBtAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtAdd.Location = new System.Drawing.Point(37, 169);
            this.uBtAdd.Name = "uBtAdd";
            this.uBtAdd.Size = new System.Drawing.Size(104, 23);
            this.uBtAdd.TabIndex = 10;
            this.uBtAdd.Text = "+ Додати";
            this.uBtAdd.Click += new System.EventHandler(this.uBtAdd_Click);
            // 
            // uBtDelete
            // 
            this.uBtDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtDelete.Appearance.Options.UseFont = true;
            this.uBtDelete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtDelete.Location = new System.Drawing.Point(182, 169);
            this.uBtDelete.Name = "uBtDelete";
            this.uBtDelete.Size = new System.Drawing.Size(110, 23);
            this.uBtDelete.TabIndex = 11;
            this.uBtDelete.Text = "- Видалити";
            this.uBtDelete.Click += new System.EventHandler(this.uBtDelete_Click);
            // 
            // uBtSave
            // 
            this.uBtSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtSave.Appearance.Options.UseFont = true;
            this.uBtSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtSave.Location = new System.Drawing.Point(367, 0);
            this.uBtSave.Name = "uBtSave";
            this.uBtSave.Size = new System.Drawing.Size(106, 23);
            this.uBtSave.TabIndex = 0;
            this.uBtSave.Text = "Застосувати";
            this.uBtSave.Click += new System.EventHandler(this.uBtSave_Click);
            // 
            // uBtSaveAndExit
            // 
            this.uBtSaveAndExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtSaveAndExit.Appearance.Options.UseFont = true;
            this.uBtSaveAndExit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtSaveAndExit.Location = new System.Drawing.Point(126, 0);
            this.uBtSaveAndExit.Name = "uBtSaveAndExit";
            this.uBtSaveAndExit.Size = new System.Drawing.Size(136, 23);
            this.uBtSaveAndExit.TabIndex = 0;
            this.uBtSaveAndExit.Text = "Зберегти та вийти";
            this.uBtSaveAndExit.Click += new System.EventHandler(this.uBtSaveAndExit_Click);
            // 
            // uBtExit
            // 
            this.uBtExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtExit.Appearance.Options.UseFont = true;
            this.uBtExit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uBtExit.Location = new System.Drawing.Point(268, 0);
            this.uBtExit.Name = "uBtExit";
            this.uBtExit.Size = new System.Drawing.Size(93, 23);
            this.uBtExit.TabIndex = 1;
            this.uBtExit.Text = "Скасувати";
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 37);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(297, 169);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(12, 3);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(202, 23);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Чаркоди документів:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(3, 12);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(202, 23);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Приклад:";
            // 
            // uPanelForTable
            // 
            this.uPanelForTable.ClientArea.Controls.Add(this.ugDocs);
            this.uPanelForTable.ClientArea.Controls.Add(this.ultraLabel2);
            this.uPanelForTable.Location = new System.Drawing.Point(0, 205);
            this.uPanelForTable.Name = "uPanelForTable";
            this.uPanelForTable.Size = new System.Drawing.Size(410, 400);
            this.uPanelForTable.TabIndex = 13;
            // 
            // ugDocs
            // 
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn1.Header.Caption = "";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 20;
            ultraGridColumn2.Header.Caption = "Код";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 120;
            ultraGridColumn3.Header.Caption = "Назва";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 260;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugDocs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugDocs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.GroupByBox.Hidden = true;
            this.ugDocs.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDocs.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.Location = new System.Drawing.Point(10, 30);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(400, 370);
            this.ugDocs.TabIndex = 0;
            this.ugDocs.Text = "ultraGrid1";
            // 
            // uPanelForExit
            // 
            this.uPanelForExit.ClientArea.Controls.Add(this.uBtSave);
            this.uPanelForExit.ClientArea.Controls.Add(this.uBtExit);
            this.uPanelForExit.ClientArea.Controls.Add(this.uBtSaveAndExit);
            this.uPanelForExit.Location = new System.Drawing.Point(249, 644);
            this.uPanelForExit.Name = "uPanelForExit";
            this.uPanelForExit.Size = new System.Drawing.Size(476, 29);
            this.uPanelForExit.TabIndex = 14;
            // 
            // uPanelForSample
            // 
            this.uPanelForSample.ClientArea.Controls.Add(this.ultraLabel3);
            this.uPanelForSample.ClientArea.Controls.Add(this.pictureBox1);
            this.uPanelForSample.Location = new System.Drawing.Point(418, 0);
            this.uPanelForSample.Name = "uPanelForSample";
            this.uPanelForSample.Size = new System.Drawing.Size(307, 217);
            this.uPanelForSample.TabIndex = 12;
            // 
            // FormPrintToPDFWithBarcode
            // 
            this.AcceptButton = this.uBtSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uBtExit;
            this.ClientSize = new System.Drawing.Size(736, 685);
            this.Controls.Add(this.uPanelForCheckBoxes);
            this.Controls.Add(this.uPanelForTable);
            this.Controls.Add(this.uPanelForSample);
            this.Controls.Add(this.uPanelForExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrintToPDFWithBarcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Додавання штрих-кодів при друку документів в PDF";
            this.uPanelForCheckBoxes.ClientArea.ResumeLayout(false);
            this.uPanelForCheckBoxes.ClientArea.PerformLayout();
            this.uPanelForCheckBoxes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uChkActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkPref)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTePref)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkSyf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTeSyf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkEDRPOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.uPanelForTable.ClientArea.ResumeLayout(false);
            this.uPanelForTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            this.uPanelForExit.ClientArea.ResumeLayout(false);
            this.uPanelForExit.ResumeLayout(false);
            this.uPanelForSample.ClientArea.ResumeLayout(false);
            this.uPanelForSample.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel uPanelForCheckBoxes;
        private Infragistics.Win.Misc.UltraPanel uPanelForTable;
        private Infragistics.Win.Misc.UltraPanel uPanelForSample;
        private Infragistics.Win.Misc.UltraPanel uPanelForExit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChkActive;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChkPref;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTePref;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTeSyf;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uTeCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChkSyf;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChkEDRPOU;
        private DevExpress.XtraEditors.SimpleButton uBtAdd;
        private DevExpress.XtraEditors.SimpleButton uBtDelete;
        private DevExpress.XtraEditors.SimpleButton uBtSave;
        private DevExpress.XtraEditors.SimpleButton uBtSaveAndExit;
        private DevExpress.XtraEditors.SimpleButton uBtExit;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}

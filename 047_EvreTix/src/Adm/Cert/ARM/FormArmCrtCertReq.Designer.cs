namespace EvreTix.Adm.Cert.ARM
{
    partial class FormArmCrtCertReq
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

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormArmCrtCertReq));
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDDRU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMail");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MediaType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateStart", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateEnd", 1);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DateStart");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DateEnd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MediaType");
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
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugReq = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uceList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceKartka = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugReq)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKartka)).BeginInit();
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
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1451, 670);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraGroupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 91);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1451, 382);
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
            this.uTEdApartType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdCorpsNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdBuildLetter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdStreetType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdCityType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdAppartment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdBuildNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdZip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.panelOrg.Size = new System.Drawing.Size(1451, 91);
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
            this.uTEdEdrpou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdOrgName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.panel1.Location = new System.Drawing.Point(0, 473);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1451, 136);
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
            this.uTEdDialogPswd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdPIBOsob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.uTEdTelOsob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            // 
            // ultraPanel5.ClientArea
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraPanel6);
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel5.Location = new System.Drawing.Point(0, 609);
            this.ultraPanel5.Margin = new System.Windows.Forms.Padding(10);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(1451, 61);
            this.ultraPanel5.TabIndex = 17;
            // 
            // ultraPanel6
            // 
            // 
            // ultraPanel6.ClientArea
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel6.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(1451, 28);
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
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1355, 594);
            // 
            // ugReq
            // 
            this.ugReq.CausesValidation = false;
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
            ultraGridColumn2.Width = 139;
            ultraGridColumn3.Header.Caption = "Сертифікат підписання";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Width = 90;
            ultraGridColumn4.Header.Caption = "Сертифікат шифрування";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.Width = 94;
            ultraGridColumn5.Header.Caption = "ЄДРПОУ/\nІПН";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.MaskInput = "";
            ultraGridColumn5.MaxLength = 10;
            ultraGridColumn5.PromptChar = ' ';
            ultraGridColumn5.Width = 93;
            ultraGridColumn6.Header.Caption = "ЄДДР";
            ultraGridColumn6.Header.ToolTipText = "Значення для даного поля може бути вказано з ID-паспорта або біометричного закордонного паспорта";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaskInput = "";
            ultraGridColumn6.MaxLength = 15;
            ultraGridColumn6.PromptChar = ' ';
            ultraGridColumn6.Width = 91;
            ultraGridColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            appearance26.Image = global::EvreTix.Properties.Resources.dotsGridButton;
            appearance26.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance26.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn7.CellButtonAppearance = appearance26;
            ultraGridColumn7.Header.Caption = "Назва організації/Прізвище";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MaxLength = 64;
            ultraGridColumn7.Width = 186;
            ultraGridColumn8.Header.Caption = "Ім'я по батькові";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.Caption = "Посада";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn10.Header.Caption = "E-Mail";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn11.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn11.Header.Caption = "Тип носія";
            ultraGridColumn11.Header.VisiblePosition = 12;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn12.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn12.DataType = typeof(System.DateTime);
            ultraGridColumn12.Header.Caption = "Дата початку";
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownCalendar;
            ultraGridColumn12.Width = 84;
            ultraGridColumn13.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn13.DataType = typeof(System.DateTime);
            ultraGridColumn13.Header.Caption = "Дата закінчення";
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownCalendar;
            ultraGridColumn13.Width = 82;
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
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            ultraGridBand1.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.ugReq.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugReq.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugReq.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.ugReq.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugReq.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.ugReq.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugReq.DisplayLayout.GroupByBox.Hidden = true;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugReq.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.ugReq.DisplayLayout.MaxColScrollRegions = 1;
            this.ugReq.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugReq.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugReq.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.ugReq.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.ugReq.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugReq.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugReq.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.ugReq.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugReq.DisplayLayout.Override.CellAppearance = appearance33;
            this.ugReq.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugReq.DisplayLayout.Override.CellPadding = 0;
            this.ugReq.DisplayLayout.Override.DefaultRowHeight = 30;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.ugReq.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Center";
            appearance35.TextVAlignAsString = "Middle";
            this.ugReq.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.ugReq.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ugReq.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.ugReq.DisplayLayout.Override.RowAppearance = appearance36;
            this.ugReq.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugReq.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugReq.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugReq.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.ugReq.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugReq.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugReq.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugReq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugReq.Location = new System.Drawing.Point(0, 35);
            this.ugReq.Name = "ugReq";
            this.ugReq.Size = new System.Drawing.Size(1355, 475);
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
            this.panel4.Controls.Add(this.uceList);
            this.panel4.Controls.Add(this.uceKartka);
            this.panel4.Controls.Add(this.llTerm);
            this.panel4.Controls.Add(this.ulblTerm);
            this.panel4.Controls.Add(this.ucePublishing);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 510);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1355, 84);
            this.panel4.TabIndex = 19;
            // 
            // uceList
            // 
            this.uceList.AutoSize = true;
            this.uceList.Location = new System.Drawing.Point(16, 59);
            this.uceList.Name = "uceList";
            this.uceList.Size = new System.Drawing.Size(159, 17);
            this.uceList.TabIndex = 18;
            this.uceList.Text = "Лист про скорочену назву";
            // 
            // uceKartka
            // 
            this.uceKartka.AutoSize = true;
            this.uceKartka.Location = new System.Drawing.Point(16, 43);
            this.uceKartka.Name = "uceKartka";
            this.uceKartka.Size = new System.Drawing.Size(415, 17);
            this.uceKartka.TabIndex = 17;
            this.uceKartka.Text = "Картка приєднання до договору про надання послуг електронного підпису";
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
            this._ultraTabPageControl2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 559);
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
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1355, 35);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Right";
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 559);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // _ultraTabPageControl2_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 594);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Bottom";
            this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1355, 0);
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
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1355, 35);
            this._ultraTabPageControl2_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // dsReqTypes
            // 
            this.dsReqTypes.Band.AllowAdd = Infragistics.Win.DefaultableBoolean.True;
            this.dsReqTypes.Band.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn1.DataType = typeof(short);
            ultraDataColumn3.DataType = typeof(bool);
            ultraDataColumn4.DataType = typeof(bool);
            ultraDataColumn11.DataType = typeof(System.DateTime);
            ultraDataColumn12.DataType = typeof(System.DateTime);
            ultraDataColumn12.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn13.DataType = typeof(int);
            ultraDataColumn13.DefaultValue = 1;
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
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13});
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.bntOk);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 594);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1355, 50);
            this.ultraPanel1.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Location = new System.Drawing.Point(1124, 14);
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
            this.bntOk.Location = new System.Drawing.Point(1242, 14);
            this.bntOk.Margin = new System.Windows.Forms.Padding(4);
            this.bntOk.Name = "bntOk";
            this.bntOk.Size = new System.Drawing.Size(100, 28);
            this.bntOk.TabIndex = 10;
            this.bntOk.Text = "Далі";
            this.bntOk.Click += new System.EventHandler(this.bntOk_Click);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.utc_Main);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(13, 12, 13, 25);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1355, 594);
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
            this.utc_Main.Size = new System.Drawing.Size(1355, 594);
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1355, 594);
            // 
            // uToolTipMgr
            // 
            this.uToolTipMgr.ContainingControl = this;
            this.uToolTipMgr.InitialDelay = 0;
            // 
            // FormArmCrtCertReq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1355, 644);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormArmCrtCertReq";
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
            this.ultraPanel5.ResumeLayout(false);
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ClientArea.PerformLayout();
            this.ultraPanel6.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugReq)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKartka)).EndInit();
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

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton bntOk;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uToolTipMgr;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dsReqTypes;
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
        private Infragistics.Win.UltraWinGrid.UltraGrid ugReq;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.LinkLabel llTerm;
        private Infragistics.Win.Misc.UltraLabel ulblTerm;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePublishing;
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
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceList;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceKartka;
    }
}

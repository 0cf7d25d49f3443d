namespace EvreTix.Adm.UserAcc.UserControls
{
    partial class UCPrimaryDocsInfo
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDPARTNACCEx", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARTNER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDROLE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ENABLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXISTENTRY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IPN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RSTINDEX");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPrimaryDocsInfo));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("STORAGE_ACC", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDROLE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ENABLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STORAGE_NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STORAGE_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXISTENTRY");
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.upControls = new Infragistics.Win.Misc.UltraPanel();
            this.uceAcceptDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceMoveDocToArchive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceView = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOutgoing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceCreate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIncoming = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucePrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceDelFromTrash = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSendPartner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceRestoreFromTrash = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSendDPA = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugPartn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsPartners = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnFilterOn = new System.Windows.Forms.ToolStripButton();
            this.btnFilterOff = new System.Windows.Forms.ToolStripButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugStorage = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsStorage = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnFilterOn2 = new System.Windows.Forms.ToolStripButton();
            this.btnFilterOff2 = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            this.upControls.ClientArea.SuspendLayout();
            this.upControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceAcceptDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMoveDocToArchive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOutgoing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIncoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDelFromTrash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRestoreFromTrash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendDPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPartn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPartners)).BeginInit();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStorage)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.upControls);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(4, 4);
            this.ctrlTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(725, 411);
            this.ctrlTitle.TabIndex = 2;
            this.ctrlTitle.Text = "Реєстр податкових документів ";
            // 
            // upControls
            // 
            this.upControls.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // upControls.ClientArea
            // 
            this.upControls.ClientArea.Controls.Add(this.uceAcceptDoc);
            this.upControls.ClientArea.Controls.Add(this.uceMoveDocToArchive);
            this.upControls.ClientArea.Controls.Add(this.uceView);
            this.upControls.ClientArea.Controls.Add(this.uceOutgoing);
            this.upControls.ClientArea.Controls.Add(this.uceCreate);
            this.upControls.ClientArea.Controls.Add(this.uceIncoming);
            this.upControls.ClientArea.Controls.Add(this.ucePrint);
            this.upControls.ClientArea.Controls.Add(this.uceDelete);
            this.upControls.ClientArea.Controls.Add(this.uceExport);
            this.upControls.ClientArea.Controls.Add(this.uceDelFromTrash);
            this.upControls.ClientArea.Controls.Add(this.uceSendPartner);
            this.upControls.ClientArea.Controls.Add(this.uceRestoreFromTrash);
            this.upControls.ClientArea.Controls.Add(this.uceSendDPA);
            this.upControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upControls.Location = new System.Drawing.Point(3, 19);
            this.upControls.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.upControls.Name = "upControls";
            this.upControls.Size = new System.Drawing.Size(719, 389);
            this.upControls.TabIndex = 26;
            // 
            // uceAcceptDoc
            // 
            this.uceAcceptDoc.AutoSize = true;
            this.uceAcceptDoc.Location = new System.Drawing.Point(16, 326);
            this.uceAcceptDoc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceAcceptDoc.Name = "uceAcceptDoc";
            this.uceAcceptDoc.Size = new System.Drawing.Size(295, 25);
            this.uceAcceptDoc.TabIndex = 28;
            this.uceAcceptDoc.Text = "Погодження вхідних документів";
            // 
            // uceMoveDocToArchive
            // 
            this.uceMoveDocToArchive.AutoSize = true;
            this.uceMoveDocToArchive.Location = new System.Drawing.Point(16, 298);
            this.uceMoveDocToArchive.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceMoveDocToArchive.Name = "uceMoveDocToArchive";
            this.uceMoveDocToArchive.Size = new System.Drawing.Size(301, 25);
            this.uceMoveDocToArchive.TabIndex = 27;
            this.uceMoveDocToArchive.Text = "Переміщення документів в архів";
            // 
            // uceView
            // 
            this.uceView.AutoSize = true;
            this.uceView.Location = new System.Drawing.Point(432, 140);
            this.uceView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceView.Name = "uceView";
            this.uceView.Size = new System.Drawing.Size(109, 25);
            this.uceView.TabIndex = 14;
            this.uceView.Text = "Перегляд";
            this.uceView.Visible = false;
            // 
            // uceOutgoing
            // 
            this.uceOutgoing.AutoSize = true;
            this.uceOutgoing.Location = new System.Drawing.Point(16, 44);
            this.uceOutgoing.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceOutgoing.Name = "uceOutgoing";
            this.uceOutgoing.Size = new System.Drawing.Size(283, 25);
            this.uceOutgoing.TabIndex = 25;
            this.uceOutgoing.Text = "Перегляд вихідних документів ";
            this.uceOutgoing.CheckedChanged += new System.EventHandler(this.uceIncomingOutgoing_CheckedChanged);
            // 
            // uceCreate
            // 
            this.uceCreate.AutoSize = true;
            this.uceCreate.Location = new System.Drawing.Point(16, 73);
            this.uceCreate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceCreate.Name = "uceCreate";
            this.uceCreate.Size = new System.Drawing.Size(627, 25);
            this.uceCreate.TabIndex = 15;
            this.uceCreate.Text = "Створення (створення, створення РК на основі ПН, копіювання, імпорт)";
            this.uceCreate.CheckedChanged += new System.EventHandler(this.uceCreate_CheckedChanged);
            // 
            // uceIncoming
            // 
            this.uceIncoming.AutoSize = true;
            this.uceIncoming.Location = new System.Drawing.Point(16, 16);
            this.uceIncoming.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceIncoming.Name = "uceIncoming";
            this.uceIncoming.Size = new System.Drawing.Size(272, 25);
            this.uceIncoming.TabIndex = 24;
            this.uceIncoming.Text = "Перегляд вхідних документів ";
            this.uceIncoming.CheckedChanged += new System.EventHandler(this.uceIncomingOutgoing_CheckedChanged);
            // 
            // ucePrint
            // 
            this.ucePrint.AutoSize = true;
            this.ucePrint.Location = new System.Drawing.Point(16, 169);
            this.ucePrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ucePrint.Name = "ucePrint";
            this.ucePrint.Size = new System.Drawing.Size(71, 25);
            this.ucePrint.TabIndex = 16;
            this.ucePrint.Text = "Друк";
            // 
            // uceDelete
            // 
            this.uceDelete.AutoSize = true;
            this.uceDelete.Location = new System.Drawing.Point(16, 105);
            this.uceDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceDelete.Name = "uceDelete";
            this.uceDelete.Size = new System.Drawing.Size(121, 25);
            this.uceDelete.TabIndex = 17;
            this.uceDelete.Text = "Видалення ";
            // 
            // uceExport
            // 
            this.uceExport.AutoSize = true;
            this.uceExport.Location = new System.Drawing.Point(16, 265);
            this.uceExport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceExport.Name = "uceExport";
            this.uceExport.Size = new System.Drawing.Size(416, 25);
            this.uceExport.TabIndex = 22;
            this.uceExport.Text = "Експорт документа, зашифрувати та зберегти";
            // 
            // uceDelFromTrash
            // 
            this.uceDelFromTrash.AutoSize = true;
            this.uceDelFromTrash.Location = new System.Drawing.Point(16, 137);
            this.uceDelFromTrash.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceDelFromTrash.Name = "uceDelFromTrash";
            this.uceDelFromTrash.Size = new System.Drawing.Size(207, 25);
            this.uceDelFromTrash.TabIndex = 18;
            this.uceDelFromTrash.Text = "Видалення з корзини";
            // 
            // uceSendPartner
            // 
            this.uceSendPartner.AutoSize = true;
            this.uceSendPartner.Location = new System.Drawing.Point(16, 233);
            this.uceSendPartner.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceSendPartner.Name = "uceSendPartner";
            this.uceSendPartner.Size = new System.Drawing.Size(312, 25);
            this.uceSendPartner.TabIndex = 21;
            this.uceSendPartner.Text = "Відправка документа контрагенту ";
            // 
            // uceRestoreFromTrash
            // 
            this.uceRestoreFromTrash.AutoSize = true;
            this.uceRestoreFromTrash.Location = new System.Drawing.Point(432, 169);
            this.uceRestoreFromTrash.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceRestoreFromTrash.Name = "uceRestoreFromTrash";
            this.uceRestoreFromTrash.Size = new System.Drawing.Size(220, 25);
            this.uceRestoreFromTrash.TabIndex = 19;
            this.uceRestoreFromTrash.Text = "Відновлення з корзини";
            this.uceRestoreFromTrash.Visible = false;
            // 
            // uceSendDPA
            // 
            this.uceSendDPA.AutoSize = true;
            this.uceSendDPA.Location = new System.Drawing.Point(16, 201);
            this.uceSendDPA.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uceSendDPA.Name = "uceSendDPA";
            this.uceSendDPA.Size = new System.Drawing.Size(265, 25);
            this.uceSendDPA.TabIndex = 20;
            this.uceSendDPA.Text = "Відправка документа в ДПС";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ugPartn);
            this.ultraGroupBox1.Controls.Add(this.toolStrip);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(4, 423);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraGroupBox1.MinimumSize = new System.Drawing.Size(0, 185);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(725, 246);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Регулювання прав доступу до податкових документів за контрагентами";
            // 
            // ugPartn
            // 
            this.ugPartn.DataSource = this.bsPartners;
            this.ugPartn.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn1.Header.Caption = "ЄДРПОУ";
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Width = 112;
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 4;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.Caption = "Доступ";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn5.Width = 83;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn6.Header.Caption = "Найменування";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 104;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.ugPartn.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugPartn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartn.DisplayLayout.GroupByBox.Hidden = true;
            this.ugPartn.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugPartn.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugPartn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartn.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugPartn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPartn.Location = new System.Drawing.Point(3, 51);
            this.ugPartn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ugPartn.Name = "ugPartn";
            this.ugPartn.Size = new System.Drawing.Size(719, 192);
            this.ugPartn.TabIndex = 0;
            this.ugPartn.Text = "ultraGrid1";
            // 
            // bsPartners
            // 
            this.bsPartners.DataSource = typeof(ZvitData.ManageRolesDS.RDPARTNACCExDataTable);
            // 
            // toolStrip
            // 
            this.toolStrip.CanOverflow = false;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFilterOn,
            this.btnFilterOff});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip.Location = new System.Drawing.Point(3, 19);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(719, 32);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // btnFilterOn
            // 
            this.btnFilterOn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilterOn.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterOn.Image")));
            this.btnFilterOn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilterOn.Name = "btnFilterOn";
            this.btnFilterOn.Size = new System.Drawing.Size(29, 29);
            this.btnFilterOn.Text = "Встановити фільтр";
            // 
            // btnFilterOff
            // 
            this.btnFilterOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilterOff.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterOff.Image")));
            this.btnFilterOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilterOff.Name = "btnFilterOff";
            this.btnFilterOff.Size = new System.Drawing.Size(29, 29);
            this.btnFilterOff.Text = "Прибрати фільтр";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ugStorage);
            this.ultraGroupBox2.Controls.Add(this.toolStrip1);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(4, 677);
            this.ultraGroupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraGroupBox2.MinimumSize = new System.Drawing.Size(0, 185);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(725, 246);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Регулювання доступу за кодом та найменуванням отримувача";
            // 
            // ugStorage
            // 
            this.ugStorage.DataSource = this.bsStorage;
            this.ugStorage.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.Caption = "Доступ";
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn12.Header.Caption = "Номер";
            ultraGridColumn12.Header.VisiblePosition = 2;
            ultraGridColumn13.Header.Caption = "Найменування";
            ultraGridColumn13.Header.VisiblePosition = 3;
            ultraGridColumn14.Header.VisiblePosition = 4;
            ultraGridColumn14.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
            this.ugStorage.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugStorage.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugStorage.DisplayLayout.GroupByBox.Hidden = true;
            this.ugStorage.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugStorage.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugStorage.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugStorage.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugStorage.Location = new System.Drawing.Point(3, 51);
            this.ugStorage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ugStorage.Name = "ugStorage";
            this.ugStorage.Size = new System.Drawing.Size(719, 192);
            this.ugStorage.TabIndex = 0;
            this.ugStorage.Text = "ultraGrid1";
            // 
            // bsStorage
            // 
            this.bsStorage.DataSource = typeof(ZvitData.ManageRolesDS.STORAGE_ACCDataTable);
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFilterOn2,
            this.btnFilterOff2});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(3, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(719, 32);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // btnFilterOn2
            // 
            this.btnFilterOn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilterOn2.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterOn2.Image")));
            this.btnFilterOn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilterOn2.Name = "btnFilterOn2";
            this.btnFilterOn2.Size = new System.Drawing.Size(29, 29);
            this.btnFilterOn2.Text = "Встановити фільтр";
            // 
            // btnFilterOff2
            // 
            this.btnFilterOff2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilterOff2.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterOff2.Image")));
            this.btnFilterOff2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilterOff2.Name = "btnFilterOff2";
            this.btnFilterOff2.Size = new System.Drawing.Size(29, 29);
            this.btnFilterOff2.Text = "Прибрати фільтр";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoScrollMinSize = new System.Drawing.Size(550, 620);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ultraGroupBox2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ultraGroupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ctrlTitle, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(733, 927);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // UCPrimaryDocsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UCPrimaryDocsInfo";
            this.Size = new System.Drawing.Size(733, 927);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.upControls.ClientArea.ResumeLayout(false);
            this.upControls.ClientArea.PerformLayout();
            this.upControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceAcceptDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMoveDocToArchive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOutgoing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIncoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDelFromTrash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendPartner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRestoreFromTrash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendDPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPartn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPartners)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStorage)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.SendDPA)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSendDPA;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.RestoreFromTrash)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRestoreFromTrash;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.DelFromTrash)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDelFromTrash;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Delete)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDelete;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Print)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePrint;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PrimaryDocsCreate)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCreate;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PrimaryDocsView)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceView;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.SendPartner)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSendPartner;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Export)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceExport;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PrimaryDocsOutgoing)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOutgoing;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PrimaryDocsIncoming)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIncoming;
        private Infragistics.Win.Misc.UltraPanel upControls;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPartn;
        private System.Windows.Forms.BindingSource bsPartners;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnFilterOn;
        private System.Windows.Forms.ToolStripButton btnFilterOff;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PrimaryDocsMoveToArchive)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceMoveDocToArchive;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PrimaryDocsAccept)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAcceptDoc;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugStorage;
        private System.Windows.Forms.BindingSource bsStorage;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnFilterOn2;
        private System.Windows.Forms.ToolStripButton btnFilterOff2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}

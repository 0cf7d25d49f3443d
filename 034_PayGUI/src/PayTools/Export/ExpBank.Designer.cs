namespace PayGUI.PayTools.Export
{
    partial class ExpBank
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.pHeader = new System.Windows.Forms.Panel();
            this.pFooter = new System.Windows.Forms.Panel();
            this.pLayot = new System.Windows.Forms.Panel();
            this.ubExecute = new DevExpress.XtraEditors.SimpleButton();
            this.pBody = new System.Windows.Forms.Panel();
            this.upExpParam = new Infragistics.Win.Misc.UltraPanel();
            this.pDepart = new System.Windows.Forms.Panel();
            this.ulvDepart = new Infragistics.Win.UltraWinListView.UltraListView();
            this.pSelect = new System.Windows.Forms.Panel();
            this.ubDeselect = new DevExpress.XtraEditors.SimpleButton();
            this.ubSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.pPrmType = new System.Windows.Forms.Panel();
            this.ugbPrmType = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbOnlyActive = new System.Windows.Forms.RadioButton();
            this.rbDepart = new System.Windows.Forms.RadioButton();
            this.rbSelected = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.upPeriod = new Infragistics.Win.Misc.UltraPanel();
            this.ucePeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.ulParams = new Infragistics.Win.Misc.UltraLabel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.uegbTools = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.pFields = new System.Windows.Forms.Panel();
            this.pExpFile = new System.Windows.Forms.Panel();
            this.uceCodePage = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceAllSum = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uteNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteBank = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulBank = new Infragistics.Win.Misc.UltraLabel();
            this.uteTmplName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulTmplName = new Infragistics.Win.Misc.UltraLabel();
            this.uceFType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uteFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulType = new Infragistics.Win.Misc.UltraLabel();
            this.ulFile = new Infragistics.Win.Misc.UltraLabel();
            this.ulFolder = new Infragistics.Win.Misc.UltraLabel();
            this.ulTools = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.upTmpl = new Infragistics.Win.Misc.UltraPanel();
            this.uebTmpl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ulTmpl = new Infragistics.Win.Misc.UltraLabel();
            this.pFooter.SuspendLayout();
            this.pLayot.SuspendLayout();
            this.pBody.SuspendLayout();
            this.upExpParam.ClientArea.SuspendLayout();
            this.upExpParam.SuspendLayout();
            this.pDepart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvDepart)).BeginInit();
            this.pSelect.SuspendLayout();
            this.pPrmType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPrmType)).BeginInit();
            this.ugbPrmType.SuspendLayout();
            this.upPeriod.ClientArea.SuspendLayout();
            this.upPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uegbTools)).BeginInit();
            this.uegbTools.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.pExpFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCodePage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAllSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTmplName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceFType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFolder)).BeginInit();
            this.upTmpl.ClientArea.SuspendLayout();
            this.upTmpl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebTmpl)).BeginInit();
            this.SuspendLayout();
            // 
            // pHeader
            // 
            this.pHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(1281, 30);
            this.pHeader.TabIndex = 1;
            // 
            // pFooter
            // 
            this.pFooter.Controls.Add(this.pLayot);
            this.pFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pFooter.Location = new System.Drawing.Point(0, 478);
            this.pFooter.Name = "pFooter";
            this.pFooter.Size = new System.Drawing.Size(1281, 43);
            this.pFooter.TabIndex = 2;
            // 
            // pLayot
            // 
            this.pLayot.Controls.Add(this.ubExecute);
            this.pLayot.Dock = System.Windows.Forms.DockStyle.Left;
            this.pLayot.Location = new System.Drawing.Point(0, 0);
            this.pLayot.Name = "pLayot";
            this.pLayot.Size = new System.Drawing.Size(507, 43);
            this.pLayot.TabIndex = 0;
            // 
            // ubExecute
            // 
            this.ubExecute.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubExecute.Appearance.Options.UseFont = true;
            this.ubExecute.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubExecute.Location = new System.Drawing.Point(10, 6);
            this.ubExecute.Name = "ubExecute";
            this.ubExecute.Size = new System.Drawing.Size(92, 34);
            this.ubExecute.TabIndex = 0;
            this.ubExecute.Text = "Виконати";
            // 
            // pBody
            // 
            this.pBody.Controls.Add(this.upExpParam);
            this.pBody.Controls.Add(this.splitter2);
            this.pBody.Controls.Add(this.uegbTools);
            this.pBody.Controls.Add(this.splitter1);
            this.pBody.Controls.Add(this.upTmpl);
            this.pBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBody.Location = new System.Drawing.Point(0, 30);
            this.pBody.Name = "pBody";
            this.pBody.Size = new System.Drawing.Size(1281, 448);
            this.pBody.TabIndex = 3;
            // 
            // upExpParam
            // 
            this.upExpParam.AutoScroll = true;
            // 
            // upExpParam.ClientArea
            // 
            this.upExpParam.ClientArea.Controls.Add(this.pDepart);
            this.upExpParam.ClientArea.Controls.Add(this.pSelect);
            this.upExpParam.ClientArea.Controls.Add(this.pPrmType);
            this.upExpParam.ClientArea.Controls.Add(this.upPeriod);
            this.upExpParam.ClientArea.Controls.Add(this.ulParams);
            this.upExpParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upExpParam.Location = new System.Drawing.Point(917, 0);
            this.upExpParam.Name = "upExpParam";
            this.upExpParam.Size = new System.Drawing.Size(364, 448);
            this.upExpParam.TabIndex = 7;
            // 
            // pDepart
            // 
            this.pDepart.Controls.Add(this.ulvDepart);
            this.pDepart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDepart.Location = new System.Drawing.Point(0, 164);
            this.pDepart.Name = "pDepart";
            this.pDepart.Padding = new System.Windows.Forms.Padding(14, 0, 14, 0);
            this.pDepart.Size = new System.Drawing.Size(364, 225);
            this.pDepart.TabIndex = 10;
            // 
            // ulvDepart
            // 
            this.ulvDepart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulvDepart.ItemSettings.HideSelection = false;
            this.ulvDepart.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvDepart.Location = new System.Drawing.Point(14, 0);
            this.ulvDepart.Name = "ulvDepart";
            this.ulvDepart.Size = new System.Drawing.Size(336, 225);
            this.ulvDepart.TabIndex = 10;
            this.ulvDepart.Text = "ultraListView1";
            this.ulvDepart.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvDepart.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ulvDepart.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulvDepart.ViewSettingsList.MultiColumn = false;
            // 
            // pSelect
            // 
            this.pSelect.Controls.Add(this.ubDeselect);
            this.pSelect.Controls.Add(this.ubSelectAll);
            this.pSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pSelect.Location = new System.Drawing.Point(0, 389);
            this.pSelect.Name = "pSelect";
            this.pSelect.Size = new System.Drawing.Size(364, 59);
            this.pSelect.TabIndex = 11;
            // 
            // ubDeselect
            // 
            this.ubDeselect.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubDeselect.Appearance.Options.UseFont = true;
            this.ubDeselect.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubDeselect.Location = new System.Drawing.Point(113, 6);
            this.ubDeselect.Name = "ubDeselect";
            this.ubDeselect.Size = new System.Drawing.Size(93, 23);
            this.ubDeselect.TabIndex = 4;
            this.ubDeselect.Text = "Зняти відмітки";
            // 
            // ubSelectAll
            // 
            this.ubSelectAll.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubSelectAll.Appearance.Options.UseFont = true;
            this.ubSelectAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubSelectAll.Location = new System.Drawing.Point(14, 6);
            this.ubSelectAll.Name = "ubSelectAll";
            this.ubSelectAll.Size = new System.Drawing.Size(93, 23);
            this.ubSelectAll.TabIndex = 3;
            this.ubSelectAll.Text = "Відмітити все";
            // 
            // pPrmType
            // 
            this.pPrmType.Controls.Add(this.ugbPrmType);
            this.pPrmType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPrmType.Location = new System.Drawing.Point(0, 59);
            this.pPrmType.Name = "pPrmType";
            this.pPrmType.Padding = new System.Windows.Forms.Padding(14, 0, 14, 0);
            this.pPrmType.Size = new System.Drawing.Size(364, 105);
            this.pPrmType.TabIndex = 9;
            // 
            // ugbPrmType
            // 
            this.ugbPrmType.Controls.Add(this.rbOnlyActive);
            this.ugbPrmType.Controls.Add(this.rbDepart);
            this.ugbPrmType.Controls.Add(this.rbSelected);
            this.ugbPrmType.Controls.Add(this.rbAll);
            this.ugbPrmType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbPrmType.Location = new System.Drawing.Point(14, 0);
            this.ugbPrmType.Name = "ugbPrmType";
            this.ugbPrmType.Size = new System.Drawing.Size(336, 105);
            this.ugbPrmType.TabIndex = 0;
            this.ugbPrmType.Text = "Тип звіту";
            // 
            // rbOnlyActive
            // 
            this.rbOnlyActive.Location = new System.Drawing.Point(163, 43);
            this.rbOnlyActive.Name = "rbOnlyActive";
            this.rbOnlyActive.Size = new System.Drawing.Size(167, 17);
            this.rbOnlyActive.TabIndex = 3;
            this.rbOnlyActive.Text = "Не відображати звільнених";
            this.rbOnlyActive.UseVisualStyleBackColor = true;
            // 
            // rbDepart
            // 
            this.rbDepart.Location = new System.Drawing.Point(8, 64);
            this.rbDepart.Name = "rbDepart";
            this.rbDepart.Size = new System.Drawing.Size(308, 17);
            this.rbDepart.TabIndex = 2;
            this.rbDepart.Text = "По обраним підрозділам";
            this.rbDepart.UseVisualStyleBackColor = true;
            // 
            // rbSelected
            // 
            this.rbSelected.Location = new System.Drawing.Point(8, 42);
            this.rbSelected.Name = "rbSelected";
            this.rbSelected.Size = new System.Drawing.Size(159, 17);
            this.rbSelected.TabIndex = 1;
            this.rbSelected.Text = "По обраним працівникам";
            this.rbSelected.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(8, 19);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(298, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "По підприємству в цілому";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // upPeriod.ClientArea
            // 
            this.upPeriod.ClientArea.Controls.Add(this.ucePeriod);
            this.upPeriod.ClientArea.Controls.Add(this.ulPeriod);
            this.upPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.upPeriod.Location = new System.Drawing.Point(0, 22);
            this.upPeriod.Name = "upPeriod";
            this.upPeriod.Size = new System.Drawing.Size(364, 37);
            this.upPeriod.TabIndex = 8;
            // 
            // ucePeriod
            // 
            this.ucePeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "dbf";
            this.ucePeriod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.ucePeriod.Location = new System.Drawing.Point(120, 9);
            this.ucePeriod.Name = "ucePeriod";
            this.ucePeriod.Size = new System.Drawing.Size(200, 21);
            this.ucePeriod.TabIndex = 0;
            // 
            // ulPeriod
            // 
            this.ulPeriod.Location = new System.Drawing.Point(14, 6);
            this.ulPeriod.Name = "ulPeriod";
            this.ulPeriod.Size = new System.Drawing.Size(100, 30);
            this.ulPeriod.TabIndex = 6;
            this.ulPeriod.Text = "Звітний період:";
            // 
            // ulParams
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance1.FontData.SizeInPoints = 10F;
            this.ulParams.Appearance = appearance1;
            this.ulParams.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ulParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulParams.Location = new System.Drawing.Point(0, 0);
            this.ulParams.Name = "ulParams";
            this.ulParams.Size = new System.Drawing.Size(364, 22);
            this.ulParams.TabIndex = 3;
            this.ulParams.Text = "Реквізити";
            this.ulParams.UseAppStyling = false;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(914, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 448);
            this.splitter2.TabIndex = 6;
            this.splitter2.TabStop = false;
            // 
            // uegbTools
            // 
            this.uegbTools.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.uegbTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.uegbTools.ExpandedSize = new System.Drawing.Size(646, 448);
            this.uegbTools.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.LeftOnBorder;
            this.uegbTools.Location = new System.Drawing.Point(268, 0);
            this.uegbTools.Name = "uegbTools";
            this.uegbTools.Size = new System.Drawing.Size(646, 448);
            this.uegbTools.TabIndex = 5;
            this.uegbTools.Text = "Налаштування";
            this.uegbTools.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.pFields);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.pExpFile);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ulTools);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 3);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(623, 442);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // pFields
            // 
            this.pFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pFields.Location = new System.Drawing.Point(0, 173);
            this.pFields.Name = "pFields";
            this.pFields.Size = new System.Drawing.Size(623, 269);
            this.pFields.TabIndex = 6;
            // 
            // pExpFile
            // 
            this.pExpFile.Controls.Add(this.uceCodePage);
            this.pExpFile.Controls.Add(this.uceAllSum);
            this.pExpFile.Controls.Add(this.uteNum);
            this.pExpFile.Controls.Add(this.uteBank);
            this.pExpFile.Controls.Add(this.ulBank);
            this.pExpFile.Controls.Add(this.uteTmplName);
            this.pExpFile.Controls.Add(this.ulTmplName);
            this.pExpFile.Controls.Add(this.uceFType);
            this.pExpFile.Controls.Add(this.uteFile);
            this.pExpFile.Controls.Add(this.uteFolder);
            this.pExpFile.Controls.Add(this.ulType);
            this.pExpFile.Controls.Add(this.ulFile);
            this.pExpFile.Controls.Add(this.ulFolder);
            this.pExpFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pExpFile.Location = new System.Drawing.Point(0, 22);
            this.pExpFile.Name = "pExpFile";
            this.pExpFile.Size = new System.Drawing.Size(623, 151);
            this.pExpFile.TabIndex = 5;
            // 
            // uceCodePage
            // 
            this.uceCodePage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem2.DataValue = "ValueListItem0";
            valueListItem2.DisplayText = "WIN-1251";
            valueListItem2.Tag = "1251";
            valueListItem3.DataValue = "ValueListItem1";
            valueListItem3.DisplayText = "DOS-866";
            valueListItem3.Tag = "866";
            this.uceCodePage.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3});
            this.uceCodePage.Location = new System.Drawing.Point(514, 67);
            this.uceCodePage.Name = "uceCodePage";
            this.uceCodePage.Size = new System.Drawing.Size(79, 21);
            this.uceCodePage.TabIndex = 136;
            // 
            // uceAllSum
            // 
            this.uceAllSum.Location = new System.Drawing.Point(11, 125);
            this.uceAllSum.Name = "uceAllSum";
            this.uceAllSum.Size = new System.Drawing.Size(582, 20);
            this.uceAllSum.TabIndex = 135;
            this.uceAllSum.Text = "Виплатити всю суму перерахування в один банк";
            // 
            // uteNum
            // 
            this.uteNum.Location = new System.Drawing.Point(155, 96);
            this.uteNum.MaxLength = 100;
            this.uteNum.Name = "uteNum";
            this.uteNum.ReadOnly = true;
            this.uteNum.Size = new System.Drawing.Size(52, 21);
            this.uteNum.TabIndex = 134;
            // 
            // uteBank
            // 
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X";
            this.uteBank.ButtonsRight.Add(editorButton1);
            this.uteBank.ButtonsRight.Add(editorButton2);
            this.uteBank.Location = new System.Drawing.Point(213, 96);
            this.uteBank.MaxLength = 255;
            this.uteBank.Name = "uteBank";
            this.uteBank.ReadOnly = true;
            this.uteBank.Size = new System.Drawing.Size(380, 21);
            this.uteBank.TabIndex = 10;
            // 
            // ulBank
            // 
            this.ulBank.Location = new System.Drawing.Point(11, 96);
            this.ulBank.Name = "ulBank";
            this.ulBank.Size = new System.Drawing.Size(102, 30);
            this.ulBank.TabIndex = 9;
            this.ulBank.Text = "Відділення банку:";
            // 
            // uteTmplName
            // 
            this.uteTmplName.Location = new System.Drawing.Point(155, 9);
            this.uteTmplName.MaxLength = 50;
            this.uteTmplName.Name = "uteTmplName";
            this.uteTmplName.Size = new System.Drawing.Size(438, 21);
            this.uteTmplName.TabIndex = 0;
            // 
            // ulTmplName
            // 
            this.ulTmplName.Location = new System.Drawing.Point(11, 8);
            this.ulTmplName.Name = "ulTmplName";
            this.ulTmplName.Size = new System.Drawing.Size(150, 30);
            this.ulTmplName.TabIndex = 6;
            this.ulTmplName.Text = "Найменування шаблону:";
            // 
            // uceFType
            // 
            this.uceFType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem4.DataValue = "ValueListItem0";
            valueListItem4.DisplayText = "dbf";
            this.uceFType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4});
            this.uceFType.Location = new System.Drawing.Point(435, 67);
            this.uceFType.Name = "uceFType";
            this.uceFType.Size = new System.Drawing.Size(73, 21);
            this.uceFType.TabIndex = 3;
            // 
            // uteFile
            // 
            this.uteFile.Location = new System.Drawing.Point(155, 67);
            this.uteFile.MaxLength = 255;
            this.uteFile.Name = "uteFile";
            this.uteFile.Size = new System.Drawing.Size(208, 21);
            this.uteFile.TabIndex = 2;
            // 
            // uteFolder
            // 
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            this.uteFolder.ButtonsRight.Add(editorButton3);
            this.uteFolder.Location = new System.Drawing.Point(184, 37);
            this.uteFolder.MaxLength = 255;
            this.uteFolder.Name = "uteFolder";
            this.uteFolder.Size = new System.Drawing.Size(409, 21);
            this.uteFolder.TabIndex = 1;
            // 
            // ulType
            // 
            this.ulType.Location = new System.Drawing.Point(366, 64);
            this.ulType.Name = "ulType";
            this.ulType.Size = new System.Drawing.Size(78, 30);
            this.ulType.TabIndex = 2;
            this.ulType.Text = "Тип файлу:";
            // 
            // ulFile
            // 
            this.ulFile.Location = new System.Drawing.Point(11, 67);
            this.ulFile.Name = "ulFile";
            this.ulFile.Size = new System.Drawing.Size(126, 30);
            this.ulFile.TabIndex = 1;
            this.ulFile.Text = "Найменування файлу:";
            // 
            // ulFolder
            // 
            this.ulFolder.Location = new System.Drawing.Point(11, 37);
            this.ulFolder.Name = "ulFolder";
            this.ulFolder.Size = new System.Drawing.Size(167, 30);
            this.ulFolder.TabIndex = 0;
            this.ulFolder.Text = "Папка для збереження файлу:";
            // 
            // ulTools
            // 
            appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance2.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance2.FontData.SizeInPoints = 10F;
            this.ulTools.Appearance = appearance2;
            this.ulTools.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ulTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulTools.Location = new System.Drawing.Point(0, 0);
            this.ulTools.Name = "ulTools";
            this.ulTools.Size = new System.Drawing.Size(623, 22);
            this.ulTools.TabIndex = 4;
            this.ulTools.Text = "Налаштування шаблону";
            this.ulTools.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(265, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 448);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // upTmpl
            // 
            this.upTmpl.AutoScroll = true;
            // 
            // upTmpl.ClientArea
            // 
            this.upTmpl.ClientArea.Controls.Add(this.uebTmpl);
            this.upTmpl.ClientArea.Controls.Add(this.ulTmpl);
            this.upTmpl.Dock = System.Windows.Forms.DockStyle.Left;
            this.upTmpl.Location = new System.Drawing.Point(0, 0);
            this.upTmpl.Name = "upTmpl";
            this.upTmpl.Size = new System.Drawing.Size(265, 448);
            this.upTmpl.TabIndex = 2;
            // 
            // uebTmpl
            // 
            this.uebTmpl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uebTmpl.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.uebTmpl.Location = new System.Drawing.Point(0, 22);
            this.uebTmpl.Name = "uebTmpl";
            this.uebTmpl.SettingsKey = "ExpBank.uebTmpl";
            this.uebTmpl.ShowDefaultContextMenu = false;
            this.uebTmpl.Size = new System.Drawing.Size(265, 426);
            this.uebTmpl.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.uebTmpl.TabIndex = 3;
            this.uebTmpl.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // ulTmpl
            // 
            appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance3.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance3.FontData.SizeInPoints = 10F;
            this.ulTmpl.Appearance = appearance3;
            this.ulTmpl.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ulTmpl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulTmpl.Location = new System.Drawing.Point(0, 0);
            this.ulTmpl.Name = "ulTmpl";
            this.ulTmpl.Size = new System.Drawing.Size(265, 22);
            this.ulTmpl.TabIndex = 2;
            this.ulTmpl.Text = "Шаблони експорту";
            this.ulTmpl.UseAppStyling = false;
            // 
            // ExpBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pBody);
            this.Controls.Add(this.pFooter);
            this.Controls.Add(this.pHeader);
            this.Name = "ExpBank";
            this.Size = new System.Drawing.Size(1281, 521);
            this.pFooter.ResumeLayout(false);
            this.pLayot.ResumeLayout(false);
            this.pBody.ResumeLayout(false);
            this.upExpParam.ClientArea.ResumeLayout(false);
            this.upExpParam.ResumeLayout(false);
            this.pDepart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvDepart)).EndInit();
            this.pSelect.ResumeLayout(false);
            this.pPrmType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbPrmType)).EndInit();
            this.ugbPrmType.ResumeLayout(false);
            this.upPeriod.ClientArea.ResumeLayout(false);
            this.upPeriod.ClientArea.PerformLayout();
            this.upPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uegbTools)).EndInit();
            this.uegbTools.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.pExpFile.ResumeLayout(false);
            this.pExpFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCodePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAllSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTmplName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceFType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFolder)).EndInit();
            this.upTmpl.ClientArea.ResumeLayout(false);
            this.upTmpl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebTmpl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pHeader;
        private System.Windows.Forms.Panel pFooter;
        private System.Windows.Forms.Panel pBody;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel upTmpl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebTmpl;
        private Infragistics.Win.Misc.UltraLabel ulTmpl;
        private Infragistics.Win.Misc.UltraExpandableGroupBox uegbTools;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraPanel upExpParam;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pExpFile;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceFType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteFile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteFolder;
        private Infragistics.Win.Misc.UltraLabel ulType;
        private Infragistics.Win.Misc.UltraLabel ulFile;
        private Infragistics.Win.Misc.UltraLabel ulFolder;
        private Infragistics.Win.Misc.UltraLabel ulTools;
        private Infragistics.Win.Misc.UltraLabel ulParams;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucePeriod;
        private Infragistics.Win.Misc.UltraLabel ulPeriod;
        private System.Windows.Forms.Panel pPrmType;
        private Infragistics.Win.Misc.UltraGroupBox ugbPrmType;
        private System.Windows.Forms.RadioButton rbDepart;
        private System.Windows.Forms.RadioButton rbSelected;
        private System.Windows.Forms.RadioButton rbAll;
        private Infragistics.Win.Misc.UltraPanel upPeriod;
        private System.Windows.Forms.Panel pDepart;
        private Infragistics.Win.UltraWinListView.UltraListView ulvDepart;
        private DevExpress.XtraEditors.SimpleButton ubDeselect;
        private DevExpress.XtraEditors.SimpleButton ubSelectAll;
        private System.Windows.Forms.Panel pLayot;
        private DevExpress.XtraEditors.SimpleButton ubExecute;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteTmplName;
        private Infragistics.Win.Misc.UltraLabel ulTmplName;
        private System.Windows.Forms.Panel pSelect;
        private System.Windows.Forms.Panel pFields;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteBank;
        private Infragistics.Win.Misc.UltraLabel ulBank;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteNum;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAllSum;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCodePage;
        private System.Windows.Forms.RadioButton rbOnlyActive;
    }
}

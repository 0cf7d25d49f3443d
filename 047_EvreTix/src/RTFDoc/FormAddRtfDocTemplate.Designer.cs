namespace EvreTix.RTFDoc
{
    partial class FormAddRtfDocTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.uPanel = new Infragistics.Win.Misc.UltraPanel();
            this.ubAttr = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.edCaption = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edCharCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdParts = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uPanelName = new Infragistics.Win.Misc.UltraPanel();
            this.uPanelCharCode = new Infragistics.Win.Misc.UltraPanel();
            this.uPanelPart = new Infragistics.Win.Misc.UltraPanel();
            this.uPanelSDocType = new Infragistics.Win.Misc.UltraPanel();
            this.uCEdSDocType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uPanelDogType = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdDogType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uPanelOpType = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdOpType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uPanelGroups = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uPanelTTNSides = new Infragistics.Win.Misc.UltraPanel();
            this.utlblTTNSides = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdTTNSides = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uPanelCheckEditor = new Infragistics.Win.Misc.UltraPanel();
            this.uchkMultisided = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.noteLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ubOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubClose = new DevExpress.XtraEditors.SimpleButton();
            this.uPanel.ClientArea.SuspendLayout();
            this.uPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCharCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdParts)).BeginInit();
            this.uPanelName.ClientArea.SuspendLayout();
            this.uPanelName.SuspendLayout();
            this.uPanelCharCode.ClientArea.SuspendLayout();
            this.uPanelCharCode.SuspendLayout();
            this.uPanelPart.ClientArea.SuspendLayout();
            this.uPanelPart.SuspendLayout();
            this.uPanelSDocType.ClientArea.SuspendLayout();
            this.uPanelSDocType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdSDocType)).BeginInit();
            this.uPanelDogType.ClientArea.SuspendLayout();
            this.uPanelDogType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdDogType)).BeginInit();
            this.uPanelOpType.ClientArea.SuspendLayout();
            this.uPanelOpType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdOpType)).BeginInit();
            this.uPanelGroups.ClientArea.SuspendLayout();
            this.uPanelGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdGroup)).BeginInit();
            this.uPanelTTNSides.ClientArea.SuspendLayout();
            this.uPanelTTNSides.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdTTNSides)).BeginInit();
            this.uPanelCheckEditor.ClientArea.SuspendLayout();
            this.uPanelCheckEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchkMultisided)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uPanel
            // 
            // 
            // uPanel.ClientArea
            // 
            this.uPanel.ClientArea.Controls.Add(this.ubOk);
            this.uPanel.ClientArea.Controls.Add(this.ubClose);
            this.uPanel.ClientArea.Controls.Add(this.ubAttr);
            this.uPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uPanel.Location = new System.Drawing.Point(0, 294);
            this.uPanel.Name = "uPanel";
            this.uPanel.Size = new System.Drawing.Size(532, 45);
            this.uPanel.TabIndex = 33;
            // 
            // ubAttr
            // 
            this.ubAttr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ubAttr.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubAttr.Appearance.Options.UseFont = true;
            this.ubAttr.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubAttr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubAttr.Location = new System.Drawing.Point(13, 11);
            this.ubAttr.Name = "ubAttr";
            this.ubAttr.Size = new System.Drawing.Size(93, 23);
            this.ubAttr.TabIndex = 2;
            this.ubAttr.Text = "Атрибути";
            this.ubAttr.Click += new System.EventHandler(this.ubAttr_Click);
            // 
            // ultraLabel12
            // 
            appearance1.FontData.SizeInPoints = 9F;
            this.ultraLabel12.Appearance = appearance1;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(58, 19);
            this.ultraLabel12.TabIndex = 3;
            this.ultraLabel12.Text = "Розділ:";
            // 
            // ultraLabel1
            // 
            appearance2.FontData.SizeInPoints = 9F;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(38, 19);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Код:";
            // 
            // edCaption
            // 
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCaption.Appearance = appearance3;
            this.edCaption.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCaption.Location = new System.Drawing.Point(204, 4);
            this.edCaption.MaxLength = 200;
            this.edCaption.Name = "edCaption";
            this.edCaption.Size = new System.Drawing.Size(318, 24);
            this.edCaption.TabIndex = 1;
            // 
            // edCharCode
            // 
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCharCode.Appearance = appearance4;
            this.edCharCode.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCharCode.Location = new System.Drawing.Point(204, 4);
            this.edCharCode.MaxLength = 8;
            this.edCharCode.Name = "edCharCode";
            this.edCharCode.Size = new System.Drawing.Size(318, 24);
            this.edCharCode.TabIndex = 0;
            // 
            // ultraLabel2
            // 
            appearance5.FontData.SizeInPoints = 9F;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(116, 19);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Найменування:";
            // 
            // uCEdParts
            // 
            this.uCEdParts.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdParts.Location = new System.Drawing.Point(204, 4);
            this.uCEdParts.Name = "uCEdParts";
            this.uCEdParts.Size = new System.Drawing.Size(318, 24);
            this.uCEdParts.TabIndex = 2;
            // 
            // uPanelName
            // 
            // 
            // uPanelName.ClientArea
            // 
            this.uPanelName.ClientArea.Controls.Add(this.ultraLabel2);
            this.uPanelName.ClientArea.Controls.Add(this.edCaption);
            this.uPanelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelName.Location = new System.Drawing.Point(0, 30);
            this.uPanelName.Name = "uPanelName";
            this.uPanelName.Size = new System.Drawing.Size(532, 30);
            this.uPanelName.TabIndex = 35;
            // 
            // uPanelCharCode
            // 
            // 
            // uPanelCharCode.ClientArea
            // 
            this.uPanelCharCode.ClientArea.Controls.Add(this.ultraLabel1);
            this.uPanelCharCode.ClientArea.Controls.Add(this.edCharCode);
            this.uPanelCharCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelCharCode.Location = new System.Drawing.Point(0, 0);
            this.uPanelCharCode.Name = "uPanelCharCode";
            this.uPanelCharCode.Size = new System.Drawing.Size(532, 30);
            this.uPanelCharCode.TabIndex = 34;
            // 
            // uPanelPart
            // 
            // 
            // uPanelPart.ClientArea
            // 
            this.uPanelPart.ClientArea.Controls.Add(this.ultraLabel12);
            this.uPanelPart.ClientArea.Controls.Add(this.uCEdParts);
            this.uPanelPart.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelPart.Location = new System.Drawing.Point(0, 60);
            this.uPanelPart.Name = "uPanelPart";
            this.uPanelPart.Size = new System.Drawing.Size(532, 30);
            this.uPanelPart.TabIndex = 36;
            // 
            // uPanelSDocType
            // 
            // 
            // uPanelSDocType.ClientArea
            // 
            this.uPanelSDocType.ClientArea.Controls.Add(this.uCEdSDocType);
            this.uPanelSDocType.ClientArea.Controls.Add(this.ultraLabel3);
            this.uPanelSDocType.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelSDocType.Location = new System.Drawing.Point(0, 90);
            this.uPanelSDocType.Name = "uPanelSDocType";
            this.uPanelSDocType.Size = new System.Drawing.Size(532, 30);
            this.uPanelSDocType.TabIndex = 37;
            // 
            // uCEdSDocType
            // 
            this.uCEdSDocType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdSDocType.Location = new System.Drawing.Point(204, 3);
            this.uCEdSDocType.Name = "uCEdSDocType";
            this.uCEdSDocType.Size = new System.Drawing.Size(318, 24);
            this.uCEdSDocType.TabIndex = 3;
            this.uCEdSDocType.SelectionChanged += new System.EventHandler(this.uCEdSDocType_CheckedChanged);
            // 
            // ultraLabel3
            // 
            appearance6.FontData.SizeInPoints = 9F;
            this.ultraLabel3.Appearance = appearance6;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(117, 19);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Тип документа:";
            // 
            // uPanelDogType
            // 
            // 
            // uPanelDogType.ClientArea
            // 
            this.uPanelDogType.ClientArea.Controls.Add(this.ultraLabel4);
            this.uPanelDogType.ClientArea.Controls.Add(this.uCEdDogType);
            this.uPanelDogType.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelDogType.Location = new System.Drawing.Point(0, 120);
            this.uPanelDogType.Name = "uPanelDogType";
            this.uPanelDogType.Size = new System.Drawing.Size(532, 30);
            this.uPanelDogType.TabIndex = 38;
            // 
            // ultraLabel4
            // 
            appearance7.FontData.SizeInPoints = 9F;
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(107, 19);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Тип договора:";
            // 
            // uCEdDogType
            // 
            this.uCEdDogType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdDogType.Location = new System.Drawing.Point(204, 6);
            this.uCEdDogType.Name = "uCEdDogType";
            this.uCEdDogType.Size = new System.Drawing.Size(318, 24);
            this.uCEdDogType.TabIndex = 4;
            // 
            // uPanelOpType
            // 
            // 
            // uPanelOpType.ClientArea
            // 
            this.uPanelOpType.ClientArea.Controls.Add(this.ultraLabel5);
            this.uPanelOpType.ClientArea.Controls.Add(this.uCEdOpType);
            this.uPanelOpType.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelOpType.Location = new System.Drawing.Point(0, 150);
            this.uPanelOpType.Name = "uPanelOpType";
            this.uPanelOpType.Size = new System.Drawing.Size(532, 30);
            this.uPanelOpType.TabIndex = 39;
            // 
            // ultraLabel5
            // 
            appearance8.FontData.SizeInPoints = 9F;
            this.ultraLabel5.Appearance = appearance8;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(99, 19);
            this.ultraLabel5.TabIndex = 3;
            this.ultraLabel5.Text = "Тип операції:";
            // 
            // uCEdOpType
            // 
            this.uCEdOpType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdOpType.Location = new System.Drawing.Point(204, 4);
            this.uCEdOpType.Name = "uCEdOpType";
            this.uCEdOpType.Size = new System.Drawing.Size(318, 24);
            this.uCEdOpType.TabIndex = 5;
            // 
            // uPanelGroups
            // 
            // 
            // uPanelGroups.ClientArea
            // 
            this.uPanelGroups.ClientArea.Controls.Add(this.ultraLabel6);
            this.uPanelGroups.ClientArea.Controls.Add(this.uCEdGroup);
            this.uPanelGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelGroups.Location = new System.Drawing.Point(0, 180);
            this.uPanelGroups.Name = "uPanelGroups";
            this.uPanelGroups.Size = new System.Drawing.Size(532, 30);
            this.uPanelGroups.TabIndex = 41;
            // 
            // ultraLabel6
            // 
            appearance9.FontData.SizeInPoints = 9F;
            this.ultraLabel6.Appearance = appearance9;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(52, 19);
            this.ultraLabel6.TabIndex = 3;
            this.ultraLabel6.Text = "Група:";
            // 
            // uCEdGroup
            // 
            this.uCEdGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdGroup.Location = new System.Drawing.Point(204, 4);
            this.uCEdGroup.Name = "uCEdGroup";
            this.uCEdGroup.Size = new System.Drawing.Size(318, 24);
            this.uCEdGroup.TabIndex = 5;
            // 
            // uPanelTTNSides
            // 
            // 
            // uPanelTTNSides.ClientArea
            // 
            this.uPanelTTNSides.ClientArea.Controls.Add(this.utlblTTNSides);
            this.uPanelTTNSides.ClientArea.Controls.Add(this.uCEdTTNSides);
            this.uPanelTTNSides.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelTTNSides.Location = new System.Drawing.Point(0, 240);
            this.uPanelTTNSides.Name = "uPanelTTNSides";
            this.uPanelTTNSides.Size = new System.Drawing.Size(532, 30);
            this.uPanelTTNSides.TabIndex = 42;
            // 
            // utlblTTNSides
            // 
            appearance10.FontData.SizeInPoints = 9F;
            this.utlblTTNSides.Appearance = appearance10;
            this.utlblTTNSides.AutoSize = true;
            this.utlblTTNSides.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.utlblTTNSides.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.utlblTTNSides.Location = new System.Drawing.Point(13, 6);
            this.utlblTTNSides.Name = "utlblTTNSides";
            this.utlblTTNSides.Size = new System.Drawing.Size(167, 19);
            this.utlblTTNSides.TabIndex = 3;
            this.utlblTTNSides.Text = "Кількість отримувачів:";
            // 
            // uCEdTTNSides
            // 
            this.uCEdTTNSides.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "1";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "2";
            valueListItem3.DataValue = 3;
            valueListItem3.DisplayText = "3";
            valueListItem4.DataValue = 4;
            valueListItem4.DisplayText = "4";
            valueListItem5.DataValue = 5;
            valueListItem5.DisplayText = "5";
            this.uCEdTTNSides.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.uCEdTTNSides.Location = new System.Drawing.Point(204, 4);
            this.uCEdTTNSides.Name = "uCEdTTNSides";
            this.uCEdTTNSides.Size = new System.Drawing.Size(318, 24);
            this.uCEdTTNSides.TabIndex = 5;
            this.uCEdTTNSides.ValueChanged += new System.EventHandler(this.uCEdTTNSides_ValueChanged);
            // 
            // uPanelCheckEditor
            // 
            // 
            // uPanelCheckEditor.ClientArea
            // 
            this.uPanelCheckEditor.ClientArea.Controls.Add(this.uchkMultisided);
            this.uPanelCheckEditor.ClientArea.Controls.Add(this.ultraLabel8);
            this.uPanelCheckEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelCheckEditor.Location = new System.Drawing.Point(0, 210);
            this.uPanelCheckEditor.Name = "uPanelCheckEditor";
            this.uPanelCheckEditor.Size = new System.Drawing.Size(532, 30);
            this.uPanelCheckEditor.TabIndex = 43;
            // 
            // uchkMultisided
            // 
            this.uchkMultisided.Location = new System.Drawing.Point(204, 5);
            this.uchkMultisided.Name = "uchkMultisided";
            this.uchkMultisided.Size = new System.Drawing.Size(120, 20);
            this.uchkMultisided.TabIndex = 4;
            this.uchkMultisided.CheckedChanged += new System.EventHandler(this.uchkMultisided_CheckedChanged);
            // 
            // ultraLabel8
            // 
            appearance11.FontData.SizeInPoints = 9F;
            this.ultraLabel8.Appearance = appearance11;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel8.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(201, 19);
            this.ultraLabel8.TabIndex = 3;
            this.ultraLabel8.Text = "Багатосторонній документ:";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.noteLabel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 270);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(532, 30);
            this.ultraPanel1.TabIndex = 44;
            // 
            // noteLabel
            // 
            appearance12.FontData.SizeInPoints = 9F;
            this.noteLabel.Appearance = appearance12;
            this.noteLabel.AutoSize = true;
            this.noteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.noteLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.noteLabel.Location = new System.Drawing.Point(13, 6);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(0, 0);
            this.noteLabel.TabIndex = 3;
            this.noteLabel.Visible = false;
            // 
            // ubOk
            // 
            this.ubOk.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOk.Appearance.Options.UseFont = true;
            this.ubOk.AutoWidthInLayoutControl = true;
            this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubOk.Location = new System.Drawing.Point(371, 11);
            this.ubOk.Name = "ubOk";
            this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOk.Size = new System.Drawing.Size(75, 23);
            this.ubOk.TabIndex = 0;
            this.ubOk.Text = "ОК";
            this.ubOk.Click += new System.EventHandler(this.ubOk_Click);
            // 
            // ubClose
            // 
            this.ubClose.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubClose.Appearance.Options.UseFont = true;
            this.ubClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubClose.Location = new System.Drawing.Point(450, 11);
            this.ubClose.Name = "ubClose";
            this.ubClose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubClose.Size = new System.Drawing.Size(75, 23);
            this.ubClose.TabIndex = 1;
            this.ubClose.Text = "Скасувати";
            // 
            // FormAddRtfDocTemplate
            // 
            this.AcceptButton = this.ubOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubClose;
            this.ClientSize = new System.Drawing.Size(532, 339);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.uPanelTTNSides);
            this.Controls.Add(this.uPanelCheckEditor);
            this.Controls.Add(this.uPanelGroups);
            this.Controls.Add(this.uPanelOpType);
            this.Controls.Add(this.uPanelDogType);
            this.Controls.Add(this.uPanelSDocType);
            this.Controls.Add(this.uPanelPart);
            this.Controls.Add(this.uPanelName);
            this.Controls.Add(this.uPanelCharCode);
            this.Controls.Add(this.uPanel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(550, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 200);
            this.Name = "FormAddRtfDocTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Новий шаблон";
            this.uPanel.ClientArea.ResumeLayout(false);
            this.uPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCharCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdParts)).EndInit();
            this.uPanelName.ClientArea.ResumeLayout(false);
            this.uPanelName.ClientArea.PerformLayout();
            this.uPanelName.ResumeLayout(false);
            this.uPanelCharCode.ClientArea.ResumeLayout(false);
            this.uPanelCharCode.ClientArea.PerformLayout();
            this.uPanelCharCode.ResumeLayout(false);
            this.uPanelPart.ClientArea.ResumeLayout(false);
            this.uPanelPart.ClientArea.PerformLayout();
            this.uPanelPart.ResumeLayout(false);
            this.uPanelSDocType.ClientArea.ResumeLayout(false);
            this.uPanelSDocType.ClientArea.PerformLayout();
            this.uPanelSDocType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uCEdSDocType)).EndInit();
            this.uPanelDogType.ClientArea.ResumeLayout(false);
            this.uPanelDogType.ClientArea.PerformLayout();
            this.uPanelDogType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uCEdDogType)).EndInit();
            this.uPanelOpType.ClientArea.ResumeLayout(false);
            this.uPanelOpType.ClientArea.PerformLayout();
            this.uPanelOpType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uCEdOpType)).EndInit();
            this.uPanelGroups.ClientArea.ResumeLayout(false);
            this.uPanelGroups.ClientArea.PerformLayout();
            this.uPanelGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uCEdGroup)).EndInit();
            this.uPanelTTNSides.ClientArea.ResumeLayout(false);
            this.uPanelTTNSides.ClientArea.PerformLayout();
            this.uPanelTTNSides.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uCEdTTNSides)).EndInit();
            this.uPanelCheckEditor.ClientArea.ResumeLayout(false);
            this.uPanelCheckEditor.ClientArea.PerformLayout();
            this.uPanelCheckEditor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uchkMultisided)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel uPanel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCaption;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCharCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdParts;
        private Infragistics.Win.Misc.UltraPanel uPanelName;
        private Infragistics.Win.Misc.UltraPanel uPanelCharCode;
        private Infragistics.Win.Misc.UltraPanel uPanelPart;
        private Infragistics.Win.Misc.UltraPanel uPanelSDocType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraPanel uPanelDogType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdDogType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdSDocType;
        private Infragistics.Win.Misc.UltraPanel uPanelOpType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdOpType;
        private Infragistics.Win.Misc.UltraPanel uPanelGroups;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdGroup;
        private DevExpress.XtraEditors.SimpleButton ubAttr;
        private Infragistics.Win.Misc.UltraPanel uPanelTTNSides;
        private Infragistics.Win.Misc.UltraLabel utlblTTNSides;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdTTNSides;
        private Infragistics.Win.Misc.UltraPanel uPanelCheckEditor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkMultisided;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel noteLabel;
        private DevExpress.XtraEditors.SimpleButton ubOk;
        private DevExpress.XtraEditors.SimpleButton ubClose;
    }
}

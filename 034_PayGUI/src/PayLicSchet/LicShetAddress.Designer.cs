namespace PayGUI.PayLicSchet
{
	partial class LicShetAddress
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton19 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton20 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton21 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton22 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton23 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton24 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton25 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton26 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton27 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.dtbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceApartType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.utxtBudW = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtBud = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtKorpus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtKv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtStreetType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtStreet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtDistrictCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtDistrict = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtzip = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceApartType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBudW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKorpus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreetType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDistrictCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDistrict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtzip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel6);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 338);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(462, 27);
            this.ultraPanel1.TabIndex = 5;
            // 
            // ultraPanel6
            // 
            // 
            // ultraPanel6.ClientArea
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.ubOK);
            this.ultraPanel6.ClientArea.Controls.Add(this.ubCancel);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel6.Location = new System.Drawing.Point(276, 0);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(186, 27);
            this.ultraPanel6.TabIndex = 2;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(462, 338);
            this.ultraPanel2.TabIndex = 6;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.uceApartType);
            this.ultraGroupBox2.Controls.Add(this.utxtBudW);
            this.ultraGroupBox2.Controls.Add(this.utxtBud);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox2.Controls.Add(this.utxtKorpus);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox2.Controls.Add(this.utxtKv);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox2.Controls.Add(this.utxtStreetType);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox2.Controls.Add(this.utxtStreet);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox2.Controls.Add(this.utxtDistrictCity);
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 172);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(437, 150);
            this.ultraGroupBox2.TabIndex = 4;
            // 
            // uceApartType
            // 
            this.uceApartType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Офіс";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Квартира";
            this.uceApartType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uceApartType.Location = new System.Drawing.Point(199, 120);
            this.uceApartType.Name = "uceApartType";
            this.uceApartType.Size = new System.Drawing.Size(86, 21);
            this.uceApartType.TabIndex = 38;
            // 
            // utxtBudW
            // 
            this.utxtBudW.Location = new System.Drawing.Point(199, 93);
            this.utxtBudW.MaxLength = 4;
            this.utxtBudW.Name = "utxtBudW";
            this.utxtBudW.Size = new System.Drawing.Size(67, 21);
            this.utxtBudW.TabIndex = 4;
            // 
            // utxtBud
            // 
            this.utxtBud.Location = new System.Drawing.Point(105, 93);
            this.utxtBud.MaxLength = 7;
            this.utxtBud.Name = "utxtBud";
            this.utxtBud.Size = new System.Drawing.Size(67, 21);
            this.utxtBud.TabIndex = 3;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel16.Location = new System.Drawing.Point(178, 96);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(7, 14);
            this.ultraLabel16.TabIndex = 37;
            this.ultraLabel16.Text = "/";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel15.Location = new System.Drawing.Point(13, 97);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel15.TabIndex = 36;
            this.ultraLabel15.Text = "Будинок :";
            // 
            // utxtKorpus
            // 
            this.utxtKorpus.Location = new System.Drawing.Point(105, 120);
            this.utxtKorpus.MaxLength = 4;
            this.utxtKorpus.Name = "utxtKorpus";
            this.utxtKorpus.Size = new System.Drawing.Size(67, 21);
            this.utxtKorpus.TabIndex = 5;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel14.Location = new System.Drawing.Point(13, 124);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel14.TabIndex = 34;
            this.ultraLabel14.Text = "Корпус :";
            // 
            // utxtKv
            // 
            this.utxtKv.Location = new System.Drawing.Point(291, 120);
            this.utxtKv.MaxLength = 25;
            this.utxtKv.Name = "utxtKv";
            this.utxtKv.Size = new System.Drawing.Size(125, 21);
            this.utxtKv.TabIndex = 6;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(13, 43);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel12.TabIndex = 31;
            this.ultraLabel12.Text = "Вулиця :";
            // 
            // utxtStreetType
            // 
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            this.utxtStreetType.ButtonsRight.Add(editorButton1);
            this.utxtStreetType.ButtonsRight.Add(editorButton2);
            this.utxtStreetType.Location = new System.Drawing.Point(105, 65);
            this.utxtStreetType.Name = "utxtStreetType";
            this.utxtStreetType.ReadOnly = true;
            this.utxtStreetType.Size = new System.Drawing.Size(100, 21);
            this.utxtStreetType.TabIndex = 2;
            this.utxtStreetType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtStreetType_EditorButtonClick);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel11.Location = new System.Drawing.Point(13, 69);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel11.TabIndex = 29;
            this.ultraLabel11.Text = "Тип вулиці :";
            // 
            // utxtStreet
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtStreet.Appearance = appearance1;
            this.utxtStreet.BackColor = System.Drawing.Color.Cornsilk;
            editorButton17.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton17.Text = "...";
            this.utxtStreet.ButtonsRight.Add(editorButton17);
            this.utxtStreet.Location = new System.Drawing.Point(105, 39);
            this.utxtStreet.Name = "utxtStreet";
            this.utxtStreet.ReadOnly = true;
            this.utxtStreet.Size = new System.Drawing.Size(311, 21);
            this.utxtStreet.TabIndex = 1;
            this.utxtStreet.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtStreet_EditorButtonClick);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(13, 16);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(74, 14);
            this.ultraLabel10.TabIndex = 27;
            this.ultraLabel10.Text = "Район міста :";
            // 
            // utxtDistrictCity
            // 
            editorButton18.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton18.Key = "show";
            editorButton18.Text = "...";
            editorButton19.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton19.Key = "del";
            editorButton19.Text = " X ";
            this.utxtDistrictCity.ButtonsRight.Add(editorButton18);
            this.utxtDistrictCity.ButtonsRight.Add(editorButton19);
            this.utxtDistrictCity.Location = new System.Drawing.Point(105, 12);
            this.utxtDistrictCity.Name = "utxtDistrictCity";
            this.utxtDistrictCity.ReadOnly = true;
            this.utxtDistrictCity.Size = new System.Drawing.Size(311, 21);
            this.utxtDistrictCity.TabIndex = 0;
            this.utxtDistrictCity.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDistrictCity_EditorButtonClick);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.utxtCity);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.utxtDistrict);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.utxtzip);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor2);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(437, 151);
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel8.Location = new System.Drawing.Point(13, 122);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel8.TabIndex = 23;
            this.ultraLabel8.Text = "Нас. пункт :";
            // 
            // utxtCity
            // 
            editorButton20.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton20.Key = "show";
            editorButton20.Text = "...";
            editorButton21.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton21.Key = "del";
            editorButton21.Text = " X ";
            this.utxtCity.ButtonsRight.Add(editorButton20);
            this.utxtCity.ButtonsRight.Add(editorButton21);
            this.utxtCity.Location = new System.Drawing.Point(105, 118);
            this.utxtCity.Name = "utxtCity";
            this.utxtCity.ReadOnly = true;
            this.utxtCity.Size = new System.Drawing.Size(311, 21);
            this.utxtCity.TabIndex = 4;
            this.utxtCity.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCity_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(13, 95);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(43, 13);
            this.ultraLabel4.TabIndex = 21;
            this.ultraLabel4.Text = "Район :";
            // 
            // utxtDistrict
            // 
            editorButton22.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton22.Key = "show";
            editorButton22.Text = "...";
            editorButton23.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton23.Key = "del";
            editorButton23.Text = " X ";
            this.utxtDistrict.ButtonsRight.Add(editorButton22);
            this.utxtDistrict.ButtonsRight.Add(editorButton23);
            this.utxtDistrict.Location = new System.Drawing.Point(105, 91);
            this.utxtDistrict.Name = "utxtDistrict";
            this.utxtDistrict.ReadOnly = true;
            this.utxtDistrict.Size = new System.Drawing.Size(311, 21);
            this.utxtDistrict.TabIndex = 3;
            this.utxtDistrict.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDistrict_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(13, 41);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel3.TabIndex = 19;
            this.ultraLabel3.Text = "Індекс :";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(13, 68);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel2.TabIndex = 18;
            this.ultraLabel2.Text = "Область :";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel1.TabIndex = 17;
            this.ultraLabel1.Text = "Країна :";
            // 
            // utxtzip
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtzip.Appearance = appearance2;
            this.utxtzip.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtzip.Location = new System.Drawing.Point(105, 37);
            this.utxtzip.MaxLength = 5;
            this.utxtzip.Name = "utxtzip";
            this.utxtzip.Size = new System.Drawing.Size(153, 21);
            this.utxtzip.TabIndex = 1;
            // 
            // ultraTextEditor2
            // 
            editorButton24.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton24.Key = "show";
            editorButton24.Text = "...";
            editorButton25.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton25.Key = "del";
            editorButton25.Text = " X ";
            this.ultraTextEditor2.ButtonsRight.Add(editorButton24);
            this.ultraTextEditor2.ButtonsRight.Add(editorButton25);
            this.ultraTextEditor2.Location = new System.Drawing.Point(105, 64);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.ReadOnly = true;
            this.ultraTextEditor2.Size = new System.Drawing.Size(311, 21);
            this.ultraTextEditor2.TabIndex = 2;
            this.ultraTextEditor2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor2_EditorButtonClick);
            // 
            // ultraTextEditor1
            // 
            editorButton26.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton26.Key = "show";
            editorButton26.Text = "...";
            editorButton27.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton27.Key = "del";
            editorButton27.Text = " X ";
            this.ultraTextEditor1.ButtonsRight.Add(editorButton26);
            this.ultraTextEditor1.ButtonsRight.Add(editorButton27);
            this.ultraTextEditor1.Location = new System.Drawing.Point(105, 10);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            this.ultraTextEditor1.Size = new System.Drawing.Size(311, 21);
            this.ultraTextEditor1.TabIndex = 0;
            this.ultraTextEditor1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor1_EditorButtonClick);
            // 
            // ubOK
            // 
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.AutoWidthInLayoutControl = true;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Location = new System.Drawing.Point(9, 3);
            this.ubOK.Name = "ubOK";
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 1;
            this.ubOK.Text = "ОК";
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(90, 3);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 0;
            this.ubCancel.Text = "Скасувати";
            // 
            // LicShetAddress
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 365);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "LicShetAddress";
            this.Text = "LicShetAddress";
            this.Load += new System.EventHandler(this.LicShetAddress_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceApartType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBudW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKorpus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreetType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDistrictCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDistrict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtzip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion
		private System.Windows.Forms.BindingSource dtbindingSource;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraPanel ultraPanel6;
		private Infragistics.Win.Misc.UltraPanel ultraPanel2;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtBudW;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtBud;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtKorpus;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtKv;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtStreetType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtStreet;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDistrictCity;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCity;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDistrict;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtzip;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
		private DevExpress.XtraEditors.SimpleButton ubOK;
		private DevExpress.XtraEditors.SimpleButton ubCancel;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceApartType;
	}
}

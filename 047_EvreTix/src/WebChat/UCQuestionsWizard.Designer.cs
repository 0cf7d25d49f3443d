namespace EvreTix.WebChat
{
	partial class UCQuestionsWizard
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
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCQuestionsWizard));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl_cat = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.zvitGroupBoxPanel = new ZvitClientInterface.Controls.ZvitGroupBoxPanel();
			this.labelLine = new System.Windows.Forms.Label();
			this.ubCat3 = new Infragistics.Win.Misc.UltraButton();
			this.ubCat2 = new Infragistics.Win.Misc.UltraButton();
			this.ubCat1 = new Infragistics.Win.Misc.UltraButton();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraTabPageControl_quest = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.zvitGroupBoxPanel1 = new ZvitClientInterface.Controls.ZvitGroupBoxPanel();
			this.upQuests = new System.Windows.Forms.Panel();
			this.uosQuests = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.label2 = new System.Windows.Forms.Label();
			this.labelCatName = new System.Windows.Forms.Label();
			this.ubHome2 = new Infragistics.Win.Misc.UltraButton();
			this.ubBack2 = new Infragistics.Win.Misc.UltraButton();
			this.ubNext2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl_answer = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.zvitGroupBoxPanel2 = new ZvitClientInterface.Controls.ZvitGroupBoxPanel();
			this.textBoxQuestText = new System.Windows.Forms.TextBox();
			this.textBoxAnsver = new System.Windows.Forms.RichTextBox();
			this.ubHome3 = new Infragistics.Win.Misc.UltraButton();
			this.ubBacks3 = new Infragistics.Win.Misc.UltraButton();
			this.ubPositive3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ubCat4 = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl_cat.SuspendLayout();
			this.zvitGroupBoxPanel.SuspendLayout();
			this.ultraTabPageControl_quest.SuspendLayout();
			this.zvitGroupBoxPanel1.SuspendLayout();
			this.upQuests.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uosQuests)).BeginInit();
			this.ultraTabPageControl_answer.SuspendLayout();
			this.zvitGroupBoxPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl_cat
			// 
			this.ultraTabPageControl_cat.Controls.Add(this.zvitGroupBoxPanel);
			this.ultraTabPageControl_cat.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl_cat.Name = "ultraTabPageControl_cat";
			this.ultraTabPageControl_cat.Size = new System.Drawing.Size(402, 442);
			// 
			// zvitGroupBoxPanel
			// 
			this.zvitGroupBoxPanel.Controls.Add(this.ubCat4);
			this.zvitGroupBoxPanel.Controls.Add(this.labelLine);
			this.zvitGroupBoxPanel.Controls.Add(this.ubCat3);
			this.zvitGroupBoxPanel.Controls.Add(this.ubCat2);
			this.zvitGroupBoxPanel.Controls.Add(this.ubCat1);
			this.zvitGroupBoxPanel.Controls.Add(this.label1);
			this.zvitGroupBoxPanel.Location = new System.Drawing.Point(0, 0);
			this.zvitGroupBoxPanel.Margin = new System.Windows.Forms.Padding(0);
			this.zvitGroupBoxPanel.Name = "zvitGroupBoxPanel";
			this.zvitGroupBoxPanel.Padding = new System.Windows.Forms.Padding(10);
			this.zvitGroupBoxPanel.Size = new System.Drawing.Size(402, 442);
			this.zvitGroupBoxPanel.TabIndex = 0;
			this.zvitGroupBoxPanel.TabStop = true;
			// 
			// labelLine
			// 
			this.labelLine.BackColor = System.Drawing.Color.Gainsboro;
			this.labelLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelLine.Location = new System.Drawing.Point(13, 77);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(378, 1);
			this.labelLine.TabIndex = 10;
			// 
			// ubCat3
			// 
			appearance4.BackColor = System.Drawing.Color.White;
			appearance4.BorderColor = System.Drawing.Color.Transparent;
			appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
			this.ubCat3.Appearance = appearance4;
			this.ubCat3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
			this.ubCat3.HotTrackAppearance = appearance5;
			this.ubCat3.Location = new System.Drawing.Point(14, 213);
			this.ubCat3.Name = "ubCat3";
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
			this.ubCat3.PressedAppearance = appearance6;
			this.ubCat3.ShowFocusRect = false;
			this.ubCat3.ShowOutline = false;
			this.ubCat3.Size = new System.Drawing.Size(374, 68);
			this.ubCat3.TabIndex = 9;
			this.ubCat3.Tag = "3";
			this.ubCat3.UseAppStyling = false;
			this.ubCat3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubCat3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubCat3.Click += new System.EventHandler(this.ubCat_Click);
			// 
			// ubCat2
			// 
			appearance7.BackColor = System.Drawing.Color.White;
			appearance7.BorderColor = System.Drawing.Color.Transparent;
			appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
			this.ubCat2.Appearance = appearance7;
			this.ubCat2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance8.BorderColor = System.Drawing.Color.Transparent;
			appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
			this.ubCat2.HotTrackAppearance = appearance8;
			this.ubCat2.Location = new System.Drawing.Point(14, 145);
			this.ubCat2.Name = "ubCat2";
			appearance9.BorderColor = System.Drawing.Color.Transparent;
			appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
			this.ubCat2.PressedAppearance = appearance9;
			this.ubCat2.ShowFocusRect = false;
			this.ubCat2.ShowOutline = false;
			this.ubCat2.Size = new System.Drawing.Size(374, 68);
			this.ubCat2.TabIndex = 8;
			this.ubCat2.Tag = "2";
			this.ubCat2.UseAppStyling = false;
			this.ubCat2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubCat2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubCat2.Click += new System.EventHandler(this.ubCat_Click);
			// 
			// ubCat1
			// 
			appearance10.BackColor = System.Drawing.Color.White;
			appearance10.BorderColor = System.Drawing.Color.Transparent;
			appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
			this.ubCat1.Appearance = appearance10;
			this.ubCat1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance11.BorderColor = System.Drawing.Color.Transparent;
			appearance11.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
			this.ubCat1.HotTrackAppearance = appearance11;
			this.ubCat1.Location = new System.Drawing.Point(14, 77);
			this.ubCat1.Name = "ubCat1";
			appearance12.BorderColor = System.Drawing.Color.Transparent;
			appearance12.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance12.ImageBackground")));
			this.ubCat1.PressedAppearance = appearance12;
			this.ubCat1.ShowFocusRect = false;
			this.ubCat1.ShowOutline = false;
			this.ubCat1.Size = new System.Drawing.Size(374, 68);
			this.ubCat1.TabIndex = 4;
			this.ubCat1.Tag = "1";
			this.ubCat1.UseAppStyling = false;
			this.ubCat1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubCat1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubCat1.Click += new System.EventHandler(this.ubCat_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new System.Drawing.Point(24, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(348, 33);
			this.label1.TabIndex = 7;
			this.label1.Text = "Категорії питань";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ultraTabPageControl_quest
			// 
			this.ultraTabPageControl_quest.Controls.Add(this.zvitGroupBoxPanel1);
			this.ultraTabPageControl_quest.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl_quest.Name = "ultraTabPageControl_quest";
			this.ultraTabPageControl_quest.Size = new System.Drawing.Size(402, 442);
			// 
			// zvitGroupBoxPanel1
			// 
			this.zvitGroupBoxPanel1.Controls.Add(this.upQuests);
			this.zvitGroupBoxPanel1.Controls.Add(this.label2);
			this.zvitGroupBoxPanel1.Controls.Add(this.labelCatName);
			this.zvitGroupBoxPanel1.Controls.Add(this.ubHome2);
			this.zvitGroupBoxPanel1.Controls.Add(this.ubBack2);
			this.zvitGroupBoxPanel1.Controls.Add(this.ubNext2);
			this.zvitGroupBoxPanel1.Location = new System.Drawing.Point(0, 0);
			this.zvitGroupBoxPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.zvitGroupBoxPanel1.Name = "zvitGroupBoxPanel1";
			this.zvitGroupBoxPanel1.Padding = new System.Windows.Forms.Padding(10);
			this.zvitGroupBoxPanel1.Size = new System.Drawing.Size(402, 442);
			this.zvitGroupBoxPanel1.TabIndex = 1;
			this.zvitGroupBoxPanel1.TabStop = true;
			// 
			// upQuests
			// 
			this.upQuests.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.upQuests.AutoScroll = true;
			this.upQuests.Controls.Add(this.uosQuests);
			this.upQuests.Location = new System.Drawing.Point(31, 77);
			this.upQuests.Name = "upQuests";
			this.upQuests.Size = new System.Drawing.Size(343, 301);
			this.upQuests.TabIndex = 15;
			// 
			// uosQuests
			// 
			this.uosQuests.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.uosQuests.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Default Item";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem3.DataValue = "ValueListItem2";
			valueListItem4.DataValue = "ValueListItem3";
			valueListItem5.DataValue = "ValueListItem4";
			valueListItem6.DataValue = "ValueListItem5";
			this.uosQuests.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3,
			valueListItem4,
			valueListItem5,
			valueListItem6});
			this.uosQuests.ItemSpacingHorizontal = 2;
			this.uosQuests.ItemSpacingVertical = 5;
			this.uosQuests.Location = new System.Drawing.Point(2, 2);
			this.uosQuests.MaxColumnWidth = 300;
			this.uosQuests.Name = "uosQuests";
			this.uosQuests.Size = new System.Drawing.Size(339, 299);
			this.uosQuests.TabIndex = 13;
			this.uosQuests.TextIndentation = 6;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Gainsboro;
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label2.Location = new System.Drawing.Point(12, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(378, 1);
			this.label2.TabIndex = 14;
			// 
			// labelCatName
			// 
			this.labelCatName.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelCatName.Location = new System.Drawing.Point(27, 21);
			this.labelCatName.Name = "labelCatName";
			this.labelCatName.Size = new System.Drawing.Size(348, 33);
			this.labelCatName.TabIndex = 12;
			this.labelCatName.Text = "Категорії питань";
			this.labelCatName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ubHome2
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			appearance13.BorderColor = System.Drawing.Color.Transparent;
			appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
			this.ubHome2.Appearance = appearance13;
			this.ubHome2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance14.BorderColor = System.Drawing.Color.Transparent;
			appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
			this.ubHome2.HotTrackAppearance = appearance14;
			this.ubHome2.Location = new System.Drawing.Point(190, 384);
			this.ubHome2.Name = "ubHome2";
			appearance15.BorderColor = System.Drawing.Color.Transparent;
			appearance15.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance15.ImageBackground")));
			this.ubHome2.PressedAppearance = appearance15;
			this.ubHome2.ShowFocusRect = false;
			this.ubHome2.ShowOutline = false;
			this.ubHome2.Size = new System.Drawing.Size(30, 30);
			this.ubHome2.TabIndex = 11;
			this.ubHome2.UseAppStyling = false;
			this.ubHome2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubHome2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubHome2.Click += new System.EventHandler(this.ubHome_Click);
			// 
			// ubBack2
			// 
			appearance16.BackColor = System.Drawing.Color.White;
			appearance16.BorderColor = System.Drawing.Color.Transparent;
			appearance16.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
			this.ubBack2.Appearance = appearance16;
			this.ubBack2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance17.BorderColor = System.Drawing.Color.Transparent;
			appearance17.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance17.ImageBackground")));
			this.ubBack2.HotTrackAppearance = appearance17;
			this.ubBack2.Location = new System.Drawing.Point(30, 384);
			this.ubBack2.Name = "ubBack2";
			appearance18.BorderColor = System.Drawing.Color.Transparent;
			appearance18.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance18.ImageBackground")));
			this.ubBack2.PressedAppearance = appearance18;
			this.ubBack2.ShowFocusRect = false;
			this.ubBack2.ShowOutline = false;
			this.ubBack2.Size = new System.Drawing.Size(112, 30);
			this.ubBack2.TabIndex = 10;
			this.ubBack2.UseAppStyling = false;
			this.ubBack2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubBack2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubBack2.Click += new System.EventHandler(this.ubHome_Click);
			// 
			// ubNext2
			// 
			appearance19.BackColor = System.Drawing.Color.White;
			appearance19.BorderColor = System.Drawing.Color.Transparent;
			appearance19.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance19.ImageBackground")));
			this.ubNext2.Appearance = appearance19;
			this.ubNext2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance20.BorderColor = System.Drawing.Color.Transparent;
			appearance20.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance20.ImageBackground")));
			this.ubNext2.HotTrackAppearance = appearance20;
			this.ubNext2.Location = new System.Drawing.Point(262, 384);
			this.ubNext2.Name = "ubNext2";
			appearance21.BorderColor = System.Drawing.Color.Transparent;
			appearance21.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance21.ImageBackground")));
			this.ubNext2.PressedAppearance = appearance21;
			this.ubNext2.ShowFocusRect = false;
			this.ubNext2.ShowOutline = false;
			this.ubNext2.Size = new System.Drawing.Size(112, 30);
			this.ubNext2.TabIndex = 9;
			this.ubNext2.UseAppStyling = false;
			this.ubNext2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubNext2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubNext2.Click += new System.EventHandler(this.ubNext2_Click);
			// 
			// ultraTabPageControl_answer
			// 
			this.ultraTabPageControl_answer.Controls.Add(this.zvitGroupBoxPanel2);
			this.ultraTabPageControl_answer.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl_answer.Name = "ultraTabPageControl_answer";
			this.ultraTabPageControl_answer.Size = new System.Drawing.Size(402, 442);
			// 
			// zvitGroupBoxPanel2
			// 
			this.zvitGroupBoxPanel2.Controls.Add(this.textBoxQuestText);
			this.zvitGroupBoxPanel2.Controls.Add(this.textBoxAnsver);
			this.zvitGroupBoxPanel2.Controls.Add(this.ubHome3);
			this.zvitGroupBoxPanel2.Controls.Add(this.ubBacks3);
			this.zvitGroupBoxPanel2.Controls.Add(this.ubPositive3);
			this.zvitGroupBoxPanel2.Location = new System.Drawing.Point(0, 0);
			this.zvitGroupBoxPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.zvitGroupBoxPanel2.Name = "zvitGroupBoxPanel2";
			this.zvitGroupBoxPanel2.Padding = new System.Windows.Forms.Padding(10);
			this.zvitGroupBoxPanel2.Size = new System.Drawing.Size(402, 442);
			this.zvitGroupBoxPanel2.TabIndex = 2;
			this.zvitGroupBoxPanel2.TabStop = true;
			// 
			// textBoxQuestText
			// 
			this.textBoxQuestText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxQuestText.BackColor = System.Drawing.Color.White;
			this.textBoxQuestText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxQuestText.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.textBoxQuestText.Location = new System.Drawing.Point(30, 13);
			this.textBoxQuestText.Multiline = true;
			this.textBoxQuestText.Name = "textBoxQuestText";
			this.textBoxQuestText.ReadOnly = true;
			this.textBoxQuestText.Size = new System.Drawing.Size(344, 57);
			this.textBoxQuestText.TabIndex = 13;
			this.textBoxQuestText.Text = "Категорії питань";
			this.textBoxQuestText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxAnsver
			// 
			this.textBoxAnsver.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAnsver.BackColor = System.Drawing.Color.White;
			this.textBoxAnsver.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxAnsver.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.textBoxAnsver.Location = new System.Drawing.Point(30, 76);
			this.textBoxAnsver.Name = "textBoxAnsver";
			this.textBoxAnsver.ReadOnly = true;
			this.textBoxAnsver.Size = new System.Drawing.Size(344, 292);
			this.textBoxAnsver.TabIndex = 12;
			this.textBoxAnsver.Text = "";
			// 
			// ubHome3
			// 
			appearance22.BackColor = System.Drawing.Color.White;
			appearance22.BorderColor = System.Drawing.Color.Transparent;
			appearance22.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance22.ImageBackground")));
			this.ubHome3.Appearance = appearance22;
			this.ubHome3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance23.BorderColor = System.Drawing.Color.Transparent;
			appearance23.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance23.ImageBackground")));
			this.ubHome3.HotTrackAppearance = appearance23;
			this.ubHome3.Location = new System.Drawing.Point(159, 384);
			this.ubHome3.Name = "ubHome3";
			appearance24.BorderColor = System.Drawing.Color.Transparent;
			appearance24.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance24.ImageBackground")));
			this.ubHome3.PressedAppearance = appearance24;
			this.ubHome3.ShowFocusRect = false;
			this.ubHome3.ShowOutline = false;
			this.ubHome3.Size = new System.Drawing.Size(30, 30);
			this.ubHome3.TabIndex = 8;
			this.ubHome3.UseAppStyling = false;
			this.ubHome3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubHome3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubHome3.Click += new System.EventHandler(this.ubHome_Click);
			// 
			// ubBacks3
			// 
			appearance25.BackColor = System.Drawing.Color.White;
			appearance25.BorderColor = System.Drawing.Color.Transparent;
			appearance25.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance25.ImageBackground")));
			this.ubBacks3.Appearance = appearance25;
			this.ubBacks3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance26.BorderColor = System.Drawing.Color.Transparent;
			appearance26.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance26.ImageBackground")));
			this.ubBacks3.HotTrackAppearance = appearance26;
			this.ubBacks3.Location = new System.Drawing.Point(30, 384);
			this.ubBacks3.Name = "ubBacks3";
			appearance27.BorderColor = System.Drawing.Color.Transparent;
			appearance27.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance27.ImageBackground")));
			this.ubBacks3.PressedAppearance = appearance27;
			this.ubBacks3.ShowFocusRect = false;
			this.ubBacks3.ShowOutline = false;
			this.ubBacks3.Size = new System.Drawing.Size(112, 30);
			this.ubBacks3.TabIndex = 7;
			this.ubBacks3.UseAppStyling = false;
			this.ubBacks3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubBacks3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubBacks3.Click += new System.EventHandler(this.ubBacks3_Click);
			// 
			// ubPositive3
			// 
			appearance28.BackColor = System.Drawing.Color.White;
			appearance28.BorderColor = System.Drawing.Color.Transparent;
			appearance28.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance28.ImageBackground")));
			this.ubPositive3.Appearance = appearance28;
			this.ubPositive3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance29.BorderColor = System.Drawing.Color.Transparent;
			appearance29.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance29.ImageBackground")));
			this.ubPositive3.HotTrackAppearance = appearance29;
			this.ubPositive3.Location = new System.Drawing.Point(203, 384);
			this.ubPositive3.Name = "ubPositive3";
			appearance30.BorderColor = System.Drawing.Color.Transparent;
			appearance30.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance30.ImageBackground")));
			this.ubPositive3.PressedAppearance = appearance30;
			this.ubPositive3.ShowFocusRect = false;
			this.ubPositive3.ShowOutline = false;
			this.ubPositive3.Size = new System.Drawing.Size(173, 30);
			this.ubPositive3.TabIndex = 6;
			this.ubPositive3.UseAppStyling = false;
			this.ubPositive3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubPositive3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubPositive3.Click += new System.EventHandler(this.ubPositive3_Click);
			// 
			// ultraTabControl1
			// 
			appearance31.BackColor = System.Drawing.Color.White;
			this.ultraTabControl1.Appearance = appearance31;
			appearance32.BackColor = System.Drawing.Color.White;
			this.ultraTabControl1.ClientAreaAppearance = appearance32;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl_cat);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl_quest);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl_answer);
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.MinTabWidth = 600;
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTabControl1.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTabControl1.ShowToolTips = false;
			this.ultraTabControl1.Size = new System.Drawing.Size(402, 442);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.ultraTabControl1.TabIndex = 10;
			ultraTab1.Key = "cat";
			ultraTab1.TabPage = this.ultraTabPageControl_cat;
			ultraTab1.Text = "cat";
			ultraTab2.Key = "quest";
			ultraTab2.TabPage = this.ultraTabPageControl_quest;
			ultraTab2.Text = "quest";
			ultraTab3.Key = "answer";
			ultraTab3.TabPage = this.ultraTabPageControl_answer;
			ultraTab3.Text = "answer";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2,
			ultraTab3});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(402, 442);
			// 
			// ubCat4
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.Transparent;
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			this.ubCat4.Appearance = appearance1;
			this.ubCat4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			this.ubCat4.HotTrackAppearance = appearance2;
			this.ubCat4.Location = new System.Drawing.Point(14, 281);
			this.ubCat4.Name = "ubCat4";
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
			this.ubCat4.PressedAppearance = appearance3;
			this.ubCat4.ShowFocusRect = false;
			this.ubCat4.ShowOutline = false;
			this.ubCat4.Size = new System.Drawing.Size(374, 68);
			this.ubCat4.TabIndex = 11;
			this.ubCat4.Tag = "7";
			this.ubCat4.UseAppStyling = false;
			this.ubCat4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubCat4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ubCat4.Click += new System.EventHandler(this.ubCat_Click);
			// 
			// UCQuestionsWizard
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ultraTabControl1);
			this.Name = "UCQuestionsWizard";
			this.Size = new System.Drawing.Size(402, 442);
			this.ultraTabPageControl_cat.ResumeLayout(false);
			this.zvitGroupBoxPanel.ResumeLayout(false);
			this.ultraTabPageControl_quest.ResumeLayout(false);
			this.zvitGroupBoxPanel1.ResumeLayout(false);
			this.upQuests.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uosQuests)).EndInit();
			this.ultraTabPageControl_answer.ResumeLayout(false);
			this.zvitGroupBoxPanel2.ResumeLayout(false);
			this.zvitGroupBoxPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private ZvitClientInterface.Controls.ZvitGroupBoxPanel zvitGroupBoxPanel;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.Misc.UltraButton ubCat1;
		private Infragistics.Win.Misc.UltraButton ubCat3;
		private Infragistics.Win.Misc.UltraButton ubCat2;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl_cat;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl_quest;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl_answer;
		private ZvitClientInterface.Controls.ZvitGroupBoxPanel zvitGroupBoxPanel1;
		private ZvitClientInterface.Controls.ZvitGroupBoxPanel zvitGroupBoxPanel2;
		private Infragistics.Win.Misc.UltraButton ubHome3;
		private Infragistics.Win.Misc.UltraButton ubBacks3;
		private Infragistics.Win.Misc.UltraButton ubPositive3;
		private System.Windows.Forms.Label labelCatName;
		private Infragistics.Win.Misc.UltraButton ubHome2;
		private Infragistics.Win.Misc.UltraButton ubBack2;
		private Infragistics.Win.Misc.UltraButton ubNext2;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosQuests;
		private System.Windows.Forms.Label labelLine;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox textBoxAnsver;
		private System.Windows.Forms.TextBox textBoxQuestText;
		private System.Windows.Forms.Panel upQuests;
		private Infragistics.Win.Misc.UltraButton ubCat4;
	}
}

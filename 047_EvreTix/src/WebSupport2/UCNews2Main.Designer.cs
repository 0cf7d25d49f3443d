using System.ComponentModel;
using System.Windows.Forms;
using EvreTix.WebSupport2.Controls;

namespace EvreTix.WebSupport2
{
    partial class UCNews2Main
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("find");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.pn_Banner = new System.Windows.Forms.Panel();
            this.utbClose = new Infragistics.Win.Misc.UltraButton();
            this.pb_Banner = new System.Windows.Forms.PictureBox();
            this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.tcNews = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTabCln = new Infragistics.Win.Misc.UltraLabel();
            this.lblTabVB = new Infragistics.Win.Misc.UltraLabel();
            this.lblTabBB = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.edSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.pnlNewsContainer = new EvreTix.WebSupport2.Controls.MeNewsSelectablePanel();
            this.lblNotFound = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btFilterOrgPhis = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.btFilterOrgGov = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.btFilterOrgJur = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btFilterAll = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterGov = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterPay = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterBuh = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterEdo = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterToken = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterRRO = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterXbrl = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lvHotNews = new EvreTix.WebSupport2.Controls.MeHotNewsListView();
            this.lvAllNews = new EvreTix.WebSupport2.Controls.MeNewsListView();
            this.pnlVBContainer = new EvreTix.WebSupport2.Controls.MeNewsSelectablePanel();
            this.lblVBNotFound = new Infragistics.Win.Misc.UltraLabel();
            this.lvAllNewsVB = new EvreTix.WebSupport2.Controls.MeNewsVBGroupsView();
            this.btFilterVBHowDoIt = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterVBYourTimeKnow = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterVBEasyStart = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterVBEDOTalks = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.btFilterVBAll = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.pnlClnContainer = new EvreTix.WebSupport2.Controls.MeNewsSelectablePanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.meNewsCalListView = new EvreTix.WebSupport2.Controls.MeNewsCalListView();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.meNewsCalendar = new EvreTix.WebSupport2.Controls.MeNewsCalendar();
            this.panel9 = new System.Windows.Forms.Panel();
            this.meNewsCalMonth = new EvreTix.WebSupport2.Controls.MeNewsCalMonth();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.cbCalendarYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.meNewsFilterButton4 = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.meNewsFilterButton5 = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.meNewsFilterButton6 = new EvreTix.WebSupport2.Controls.MeNewsFilterButton();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pn_Banner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Banner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcNews)).BeginInit();
            this.tcNews.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSearch)).BeginInit();
            this.pnlNewsContainer.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btFilterOrgPhis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFilterOrgGov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFilterOrgJur)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlVBContainer.SuspendLayout();
            this.pnlClnContainer.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCalendarYear)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.pnlNewsContainer);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Padding = new System.Windows.Forms.Padding(12);
            this.ultraTabPageControl1.Size = new System.Drawing.Size(928, 509);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.pnlVBContainer);
            this.ultraTabPageControl2.Controls.Add(this.tableLayoutPanel3);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Padding = new System.Windows.Forms.Padding(12);
            this.ultraTabPageControl2.Size = new System.Drawing.Size(928, 509);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(904, 44);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // panel1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.btFilterVBHowDoIt);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btFilterVBYourTimeKnow);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btFilterVBEasyStart);
            this.panel1.Controls.Add(this.btFilterVBEDOTalks);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btFilterVBAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(904, 32);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Image = Properties.MeNewsRes.M_E_Doc_Assistance;
            this.pictureBox2.Location = new System.Drawing.Point(740, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox1_MouseClick);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Left;
            this.label7.Location = new System.Drawing.Point(728, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 32);
            this.label7.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(552, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 32);
            this.label3.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Location = new System.Drawing.Point(352, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 32);
            this.label4.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(44, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 32);
            this.label5.TabIndex = 4;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pnlClnContainer);
            this.ultraTabPageControl3.Controls.Add(this.panel4);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Padding = new System.Windows.Forms.Padding(12);
            this.ultraTabPageControl3.Size = new System.Drawing.Size(928, 509);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.meNewsFilterButton4);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.meNewsFilterButton5);
            this.panel4.Controls.Add(this.label20);
            this.panel4.Controls.Add(this.meNewsFilterButton6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(12, 12);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(904, 32);
            this.panel4.TabIndex = 3;
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Left;
            this.label19.Location = new System.Drawing.Point(310, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 32);
            this.label19.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.Dock = System.Windows.Forms.DockStyle.Left;
            this.label20.Location = new System.Drawing.Point(44, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 32);
            this.label20.TabIndex = 4;
            // 
            // pn_Banner
            // 
            this.pn_Banner.Controls.Add(this.utbClose);
            this.pn_Banner.Controls.Add(this.pb_Banner);
            this.pn_Banner.Location = new System.Drawing.Point(8, 248);
            this.pn_Banner.Name = "pn_Banner";
            this.pn_Banner.Size = new System.Drawing.Size(200, 100);
            this.pn_Banner.TabIndex = 4;
            this.pn_Banner.Visible = false;
            // 
            // utbClose
            // 
            appearance1.ImageBackground = global::EvreTix.Properties.Resources.Continue_normal;
            this.utbClose.Appearance = appearance1;
            this.utbClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaElement;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.ImageBackground = global::EvreTix.Properties.Resources.Continue_hover;
            this.utbClose.HotTrackAppearance = appearance2;
            this.utbClose.Location = new System.Drawing.Point(3, 3);
            this.utbClose.Name = "utbClose";
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.ImageBackground = global::EvreTix.Properties.Resources.Continue_active;
            this.utbClose.PressedAppearance = appearance3;
            this.utbClose.ShowFocusRect = false;
            this.utbClose.ShowOutline = false;
            this.utbClose.Size = new System.Drawing.Size(102, 24);
            this.utbClose.TabIndex = 4;
            this.utbClose.UseAppStyling = false;
            this.utbClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // pb_Banner
            // 
            this.pb_Banner.Location = new System.Drawing.Point(50, 30);
            this.pb_Banner.Name = "pb_Banner";
            this.pb_Banner.Size = new System.Drawing.Size(100, 50);
            this.pb_Banner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pb_Banner.TabIndex = 0;
            this.pb_Banner.TabStop = false;
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
            this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
            this.ultraCalendarInfo1.FirstDayOfWeek = Infragistics.Win.UltraWinSchedule.FirstDayOfWeek.Sunday;
            // 
            // ultraCalendarLook1
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(231)))), ((int)(((byte)(76)))));
            this.ultraCalendarLook1.DayAppearance = appearance4;
            // 
            // tcNews
            // 
            this.tcNews.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcNews.Controls.Add(this.ultraTabPageControl1);
            this.tcNews.Controls.Add(this.ultraTabPageControl2);
            this.tcNews.Controls.Add(this.ultraTabPageControl3);
            this.tcNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcNews.Location = new System.Drawing.Point(0, 54);
            this.tcNews.Name = "tcNews";
            this.tcNews.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcNews.Size = new System.Drawing.Size(928, 509);
            this.tcNews.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.tcNews.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "tab3";
            this.tcNews.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(928, 509);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(928, 54);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(473, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(452, 17);
            this.label2.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblTabCln);
            this.panel3.Controls.Add(this.lblTabVB);
            this.panel3.Controls.Add(this.lblTabBB);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(12, 12);
            this.panel3.Margin = new System.Windows.Forms.Padding(12, 12, 0, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(446, 28);
            this.panel3.TabIndex = 7;
            // 
            // lblTabCln
            // 
            appearance5.Image = Properties.MeNewsRes.MeNewsClnIcon;
            appearance5.TextVAlignAsString = "Middle";
            this.lblTabCln.Appearance = appearance5;
            this.lblTabCln.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTabCln.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTabCln.ImageSize = new System.Drawing.Size(24, 24);
            this.lblTabCln.Location = new System.Drawing.Point(312, 0);
            this.lblTabCln.Margin = new System.Windows.Forms.Padding(12);
            this.lblTabCln.Name = "lblTabCln";
            this.lblTabCln.Size = new System.Drawing.Size(128, 28);
            this.lblTabCln.TabIndex = 5;
            this.lblTabCln.Text = "  Календар";
            this.lblTabCln.Click += new System.EventHandler(this.lblTab_Click);
            // 
            // lblTabVB
            // 
            appearance6.Image = Properties.MeNewsRes.MeNewsVBIcon;
            appearance6.TextVAlignAsString = "Middle";
            this.lblTabVB.Appearance = appearance6;
            this.lblTabVB.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTabVB.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTabVB.ImageSize = new System.Drawing.Size(24, 24);
            this.lblTabVB.Location = new System.Drawing.Point(184, 0);
            this.lblTabVB.Margin = new System.Windows.Forms.Padding(12);
            this.lblTabVB.Name = "lblTabVB";
            this.lblTabVB.Size = new System.Drawing.Size(128, 28);
            this.lblTabVB.TabIndex = 4;
            this.lblTabVB.Text = "  Відеоблог";
            this.lblTabVB.Click += new System.EventHandler(this.lblTab_Click);
            // 
            // lblTabBB
            // 
            appearance7.FontData.BoldAsString = "True";
            appearance7.Image = Properties.MeNewsRes.MeNewsBBIcon;
            appearance7.TextVAlignAsString = "Middle";
            this.lblTabBB.Appearance = appearance7;
            this.lblTabBB.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTabBB.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTabBB.ImageSize = new System.Drawing.Size(24, 24);
            this.lblTabBB.Location = new System.Drawing.Point(0, 0);
            this.lblTabBB.Margin = new System.Windows.Forms.Padding(12);
            this.lblTabBB.Name = "lblTabBB";
            this.lblTabBB.Size = new System.Drawing.Size(184, 28);
            this.lblTabBB.TabIndex = 3;
            this.lblTabBB.Text = "  Блог Бухгалтера";
            this.lblTabBB.Click += new System.EventHandler(this.lblTab_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.edSearch);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(470, 12);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 12, 12, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(446, 28);
            this.panel2.TabIndex = 6;
            // 
            // edSearch
            // 
            this.edSearch.AutoSize = false;
            appearance8.Image = Properties.MeNewsRes.MeNewsSearch;
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance8.TextHAlignAsString = "Center";
            appearance8.TextVAlignAsString = "Middle";
            editorButton1.Appearance = appearance8;
            editorButton1.Key = "find";
            appearance9.Image = Properties.MeNewsRes.MeNewsClearSearch;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            editorButton2.Appearance = appearance9;
            editorButton2.Key = "clear";
            this.edSearch.ButtonsRight.Add(editorButton1);
            this.edSearch.ButtonsRight.Add(editorButton2);
            this.edSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edSearch.Location = new System.Drawing.Point(80, 0);
            this.edSearch.Name = "edSearch";
            this.edSearch.Size = new System.Drawing.Size(366, 28);
            this.edSearch.TabIndex = 5;
            this.edSearch.TabStop = false;
            this.edSearch.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edSearch_EditorButtonClick);
            this.edSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edSearch_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance10.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance10;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel2.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(80, 28);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Пошук:";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(452, 17);
            this.label1.TabIndex = 8;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // pnlNewsContainer
            // 
            this.pnlNewsContainer.AutoScroll = true;
            this.pnlNewsContainer.Controls.Add(this.lblNotFound);
            this.pnlNewsContainer.Controls.Add(this.tableLayoutPanel2);
            this.pnlNewsContainer.Controls.Add(this.lvHotNews);
            this.pnlNewsContainer.Controls.Add(this.lvAllNews);
            this.pnlNewsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNewsContainer.Location = new System.Drawing.Point(12, 12);
            this.pnlNewsContainer.Name = "pnlNewsContainer";
            this.pnlNewsContainer.Size = new System.Drawing.Size(904, 485);
            this.pnlNewsContainer.TabIndex = 0;
            this.pnlNewsContainer.TabStop = true;
            // 
            // lblNotFound
            // 
            appearance12.TextHAlignAsString = "Center";
            appearance12.TextVAlignAsString = "Middle";
            this.lblNotFound.Appearance = appearance12;
            this.lblNotFound.AutoSize = true;
            this.lblNotFound.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNotFound.Location = new System.Drawing.Point(0, 128);
            this.lblNotFound.Name = "lblNotFound";
            this.lblNotFound.Padding = new System.Drawing.Size(12, 12);
            this.lblNotFound.Size = new System.Drawing.Size(904, 38);
            this.lblNotFound.TabIndex = 2;
            this.lblNotFound.Text = "По Вашому запиту нічого не знайдено";
            this.lblNotFound.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panel8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(904, 128);
            this.tableLayoutPanel2.TabIndex = 3;
            this.tableLayoutPanel2.SizeChanged += new System.EventHandler(this.tableLayoutPanel2_SizeChanged);
            // 
            // panel8
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel8, 3);
            this.panel8.Controls.Add(this.btFilterOrgPhis);
            this.panel8.Controls.Add(this.label13);
            this.panel8.Controls.Add(this.btFilterOrgGov);
            this.panel8.Controls.Add(this.label14);
            this.panel8.Controls.Add(this.btFilterOrgJur);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 75);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(898, 37);
            this.panel8.TabIndex = 8;
            // 
            // btFilterOrgPhis
            // 
            this.btFilterOrgPhis.AutoSize = true;
            this.btFilterOrgPhis.Checked = true;
            this.btFilterOrgPhis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btFilterOrgPhis.Dock = System.Windows.Forms.DockStyle.Left;
            this.btFilterOrgPhis.Location = new System.Drawing.Point(294, 0);
            this.btFilterOrgPhis.Name = "btFilterOrgPhis";
            this.btFilterOrgPhis.Size = new System.Drawing.Size(48, 37);
            this.btFilterOrgPhis.TabIndex = 9;
            this.btFilterOrgPhis.Text = "ФОП";
            this.btFilterOrgPhis.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Left;
            this.label13.Location = new System.Drawing.Point(282, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 37);
            this.label13.TabIndex = 8;
            // 
            // btFilterOrgGov
            // 
            this.btFilterOrgGov.AutoSize = true;
            this.btFilterOrgGov.Checked = true;
            this.btFilterOrgGov.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btFilterOrgGov.Dock = System.Windows.Forms.DockStyle.Left;
            this.btFilterOrgGov.Location = new System.Drawing.Point(139, 0);
            this.btFilterOrgGov.Name = "btFilterOrgGov";
            this.btFilterOrgGov.Size = new System.Drawing.Size(143, 37);
            this.btFilterOrgGov.TabIndex = 7;
            this.btFilterOrgGov.Text = "Бюджетним установам";
            this.btFilterOrgGov.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // label14
            // 
            this.label14.Dock = System.Windows.Forms.DockStyle.Left;
            this.label14.Location = new System.Drawing.Point(127, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 37);
            this.label14.TabIndex = 6;
            // 
            // btFilterOrgJur
            // 
            this.btFilterOrgJur.AutoSize = true;
            this.btFilterOrgJur.Checked = true;
            this.btFilterOrgJur.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btFilterOrgJur.Dock = System.Windows.Forms.DockStyle.Left;
            this.btFilterOrgJur.Location = new System.Drawing.Point(0, 0);
            this.btFilterOrgJur.Name = "btFilterOrgJur";
            this.btFilterOrgJur.Size = new System.Drawing.Size(127, 37);
            this.btFilterOrgJur.TabIndex = 0;
            this.btFilterOrgJur.Text = "Юридичним особам";
            this.btFilterOrgJur.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.SetColumnSpan(this.flowLayoutPanel1, 3);
            this.flowLayoutPanel1.Controls.Add(this.btFilterAll);
            this.flowLayoutPanel1.Controls.Add(this.btFilterGov);
            this.flowLayoutPanel1.Controls.Add(this.btFilterPay);
            this.flowLayoutPanel1.Controls.Add(this.btFilterBuh);
            this.flowLayoutPanel1.Controls.Add(this.btFilterEdo);
            this.flowLayoutPanel1.Controls.Add(this.btFilterToken);
            this.flowLayoutPanel1.Controls.Add(this.btFilterRRO);
            this.flowLayoutPanel1.Controls.Add(this.btFilterXbrl);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(904, 72);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // btFilterAll
            // 
            this.btFilterAll.Checked = true;
            this.btFilterAll.Flag = null;
            this.btFilterAll.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterAll.Location = new System.Drawing.Point(0, 0);
            this.btFilterAll.Margin = new System.Windows.Forms.Padding(0, 0, 12, 4);
            this.btFilterAll.Name = "btFilterAll";
            this.btFilterAll.Size = new System.Drawing.Size(44, 32);
            this.btFilterAll.TabIndex = 0;
            this.btFilterAll.Text = "Всі";
            this.btFilterAll.VBFlag = null;
            this.btFilterAll.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // btFilterGov
            // 
            this.btFilterGov.Checked = false;
            this.btFilterGov.Flag = global::ZvitInterface.MeNewsItemFlag.Goverment;
            this.btFilterGov.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterGov.Location = new System.Drawing.Point(56, 0);
            this.btFilterGov.Margin = new System.Windows.Forms.Padding(0, 0, 12, 4);
            this.btFilterGov.Name = "btFilterGov";
            this.btFilterGov.Size = new System.Drawing.Size(254, 32);
            this.btFilterGov.TabIndex = 1;
            this.btFilterGov.Text = "Держава: звітність та податки";
            this.btFilterGov.VBFlag = null;
            this.btFilterGov.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // btFilterPay
            // 
            this.btFilterPay.Checked = false;
            this.btFilterPay.Flag = global::ZvitInterface.MeNewsItemFlag.Payment;
            this.btFilterPay.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterPay.Location = new System.Drawing.Point(322, 0);
            this.btFilterPay.Margin = new System.Windows.Forms.Padding(0, 0, 12, 4);
            this.btFilterPay.Name = "btFilterPay";
            this.btFilterPay.Size = new System.Drawing.Size(96, 32);
            this.btFilterPay.TabIndex = 2;
            this.btFilterPay.Text = "Зарплата";
            this.btFilterPay.VBFlag = null;
            this.btFilterPay.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // btFilterBuh
            // 
            this.btFilterBuh.Checked = false;
            this.btFilterBuh.Flag = global::ZvitInterface.MeNewsItemFlag.Bookkeeping;
            this.btFilterBuh.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterBuh.Location = new System.Drawing.Point(430, 0);
            this.btFilterBuh.Margin = new System.Windows.Forms.Padding(0, 0, 12, 4);
            this.btFilterBuh.Name = "btFilterBuh";
            this.btFilterBuh.Size = new System.Drawing.Size(208, 32);
            this.btFilterBuh.TabIndex = 3;
            this.btFilterBuh.Text = "Шпаргалка бухгалтера";
            this.btFilterBuh.VBFlag = null;
            this.btFilterBuh.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // btFilterEdo
            // 
            this.btFilterEdo.Checked = false;
            this.btFilterEdo.Flag = global::ZvitInterface.MeNewsItemFlag.Docflow;
            this.btFilterEdo.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterEdo.Location = new System.Drawing.Point(650, 0);
            this.btFilterEdo.Margin = new System.Windows.Forms.Padding(0, 0, 12, 4);
            this.btFilterEdo.Name = "btFilterEdo";
            this.btFilterEdo.Size = new System.Drawing.Size(238, 32);
            this.btFilterEdo.TabIndex = 9;
            this.btFilterEdo.Text = "Електронний документообіг";
            this.btFilterEdo.VBFlag = null;
            this.btFilterEdo.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // btFilterToken
            // 
            this.btFilterToken.Checked = false;
            this.btFilterToken.Flag = global::ZvitInterface.MeNewsItemFlag.Token;
            this.btFilterToken.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterToken.Location = new System.Drawing.Point(0, 36);
            this.btFilterToken.Margin = new System.Windows.Forms.Padding(0, 0, 12, 4);
            this.btFilterToken.Name = "btFilterToken";
            this.btFilterToken.Size = new System.Drawing.Size(150, 32);
            this.btFilterToken.TabIndex = 11;
            this.btFilterToken.Text = "Захищені носії";
            this.btFilterToken.VBFlag = null;
            this.btFilterToken.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // btFilterRRO
            // 
            this.btFilterRRO.Checked = false;
            this.btFilterRRO.Flag = global::ZvitInterface.MeNewsItemFlag.RRO;
            this.btFilterRRO.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterRRO.Location = new System.Drawing.Point(162, 36);
            this.btFilterRRO.Margin = new System.Windows.Forms.Padding(0, 0, 12, 4);
            this.btFilterRRO.Name = "btFilterRRO";
            this.btFilterRRO.Size = new System.Drawing.Size(72, 32);
            this.btFilterRRO.TabIndex = 13;
            this.btFilterRRO.Text = "РРО";
            this.btFilterRRO.VBFlag = null;
            this.btFilterRRO.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // btFilterXbrl
            // 
            this.btFilterXbrl.Checked = false;
            this.btFilterXbrl.Flag = global::ZvitInterface.MeNewsItemFlag.MSFZ;
            this.btFilterXbrl.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterXbrl.Location = new System.Drawing.Point(246, 36);
            this.btFilterXbrl.Margin = new System.Windows.Forms.Padding(0, 0, 12, 4);
            this.btFilterXbrl.Name = "btFilterXbrl";
            this.btFilterXbrl.Size = new System.Drawing.Size(130, 32);
            this.btFilterXbrl.TabIndex = 14;
            this.btFilterXbrl.Text = "МСФЗ (iXBRL)";
            this.btFilterXbrl.VBFlag = null;
            this.btFilterXbrl.CheckedChanged += new System.EventHandler(this.FilterBBCheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.MeNewsRes.M_E_Doc_Assistance;
            this.pictureBox1.Location = new System.Drawing.Point(388, 36);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 0, 12, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox1_MouseClick);
            // 
            // lvHotNews
            // 
            this.lvHotNews._HeaderFont = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lvHotNews.Location = new System.Drawing.Point(0, 80);
            this.lvHotNews.Name = "lvHotNews";
            this.lvHotNews.Size = new System.Drawing.Size(334, 61);
            this.lvHotNews.TabIndex = 0;
            this.lvHotNews.Text = "meHotNewsListView1";
            this.lvHotNews.TextFont = new System.Drawing.Font("Verdana", 10F);
            this.lvHotNews.ItemClick += new EvreTix.WebSupport2.Controls.MeNewsListItemClickDelegate(this.lvNews_ItemClick);
            // 
            // lvAllNews
            // 
            this.lvAllNews.HeaderFont = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lvAllNews.Location = new System.Drawing.Point(344, 80);
            this.lvAllNews.Name = "lvAllNews";
            this.lvAllNews.Size = new System.Drawing.Size(560, 21);
            this.lvAllNews.TabIndex = 1;
            this.lvAllNews.Text = "meNewsListView1";
            this.lvAllNews.TextFont = new System.Drawing.Font("Verdana", 10F);
            this.lvAllNews.ItemClick += new EvreTix.WebSupport2.Controls.MeNewsListItemClickDelegate(this.lvNews_ItemClick);
            // 
            // pnlVBContainer
            // 
            this.pnlVBContainer.AutoScroll = true;
            this.pnlVBContainer.Controls.Add(this.lblVBNotFound);
            this.pnlVBContainer.Controls.Add(this.lvAllNewsVB);
            this.pnlVBContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVBContainer.Location = new System.Drawing.Point(12, 56);
            this.pnlVBContainer.Name = "pnlVBContainer";
            this.pnlVBContainer.Size = new System.Drawing.Size(904, 441);
            this.pnlVBContainer.TabIndex = 1;
            this.pnlVBContainer.TabStop = true;
            // 
            // lblVBNotFound
            // 
            appearance22.TextHAlignAsString = "Center";
            appearance22.TextVAlignAsString = "Middle";
            this.lblVBNotFound.Appearance = appearance22;
            this.lblVBNotFound.AutoSize = true;
            this.lblVBNotFound.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVBNotFound.Location = new System.Drawing.Point(0, 0);
            this.lblVBNotFound.Name = "lblVBNotFound";
            this.lblVBNotFound.Padding = new System.Drawing.Size(12, 12);
            this.lblVBNotFound.Size = new System.Drawing.Size(904, 38);
            this.lblVBNotFound.TabIndex = 5;
            this.lblVBNotFound.Text = "По Вашому запиту нічого не знайдено";
            this.lblVBNotFound.Visible = false;
            // 
            // lvAllNewsVB
            // 
            this.lvAllNewsVB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAllNewsVB.GroupByFlag = true;
            this.lvAllNewsVB.HeaderFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lvAllNewsVB.Location = new System.Drawing.Point(0, 0);
            this.lvAllNewsVB.Name = "lvAllNewsVB";
            this.lvAllNewsVB.Size = new System.Drawing.Size(904, 21);
            this.lvAllNewsVB.TabIndex = 6;
            this.lvAllNewsVB.Text = "meNewsVBGroupsView1";
            this.lvAllNewsVB.TextFont = new System.Drawing.Font("Verdana", 10F);
            this.lvAllNewsVB.TitileFont = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lvAllNewsVB.MeNewsVBHeaderClick += new EvreTix.WebSupport2.Controls.MeNewsVBHeaderClickDelegate(this.LvAllNewsVB_MeNewsVBHeaderClick);
            this.lvAllNewsVB.MeNewsVBItemClick += new EvreTix.WebSupport2.Controls.MeNewsVBItemClickDelegate(this.LvAllNewsVB_MeNewsVBItemClick);
            // 
            // btFilterVBHowDoIt
            // 
            this.btFilterVBHowDoIt.Checked = false;
            this.btFilterVBHowDoIt.Dock = System.Windows.Forms.DockStyle.Left;
            this.btFilterVBHowDoIt.Flag = null;
            this.btFilterVBHowDoIt.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterVBHowDoIt.Location = new System.Drawing.Point(564, 0);
            this.btFilterVBHowDoIt.Name = "btFilterVBHowDoIt";
            this.btFilterVBHowDoIt.Size = new System.Drawing.Size(164, 32);
            this.btFilterVBHowDoIt.TabIndex = 3;
            this.btFilterVBHowDoIt.Text = "Як це зробити";
            this.btFilterVBHowDoIt.VBFlag = global::ZvitInterface.MeNewsVBItemFlag.HowDoIt;
            this.btFilterVBHowDoIt.CheckedChanged += new System.EventHandler(this.FilterVBCheckedChanged);
            // 
            // btFilterVBYourTimeKnow
            // 
            this.btFilterVBYourTimeKnow.Checked = false;
            this.btFilterVBYourTimeKnow.Dock = System.Windows.Forms.DockStyle.Left;
            this.btFilterVBYourTimeKnow.Flag = null;
            this.btFilterVBYourTimeKnow.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterVBYourTimeKnow.Location = new System.Drawing.Point(364, 0);
            this.btFilterVBYourTimeKnow.Name = "btFilterVBYourTimeKnow";
            this.btFilterVBYourTimeKnow.Size = new System.Drawing.Size(188, 32);
            this.btFilterVBYourTimeKnow.TabIndex = 2;
            this.btFilterVBYourTimeKnow.Text = "Твій Час Дізнатися";
            this.btFilterVBYourTimeKnow.VBFlag = global::ZvitInterface.MeNewsVBItemFlag.YourTimeKnow;
            this.btFilterVBYourTimeKnow.CheckedChanged += new System.EventHandler(this.FilterVBCheckedChanged);
            // 
            // btFilterVBEasyStart
            // 
            this.btFilterVBEasyStart.Checked = false;
            this.btFilterVBEasyStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.btFilterVBEasyStart.Flag = null;
            this.btFilterVBEasyStart.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterVBEasyStart.Location = new System.Drawing.Point(204, 0);
            this.btFilterVBEasyStart.Name = "btFilterVBEasyStart";
            this.btFilterVBEasyStart.Size = new System.Drawing.Size(148, 32);
            this.btFilterVBEasyStart.TabIndex = 1;
            this.btFilterVBEasyStart.Text = "Легкий старт";
            this.btFilterVBEasyStart.VBFlag = global::ZvitInterface.MeNewsVBItemFlag.EasyStart;
            this.btFilterVBEasyStart.Visible = false;
            this.btFilterVBEasyStart.CheckedChanged += new System.EventHandler(this.FilterVBCheckedChanged);
            // 
            // btFilterVBEDOTalks
            // 
            this.btFilterVBEDOTalks.Checked = false;
            this.btFilterVBEDOTalks.Dock = System.Windows.Forms.DockStyle.Left;
            this.btFilterVBEDOTalks.Flag = null;
            this.btFilterVBEDOTalks.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterVBEDOTalks.Location = new System.Drawing.Point(56, 0);
            this.btFilterVBEDOTalks.Name = "btFilterVBEDOTalks";
            this.btFilterVBEDOTalks.Size = new System.Drawing.Size(148, 32);
            this.btFilterVBEDOTalks.TabIndex = 11;
            this.btFilterVBEDOTalks.Text = "ЕДО talks";
            this.btFilterVBEDOTalks.VBFlag = global::ZvitInterface.MeNewsVBItemFlag.EDOTalks;
            this.btFilterVBEDOTalks.CheckedChanged += new System.EventHandler(this.FilterVBCheckedChanged);
            // 
            // btFilterVBAll
            // 
            this.btFilterVBAll.Checked = true;
            this.btFilterVBAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.btFilterVBAll.Flag = null;
            this.btFilterVBAll.Font = new System.Drawing.Font("Verdana", 10F);
            this.btFilterVBAll.Location = new System.Drawing.Point(0, 0);
            this.btFilterVBAll.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.btFilterVBAll.Name = "btFilterVBAll";
            this.btFilterVBAll.Size = new System.Drawing.Size(44, 32);
            this.btFilterVBAll.TabIndex = 0;
            this.btFilterVBAll.Text = "Всі";
            this.btFilterVBAll.VBFlag = null;
            this.btFilterVBAll.CheckedChanged += new System.EventHandler(this.FilterVBCheckedChanged);
            // 
            // pnlClnContainer
            // 
            this.pnlClnContainer.AutoScroll = true;
            this.pnlClnContainer.Controls.Add(this.panel10);
            this.pnlClnContainer.Controls.Add(this.panel5);
            this.pnlClnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClnContainer.Location = new System.Drawing.Point(12, 44);
            this.pnlClnContainer.Name = "pnlClnContainer";
            this.pnlClnContainer.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.pnlClnContainer.Size = new System.Drawing.Size(904, 453);
            this.pnlClnContainer.TabIndex = 2;
            this.pnlClnContainer.TabStop = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.meNewsCalListView);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(334, 12);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.panel10.Size = new System.Drawing.Size(570, 441);
            this.panel10.TabIndex = 1;
            // 
            // meNewsCalListView
            // 
            this.meNewsCalListView.AutoScroll = true;
            this.meNewsCalListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meNewsCalListView.Location = new System.Drawing.Point(8, 32);
            this.meNewsCalListView.Name = "meNewsCalListView";
            this.meNewsCalListView.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.meNewsCalListView.Size = new System.Drawing.Size(562, 409);
            this.meNewsCalListView.TabIndex = 0;
            this.meNewsCalListView.Text = "meNewsCalListView1";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label16);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(8, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(562, 32);
            this.panel11.TabIndex = 9;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            this.label16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label16.Location = new System.Drawing.Point(0, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(562, 1);
            this.label16.TabIndex = 9;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.meNewsCalendar);
            this.panel5.Controls.Add(this.panel9);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 12);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(334, 441);
            this.panel5.TabIndex = 0;
            // 
            // meNewsCalendar
            // 
            this.meNewsCalendar.CurrentDate = new System.DateTime(2019, 5, 21, 0, 0, 0, 0);
            this.meNewsCalendar.Dock = System.Windows.Forms.DockStyle.Top;
            this.meNewsCalendar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.meNewsCalendar.Location = new System.Drawing.Point(0, 69);
            this.meNewsCalendar.Name = "meNewsCalendar";
            this.meNewsCalendar.Size = new System.Drawing.Size(334, 235);
            this.meNewsCalendar.TabIndex = 6;
            this.meNewsCalendar.Text = "meNewsCalendar1";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.meNewsCalMonth);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 32);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(8);
            this.panel9.Size = new System.Drawing.Size(334, 37);
            this.panel9.TabIndex = 9;
            // 
            // meNewsCalMonth
            // 
            this.meNewsCalMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meNewsCalMonth.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.meNewsCalMonth.Location = new System.Drawing.Point(8, 8);
            this.meNewsCalMonth.Month = 5;
            this.meNewsCalMonth.Name = "meNewsCalMonth";
            this.meNewsCalMonth.Size = new System.Drawing.Size(318, 21);
            this.meNewsCalMonth.TabIndex = 5;
            this.meNewsCalMonth.Text = "meNewsCalMonth1";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label15);
            this.panel7.Controls.Add(this.cbCalendarYear);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(334, 32);
            this.panel7.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            this.label15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label15.Location = new System.Drawing.Point(0, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(334, 1);
            this.label15.TabIndex = 9;
            // 
            // cbCalendarYear
            // 
            this.cbCalendarYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbCalendarYear.Location = new System.Drawing.Point(0, 0);
            this.cbCalendarYear.MaxDropDownItems = 3;
            this.cbCalendarYear.Name = "cbCalendarYear";
            this.cbCalendarYear.Size = new System.Drawing.Size(96, 21);
            this.cbCalendarYear.TabIndex = 7;
            this.cbCalendarYear.SelectionChanged += new System.EventHandler(this.cbCalendarYear_SelectionChanged);
            // 
            // meNewsFilterButton4
            // 
            this.meNewsFilterButton4.Checked = false;
            this.meNewsFilterButton4.Dock = System.Windows.Forms.DockStyle.Left;
            this.meNewsFilterButton4.Flag = global::ZvitInterface.MeNewsItemFlag.TaxPayment;
            this.meNewsFilterButton4.Font = new System.Drawing.Font("Verdana", 10F);
            this.meNewsFilterButton4.Location = new System.Drawing.Point(322, 0);
            this.meNewsFilterButton4.Name = "meNewsFilterButton4";
            this.meNewsFilterButton4.Size = new System.Drawing.Size(96, 32);
            this.meNewsFilterButton4.TabIndex = 2;
            this.meNewsFilterButton4.Text = "Сплата";
            this.meNewsFilterButton4.VBFlag = null;
            // 
            // meNewsFilterButton5
            // 
            this.meNewsFilterButton5.Checked = false;
            this.meNewsFilterButton5.Dock = System.Windows.Forms.DockStyle.Left;
            this.meNewsFilterButton5.Flag = global::ZvitInterface.MeNewsItemFlag.Submission;
            this.meNewsFilterButton5.Font = new System.Drawing.Font("Verdana", 10F);
            this.meNewsFilterButton5.Location = new System.Drawing.Point(56, 0);
            this.meNewsFilterButton5.Name = "meNewsFilterButton5";
            this.meNewsFilterButton5.Size = new System.Drawing.Size(254, 32);
            this.meNewsFilterButton5.TabIndex = 1;
            this.meNewsFilterButton5.Text = "Подання";
            this.meNewsFilterButton5.VBFlag = null;
            // 
            // meNewsFilterButton6
            // 
            this.meNewsFilterButton6.Checked = true;
            this.meNewsFilterButton6.Dock = System.Windows.Forms.DockStyle.Left;
            this.meNewsFilterButton6.Flag = null;
            this.meNewsFilterButton6.Font = new System.Drawing.Font("Verdana", 10F);
            this.meNewsFilterButton6.Location = new System.Drawing.Point(0, 0);
            this.meNewsFilterButton6.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.meNewsFilterButton6.Name = "meNewsFilterButton6";
            this.meNewsFilterButton6.Size = new System.Drawing.Size(44, 32);
            this.meNewsFilterButton6.TabIndex = 0;
            this.meNewsFilterButton6.Text = "Всі";
            this.meNewsFilterButton6.VBFlag = null;
            // 
            // UCNews2Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pn_Banner);
            this.Controls.Add(this.tcNews);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCNews2Main";
            this.Size = new System.Drawing.Size(928, 563);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pn_Banner.ResumeLayout(false);
            this.pn_Banner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Banner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcNews)).EndInit();
            this.tcNews.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edSearch)).EndInit();
            this.pnlNewsContainer.ResumeLayout(false);
            this.pnlNewsContainer.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btFilterOrgPhis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFilterOrgGov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFilterOrgJur)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlVBContainer.ResumeLayout(false);
            this.pnlVBContainer.PerformLayout();
            this.pnlClnContainer.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCalendarYear)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private MeNewsFilterButton btFilterAll;
        private MeNewsFilterButton btFilterGov;
        private MeNewsFilterButton btFilterPay;
        private MeNewsFilterButton btFilterBuh;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcNews;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lblTabBB;
        private Panel panel3;
        private Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edSearch;
        private MeNewsListView lvAllNews;
        private MeHotNewsListView lvHotNews;
        private Infragistics.Win.Misc.UltraLabel lblNotFound;
        private MeNewsSelectablePanel pnlVBContainer;
        private MeNewsVBGroupsView lvAllNewsVB;
        private MeNewsFilterButton btFilterVBAll;
        private Infragistics.Win.Misc.UltraLabel lblTabVB;
        private TableLayoutPanel tableLayoutPanel2;
        private PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel lblVBNotFound;
        private MeNewsFilterButton btFilterEdo;
        private MeNewsFilterButton btFilterVBEDOTalks;
        private MeNewsFilterButton btFilterVBHowDoIt;
        private MeNewsFilterButton btFilterVBYourTimeKnow;
        private MeNewsFilterButton btFilterVBEasyStart;
        private PictureBox pictureBox2;
        private Panel panel1;
        private Label label7;
        private Label label3;
        private Label label4;
        private Label label5;
        private Infragistics.Win.Misc.UltraLabel lblTabCln;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Panel panel4;
        private MeNewsFilterButton meNewsFilterButton4;
        private Label label19;
        private MeNewsFilterButton meNewsFilterButton5;
        private Label label20;
        private MeNewsFilterButton meNewsFilterButton6;
        private MeNewsSelectablePanel pnlNewsContainer;
        private TableLayoutPanel tableLayoutPanel3;
        private MeNewsSelectablePanel pnlClnContainer;
        private Panel panel5;
        private Panel panel9;
        private Panel panel7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbCalendarYear;
        private Label label15;
        private Panel panel10;
        private MeNewsCalListView meNewsCalListView;
        private MeNewsCalendar meNewsCalendar;
        private MeNewsCalMonth meNewsCalMonth;
        private Label label16;
        private Panel panel11;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor btFilterOrgPhis;
        private Label label13;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor btFilterOrgGov;
        private Label label14;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor btFilterOrgJur;
        private Label label2;
        private Label label1;
        private MeNewsFilterButton btFilterRRO;
        private MeNewsFilterButton btFilterToken;
        private MeNewsFilterButton btFilterXbrl;
        private Panel pn_Banner;
        private Infragistics.Win.Misc.UltraButton utbClose;
        private PictureBox pb_Banner;
    }
}

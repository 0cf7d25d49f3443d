namespace PayGUI.PayTools.Vos
{
    public partial class Vos : System.Windows.Forms.UserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Vos));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab utpcPrmDialog_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab utpcPrmCalc_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab utpcPrmTE_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab utpcPrmOther_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab utpcPrmLast_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTree.Override utTE_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab utpcParams_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab utpcTE_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab utpcPosting_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab utpcDetail_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.utpcPrmDialog = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pPrmDlg = new System.Windows.Forms.Panel();
            this.utpcPrmCalc = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pPrmCalc = new System.Windows.Forms.Panel();
            this.utpcPrmTE = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.unePrmPart = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.unePrmSubPart = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utpcPrmOther = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pPrmOther = new System.Windows.Forms.Panel();
            this.utpcPrmLast = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ubLoadPrmDefaultVo = new DevExpress.XtraEditors.SimpleButton();
            this.uceDefaultVo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulDefaultVo = new Infragistics.Win.Misc.UltraLabel();
            this.ubPrmLast = new DevExpress.XtraEditors.SimpleButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugPosting = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddPosting = new System.Windows.Forms.ToolStripButton();
            this.tsbDelPosting = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cbFuturePeriod = new System.Windows.Forms.CheckBox();
            this.cbClass8 = new System.Windows.Forms.CheckBox();
            this.utpcParams = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utcParamsMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utcParamsMain.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.utpcTE = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utTE = new Infragistics.Win.UltraWinTree.UltraTree();
            this.utpcPosting = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utscPosting = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utscPosting.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.upPostingCheck = new Infragistics.Win.Misc.UltraPanel();
            this.rbPostPrg = new System.Windows.Forms.RadioButton();
            this.rbPostTab = new System.Windows.Forms.RadioButton();
            this.ulMethodPost = new Infragistics.Win.Misc.UltraLabel();
            this.utpcDetail = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugbDetail = new Infragistics.Win.Misc.UltraGroupBox();
            this.ufteDetail = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.uebCategory = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ulCategory = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ugVo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ulVo = new Infragistics.Win.Misc.UltraLabel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.upMethod = new Infragistics.Win.Misc.UltraPanel();
            this.ulGroup = new Infragistics.Win.Misc.UltraLabel();
            this.uceGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceMethod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulMethod = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.utcParams = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utcParams.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.cbCalcAll = new System.Windows.Forms.CheckBox();
            this.umeDTBegin = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeDTEnd = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.cbNotUsed = new System.Windows.Forms.CheckBox();
            this.ulPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulName = new Infragistics.Win.Misc.UltraLabel();
            this.uteCharCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulCharCode = new Infragistics.Win.Misc.UltraLabel();
            this.ulDetail = new Infragistics.Win.Misc.UltraLabel();
            this.utpcPrmDialog.SuspendLayout();
            this.utpcPrmCalc.SuspendLayout();
            this.utpcPrmTE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unePrmPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePrmSubPart)).BeginInit();
            this.utpcPrmOther.SuspendLayout();
            this.utpcPrmLast.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDefaultVo)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPosting)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.utpcParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcParamsMain)).BeginInit();
            this.utpcTE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utTE)).BeginInit();
            this.utpcPosting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utscPosting)).BeginInit();
            this.upPostingCheck.ClientArea.SuspendLayout();
            this.utpcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbDetail)).BeginInit();
            this.ugbDetail.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebCategory)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugVo)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.upMethod.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMethod)).BeginInit();
            this.ultraPanel5.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcParams)).BeginInit();
            this.ultraPanel4.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharCode)).BeginInit();
            this.SuspendLayout();
            // 
            // utpcPrmDialog
            // 
            this.utpcPrmDialog.AutoScroll = true;
            this.utpcPrmDialog.Controls.Add(this.pPrmDlg);
            this.utpcPrmDialog.Location = new System.Drawing.Point(1, 20);
            this.utpcPrmDialog.Name = "utpcPrmDialog";
            this.utpcPrmDialog.Padding = new System.Windows.Forms.Padding(10);
            this.utpcPrmDialog.Size = new System.Drawing.Size(642, 179);
            // 
            // pPrmDlg
            // 
            this.pPrmDlg.AutoScroll = true;
            this.pPrmDlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPrmDlg.Location = new System.Drawing.Point(10, 10);
            this.pPrmDlg.Name = "pPrmDlg";
            this.pPrmDlg.Size = new System.Drawing.Size(622, 159);
            this.pPrmDlg.TabIndex = 0;
            // 
            // utpcPrmCalc
            // 
            this.utpcPrmCalc.Controls.Add(this.pPrmCalc);
            this.utpcPrmCalc.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcPrmCalc.Name = "utpcPrmCalc";
            this.utpcPrmCalc.Padding = new System.Windows.Forms.Padding(10);
            this.utpcPrmCalc.Size = new System.Drawing.Size(640, 174);
            // 
            // pPrmCalc
            // 
            this.pPrmCalc.AutoScroll = true;
            this.pPrmCalc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPrmCalc.Location = new System.Drawing.Point(10, 10);
            this.pPrmCalc.Name = "pPrmCalc";
            this.pPrmCalc.Size = new System.Drawing.Size(620, 154);
            this.pPrmCalc.TabIndex = 0;
            // 
            // utpcPrmTE
            // 
            this.utpcPrmTE.Controls.Add(this.unePrmPart);
            this.utpcPrmTE.Controls.Add(this.unePrmSubPart);
            this.utpcPrmTE.Controls.Add(this.ultraLabel2);
            this.utpcPrmTE.Controls.Add(this.ultraLabel1);
            this.utpcPrmTE.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcPrmTE.Name = "utpcPrmTE";
            this.utpcPrmTE.Padding = new System.Windows.Forms.Padding(10);
            this.utpcPrmTE.Size = new System.Drawing.Size(640, 174);
            // 
            // unePrmPart
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.unePrmPart.Appearance = appearance1;
            this.unePrmPart.BackColor = System.Drawing.Color.White;
            this.unePrmPart.FormatString = "";
            this.unePrmPart.Location = new System.Drawing.Point(123, 30);
            this.unePrmPart.MaskInput = "nnnnnnnnn";
            this.unePrmPart.MaxValue = ((object)(24));
            this.unePrmPart.MinValue = ((object)(0));
            this.unePrmPart.Name = "unePrmPart";
            this.unePrmPart.PromptChar = ' ';
            this.unePrmPart.ReadOnly = true;
            this.unePrmPart.Size = new System.Drawing.Size(64, 21);
            this.unePrmPart.SpinIncrement = ((object)(1));
            this.unePrmPart.TabIndex = 75;
            // 
            // unePrmSubPart
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.unePrmSubPart.Appearance = appearance2;
            this.unePrmSubPart.BackColor = System.Drawing.Color.White;
            this.unePrmSubPart.FormatString = "";
            this.unePrmSubPart.Location = new System.Drawing.Point(123, 59);
            this.unePrmSubPart.MaskInput = "nnnnnnnnn";
            this.unePrmSubPart.MaxValue = ((object)(24));
            this.unePrmSubPart.MinValue = ((object)(0));
            this.unePrmSubPart.Name = "unePrmSubPart";
            this.unePrmSubPart.PromptChar = ' ';
            this.unePrmSubPart.ReadOnly = true;
            this.unePrmSubPart.Size = new System.Drawing.Size(64, 21);
            this.unePrmSubPart.SpinIncrement = ((object)(1));
            this.unePrmSubPart.TabIndex = 74;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(38, 63);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Підрозділ:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(38, 34);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Розділ:";
            // 
            // utpcPrmOther
            // 
            this.utpcPrmOther.Controls.Add(this.pPrmOther);
            this.utpcPrmOther.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcPrmOther.Name = "utpcPrmOther";
            this.utpcPrmOther.Padding = new System.Windows.Forms.Padding(20);
            this.utpcPrmOther.Size = new System.Drawing.Size(640, 174);
            // 
            // pPrmOther
            // 
            this.pPrmOther.AutoScroll = true;
            this.pPrmOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPrmOther.Location = new System.Drawing.Point(20, 20);
            this.pPrmOther.Name = "pPrmOther";
            this.pPrmOther.Size = new System.Drawing.Size(600, 134);
            this.pPrmOther.TabIndex = 1;
            // 
            // utpcPrmLast
            // 
            this.utpcPrmLast.Controls.Add(this.panel1);
            this.utpcPrmLast.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcPrmLast.Name = "utpcPrmLast";
            this.utpcPrmLast.Padding = new System.Windows.Forms.Padding(10);
            this.utpcPrmLast.Size = new System.Drawing.Size(640, 174);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.ubLoadPrmDefaultVo);
            this.panel1.Controls.Add(this.uceDefaultVo);
            this.panel1.Controls.Add(this.ulDefaultVo);
            this.panel1.Controls.Add(this.ubPrmLast);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 154);
            this.panel1.TabIndex = 2;
            // 
            // ubLoadPrmDefaultVo
            // 
            this.ubLoadPrmDefaultVo.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubLoadPrmDefaultVo.Appearance.Options.UseFont = true;
            this.ubLoadPrmDefaultVo.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubLoadPrmDefaultVo.Location = new System.Drawing.Point(16, 101);
            this.ubLoadPrmDefaultVo.Name = "ubLoadPrmDefaultVo";
            this.ubLoadPrmDefaultVo.Size = new System.Drawing.Size(361, 23);
            this.ubLoadPrmDefaultVo.TabIndex = 11;
            this.ubLoadPrmDefaultVo.Text = "Завантажити параметри з еталонної оплати";
            this.ubLoadPrmDefaultVo.Click += new System.EventHandler(this.ubLoadPrmDefaultVo_Click);
            // 
            // uceDefaultVo
            // 
            this.uceDefaultVo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance4.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.uceDefaultVo.ItemAppearance = appearance4;
            this.uceDefaultVo.Location = new System.Drawing.Point(148, 62);
            this.uceDefaultVo.Name = "uceDefaultVo";
            this.uceDefaultVo.Size = new System.Drawing.Size(229, 21);
            this.uceDefaultVo.TabIndex = 10;
            this.uceDefaultVo.SelectionChangeCommitted += new System.EventHandler(this.uceDefaultVo_SelectionChangeCommitted);
            this.uceDefaultVo.SelectionChanged += new System.EventHandler(this.uceDefaultVo_SelectionChanged);
            // 
            // ulDefaultVo
            // 
            this.ulDefaultVo.Location = new System.Drawing.Point(16, 66);
            this.ulDefaultVo.Name = "ulDefaultVo";
            this.ulDefaultVo.Size = new System.Drawing.Size(135, 17);
            this.ulDefaultVo.TabIndex = 9;
            this.ulDefaultVo.Text = "Еталонний  вид оплати:";
            // 
            // ubPrmLast
            // 
            this.ubPrmLast.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubPrmLast.Appearance.Options.UseFont = true;
            this.ubPrmLast.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubPrmLast.Location = new System.Drawing.Point(16, 18);
            this.ubPrmLast.Name = "ubPrmLast";
            this.ubPrmLast.Size = new System.Drawing.Size(361, 23);
            this.ubPrmLast.TabIndex = 0;
            this.ubPrmLast.Text = "Завантажити параметри за замовчанням";
            this.ubPrmLast.Click += new System.EventHandler(this.ubPrmLast_Click);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ugPosting);
            this.ultraTabPageControl4.Controls.Add(this.toolStrip1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(434, 200);
            // 
            // ugPosting
            // 
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugPosting.DisplayLayout.Appearance = appearance90;
            this.ugPosting.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugPosting.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPosting.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance91.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPosting.DisplayLayout.GroupByBox.Appearance = appearance91;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPosting.DisplayLayout.GroupByBox.BandLabelAppearance = appearance92;
            this.ugPosting.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPosting.DisplayLayout.GroupByBox.Hidden = true;
            appearance93.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance93.BackColor2 = System.Drawing.SystemColors.Control;
            appearance93.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance93.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPosting.DisplayLayout.GroupByBox.PromptAppearance = appearance93;
            this.ugPosting.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPosting.DisplayLayout.MaxRowScrollRegions = 1;
            appearance94.BackColor = System.Drawing.SystemColors.Window;
            appearance94.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPosting.DisplayLayout.Override.ActiveCellAppearance = appearance94;
            appearance105.BackColor = System.Drawing.SystemColors.Highlight;
            appearance105.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPosting.DisplayLayout.Override.ActiveRowAppearance = appearance105;
            this.ugPosting.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPosting.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            this.ugPosting.DisplayLayout.Override.CardAreaAppearance = appearance106;
            appearance107.BorderColor = System.Drawing.Color.Silver;
            appearance107.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPosting.DisplayLayout.Override.CellAppearance = appearance107;
            this.ugPosting.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPosting.DisplayLayout.Override.CellPadding = 0;
            appearance108.BackColor = System.Drawing.SystemColors.Control;
            appearance108.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance108.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance108.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance108.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPosting.DisplayLayout.Override.GroupByRowAppearance = appearance108;
            appearance109.TextHAlignAsString = "Left";
            this.ugPosting.DisplayLayout.Override.HeaderAppearance = appearance109;
            this.ugPosting.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPosting.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance110.BackColor = System.Drawing.SystemColors.Window;
            appearance110.BorderColor = System.Drawing.Color.Silver;
            this.ugPosting.DisplayLayout.Override.RowAppearance = appearance110;
            this.ugPosting.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugPosting.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPosting.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ugPosting.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPosting.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPosting.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPosting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPosting.Location = new System.Drawing.Point(0, 25);
            this.ugPosting.Name = "ugPosting";
            this.ugPosting.Size = new System.Drawing.Size(434, 175);
            this.ugPosting.TabIndex = 1;
            this.ugPosting.Text = "ultraGrid1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddPosting,
            this.tsbDelPosting});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(434, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAddPosting
            // 
            this.tsbAddPosting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddPosting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddPosting.Name = "tsbAddPosting";
            this.tsbAddPosting.Size = new System.Drawing.Size(23, 22);
            this.tsbAddPosting.Text = "toolStripButton1";
            this.tsbAddPosting.Click += new System.EventHandler(this.tsbAddPosting_Click);
            // 
            // tsbDelPosting
            // 
            this.tsbDelPosting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelPosting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelPosting.Name = "tsbDelPosting";
            this.tsbDelPosting.Size = new System.Drawing.Size(23, 22);
            this.tsbDelPosting.Text = "toolStripButton2";
            this.tsbDelPosting.Click += new System.EventHandler(this.tsbDelPosting_Click);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.cbFuturePeriod);
            this.ultraTabPageControl5.Controls.Add(this.cbClass8);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(434, 195);
            // 
            // cbFuturePeriod
            // 
            this.cbFuturePeriod.AutoSize = true;
            this.cbFuturePeriod.Location = new System.Drawing.Point(19, 39);
            this.cbFuturePeriod.Name = "cbFuturePeriod";
            this.cbFuturePeriod.Size = new System.Drawing.Size(259, 17);
            this.cbFuturePeriod.TabIndex = 1;
            this.cbFuturePeriod.Text = "Оброблювати розрахунки за майбутні періоди";
            this.cbFuturePeriod.UseVisualStyleBackColor = true;
            // 
            // cbClass8
            // 
            this.cbClass8.AutoSize = true;
            this.cbClass8.Location = new System.Drawing.Point(19, 18);
            this.cbClass8.Name = "cbClass8";
            this.cbClass8.Size = new System.Drawing.Size(212, 17);
            this.cbClass8.TabIndex = 0;
            this.cbClass8.Text = "Використовувати рахунки 8-го класу";
            this.cbClass8.UseVisualStyleBackColor = true;
            // 
            // utpcParams
            // 
            this.utpcParams.AutoScroll = true;
            this.utpcParams.Controls.Add(this.utcParamsMain);
            this.utpcParams.Location = new System.Drawing.Point(1, 20);
            this.utpcParams.Name = "utpcParams";
            this.utpcParams.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.utpcParams.Size = new System.Drawing.Size(654, 220);
            // 
            // utcParamsMain
            // 
            this.utcParamsMain.Appearance = appearance7;
            this.utcParamsMain.Controls.Add(this.ultraTabSharedControlsPage3);
            this.utcParamsMain.Controls.Add(this.utpcPrmDialog);
            this.utcParamsMain.Controls.Add(this.utpcPrmCalc);
            this.utcParamsMain.Controls.Add(this.utpcPrmTE);
            this.utcParamsMain.Controls.Add(this.utpcPrmOther);
            this.utcParamsMain.Controls.Add(this.utpcPrmLast);
            this.utcParamsMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcParamsMain.Location = new System.Drawing.Point(10, 10);
            this.utcParamsMain.Name = "utcParamsMain";
            this.utcParamsMain.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.utcParamsMain.Size = new System.Drawing.Size(646, 199);
            this.utcParamsMain.TabIndex = 0;
            utpcPrmDialog_Tab.TabPage = this.utpcPrmDialog;
            utpcPrmDialog_Tab.Text = "tab1";
            utpcPrmCalc_Tab.TabPage = this.utpcPrmCalc;
            utpcPrmCalc_Tab.Text = "tab2";
            utpcPrmTE_Tab.TabPage = this.utpcPrmTE;
            utpcPrmTE_Tab.Text = "tab3";
            utpcPrmOther_Tab.TabPage = this.utpcPrmOther;
            utpcPrmOther_Tab.Text = "tab4";
            utpcPrmLast_Tab.TabPage = this.utpcPrmLast;
            utpcPrmLast_Tab.Text = "tab5";
            this.utcParamsMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            utpcPrmDialog_Tab,
            utpcPrmCalc_Tab,
            utpcPrmTE_Tab,
            utpcPrmOther_Tab,
            utpcPrmLast_Tab});
            this.utcParamsMain.UseAppStyling = true;
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(642, 179);
            // 
            // utpcTE
            // 
            this.utpcTE.Controls.Add(this.utTE);
            this.utpcTE.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcTE.Name = "utpcTE";
            this.utpcTE.Padding = new System.Windows.Forms.Padding(10);
            this.utpcTE.Size = new System.Drawing.Size(654, 220);
            // 
            // utTE
            // 
            this.utTE.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.utTE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utTE.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utTE.Location = new System.Drawing.Point(10, 10);
            this.utTE.Name = "utTE";
            this.utTE.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            utTE_Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Standard;
            this.utTE.Override = utTE_Override;
            this.utTE.Size = new System.Drawing.Size(634, 200);
            this.utTE.TabIndex = 0;
            this.utTE.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utTE_AfterCheck);
            // 
            // utpcPosting
            // 
            this.utpcPosting.AutoScroll = true;
            this.utpcPosting.Controls.Add(this.utscPosting);
            this.utpcPosting.Controls.Add(this.upPostingCheck);
            this.utpcPosting.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcPosting.Name = "utpcPosting";
            this.utpcPosting.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.utpcPosting.Size = new System.Drawing.Size(654, 220);
            // 
            // utscPosting
            // 
            this.utscPosting.Controls.Add(this.ultraTabSharedControlsPage2);
            this.utscPosting.Controls.Add(this.ultraTabPageControl4);
            this.utscPosting.Controls.Add(this.ultraTabPageControl5);
            this.utscPosting.Dock = System.Windows.Forms.DockStyle.Left;
            this.utscPosting.Location = new System.Drawing.Point(133, 10);
            this.utscPosting.Name = "utscPosting";
            this.utscPosting.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.utscPosting.Size = new System.Drawing.Size(434, 200);
            this.utscPosting.TabIndex = 3;
            ultraTab1.TabPage = this.ultraTabPageControl4;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "tab2";
            this.utscPosting.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(434, 200);
            // 
            // upPostingCheck
            // 
            // 
            // upPostingCheck.ClientArea
            // 
            this.upPostingCheck.ClientArea.Controls.Add(this.rbPostPrg);
            this.upPostingCheck.ClientArea.Controls.Add(this.rbPostTab);
            this.upPostingCheck.ClientArea.Controls.Add(this.ulMethodPost);
            this.upPostingCheck.Dock = System.Windows.Forms.DockStyle.Left;
            this.upPostingCheck.Location = new System.Drawing.Point(0, 10);
            this.upPostingCheck.Name = "upPostingCheck";
            this.upPostingCheck.Size = new System.Drawing.Size(133, 200);
            this.upPostingCheck.TabIndex = 0;
            // 
            // rbPostPrg
            // 
            this.rbPostPrg.AutoSize = true;
            this.rbPostPrg.Location = new System.Drawing.Point(26, 62);
            this.rbPostPrg.Name = "rbPostPrg";
            this.rbPostPrg.Size = new System.Drawing.Size(85, 17);
            this.rbPostPrg.TabIndex = 3;
            this.rbPostPrg.TabStop = true;
            this.rbPostPrg.Text = "radioButton2";
            this.rbPostPrg.UseVisualStyleBackColor = true;
            this.rbPostPrg.CheckedChanged += new System.EventHandler(this.rbPostPrg_CheckedChanged);
            // 
            // rbPostTab
            // 
            this.rbPostTab.AutoSize = true;
            this.rbPostTab.Location = new System.Drawing.Point(26, 38);
            this.rbPostTab.Name = "rbPostTab";
            this.rbPostTab.Size = new System.Drawing.Size(85, 17);
            this.rbPostTab.TabIndex = 2;
            this.rbPostTab.TabStop = true;
            this.rbPostTab.Text = "radioButton1";
            this.rbPostTab.UseVisualStyleBackColor = true;
            this.rbPostTab.CheckedChanged += new System.EventHandler(this.rbPostTab_CheckedChanged);
            // 
            // ulMethodPost
            // 
            this.ulMethodPost.Location = new System.Drawing.Point(14, 8);
            this.ulMethodPost.Name = "ulMethodPost";
            this.ulMethodPost.Size = new System.Drawing.Size(115, 30);
            this.ulMethodPost.TabIndex = 1;
            this.ulMethodPost.Text = "Задання проведень:";
            // 
            // utpcDetail
            // 
            this.utpcDetail.AutoScroll = true;
            this.utpcDetail.Controls.Add(this.ugbDetail);
            this.utpcDetail.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcDetail.Name = "utpcDetail";
            this.utpcDetail.Size = new System.Drawing.Size(654, 220);
            // 
            // ugbDetail
            // 
            appearance70.FontData.BoldAsString = "False";
            appearance70.ForeColor = System.Drawing.Color.Black;
            this.ugbDetail.Appearance = appearance70;
            this.ugbDetail.Controls.Add(this.ufteDetail);
            appearance81.ForeColor = System.Drawing.Color.Black;
            this.ugbDetail.HeaderAppearance = appearance81;
            this.ugbDetail.Location = new System.Drawing.Point(14, 17);
            this.ugbDetail.Name = "ugbDetail";
            this.ugbDetail.Size = new System.Drawing.Size(555, 75);
            this.ugbDetail.TabIndex = 21;
            // 
            // ufteDetail
            // 
            this.ufteDetail.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ufteDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ufteDetail.Location = new System.Drawing.Point(3, 0);
            this.ufteDetail.Name = "ufteDetail";
            this.ufteDetail.ReadOnly = true;
            this.ufteDetail.Size = new System.Drawing.Size(549, 72);
            this.ufteDetail.TabIndex = 0;
            this.ufteDetail.Value = "ultraFormattedTextEditor1";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoScroll = true;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.uebCategory);
            this.ultraPanel1.ClientArea.Controls.Add(this.ulCategory);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(145, 438);
            this.ultraPanel1.TabIndex = 0;
            // 
            // uebCategory
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.uebCategory.Appearance = appearance8;
            this.uebCategory.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uebCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uebCategory.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            this.uebCategory.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.uebCategory.GroupSettings.ShowInkButton = Infragistics.Win.ShowInkButton.WhenInkAvailable;
            this.uebCategory.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ListView;
            this.uebCategory.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.uebCategory.Location = new System.Drawing.Point(0, 22);
            this.uebCategory.Name = "uebCategory";
            this.uebCategory.NavigationAllowGroupReorder = false;
            this.uebCategory.NavigationCurrentGroupAreaHeaderVisible = false;
            this.uebCategory.NavigationPaneExpandedState = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpandedState.Expanded;
            this.uebCategory.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnSizeChanged;
            this.uebCategory.SettingsKey = "";
            this.uebCategory.ShowDefaultContextMenu = false;
            this.uebCategory.Size = new System.Drawing.Size(145, 416);
            this.uebCategory.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.uebCategory.TabIndex = 1;
            this.uebCategory.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.uebCategory.GroupCollapsed += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsedEventHandler(this.uebCategory_GroupCollapsed);
            // 
            // ulCategory
            // 
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance26.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance26.FontData.SizeInPoints = 10F;
            this.ulCategory.Appearance = appearance26;
            this.ulCategory.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulCategory.Location = new System.Drawing.Point(0, 0);
            this.ulCategory.Name = "ulCategory";
            this.ulCategory.Size = new System.Drawing.Size(145, 22);
            this.ulCategory.TabIndex = 0;
            this.ulCategory.Text = "Групи";
            this.ulCategory.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(145, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 438);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.AutoScroll = true;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugVo);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulVo);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel2.Location = new System.Drawing.Point(148, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(120, 438);
            this.ultraPanel2.TabIndex = 2;
            // 
            // ugVo
            // 
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugVo.DisplayLayout.Appearance = appearance40;
            this.ugVo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugVo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance61.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance61.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance61.BorderColor = System.Drawing.SystemColors.Window;
            this.ugVo.DisplayLayout.GroupByBox.Appearance = appearance61;
            appearance72.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugVo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance72;
            this.ugVo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugVo.DisplayLayout.GroupByBox.Hidden = true;
            appearance73.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance73.BackColor2 = System.Drawing.SystemColors.Control;
            appearance73.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance73.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugVo.DisplayLayout.GroupByBox.PromptAppearance = appearance73;
            this.ugVo.DisplayLayout.MaxColScrollRegions = 1;
            this.ugVo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugVo.DisplayLayout.Override.ActiveCellAppearance = appearance74;
            appearance75.BackColor = System.Drawing.SystemColors.Highlight;
            appearance75.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugVo.DisplayLayout.Override.ActiveRowAppearance = appearance75;
            this.ugVo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugVo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            this.ugVo.DisplayLayout.Override.CardAreaAppearance = appearance99;
            appearance101.BorderColor = System.Drawing.Color.Silver;
            appearance101.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugVo.DisplayLayout.Override.CellAppearance = appearance101;
            this.ugVo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugVo.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ugVo.DisplayLayout.Override.CellPadding = 0;
            appearance102.BackColor = System.Drawing.SystemColors.Control;
            appearance102.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance102.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance102.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance102.BorderColor = System.Drawing.SystemColors.Window;
            this.ugVo.DisplayLayout.Override.GroupByRowAppearance = appearance102;
            appearance103.TextHAlignAsString = "Left";
            this.ugVo.DisplayLayout.Override.HeaderAppearance = appearance103;
            this.ugVo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugVo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugVo.DisplayLayout.Override.MaxSelectedCells = 0;
            this.ugVo.DisplayLayout.Override.MaxSelectedRows = 0;
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.BorderColor = System.Drawing.Color.Silver;
            this.ugVo.DisplayLayout.Override.RowAppearance = appearance104;
            this.ugVo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugVo.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugVo.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugVo.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.ugVo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugVo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugVo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugVo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugVo.Location = new System.Drawing.Point(0, 22);
            this.ugVo.Name = "ugVo";
            this.ugVo.Size = new System.Drawing.Size(120, 416);
            this.ugVo.TabIndex = 1;
            this.ugVo.Text = "ultraGrid1";
            this.ugVo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugVo_KeyDown);
            // 
            // ulVo
            // 
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance28.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance28.FontData.SizeInPoints = 10F;
            this.ulVo.Appearance = appearance28;
            this.ulVo.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulVo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulVo.Location = new System.Drawing.Point(0, 0);
            this.ulVo.Name = "ulVo";
            this.ulVo.Size = new System.Drawing.Size(120, 22);
            this.ulVo.TabIndex = 0;
            this.ulVo.Text = "Види оплат";
            this.ulVo.UseAppStyling = false;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(268, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 438);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // ultraPanel3
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.ultraPanel3.Appearance = appearance3;
            this.ultraPanel3.AutoScroll = true;
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.upMethod);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraPanel5);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraPanel4);
            this.ultraPanel3.ClientArea.Controls.Add(this.ulDetail);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(271, 0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(656, 438);
            this.ultraPanel3.TabIndex = 4;
            this.ultraPanel3.Validating += new System.ComponentModel.CancelEventHandler(this.ultraPanel3_Validating);
            // 
            // upMethod
            // 
            // 
            // upMethod.ClientArea
            // 
            this.upMethod.ClientArea.Controls.Add(this.ulGroup);
            this.upMethod.ClientArea.Controls.Add(this.uceGroup);
            this.upMethod.ClientArea.Controls.Add(this.uceMethod);
            this.upMethod.ClientArea.Controls.Add(this.ulMethod);
            this.upMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upMethod.Location = new System.Drawing.Point(0, 367);
            this.upMethod.Name = "upMethod";
            this.upMethod.Size = new System.Drawing.Size(656, 71);
            this.upMethod.TabIndex = 10;
            // 
            // ulGroup
            // 
            this.ulGroup.Location = new System.Drawing.Point(15, 39);
            this.ulGroup.Name = "ulGroup";
            this.ulGroup.Size = new System.Drawing.Size(107, 20);
            this.ulGroup.TabIndex = 10;
            this.ulGroup.Text = "Група:";
            // 
            // uceGroup
            // 
            this.uceGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance5.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.uceGroup.ItemAppearance = appearance5;
            this.uceGroup.Location = new System.Drawing.Point(135, 38);
            this.uceGroup.Name = "uceGroup";
            this.uceGroup.Size = new System.Drawing.Size(433, 21);
            this.uceGroup.TabIndex = 9;
            this.uceGroup.Validated += new System.EventHandler(this.uceGroup_ValueChanged);
            // 
            // uceMethod
            // 
            this.uceMethod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appearance89.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance89.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.uceMethod.ItemAppearance = appearance89;
            this.uceMethod.Location = new System.Drawing.Point(135, 12);
            this.uceMethod.Name = "uceMethod";
            this.uceMethod.Size = new System.Drawing.Size(433, 21);
            this.uceMethod.TabIndex = 8;
            this.uceMethod.ValueChanged += new System.EventHandler(this.uceMethod_ValueChanged);
            // 
            // ulMethod
            // 
            this.ulMethod.Location = new System.Drawing.Point(15, 10);
            this.ulMethod.Name = "ulMethod";
            this.ulMethod.Size = new System.Drawing.Size(107, 30);
            this.ulMethod.TabIndex = 4;
            this.ulMethod.Text = "Метод розрахунку:";
            // 
            // ultraPanel5
            // 
            // 
            // ultraPanel5.ClientArea
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.utcParams);
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel5.Location = new System.Drawing.Point(0, 126);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(656, 241);
            this.ultraPanel5.TabIndex = 4;
            // 
            // utcParams
            // 
            appearance6.BorderColor = System.Drawing.Color.Black;
            this.utcParams.Appearance = appearance6;
            this.utcParams.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcParams.Controls.Add(this.utpcPosting);
            this.utcParams.Controls.Add(this.utpcTE);
            this.utcParams.Controls.Add(this.utpcParams);
            this.utcParams.Controls.Add(this.utpcDetail);
            this.utcParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcParams.Location = new System.Drawing.Point(0, 0);
            this.utcParams.Name = "utcParams";
            this.utcParams.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcParams.Size = new System.Drawing.Size(656, 241);
            this.utcParams.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.utcParams.TabPadding = new System.Drawing.Size(1, 1);
            this.utcParams.UseAppStyling = false;
            this.utcParams.TabIndex = 0;
            utpcParams_Tab.TabPage = this.utpcParams;
            utpcParams_Tab.Text = "tab1";
            utpcTE_Tab.TabPage = this.utpcTE;
            utpcTE_Tab.Text = "tab2";
            utpcPosting_Tab.TabPage = this.utpcPosting;
            utpcPosting_Tab.Text = "tab3";
            utpcDetail_Tab.TabPage = this.utpcDetail;
            utpcDetail_Tab.Text = "tab4";
            this.utcParams.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            utpcParams_Tab,
            utpcTE_Tab,
            utpcPosting_Tab,
            utpcDetail_Tab});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(654, 220);
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.AutoScroll = true;
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.cbCalcAll);
            this.ultraPanel4.ClientArea.Controls.Add(this.umeDTBegin);
            this.ultraPanel4.ClientArea.Controls.Add(this.umeDTEnd);
            this.ultraPanel4.ClientArea.Controls.Add(this.cbNotUsed);
            this.ultraPanel4.ClientArea.Controls.Add(this.ulPeriod);
            this.ultraPanel4.ClientArea.Controls.Add(this.uteName);
            this.ultraPanel4.ClientArea.Controls.Add(this.ulName);
            this.ultraPanel4.ClientArea.Controls.Add(this.uteCharCode);
            this.ultraPanel4.ClientArea.Controls.Add(this.ulCharCode);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel4.Location = new System.Drawing.Point(0, 22);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(656, 104);
            this.ultraPanel4.TabIndex = 1;
            // 
            // cbCalcAll
            // 
            this.cbCalcAll.AutoSize = true;
            this.cbCalcAll.Location = new System.Drawing.Point(199, 73);
            this.cbCalcAll.Name = "cbCalcAll";
            this.cbCalcAll.Size = new System.Drawing.Size(151, 17);
            this.cbCalcAll.TabIndex = 21;
            this.cbCalcAll.Text = "Розраховується для всіх";
            this.cbCalcAll.UseVisualStyleBackColor = true;
            // 
            // umeDTBegin
            // 
            appearance76.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance76.FontData.BoldAsString = "False";
            appearance76.FontData.SizeInPoints = 9F;
            this.umeDTBegin.Appearance = appearance76;
            this.umeDTBegin.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.umeDTBegin.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.umeDTBegin.InputMask = "{date}";
            this.umeDTBegin.Location = new System.Drawing.Point(446, 69);
            this.umeDTBegin.Name = "umeDTBegin";
            this.umeDTBegin.Size = new System.Drawing.Size(79, 21);
            this.umeDTBegin.TabIndex = 19;
            this.umeDTBegin.Text = "ultraMaskedEdit1";
            this.umeDTBegin.Visible = false;
            // 
            // umeDTEnd
            // 
            appearance77.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance77.FontData.BoldAsString = "False";
            appearance77.FontData.SizeInPoints = 9F;
            this.umeDTEnd.Appearance = appearance77;
            this.umeDTEnd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.umeDTEnd.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.umeDTEnd.InputMask = "{date}";
            this.umeDTEnd.Location = new System.Drawing.Point(540, 69);
            this.umeDTEnd.Name = "umeDTEnd";
            this.umeDTEnd.Size = new System.Drawing.Size(78, 21);
            this.umeDTEnd.TabIndex = 18;
            this.umeDTEnd.Text = "ultraMaskedEdit1";
            this.umeDTEnd.Visible = false;
            // 
            // cbNotUsed
            // 
            this.cbNotUsed.AutoSize = true;
            this.cbNotUsed.Location = new System.Drawing.Point(18, 73);
            this.cbNotUsed.Name = "cbNotUsed";
            this.cbNotUsed.Size = new System.Drawing.Size(136, 17);
            this.cbNotUsed.TabIndex = 17;
            this.cbNotUsed.Text = "Не використовується";
            this.cbNotUsed.UseVisualStyleBackColor = true;
            // 
            // ulPeriod
            // 
            this.ulPeriod.Location = new System.Drawing.Point(365, 74);
            this.ulPeriod.Name = "ulPeriod";
            this.ulPeriod.Size = new System.Drawing.Size(80, 30);
            this.ulPeriod.TabIndex = 15;
            this.ulPeriod.Text = "Термін дії:";
            this.ulPeriod.Visible = false;
            // 
            // uteName
            // 
            appearance49.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance49.FontData.BoldAsString = "False";
            appearance49.FontData.SizeInPoints = 9F;
            this.uteName.Appearance = appearance49;
            this.uteName.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.uteName.Location = new System.Drawing.Point(183, 40);
            this.uteName.MaxLength = 50;
            this.uteName.Name = "uteName";
            this.uteName.Size = new System.Drawing.Size(435, 23);
            this.uteName.TabIndex = 6;
            this.uteName.Text = "ultraTextEditor2";
            this.uteName.UseAppStyling = false;
            // 
            // ulName
            // 
            this.ulName.AutoSize = true;
            this.ulName.Location = new System.Drawing.Point(15, 43);
            this.ulName.Name = "ulName";
            this.ulName.Size = new System.Drawing.Size(86, 14);
            this.ulName.TabIndex = 5;
            this.ulName.Text = "Найменування:";
            // 
            // uteCharCode
            // 
            appearance59.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance59.FontData.BoldAsString = "False";
            appearance59.FontData.SizeInPoints = 9F;
            this.uteCharCode.Appearance = appearance59;
            this.uteCharCode.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.uteCharCode.Location = new System.Drawing.Point(183, 12);
            this.uteCharCode.MaxLength = 3;
            this.uteCharCode.Name = "uteCharCode";
            this.uteCharCode.Size = new System.Drawing.Size(104, 23);
            this.uteCharCode.TabIndex = 4;
            this.uteCharCode.Text = "uteCharCode";
            // 
            // ulCharCode
            // 
            this.ulCharCode.AutoSize = true;
            this.ulCharCode.Location = new System.Drawing.Point(15, 16);
            this.ulCharCode.Name = "ulCharCode";
            this.ulCharCode.Size = new System.Drawing.Size(95, 14);
            this.ulCharCode.TabIndex = 3;
            this.ulCharCode.Text = "Символьний код:";
            // 
            // ulDetail
            // 
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance27.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance27.FontData.SizeInPoints = 10F;
            this.ulDetail.Appearance = appearance27;
            this.ulDetail.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulDetail.Location = new System.Drawing.Point(0, 0);
            this.ulDetail.Name = "ulDetail";
            this.ulDetail.Size = new System.Drawing.Size(656, 22);
            this.ulDetail.TabIndex = 0;
            this.ulDetail.Text = "Реквізити";
            this.ulDetail.UseAppStyling = false;
            // 
            // Vos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ultraPanel3);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "Vos";
            this.Size = new System.Drawing.Size(927, 438);
            this.Load += new System.EventHandler(this.Vos_Load);
            this.utpcPrmDialog.ResumeLayout(false);
            this.utpcPrmCalc.ResumeLayout(false);
            this.utpcPrmTE.ResumeLayout(false);
            this.utpcPrmTE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unePrmPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePrmSubPart)).EndInit();
            this.utpcPrmOther.ResumeLayout(false);
            this.utpcPrmLast.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDefaultVo)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPosting)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            this.utpcParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcParamsMain)).EndInit();
            this.utpcTE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utTE)).EndInit();
            this.utpcPosting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utscPosting)).EndInit();
            this.upPostingCheck.ClientArea.ResumeLayout(false);
            this.upPostingCheck.ClientArea.PerformLayout();
            this.utpcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbDetail)).EndInit();
            this.ugbDetail.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebCategory)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugVo)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.upMethod.ClientArea.ResumeLayout(false);
            this.upMethod.ClientArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMethod)).EndInit();
            this.ultraPanel5.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcParams)).EndInit();
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ClientArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

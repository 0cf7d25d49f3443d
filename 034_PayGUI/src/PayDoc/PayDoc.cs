/*
 * Hosts a document register as a tab of the main window. Run reuses an open instance or builds a
 * new one. The constructor wires the grid and menu. Load binds the grid to the shared document
 * source and fills the period and document-type combos. Grid and toolbar events recompute the add
 * and delete flags, and UpdateMenu pushes those flags to the main window's shared buttons. The
 * shown period and the group flag are static, so every instance and outside reader sees the same
 * values until CloseQuery resets them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using PayInterface.Envr;
using EvreTix;
using PayGUI.PayEnv;
using Common.UI;
using Infragistics.Win;
using PayInterface;
using PayGUI.PayTools.Params;
using PayGUI.PayLicSchet;
using PayGUI.PayTools;
using PayGUI.PayTools.HandBook;
using PayData;
using Infragistics.Win.UltraWinToolbars;

namespace PayGUI.PayDoc
{
    public partial class PayDoc : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Set once in the constructor and handed to EnvIni.DeInit in CloseQuery, so the
        /// environment releases references held for this window and control.
        /// </summary>
        private IMainWindow _MainWindow = null;
        /// <summary>
        /// Flags read by UpdateMenu: isVsTool drives both copy and save, and the other three drive
        /// add_rec, edit_rec and del_rec. They start with adding enabled and deleting and editing
        /// disabled.
        /// </summary>
        private bool isVsTool = false, isVisibleDel = false, isVisibleAdd = true, isVisibleEdit = false;
        private Env _ReestrEnv = null;
        private PayReestr.ReestrStatementEdit _ReestrEdit = null;
        /// <summary>
        /// Taken from the calculation period parameter on Load and copied into the static _showper.
        /// It is also the period passed to LoadDoc, AddGroupSum and the cell hints.
        /// </summary>
        private DateTime _ShowPeriod;
        /// <summary>
        /// Active scheme of the ZRP_DOC group. Its vo_num decides whether rows can be added or
        /// deleted and how cells activate, its cdvo decides whether the PRIVILAGE button opens a
        /// handbook, and its scheme preselects the document-type combo.
        /// </summary>
        private ScViewItem _ScView;
        private PayDocEdit _docEdit = null;
        /// <summary>
        /// Taken from the current firm's environment and passed to InitHint, so hover hints are
        /// built against this list.
        /// </summary>
        private VoList _Vo = null;

        private const int VONUM_LIC = 59;
        private const int VONUM_LICCHILD = 44;
        private const int VONUM_LICPREGN = 39;

        private const string SENDPDF = "Відправка розрахункових листів";

        private bool isDepart = true;
        private string _Filter = string.Empty;

        /// <summary>
        /// Static read-only view of the shown period for code outside the control. CloseQuery sets
        /// it back to DateTime.MinValue, so after closing it no longer holds the last viewed
        /// period.
        /// </summary>
        public static DateTime _ShowPer => _showper;
        public static bool _IsGroup => _isgroup;
        public static bool IsChangeSch { get => isChangeSch; set => isChangeSch = value; }

        private static bool _isgroup = false;
        private static bool isChangeSch = false;

        private System.ComponentModel.IContainer components;
        private UltraPanel PayDoc_Fill_Panel;
        private UltraPanel upMain;
        private Panel pBackGround;
        private Splitter splitter1;
        private UltraPanel upSys;
        private UltraGroupBox ugbMsg;
        private RichTextBox rtbMessage;
        private UltraToolbarsManager utbmDocMain;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Top;
        private UltraTabControl utcDoc;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private Panel pPaper;
        private InputGrid ugDocEnter;
        private Panel pDepart;
        private UltraTree utDepart;
        private UltraTree ultraTree1;

        //публічна функція запуску документу у реєстрі, вакансії
        public static void Run(IMainWindow w)
        {
            //create new user control and link
            UserControl uc = null;
            // Stops at the first PayDoc among the open tabs, which is then activated instead of a
            // new instance.
            foreach (UserControl i in w.TabUserControls)
            {
                if (i is PayDoc)
                {
                    uc = i;
                    break;
                }
            }
            if (uc == null)
            {
                // Init has to succeed before construction because the constructor reads the active
                // scheme through Env.Instance().EnvIni.
                if (!EnvIni.Init(w, true)) return;
                uc = new PayDoc(w);
                w.LinkControl(uc);
            }
            //activate tab        
            w.ActivateControl(uc);
        }

        /// <summary>
        /// InitializeComponent must run first because every later line uses the designer controls.
        /// The system message panel and its splitter start hidden.
        /// </summary>
        public PayDoc(IMainWindow w)
        {
            _MainWindow = w;
            InitializeComponent();
            upSys.Visible = false;
            splitter1.Visible = false;

            _docEdit = new PayDocEdit();
            //---------------------------------------
            IPayEnvr E = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            _Vo = E.GetEnvr(Globals.CurrentFirm)._Vo;
            _ReestrEnv = Env.Instance();
            _ReestrEdit = new PayGUI.PayReestr.ReestrStatementEdit();
            // Read here rather than on Load because Load needs _ScView.scheme to preselect the
            // document-type combo.
            _ScView = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.ZRP_DOC);
            //---------------------------------------
            //Зальоти грід
            ugDocEnter.ClickCell += new ClickCellEventHandler(ugDocEnter_ClickCell);
            ugDocEnter.ClickCellButton += new CellEventHandler(ugDocEnter_ClickCellButton);
            ugDocEnter.AfterRowActivate += new EventHandler(ugDocEnter_AfterRowActivate);

            // Hints are created on entry and destroyed on exit for the same cell, so each hovered
            // cell has its own hint lifetime.
            ugDocEnter.MouseEnterElement += new UIElementEventHandler(grid_MouseEnterElement);
            ugDocEnter.MouseLeaveElement += new UIElementEventHandler(grid_MouseLeaveElement);

            ugDocEnter.BeforeCellActivate += new CancelableCellEventHandler(ugDocEnter_BeforeCellActivate);
            ugDocEnter.AfterCellUpdate += new CellEventHandler(ugDocEnter_AfterCellUpdate);
            ugDocEnter.BeforeCellUpdate += new BeforeCellUpdateEventHandler(ugDocEnter_BeforeCellUpdate);
            ugDocEnter.AfterRowUpdate += new RowEventHandler(ugDocEnter_AfterRowUpdate);
            ugDocEnter.InitializeRow += new InitializeRowEventHandler(ugDocEnter_InitializeRow);
            ugDocEnter.DoubleClickCell += new DoubleClickCellEventHandler(ugDocEnter_DoubleClickCell);

            ugDocEnter.BeforeCellListDropDown += new CancelableCellEventHandler(ugDocEnter_BeforeCellListDropDown);

            utDepart.AfterActivate += utDepart_AfterActivate;

            // Built here once and built again on every UpdateMenu call, so the menu follows the
            // current flags.
            ugDocEnter.ContextMenuStrip = GetContextMenu();

            // The subsystem colour is set on both band 0 and the layout-wide override, so active
            // and selected rows look the same at either level.
            Color col = Globals.MainWindow.GetSubSysSubColor(ZvitInterface.SubSystems.ZPLAN);

            ugDocEnter.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = col;
            ugDocEnter.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = col;
            ugDocEnter.DisplayLayout.Override.ActiveRowAppearance.BackColor = col;
            ugDocEnter.DisplayLayout.Override.SelectedRowAppearance.BackColor = col;

            ugDocEnter.DrawFilter = new ZvitClientInterface.ZvitColorSelection(ugDocEnter);

            pBackGround.Padding = new Padding(0, 0, 0, 0);
            pPaper.Padding = new Padding(0, 5, 0, 0);
            //============== Іконки для ToolBar===============
            MenuUtils.ChangeImagesForToolBar(this.utbmDocMain, _customRes, false);
        }

        /// <summary>
        /// Always returns true, so closing is never refused. It deinitialises the environment for
        /// this control and resets the static period and group flag, so readers do not see stale
        /// values from a closed register.
        /// </summary>
        public bool CloseQuery()
        {
            //Env close refs
            Env.Instance().EnvIni.DeInit(_MainWindow, this);
            _showper = DateTime.MinValue;
            _isgroup = false;
            return true;
        }

        /// <summary>
        /// The setter discards any value, so the tab title is always this fixed text.
        /// </summary>
        public string Caption
        {
            get { return "Реєстр документів"; }
            set { }
        }
        public void RefreshView()
        {
        }

        /// <summary>
        /// Each tool is looked up by key on the main window, and a key that is not found is
        /// silently skipped. Add, edit and delete follow their flags, while copy and save both
        /// follow isVsTool. Both filter buttons are always disabled and the other tools are always
        /// enabled; the explanation view is also made visible.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool tool = null;
            tool = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleAdd;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleEdit;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleDel;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVsTool;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("save");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVsTool;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("select");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("select_all");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("deselect");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("find");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("zrp_viewexplan");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("zrp_viewbydepart");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetButtonToolByName("export");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
            }

            // The context menu is rebuilt last, so it reflects the flags just applied.
            ugDocEnter.ContextMenuStrip = GetContextMenu();
        }
        private void Translate()
        {
        }


        /// <summary>
        /// Перевіряє чи запускається модуль в демонстраційному режимі
        /// </summary>
        private void SetViewDemo()
        {
            // доступ до перегляду лише для  НАРЯД
            if (!Env.Instance().EnvIni.CanRunModule(ZvitInterface.SubSystems.PayWorder))
            {
                (utbmDocMain.Tools["btReports"] as ButtonTool).SharedProps.Enabled = false;
                (utbmDocMain.Tools["btReports"] as ButtonTool).SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_reports", 36);
                var imgFill = ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_reports_Fill", 36);
                if (imgFill != null)
                {
                    (utbmDocMain.Tools["btReports"] as ButtonTool).SharedProps.AppearancesSmall.HotTrackAppearance.Image = imgFill;
                    (utbmDocMain.Tools["btReports"] as ButtonTool).SharedProps.AppearancesSmall.PressedAppearance.Image = imgFill;
                }
            }
        }


        /// <summary>
        /// The data source is bound before SetPropGrid so the grid settings apply to the bound
        /// columns. Each combo's selected index is the value returned by the method that fills its
        /// list.
        /// </summary>
        private void PayDoc_Load(object sender, EventArgs e)
        {

            utbmDocMain.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.ZPLAN);
            SetViewDemo();

            ugDocEnter.DataSource = Env.Instance().Unit.BindSrcDoc;
            _ShowPeriod = PayGUI.PayTools.Params.Params.Param.CalcPeriod;
            _showper = _ShowPeriod;

            //Setting grid
            Env.Instance().EnvView.SetPropGrid(ugDocEnter, true, true, false);


            (this.utbmDocMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex = Env.Instance().Unit.FillListPeriod((this.utbmDocMain.Tools["cbPeriod"] as ComboBoxTool).ValueList);
            (this.utbmDocMain.Tools["cbDocType"] as ComboBoxTool).SelectedIndex = Env.Instance().Unit.FillSchemeView((this.utbmDocMain.Tools["cbDocType"] as ComboBoxTool).ValueList, SchemeGroups.ZRP_DOC, _ScView.scheme, true);

            (utbmDocMain.Tools["btReports"] as ButtonTool).SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_reports", 36);
            var imgFill = ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_reports_Fill", 36);
            if (imgFill != null)
            {              
                (utbmDocMain.Tools["btReports"] as ButtonTool).SharedProps.AppearancesSmall.HotTrackAppearance.Image = imgFill;
                (utbmDocMain.Tools["btReports"] as ButtonTool).SharedProps.AppearancesSmall.PressedAppearance.Image = imgFill;
            }

            // Removing before adding keeps a repeated Load from subscribing the same handler
            // twice, which would run it twice per event.
            utbmDocMain.ToolValueChanged -= new ToolEventHandler(utbmDocMain_ToolValueChanged);
            utbmDocMain.ToolValueChanged += new ToolEventHandler(utbmDocMain_ToolValueChanged);
            //---------------------------------------------------
            utbmDocMain.BeforeToolbarListDropdown -= new BeforeToolbarListDropdownEventHandler(ultraToolbarsManager1_BeforeToolbarListDropdown);
            utbmDocMain.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler(ultraToolbarsManager1_BeforeToolbarListDropdown);
            utbmDocMain.ToolClick -= new ToolClickEventHandler(utbmDocMain_ToolClick);
            utbmDocMain.ToolClick += new ToolClickEventHandler(utbmDocMain_ToolClick);
            // The true argument marks the first call; a period change from the combo passes false.
            SetPeriod(true);
            SetDocView();

            ViewDepart();
        }
               
        /// <summary>
        /// Only the NAME button acts on its own here. For schemes whose vo_num counts as a rest
        /// number it does nothing. Otherwise it calls AddDoc with the row's person id, or 0 when
        /// NAME is empty. VOCODE and VONAME buttons are ignored.
        /// </summary>
        private void ugDocEnter_ClickCellButton(object sender, CellEventArgs e)
        {
            string ss = e.Cell.Column.Key;
            switch (ss)
            {
                case "NAME":
                    if (Env.Instance().Unit.IsRestNum(_ScView.vo_num))
                    {
                    }
                    else
                    {
                        long idpers = 0;
                        if (e.Cell.Row.Cells["NAME"].Value != DBNull.Value)
                            idpers = Convert.ToInt64(e.Cell.Row.Cells["IDPERS"].Value);
                        AddDoc(idpers, e.Cell.Row);
                    }
                    break;
                case "VOCODE":
                case "VONAME":
                    break;
                // Only for medical types: a record is picked from handbook 486, and its NUM is
                // written into the cell only when more than one value comes back. DoEvents lets
                // the screen repaint before the wait window appears, and finally hides the wait
                // window even if the assignment throws.
                case "PRIVILAGE":
                    if(Env.Instance().Handbooks.IsMedVo(_ScView.cdvo))
                    {
                        var simp = PayGUI.PayTools.HandBook.HandBookEdit.GetRecord(486, 0);
                        if (simp.Count > 1)
                        {
                            object wait = null;
                            try
                            {
                                Application.DoEvents();
                                wait = Client.Globals.MainWindow.ShowWait("Зачекайте...");
                                (wait as UserControl).Refresh();
                                e.Cell.Value = simp["NUM"];
                            }
                            finally
                            {
                                if (wait != null)
                                    Client.Globals.MainWindow.HideWait(wait);
                            }
                        }
                        
                    }
                    break;
            }
        }

        /// <summary>
        /// Moves to the last row and leaves edit mode first so any pending edit is committed. It
        /// then adds a row, performs AboveCell, and returns whichever row is active afterwards.
        /// </summary>
        UltraGridRow AddRow()
        {
            //add new row
            ugDocEnter.PerformAction(UltraGridAction.LastRowInGrid);
            ugDocEnter.PerformAction(UltraGridAction.ExitEditMode);
            ugDocEnter.PerformAction(UltraGridAction.AddNew);
            ugDocEnter.PerformAction(UltraGridAction.AboveCell);
            return ugDocEnter.ActiveRow;
        }
        /// <summary>
        /// Always cancels, so the toolbar's list dropdown never opens.
        /// </summary>
        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }

        private void ugDocEnter_ClickCell(object sender, ClickCellEventArgs e)
        {

        }
        /// <summary>
        /// A period change reloads through SetPeriod. A document-type change sets the type and
        /// reloads the documents. When AddGroupSum reports a group sum, a payment cell is added and
        /// the PAYMENT column is shown. Any tool change then recomputes the flags and refreshes the
        /// menu.
        /// </summary>
        private void utbmDocMain_ToolValueChanged(object sender, ToolEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "cbPeriod":
                    SetPeriod(false);
                    break;
                case "cbDocType":
                    SetDocType();
                    LoadDoc(_ShowPeriod);
                    //Групова сума
                    if (_docEdit.AddGroupSum(_ShowPeriod))
                    {
                        _docEdit.AddCellPay(ugDocEnter);
                        Env.Instance().EnvView.SetViewGridCol(ugDocEnter, Env.Instance().Unit.ZrpDoc.Columns["PAYMENT"], 0);
                    }
                    SetDocView();
                    break;
            }
            // Called with null arguments, which is possible because the handler never reads sender
            // or e.
            ugDocEnter_AfterRowActivate(null, null);
            UpdateMenu();
        }
        /// <summary>
        /// When vo_num is 54 or a rest number, both add and delete are turned off. Otherwise add is
        /// on, and delete is on only when the active row, or else the active cell's row, has a
        /// nonzero IDPERS. For example, a new row with IDPERS 0 disables delete.
        /// </summary>
        private void ugDocEnter_AfterRowActivate(object sender, EventArgs e)
        {
            if (_ScView.vo_num == 54 || Env.Instance().Unit.IsRestNum(_ScView.vo_num))
            {
                isVisibleAdd = false;
                isVisibleDel = false;
            }
            else
            {
                isVisibleAdd = true;
                UltraGridRow activerow = null;
                if (ugDocEnter == null) return;
                if (ugDocEnter.ActiveRow == null)
                {
                    if (ugDocEnter.ActiveCell != null)
                        activerow = ugDocEnter.ActiveCell.Row;
                }
                else  activerow = ugDocEnter.ActiveRow;
                // With no active row, the method returns before UpdateMenu, so the delete flag
                // keeps its previous value and the menu is not refreshed here.
                if (activerow == null) return;
                 isVisibleDel = false;
                if (getValueL(activerow, "IDPERS") != 0) isVisibleDel = true;
            }
            UpdateMenu();
        }

        /// <summary>
        /// Dispatches toolbar clicks by tool key; keys not listed are ignored.
        /// </summary>
        private void utbmDocMain_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btPayExec":
                    ExecPay();
                    break;
                case "btPayCancel":
                    CancelPay();
                    break;
                case "btPayBind":
                    BindPay();
                    break;
                case "btReports":
                    RunReports();
                    break;
                case "btViewTools":
                    RunViewTools();
                    break;
                case "btnCreatePDF":
                    CreatePDF();
                    break;
                case "tbnSendToEmail":
                    SendPDF();
                    break;
            }

        }

        private void grid_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Passing true lets GetContext search parent elements, so hovering anywhere inside a
            // cell finds that cell.
            UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell), true) as UltraGridCell;
            if (cell != null)
            {
                Env.Instance().EnvView.InitHint(cell, _Vo, _ShowPeriod);
            }
        }
        private void grid_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell), true) as UltraGridCell;
            if (cell != null)
            {
                Env.Instance().EnvView.DestroyHint(cell);
            }
        }

        /// <summary>
        /// With vo_num 54, every column except CHECK becomes editable and CHECK keeps its
        /// activation. A row whose IDPERS is 0, meaning no person is chosen yet, is editable in
        /// every cell.
        /// </summary>
        private void ugDocEnter_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (_ScView.vo_num == 54)
            {
                if (e.Cell.Column.Key != "CHECK")
                {
                    e.Cell.Activation = Activation.AllowEdit;
                }
                return;
            }

            if (getValueL(e.Cell.Row, "IDPERS") == 0)
            {
                e.Cell.Activation = Activation.AllowEdit;
                return;
            }

            // For a row that already has a person, NAME stays editable. It shows a text box with a
            // button for rest-number schemes and a dropdown otherwise.
            if (e.Cell.Column.Key == "NAME")
            {
                e.Cell.Activation = Activation.AllowEdit;
                if (Env.Instance().Unit.IsRestNum(_ScView.vo_num))
                {
                    e.Cell.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.TextBoxWithButton;
                }
                else e.Cell.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            }
            else if (e.Cell.Column.Key == "RSUM" ||
                     e.Cell.Column.Key == "RPERCENT" ||
                     e.Cell.Column.Key == "DT_BEG" ||
                     e.Cell.Column.Key == "DT_END" ||
                     e.Cell.Column.Key == "DAYS" ||
                     e.Cell.Column.Key == "HOURS" ||
                     e.Cell.Column.Key == "NUMMEDCERTIF"
                   )
            {
                // Amount, percent, date, days, hours and certificate cells are editable only where
                // isPayment accepts the cell, and disabled otherwise. Other columns keep their
                // activation.
                if (isPayment(e.Cell))
                {
                    e.Cell.Activation = Activation.AllowEdit;
                }
                else e.Cell.Activation = Activation.Disabled;
            }
        }

        void ugDocEnter_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {

            // Limits the medical certificate number to 50 characters. Cancelling keeps the old
            // value, so for example a 51-character entry is rejected with a warning.
            if (e.Cell.Column.Key == "NUMMEDCERTIF" && e.NewValue.ToString().Length > 50)
            {
                e.Cancel = true;
                MsgBox.Show("Для № лікарняного листа введення більше ніж 50-ти символів недопустимо.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

/*
 * A modal dialog that lists the RTF blank templates available to the current firm and user in a
 * grid, lets the user narrow the list, and turns the chosen rows into RTFDocCrtParam objects that
 * callers read from CrtPrms. The constructor builds the controls, queries the templates, sets up
 * the visible columns and a row-count footer, and restores saved column widths and the last active
 * row. On closing, the view state is saved. If the result is OK, the chosen data rows are
 * converted, and the close is cancelled when none qualify. Column widths and the last row are
 * stored and restored only when no document type was passed in. Typing in the search box hides
 * rows that do not match.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    using Utils = ZvitClientInterface.Utils;
    public class FormSelectTemplateWithoutCreateDoc : FormZBase
    {
        /// <summary>
        /// Filled only while the form closes with OK, and cleared first each time, so after an OK
        /// result CrtPrms holds exactly the last set of chosen templates.
        /// </summary>
        List<RTFDocCrtParam> crtprms = new List<RTFDocCrtParam>();
        public List<RTFDocCrtParam> CrtPrms { get { return crtprms; } }

        /// <summary>
        /// Keys into the UserConfig dictionary, which is stored under this form's runtime type
        /// name.
        /// </summary>
        private const string WIDTH_NAME = "width-name";
        private const string WIDTH_CHARCODE = "width-charcode";
        private const string WIDTH_MODDATE = "width-moddate";
        private const string KEY_CHARCODE = "key-charcode";

        /// <summary>
        /// Maps toolbar tool keys to the resource names handed to MenuUtils.ChangeImagesForToolBar
        /// at the end of the constructor.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            { "btnFind", "find" },
            { "btnFilterOn", "filter_on" },
            { "btnFilterOff", "filter_off" }
        };

        private GridController _GridCtrl;
        private Utils _FilterMgr;
        /// <summary>
        /// Null means the unfiltered list. Any value turns LoadView and SaveView into no-ops.
        /// </summary>
        private SDoc? _sDocType;

        private System.ComponentModel.IContainer components;
        private UltraPanel upUCDoc;
        private SimpleButton ubtnCancel;
        private UltraToolbarsManager tbManager;
        private UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Top;
        private Splitter splitter1;
        public UltraGrid ugRep;
        private Panel panel1;
        private ZvitColorLabel lblTop;
        public SimpleButton ubtnOk;
        private UltraTextEditor tbFind;
        private UltraLabel ultraLabel1;

        public bool firstOpen = true;

        public FormSelectTemplateWithoutCreateDoc(SDoc? sDocType)
        {
            InitializeComponent();
            // Only the cancel button is restyled, and only outside Zvit interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.Zvit)
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { ubtnCancel });

            _sDocType = sDocType;

            lblTop.Appearance.BackColor = ZvitColors.BaseColor;
            // progId stays null when there is no main window, so the finally block hides the
            // indicator only if one was shown, even when loading throws.
            object progId = null;
            if (Client.Globals.MainWindow != null)
            {
                progId = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            }
            try
            {
                _FilterMgr = new Utils(tbManager, "btnFilterOn", "btnFilterOff");

                MenuUtils.ChangeImagesForToolBarOld(tbManager, false);

                // Binds and configures the grid inside the try, so the wait indicator covers the
                // template query, and before GridController wraps ugRep.
                Init(sDocType);

                _GridCtrl = new GridController(ugRep);
                // Starts in the same button state that the btnFilterOff handler sets, with the
                // filter off.
                _FilterMgr.SwitchPanelFilterButtons(true, false);
            }
            finally
            {
                if (Client.Globals.MainWindow != null && progId != null)
                {
                    Client.Globals.MainWindow.HideProgress(progId);
                }
            }
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
        }

        private void Init(SDoc? sDocType)
        {
            // The grid must be bound and its columns set up before LoadView can apply widths or
            // find the saved row.
            InitGrid(sDocType);
            LoadView();
        }

        private void InitGrid(SDoc? sDocType)
        {
            // A null document type is sent to the query as 0.
            ugRep.DataSource = ObjHelper.GetRTFTmpl.GetTemplatesWithAccessCheck((int)Client.Globals.CurrentFirm, RTFDocPart.DOCBLANK, (int)Client.Globals.UserID, 0, sDocType.HasValue ? sDocType.Value : 0, Client.Globals.CurrentFirmEDRPOU);

            InitGridColumns();
        }

        private void InitGridColumns()
        {
            // i picks each column key and then advances, so the visible positions come out as
            // CHARCODE 0, NAME 1, MODDATE 2.
            int i = 0;
            List<string> visColumns = new List<string>(new string[] { "CHARCODE", "NAME", "MODDATE" });

            UltraGridColumn colCHARCODE = (UltraGridColumn)ugRep.DisplayLayout.Bands[0].Columns[visColumns[i]];
            colCHARCODE.Header.Caption = "Код";
            colCHARCODE.Header.VisiblePosition = i++;
            colCHARCODE.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            colCHARCODE.MinWidth = 50;
            colCHARCODE.Width = 60;

            UltraGridColumn colNAME = (UltraGridColumn)ugRep.DisplayLayout.Bands[0].Columns[visColumns[i]];
            colNAME.Header.Caption = "Найменування";
            colNAME.Header.VisiblePosition = i++;
            colNAME.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            colNAME.MinWidth = 150;

            UltraGridColumn colMODDATE = (UltraGridColumn)ugRep.DisplayLayout.Bands[0].Columns[visColumns[i]];
            colMODDATE.Header.Caption = "Дата модифікації";
            colMODDATE.Header.VisiblePosition = i++;
            colMODDATE.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            colMODDATE.MinWidth = 50;
            colMODDATE.Width = 60;

            // Every other column from the data source is hidden. GUID and OWNEREDRPOU, read on
            // closing, stay reachable through the row cells.
            foreach (UltraGridColumn column in ugRep.DisplayLayout.Bands[0].Columns)
                column.Hidden = !visColumns.Contains(column.Key);

            // The check keeps the count summary from being added twice to the band.
            if (ugRep.DisplayLayout.Bands[0].Summaries.Count == 0)
            {
                ugRep.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
                ugRep.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
                ugRep.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
                ugRep.DisplayLayout.Override.SummaryFooterAppearance.FontData.SizeInPoints = 10.0F;
                // A count over CHARCODE fixed at the bottom. With 12 rows the footer reads
                // "Бланків: 12".
                SummarySettings rowCountBottom = ugRep.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, ugRep.DisplayLayout.Bands[0].Columns["CHARCODE"], SummaryPosition.Left);
                rowCountBottom.DisplayFormat = "Бланків: {0}";
            }
        }

        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The checks are independent, and each tool key matches at most one of them.
            if (e.Tool.Key == "btnFilterOn")
            {
                _FilterMgr.SwitchPanelFilterButtons(false, true);
                SetUGFilterOn();
            }
            if (e.Tool.Key == "btnFilterOff")
            {
                _FilterMgr.SwitchPanelFilterButtons(true, false);
                SetUGFilterOff();
            }
            if (e.Tool.Key == "btnFind")
            {
                _GridCtrl.Search();
            }
        }

        private void SetUGFilterOff()
        {
            _GridCtrl.FilterOff(true);
        }

        private void SetUGFilterOn()
        {
            _GridCtrl.FilterOn(true);
        }

        private void FormSelectTemplateWithoutCreateDoc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs before the result check, so the layout is saved on Cancel as well as OK.
            SaveView();
            if (this.DialogResult != DialogResult.OK)
                return;

            crtprms.Clear();

            // The false argument is passed through to GridController, and only its result is used
            // here.
            object[] rows = GridController.GetSelectedRows(ugRep, false);
            if (rows == null || rows.Length == 0)
            {
                // Setting Cancel keeps the dialog open when nothing is chosen, so the user can
                // pick a row.
                e.Cancel = true;
                return;
            }

            foreach (UltraGridRow row in rows)
            {
                // Skips non-data rows.
                if (!row.IsDataRow)
                    continue;

                RTFDocCrtParam rtfParam = new RTFDocCrtParam();
                rtfParam.IsUserTmpl = true;
                rtfParam.Name = row.Cells["NAME"].Value.ToString();
                rtfParam.CharCode = row.Cells["CHARCODE"].Value.ToString();
                // GUID and OWNEREDRPOU may be null and fall back to "". NAME and CHARCODE are
                // converted with ToString directly.
                rtfParam.Guid = row.Cells["GUID"].Value == null ? "" : row.Cells["GUID"].Value.ToString();
                rtfParam.IDOrg = Client.Globals.CurrentFirm;
                rtfParam.GlobalEdrpou = row.Cells["OWNEREDRPOU"].Value == null ? "" : row.Cells["OWNEREDRPOU"].Value.ToString();
                rtfParam.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                rtfParam.CrtUserId = Client.Globals.UserID;
                rtfParam._RtfDocPart = RTFDocPart.DOCBLANK;

                crtprms.Add(rtfParam);
            }

            // Also keeps the dialog open when every returned row was a non-data row.
            if (crtprms.Count == 0)
                e.Cancel = true;
        }

        private void ugRep_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (!e.Row.IsDataRow)
                return;
            // Close raises FormClosing, so a double-click goes through the same conversion as the
            // OK button.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SaveView()
        {
            if (_sDocType != null)
                return;

            // Any failure while saving is swallowed so the form can still close.
            try
            {
                var config = UserConfig.GetConfig(this.GetType().Name);
                UserConfig.SetParam(config, WIDTH_NAME, ugRep.DisplayLayout.Bands[0].Columns["NAME"].Width);
                UserConfig.SetParam(config, WIDTH_CHARCODE, ugRep.DisplayLayout.Bands[0].Columns["CHARCODE"].Width);
                UserConfig.SetParam(config, WIDTH_MODDATE, ugRep.DisplayLayout.Bands[0].Columns["MODDATE"].Width);
                // With no active row, the null-conditional chain stores null.
                UserConfig.SetParam(config, KEY_CHARCODE, ugRep.ActiveRow?.Cells["CHARCODE"]?.Text);
                UserConfig.SaveConfig(this.GetType().Name, config);
            }
            catch
            {
            }
        }

        private void LoadView()
        {
            if (_sDocType != null)
                return;

            System.Collections.Generic.Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);

            // Each width is applied only when the key exists and parses as an integer. Otherwise
            // the width set in InitGridColumns stays.
            if (UserConfig.GetParam(config, WIDTH_NAME, out string strParam) && int.TryParse(strParam, out int intParam))
                ugRep.DisplayLayout.Bands[0].Columns["NAME"].Width = intParam;

            if (UserConfig.GetParam(config, WIDTH_CHARCODE, out strParam) && int.TryParse(strParam, out intParam))
                ugRep.DisplayLayout.Bands[0].Columns["CHARCODE"].Width = intParam;

            if (UserConfig.GetParam(config, WIDTH_MODDATE, out strParam) && int.TryParse(strParam, out intParam))
                ugRep.DisplayLayout.Bands[0].Columns["MODDATE"].Width = intParam;

            // The first row whose CHARCODE text equals the saved value becomes active. It is
            // placed at the top of the scroll region and then scrolled one line up, so one row
            // shows above it.
            if (UserConfig.GetParam(config, KEY_CHARCODE, out strParam))
            {
                foreach (UltraGridRow row in ugRep.Rows)
                {
                    if (row.Cells["CHARCODE"].Value.ToString() == strParam)
                    {
                        ugRep.Selected.Rows.Clear();
                        ugRep.ActiveRow = row;
                        ugRep.ActiveRowScrollRegion.FirstRow = row;
                        ugRep.ActiveRowScrollRegion.Scroll(Infragistics.Win.UltraWinGrid.RowScrollAction.LineUp);
                        break;
                    }
                }
            }
        }

        private void tbFind_ValueChanged(object sender, EventArgs e)
        {
            // Clears the active row so it cannot stay on a row that the filter below hides.
            ugRep.ActiveRow = null;

            string findText = tbFind.Text.ToLower();

            foreach (UltraGridRow row in ugRep.Rows)
            {
                row.Hidden = false;

                // Empty text leaves every row visible.
                if (string.IsNullOrEmpty(findText))
                    continue;

                row.Hidden = !Find(findText, row);
            }

            // Runs only when some rows are hidden. For example, with 10 rows and 3 matches, the
            // first of the 3 visible rows becomes active and selected. When all rows match, the
            // active row stays null.
            if (ugRep.Rows.VisibleRowCount != ugRep.Rows.Count && ugRep.Rows.Count > 0)
            {
                ugRep.ActiveRow = ugRep.Rows.GetRowAtVisibleIndex(0);
                if (ugRep.ActiveRow != null)
                    ugRep.ActiveRow.Selected = true;
            }
        }

        private bool Find(string findText, UltraGridRow row)
        {
            // A case-insensitive substring test on three cells. MODDATE is compared through its
            // ToString text, so the match depends on how that value formats.
            return (row.Cells["CHARCODE"].Value.ToString().ToLower().Contains(findText) ||
                    row.Cells["NAME"].Value.ToString().ToLower().Contains(findText) ||
                    row.Cells["MODDATE"].Value.ToString().ToLower().Contains(findText));
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns tbManager.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar1");
            ButtonTool buttonTool1 = new ButtonTool("btnFind");
            ButtonTool buttonTool2 = new ButtonTool("btnFilterOn");
            ButtonTool buttonTool3 = new ButtonTool("btnFilterOff");
            ButtonTool buttonTool4 = new ButtonTool("btnFilterOn");
            ButtonTool buttonTool5 = new ButtonTool("btnFilterOff");
            ButtonTool buttonTool6 = new ButtonTool("btnFind");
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
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.upUCDoc = new UltraPanel();
            this.ubtnCancel = new SimpleButton();
            this.ubtnOk = new SimpleButton();
            this._UCSelectReport_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.tbManager = new UltraToolbarsManager(this.components);
            this._UCSelectReport_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._UCSelectReport_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._UCSelectReport_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this.splitter1 = new Splitter();
            this.ugRep = new UltraGrid();
            this.lblTop = new ZvitColorLabel();
            this.panel1 = new Panel();
            this.tbFind = new UltraTextEditor();
            this.ultraLabel1 = new UltraLabel();
            this.upUCDoc.ClientArea.SuspendLayout();
            this.upUCDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugRep)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFind)).BeginInit();
            this.SuspendLayout();
            // 
            // upUCDoc
            // 
            this.upUCDoc.ClientArea.Controls.Add(this.ubtnCancel);
            this.upUCDoc.ClientArea.Controls.Add(this.ubtnOk);
            this.upUCDoc.Dock = DockStyle.Bottom;
            this.upUCDoc.Location = new Point(0, 457);
            this.upUCDoc.Name = "upUCDoc";
            this.upUCDoc.Size = new Size(648, 39);
            this.upUCDoc.TabIndex = 10;
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.ShowFocusRectangle = DefaultBoolean.False;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.ImeMode = ImeMode.NoControl;
            this.ubtnCancel.Location = new Point(561, 8);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.TabIndex = 14;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnOk.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.ShowFocusRectangle = DefaultBoolean.False;
            this.ubtnOk.DialogResult = DialogResult.OK;
            this.ubtnOk.ImeMode = ImeMode.NoControl;
            this.ubtnOk.Location = new Point(480, 8);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new Size(75, 23);
            this.ubtnOk.TabIndex = 13;
            this.ubtnOk.Text = "Обрати";
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Top
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._UCSelectReport_Toolbars_Dock_Area_Top.BackColor = Color.White;
            this._UCSelectReport_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._UCSelectReport_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._UCSelectReport_Toolbars_Dock_Area_Top.Name = "_UCSelectReport_Toolbars_Dock_Area_Top";
            this._UCSelectReport_Toolbars_Dock_Area_Top.Size = new Size(648, 35);
            this._UCSelectReport_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(Form);
            this.tbManager.ImageSizeSmall = new Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] { buttonTool1, buttonTool2, buttonTool3 });
            ultraToolbar1.Settings.AllowHiding = DefaultableBoolean.False;
            ultraToolbar1.Text = "UltraToolbar1";
            this.tbManager.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1 });
            this.tbManager.ToolbarSettings.ToolSpacing = 8;
            buttonTool4.SharedPropsInternal.Caption = "Встановити фільтр";
            buttonTool4.SharedPropsInternal.Shortcut = Shortcut.CtrlF;
            buttonTool5.SharedPropsInternal.Caption = "Зняти фільтр";
            buttonTool6.SharedPropsInternal.Caption = "Пошук";
            buttonTool6.SharedPropsInternal.Shortcut = Shortcut.CtrlG;
            buttonTool6.SharedPropsInternal.Visible = false;
            this.tbManager.Tools.AddRange(new ToolBase[] { buttonTool4, buttonTool5, buttonTool6 });
            this.tbManager.ToolClick += new ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Bottom
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.BackColor = Color.White;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.Location = new Point(0, 496);
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.Name = "_UCSelectReport_Toolbars_Dock_Area_Bottom";
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.Size = new Size(648, 0);
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Left
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._UCSelectReport_Toolbars_Dock_Area_Left.BackColor = Color.White;
            this._UCSelectReport_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._UCSelectReport_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Left.Location = new Point(0, 35);
            this._UCSelectReport_Toolbars_Dock_Area_Left.Name = "_UCSelectReport_Toolbars_Dock_Area_Left";
            this._UCSelectReport_Toolbars_Dock_Area_Left.Size = new Size(0, 461);
            this._UCSelectReport_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Right
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._UCSelectReport_Toolbars_Dock_Area_Right.BackColor = Color.White;
            this._UCSelectReport_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._UCSelectReport_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Right.Location = new Point(648, 35);
            this._UCSelectReport_Toolbars_Dock_Area_Right.Name = "_UCSelectReport_Toolbars_Dock_Area_Right";
            this._UCSelectReport_Toolbars_Dock_Area_Right.Size = new Size(0, 461);
            this._UCSelectReport_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // splitter1
            // 
            this.splitter1.ImeMode = ImeMode.NoControl;
            this.splitter1.Location = new Point(0, 35);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 422);
            this.splitter1.TabIndex = 43;
            this.splitter1.TabStop = false;
            // 
            // ugRep
            // 
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            this.ugRep.DisplayLayout.Appearance = appearance1;
            this.ugRep.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.ugRep.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ugRep.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            this.ugRep.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            this.ugRep.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugRep.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            this.ugRep.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugRep.DisplayLayout.MaxColScrollRegions = 1;
            this.ugRep.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            this.ugRep.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            this.ugRep.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugRep.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ugRep.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            this.ugRep.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ugRep.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugRep.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
            this.ugRep.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = GradientAlignment.Element;
            appearance9.BackGradientStyle = GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            this.ugRep.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugRep.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugRep.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ugRep.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = Color.Silver;
            this.ugRep.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugRep.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ControlLight;
            this.ugRep.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugRep.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugRep.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugRep.Dock = DockStyle.Fill;
            this.ugRep.Location = new Point(0, 0);
            this.ugRep.Name = "ugRep";
            this.ugRep.Size = new Size(648, 422);
            this.ugRep.TabIndex = 44;
            this.ugRep.DoubleClickRow += new DoubleClickRowEventHandler(this.ugRep_DoubleClickRow);
            // 
            // lblTop
            // 
            appearance13.TextVAlignAsString = "Middle";
            this.lblTop.Appearance = appearance13;
            this.lblTop.Dock = DockStyle.Top;
            this.lblTop.Location = new Point(0, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new Size(648, 6);
            this.lblTop.TabIndex = 50;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTop);
            this.panel1.Controls.Add(this.ugRep);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(648, 422);
            this.panel1.TabIndex = 51;
            // 
            // tbFind
            // 
            this.tbFind.Location = new Point(96, 8);
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new Size(250, 21);
            this.tbFind.TabIndex = 56;
            this.tbFind.ValueChanged += new EventHandler(this.tbFind_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance14;
            this.ultraLabel1.Location = new Point(40, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(48, 21);
            this.ultraLabel1.TabIndex = 61;
            this.ultraLabel1.Text = "Пошук";
            // 
            // FormSelectTemplateWithoutCreateDoc
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(648, 496);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.tbFind);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.upUCDoc);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Top);
            this.Name = "FormSelectTemplateWithoutCreateDoc";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Вибір шаблону";
            this.FormClosing += new FormClosingEventHandler(this.FormSelectTemplateWithoutCreateDoc_FormClosing);
            this.upUCDoc.ClientArea.ResumeLayout(false);
            this.upUCDoc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugRep)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbFind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

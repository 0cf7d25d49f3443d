/*
 * Shows a dialog listing query kinds for the current firm, user and request type, fetched through
 * an IGovQry service, and lets the caller read the chosen row's type, form code, subtype and name
 * through public properties. The constructor builds the controls, loads the grid, then wraps the
 * grid in a GridController and sets toolbar images by interop mode. Toolbar clicks drive search,
 * row filtering and showing a blank for the row's form code. Every public property reads through
 * GetActiveDataRow, which falls back to the first grid row when no data row is active.
 * Double-clicking the grid, or pressing OK, closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;
using Infragistics.Win;

using DevExpress.XtraEditors;

using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Doc
{
    using Utils = ZvitClientInterface.Utils;
    public class FormAddGovQry2 : FormZBase
    {
        /// <summary>
        /// Built with the toolbar manager and the keys of the two filter buttons; the filter tool
        /// clicks call SwitchPanelFilterButtons on it.
        /// </summary>
        private Utils _FilterMgr;
        /// <summary>
        /// Request type passed as the last argument of GetQrysKindCurrent; it is set before
        /// RefrershGrid runs, so the first load uses the constructor argument.
        /// </summary>
        private int _ReqType;
        /// <summary>
        /// Created only after the first grid load; the search and filter tool handlers work through
        /// it.
        /// </summary>
        private GridController _GridCtrl;
        private System.ComponentModel.IContainer components;
        private UltraToolbarsManager tbManager;
        private UltraPanel FormAddGovQry2_Fill_Panel;
        private UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Top;
        private UltraDataSource ultraDataSource1;
        private UltraGrid ugFormsQry;
        private UltraPanel ultraPanel2;
        private System.Windows.Forms.Panel panel1;
        private SimpleButton btOk;
        private SimpleButton btCancel;

        #region Public properties

        /// <summary>
        /// Enum.Parse accepts either a member name or a numeric text in QRYTYPE and throws when the
        /// text matches neither.
        /// </summary>
        public GovQryType QryType
        {
            get
            {
                var currentRow = GetActiveDataRow();
                return (GovQryType)Enum.Parse(typeof(GovQryType), currentRow["QRYTYPE"].ToString());
            }
        }

        public long FormCode
        {
            get
            {
                var currentRow = GetActiveDataRow();
                // A null or DBNull form code yields 0 instead of letting Convert.ToInt64 see it.
                if (currentRow["FORMCODE"] == null || currentRow["FORMCODE"] == DBNull.Value) return 0;
                return Convert.ToInt64(currentRow["FORMCODE"]);
            }
        }

        /// <summary>
        /// Returns null when the SUBTYPE text is empty (DBNull converts to an empty string),
        /// otherwise the text as a string.
        /// </summary>
        public object QrySubType
        {
            get
            {
                var res = GetActiveDataRow()["SUBTYPE"].ToString();
                if (Convert.ToString(res) == String.Empty)
                {
                    return null;
                }
                else
                {
                    return res;
                }
            }
        }

        public string QrySubName
        {
            get { return GetActiveDataRow()["NAME"].ToString(); }
        }

        #endregion
        /// <summary>
        /// Maps toolbar tool keys to image resource names; the A1C map below differs only in the
        /// image for BtShowBlank.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>
        {
            {"BtShowBlank", "document_view" },
            {"tsbtnAdd", "add_item" },
            {"tsbtnEdit", "edit_item" },
            {"tsbtnDelete", "delete_item" },
            {"tsbtnFilterOn", "filter_on" },
            {"tsbtnFilterOff", "filter_off" },
            {"btnFind", "find" },
        };

        private static Dictionary<string, string> _customRes1C = new Dictionary<string, string>
        {
            {"BtShowBlank", "Blank" },
            {"tsbtnAdd", "add_item" },
            {"tsbtnEdit", "edit_item" },
            {"tsbtnDelete", "delete_item" },
            {"tsbtnFilterOn", "filter_on" },
            {"tsbtnFilterOff", "filter_off" },
            {"btnFind", "find" },
        };

        #region Designer generated code

        /// <summary>
        /// The order matters: controls must exist before styling and grid loading, the grid is
        /// loaded before the GridController wraps it, and filtering starts off, so the filter-off
        /// button is disabled.
        /// </summary>
        public FormAddGovQry2(int reqType)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Outside A1C interop mode only the cancel button gets the shared button style.
            if (Globals.InteropMode != PrgInteropMode.A1C)
            {
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { btCancel });
            }
            _ReqType = reqType;
            // Починаємо фільтрування
            _FilterMgr = new Utils(tbManager, "tsbtnFilterOn", "tsbtnFilterOff");

            // Old-style images are applied first; the mode-specific map applied at the end of the
            // constructor then sets the images for the keys it lists.
            MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
            RefrershGrid();

            _GridCtrl = new GridController(this.ugFormsQry);
            _GridCtrl.Grid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            tbManager.Toolbars["tbSpr"].Tools["tsbtnFilterOff"].SharedProps.Enabled = false;

            if (Globals.InteropMode == PrgInteropMode.A1C)
            {
                MenuUtils.ChangeImagesForToolBar(tbManager, _customRes1C, false);
            }
            else
            {
                MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
            }
        }

        /// <summary>
        /// A null table from the service leaves the grid and its columns as they were. The data
        /// source is cleared before the new table is assigned, so the grid rebinds, and each column
        /// is set up only if the table has it, so missing columns are skipped without error.
        /// </summary>
        private void RefrershGrid()
        {
            IGovQry qryDBService = MELVILIA.Config.MELVILIAEnvironment.GetObject<IGovQry>();
            DataTable qryKinds = qryDBService.GetQrysKindCurrent(Globals.IsCurrFirmJur, Globals.UserID, Globals.CurrentFirm, _ReqType);
            if (qryKinds == null) return;
            if (qryKinds != null)
            {
                ugFormsQry.DataSource = null;
                ugFormsQry.DataSource = qryKinds;
            }
            if (ugFormsQry.DisplayLayout.Bands[0].Columns.Exists("CHARCODE"))
            {
                ugFormsQry.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
                ugFormsQry.DisplayLayout.Bands[0].Columns["CHARCODE"].Width = 90;
            }
            if (ugFormsQry.DisplayLayout.Bands[0].Columns.Exists("FORMCODE"))
            {
                ugFormsQry.DisplayLayout.Bands[0].Columns["FORMCODE"].Hidden = true;
            }
            if (ugFormsQry.DisplayLayout.Bands[0].Columns.Exists("SUBTYPE"))
            {
                ugFormsQry.DisplayLayout.Bands[0].Columns["SUBTYPE"].Hidden = true;
            }
            if (ugFormsQry.DisplayLayout.Bands[0].Columns.Exists("NAME"))
            {
                ugFormsQry.DisplayLayout.Bands[0].Columns["NAME"].MinWidth = 400;
                ugFormsQry.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Довідка";
            }
            if (ugFormsQry.DisplayLayout.Bands[0].Columns.Exists("QRYTYPE"))
            {
                ugFormsQry.DisplayLayout.Bands[0].Columns["QRYTYPE"].Hidden = true;
            }

            ugFormsQry.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ugFormsQry.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
        }

        /// <summary>
        /// Requires at least one row in the grid when no data row is active, because the fallback
        /// reads Rows[0]. The cast holds because the grid is bound to a DataTable, whose rows are
        /// exposed as DataRowView.
        /// </summary>
        private DataRow GetActiveDataRow()
        {
            var currentRow = GetActiveRow();

            if (currentRow == null || !currentRow.IsDataRow)
            {
                currentRow = ugFormsQry.Rows[0];
            }
            DataRowView drv = (DataRowView)currentRow.ListObject;
            return drv.Row;
        }

        /// <summary>
        /// Picks the row in order of preference: the active row, then the active cell's row, then
        /// the first selected row. Filter rows are skipped at every step, and null is returned when
        /// nothing qualifies.
        /// </summary>
        private UltraGridRow GetActiveRow()
        {

            UltraGridRow currRow;

            // there is one and only one "current" row on the grid.  Simplest
            //  case is when the grid was clicked (or navigated to using the keyboard
            //  this is the case when the use has selected only one row or is using
            //  cell based selection
            if (ugFormsQry.ActiveRow != null && !ugFormsQry.ActiveRow.IsFilterRow)
            {
                currRow = ugFormsQry.ActiveRow;
            }
            else
            {
                // Here we go.  
                // In the second case we have multiple altered rows.  In this case will use the
                // active cell's row.  If you want to now change the state to all selected rows
                // you need to fetch the selected rows
                if (ugFormsQry.ActiveCell != null && !ugFormsQry.ActiveCell.Row.IsFilterRow)
                {
                    currRow = ugFormsQry.ActiveCell.Row;
                }
                else
                {
                    // Use the selected row. There should be only one if there is no ActiveRow
                    object[] selected = GridController.GetSelectedRows(ugFormsQry, false);
                    if (selected == null || selected.Length == 0) return null;
                    // A selected row that is not the filter row is returned as is; a selected
                    // filter row yields null, and the caller then falls back to the first data
                    // row.
                    if (!(selected[0] as UltraGridRow).IsFilterRow) return (selected[0] as UltraGridRow);
                    currRow = null;
                }
            }
            return currRow;
        }

        /// <summary>
        /// Cancelling here keeps the toolbar list dropdown from ever opening.
        /// </summary>
        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Each key is tested separately, so one click runs only the branch whose key matches.
        /// </summary>
        private void tbManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "btnFind")
            {
                _GridCtrl.Search();
            }
            if (e.Tool.Key == "tsbtnFilterOn")
            {
                _GridCtrl.FilterOn();
                // Filtering is turned on in the controller before the grid allows row filtering;
                // turning it off does the same two steps in reverse order.
                _GridCtrl.Grid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                _FilterMgr.SwitchPanelFilterButtons(false, true);
            }
            if (e.Tool.Key == "tsbtnFilterOff")
            {
                _GridCtrl.Grid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
                _GridCtrl.FilterOff();
                _FilterMgr.SwitchPanelFilterButtons(true, false);
            }
            if (e.Tool.Key == "BtShowBlank")
            {
                var row = GetActiveDataRow();
                if (row != null)
                {
                    // The form code is read through FormCode (DBNull gives 0); a form code of -1
                    // shows no blank.
                    int formcode = (int)FormCode;
                    if (formcode != -1)
                    {
                        Blnk.FormBlankView.ShowBlank(formcode);
                    }
                }
            }
        }

        /// <summary>
        /// A double-click anywhere on the grid closes the dialog with OK; the caller then reads the
        /// properties, which use the row active at that moment.
        /// </summary>
        private void ugFormsQry_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The container holds the components registered with it in InitializeComponent, the
        /// toolbar manager and the data source, so disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds toolbar "tbSpr" and its tools, then styles the grid and applies the localized
        /// resources. It wires ToolClick and DoubleClick to the handlers above and makes btOk and
        /// btCancel the form's accept and cancel buttons, with OK and Cancel results.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddGovQry2));
            UltraToolbar ultraToolbar1 = new UltraToolbar("tbSpr");
            ButtonTool buttonTool1 = new ButtonTool("btnFind");
            ButtonTool buttonTool8 = new ButtonTool("tsbtnFilterOn");
            ButtonTool buttonTool9 = new ButtonTool("tsbtnFilterOff");
            StateButtonTool stateButtonTool1 = new StateButtonTool("usbFilter", "");
            StateButtonTool stateButtonTool3 = new StateButtonTool("usbFilter", "");
            ButtonTool buttonTool10 = new ButtonTool("BtShowBlank");
            ButtonTool buttonTool2 = new ButtonTool("tsbtnAdd");
            ButtonTool buttonTool6 = new ButtonTool("tsbtnEdit");
            ButtonTool buttonTool7 = new ButtonTool("tsbtnDelete");
            PopupMenuTool popupMenuTool2 = new PopupMenuTool("PopupMenuTool1");
            ButtonTool buttonTool11 = new ButtonTool("tsbtnAdd");
            ButtonTool buttonTool12 = new ButtonTool("tsbtnEdit");
            ButtonTool buttonTool13 = new ButtonTool("tsbtnDelete");
            PopupMenuTool popupMenuTool4 = new PopupMenuTool("popUpView");
            ButtonTool buttonTool16 = new ButtonTool("tsbtnFilterOn");
            ButtonTool buttonTool17 = new ButtonTool("tsbtnFilterOff");
            ButtonTool buttonTool14 = new ButtonTool("tsbtnFilterOn");
            ButtonTool buttonTool15 = new ButtonTool("tsbtnFilterOff");
            ButtonTool buttonTool3 = new ButtonTool("btnFind");
            StateButtonTool stateButtonTool2 = new StateButtonTool("usbFilter", "");
            ButtonTool buttonTool5 = new ButtonTool("BtShowBlank");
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
            UltraDataColumn ultraDataColumn1 = new UltraDataColumn("Name");
            UltraDataColumn ultraDataColumn2 = new UltraDataColumn("Date");
            UltraDataColumn ultraDataColumn3 = new UltraDataColumn("DateZ");
            this._UCZvitSpr_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.tbManager = new UltraToolbarsManager(this.components);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this.FormAddGovQry2_Fill_Panel = new UltraPanel();
            this.ultraPanel2 = new UltraPanel();
            this.ugFormsQry = new UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btOk = new SimpleButton();
            this.btCancel = new SimpleButton();
            this.ultraDataSource1 = new UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.FormAddGovQry2_Fill_Panel.ClientArea.SuspendLayout();
            this.FormAddGovQry2_Fill_Panel.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugFormsQry)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Top
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
            resources.ApplyResources(this._UCZvitSpr_Toolbars_Dock_Area_Top, "_UCZvitSpr_Toolbars_Dock_Area_Top");
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Name = "_UCZvitSpr_Toolbars_Dock_Area_Top";
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
                buttonTool1,
                buttonTool8,
                buttonTool9,
                stateButtonTool1,
                stateButtonTool3,
                buttonTool10});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.tbManager.Toolbars.AddRange(new UltraToolbar[] {
                ultraToolbar1});
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Ins;
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            popupMenuTool2.Tools.AddRange(new ToolBase[] {
                buttonTool11,
                buttonTool12,
                buttonTool13});
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool4.SharedPropsInternal, "popupMenuTool4.SharedPropsInternal");
            popupMenuTool4.Tools.AddRange(new ToolBase[] {
                buttonTool16,
                buttonTool17});
            popupMenuTool4.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool15.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            buttonTool15.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            stateButtonTool2.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            stateButtonTool2.SharedPropsInternal.Visible = false;
            stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            this.tbManager.Tools.AddRange(new ToolBase[] {
                buttonTool2,
                buttonTool6,
                buttonTool7,
                popupMenuTool2,
                popupMenuTool4,
                buttonTool14,
                buttonTool15,
                buttonTool3,
                stateButtonTool2,
                buttonTool5});
            this.tbManager.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolbarListDropdown);
            this.tbManager.ToolClick += new ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Bottom
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
            resources.ApplyResources(this._UCZvitSpr_Toolbars_Dock_Area_Bottom, "_UCZvitSpr_Toolbars_Dock_Area_Bottom");
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Name = "_UCZvitSpr_Toolbars_Dock_Area_Bottom";
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Left
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
            resources.ApplyResources(this._UCZvitSpr_Toolbars_Dock_Area_Left, "_UCZvitSpr_Toolbars_Dock_Area_Left");
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Name = "_UCZvitSpr_Toolbars_Dock_Area_Left";
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Right
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
            resources.ApplyResources(this._UCZvitSpr_Toolbars_Dock_Area_Right, "_UCZvitSpr_Toolbars_Dock_Area_Right");
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Name = "_UCZvitSpr_Toolbars_Dock_Area_Right";
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // FormAddGovQry2_Fill_Panel
            // 
            this.FormAddGovQry2_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.FormAddGovQry2_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.FormAddGovQry2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.FormAddGovQry2_Fill_Panel, "FormAddGovQry2_Fill_Panel");
            this.FormAddGovQry2_Fill_Panel.Name = "FormAddGovQry2_Fill_Panel";
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugFormsQry);
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // ugFormsQry
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugFormsQry.DisplayLayout.Appearance = appearance1;
            this.ugFormsQry.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.ugFormsQry.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ugFormsQry.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFormsQry.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFormsQry.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugFormsQry.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ugFormsQry.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFormsQry.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugFormsQry.DisplayLayout.MaxColScrollRegions = 1;
            this.ugFormsQry.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugFormsQry.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugFormsQry.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugFormsQry.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.ugFormsQry.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.ugFormsQry.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.ugFormsQry.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.ugFormsQry.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ugFormsQry.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugFormsQry.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ugFormsQry.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugFormsQry.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ugFormsQry.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = GradientAlignment.Element;
            appearance9.BackGradientStyle = GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFormsQry.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.ugFormsQry.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugFormsQry.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ugFormsQry.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugFormsQry.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugFormsQry.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.ugFormsQry.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.ugFormsQry.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugFormsQry.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugFormsQry.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugFormsQry.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugFormsQry.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.ugFormsQry, "ugFormsQry");
            this.ugFormsQry.Name = "ugFormsQry";
            this.ugFormsQry.DoubleClick += new System.EventHandler(this.ugFormsQry_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Controls.Add(this.btCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btOk.Appearance.Font")));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.AutoWidthInLayoutControl = true;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btCancel.Appearance.Font")));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
                ultraDataColumn1,
                ultraDataColumn2,
                ultraDataColumn3});
            // 
            // FormAddGovQry2
            // 
            this.AcceptButton = this.btOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.FormAddGovQry2_Fill_Panel);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("FormAddGovQry2.IconOptions.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormAddGovQry2";
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.FormAddGovQry2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FormAddGovQry2_Fill_Panel.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugFormsQry)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}

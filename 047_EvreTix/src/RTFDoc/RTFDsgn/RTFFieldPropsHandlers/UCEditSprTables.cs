/*
 * Shows the dictionaries bound into an RTF document in a grid and lets the user add one through a
 * toolbar button. The public constructor stores the property info and document, fills the grid
 * with `Reload`, and swaps toolbar images. On `Load` the control activates the row whose
 * dictionary id and group match the property being edited, or else the first row. Adding a
 * dictionary creates one document property per column of the chosen dictionary, all in one new
 * group, and then rebuilds the grid from the document.
 */
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;

using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;

using ZvitInterface;
using ZvitShared;
using ZvitShared.TextControl;
using ZvitShared.TextControl.RTFFieldPropsHandlers;

namespace EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class UCEditSprTables : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Property being edited; `Load` uses its `Dictionary` and `GroupIdx` to pick the initial
        /// row.
        /// </summary>
        MELVILIA.Document.MetaInfo.PropertyXInfo _NewPropInfo;
        MELVILIA.Document.RTFDocument _RTFDocument;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Maps the toolbar key `add_rec` to `add_item`; the constructor passes this map with the
        /// toolbar manager to `ChangeImagesForToolBar`.
        /// </summary>
        static System.Collections.Generic.Dictionary<string, string> _customRes = new System.Collections.Generic.Dictionary<string, string>()
        {
            {"add_rec", "add_item"},
        };

        /// <summary>
        /// Returns the list object of the first selected grid row. It is null when nothing is
        /// selected or that object is not a `DictionaryInfo`.
        /// </summary>
        internal ZvitShared.TextControl.RTFFieldPropsHandlers.DictionaryInfo CurrentSpr
        {
            get
            {
                var selectedRows = ZvitClientInterface.GridController.GetSelectedRows(this.ugSprTables, false);
                if (selectedRows.Length > 0)
                {
                    var row = (Infragistics.Win.UltraWinGrid.UltraGridRow)selectedRows[0];
                    return row.ListObject as ZvitShared.TextControl.RTFFieldPropsHandlers.DictionaryInfo;
                }
                return null;
            }
        }

        /// <summary>
        /// The list bound to the grid, so a position in this list matches the row at the same index
        /// in `ugSprTables.Rows`.
        /// </summary>
        DictionaryInfoList _LoadedSpr = new DictionaryInfoList();

        private UCEditSprTables()
        {
            this.InitializeComponent();
            this.tbManager.BeforeToolbarListDropdown += tbManager_BeforeToolbarListDropdown;
        }

        /// <summary>
        /// Cancels every toolbar list dropdown before it opens.
        /// </summary>
        void tbManager_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }

        public UCEditSprTables(
            MELVILIA.Document.MetaInfo.PropertyXInfo _NewPropInfo,
            MELVILIA.Document.RTFDocument _RTFDocument
        )
            : this()
        {
            this._NewPropInfo = _NewPropInfo;
            this._RTFDocument = _RTFDocument;
            // The fields must be assigned first, because `Reload` reads `_RTFDocument`.
            this.Reload();
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBar(this.tbManager, _customRes, true);
        }

        void Reload()
        {
            // `finally` ensures `EndUpdate` runs even if `GetDicList` throws, so the grid is not
            // left suspended.
            ugSprTables.BeginUpdate();
            try
            {
                _LoadedSpr = PropertyHelper.GetDicList(_RTFDocument);
                ugSprTables.DataSource = _LoadedSpr;
            }
            finally
            {
                ugSprTables.EndUpdate();
            }
        }

        void AddRec()
        {
            string newId = string.Empty;

            // Picks the first `SPRn` whose `SPRn_CODE` field is absent. If `SPR1_CODE` and
            // `SPR2_CODE` exist, `i` ends at 3 and `newId` is `SPR3`.
            int i = 0;
            newId = string.Format("SPR{0}", ++i);
            while (_RTFDocument.FieldExists(newId + "_CODE"))
            {
                newId = string.Format("SPR{0}", ++i);
            }

            FormEditRTFSpr frmEditSpr = new FormEditRTFSpr(0, newId);

            // A cancelled dialog adds nothing, and the dialog is disposed on both paths.
            if (frmEditSpr.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                frmEditSpr.Dispose();
                return;
            }

            var classId = frmEditSpr.SprCd;
            var sprId = frmEditSpr.ID;
            frmEditSpr.Dispose();

            string errMes;
            // A null result means the dictionary could not be loaded, and `errMes` is shown to the
            // user.
            var cls = ZvitInterface.ObjHelper.GetRefBook.GetSpr(classId, ZvitClientInterface.Client.Globals.CurrentFirm, true, false, out errMes);
            if (cls == null)
            {
                MsgBox.Show(errMes);
                return;
            }

            // Every column of this dictionary goes into the same new group. If the current maximum
            // group index is 4, all new fields get group 5.
            var Maxprevgrpindx = _RTFDocument.GetMaxGrpIndex();
            foreach (DataColumn col in cls.Columns)
            {
                var new_prop = new PropertyXInfo();
                string sField = string.Format("{0}_{1}", sprId, col.ColumnName);
                // The suffix counter continues from the `i` reached above. With `newId` `SPR3`, an
                // existing `SPR3_NAME` becomes `SPR3_NAME4`.
                while (_RTFDocument.FieldExists(sField))
                    sField = sField + (++i).ToString();

                new_prop.Description = col.Caption;
                new_prop.SetParam("name", sField);
                new_prop.MaxLength = 0;

                var type = ZvitInterface.VisualDocDSConverter.GetPropertyInfoByType(col.DataType);
                new_prop.SetParam("type", type);
                new_prop.DicType = type;

                // This dictionary id is what `Load` later compares with `DictionaryInfo.Id`.
                new_prop.SetParam("dictionary", classId.ToString());

                new_prop.DicFieldName = col.ColumnName;
                new_prop.ExtendedProperties["prevgrpindx"] = Maxprevgrpindx + 1;
                new_prop.GroupIdx = Maxprevgrpindx + 1;

                _RTFDocument.Class.AddPropertyInfo(new_prop);
                _RTFDocument.Class.SetParam("sort", false);
            }
            // The descriptor is reset after all properties are added, then the grid is rebuilt so
            // the new dictionary appears.
            _RTFDocument.ResetPropertyDescriptor();
            Reload();
        }

        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "add_rec")
            {
                AddRec();
            }
        }

        private void UCEditSprTables_Load(object sender, System.EventArgs e)
        {
            // Activates only a row matching both the dictionary id and the group index. The row
            // index is taken from `_LoadedSpr`, which relies on the grid rows keeping the list
            // order.
            if (!string.IsNullOrEmpty(_NewPropInfo.Dictionary))
            {
                foreach (var item in _LoadedSpr)
                {
                    if (item.Id.ToString() == _NewPropInfo.Dictionary)
                    {
                        if (item.GroupId == _NewPropInfo.GroupIdx)
                        {
                            ugSprTables.Rows[_LoadedSpr.IndexOf(item)].Activate();
                            break;
                        }
                    }
                }
            }
            // Falls back to the first row when no match was found, and does nothing on an empty
            // grid.
            if (ugSprTables.ActiveRow == null && ugSprTables.Rows.Count > 0)
                ugSprTables.Rows[0].Activate();
        }

        /// <summary>
        /// Disposes the components registered in `components`, which hold the data source and
        /// toolbar manager.
        /// </summary>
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
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Id = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn GroupId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Name = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Id1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn GroupId1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GroupId");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Name1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinToolbars.UltraToolbar AddNewFormatsToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.ButtonTool add_rec = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseTemplTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            this._FormSelectNewDog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelectNewDog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelectNewDog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.UCOpPlanningDsgn_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ugSprTables = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.UCOpPlanningDsgn_Fill_Panel.ClientArea.SuspendLayout();
            this.UCOpPlanningDsgn_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugSprTables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();
            // 
            // _FormSelectNewDog_Toolbars_Dock_Area_Top
            // 
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.Name = "_FormSelectNewDog_Toolbars_Dock_Area_Top";
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(406, 35);
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // _FormSelectNewDog_Toolbars_Dock_Area_Bottom
            // 
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 339);
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.Name = "_FormSelectNewDog_Toolbars_Dock_Area_Bottom";
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(406, 0);
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _FormSelectNewDog_Toolbars_Dock_Area_Left
            // 
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.Name = "_FormSelectNewDog_Toolbars_Dock_Area_Left";
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 304);
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _FormSelectNewDog_Toolbars_Dock_Area_Right
            // 
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(406, 35);
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.Name = "_FormSelectNewDog_Toolbars_Dock_Area_Right";
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 304);
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // UCOpPlanningDsgn_Fill_Panel
            // 
            this.UCOpPlanningDsgn_Fill_Panel.AutoScroll = true;
            // 
            // UCOpPlanningDsgn_Fill_Panel.ClientArea
            // 
            this.UCOpPlanningDsgn_Fill_Panel.ClientArea.Controls.Add(this.ugSprTables);
            this.UCOpPlanningDsgn_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UCOpPlanningDsgn_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCOpPlanningDsgn_Fill_Panel.Location = new System.Drawing.Point(0, 35);
            this.UCOpPlanningDsgn_Fill_Panel.Name = "UCOpPlanningDsgn_Fill_Panel";
            this.UCOpPlanningDsgn_Fill_Panel.Size = new System.Drawing.Size(406, 304);
            this.UCOpPlanningDsgn_Fill_Panel.TabIndex = 17;
            // 
            // ugSprTables
            // 
            this.ugSprTables.DataSource = this.ultraDataSource1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugSprTables.DisplayLayout.Appearance = appearance9;
            this.ugSprTables.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            Id.Header.VisiblePosition = 0;
            Id.Hidden = true;
            GroupId.Header.VisiblePosition = 1;
            GroupId.Hidden = true;
            Name.Header.Caption = "Назва довідника";
            Name.Header.VisiblePosition = 2;
            Name.Width = 404;
            ultraGridBand1.Columns.AddRange(new object[] {
            Id,
            GroupId,
            Name});
            this.ugSprTables.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugSprTables.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSprTables.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSprTables.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSprTables.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.ugSprTables.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSprTables.DisplayLayout.GroupByBox.Hidden = true;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSprTables.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.ugSprTables.DisplayLayout.MaxColScrollRegions = 1;
            this.ugSprTables.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugSprTables.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugSprTables.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.ugSprTables.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugSprTables.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.ugSprTables.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugSprTables.DisplayLayout.Override.CellAppearance = appearance7;
            this.ugSprTables.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugSprTables.DisplayLayout.Override.CellPadding = 0;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSprTables.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            appearance10.TextHAlignAsString = "Left";
            this.ugSprTables.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugSprTables.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugSprTables.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugSprTables.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugSprTables.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugSprTables.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugSprTables.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugSprTables.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugSprTables.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugSprTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugSprTables.Location = new System.Drawing.Point(0, 0);
            this.ugSprTables.Name = "ugSprTables";
            this.ugSprTables.Size = new System.Drawing.Size(406, 304);
            this.ugSprTables.TabIndex = 0;
            this.ugSprTables.Text = "ultraGrid1";
            // 
            // ultraDataSource1
            // 
            Id1.DataType = typeof(int);
            Id1.DefaultValue = 0;
            GroupId1.DataType = typeof(int);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            Id1,
            GroupId1,
            Name1});
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            AddNewFormatsToolbar.DockedColumn = 0;
            AddNewFormatsToolbar.DockedRow = 0;
            add_rec.InstanceProps.IsFirstInGroup = true;
            AddNewFormatsToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            add_rec});
            AddNewFormatsToolbar.Text = "UltraToolbar2";
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            AddNewFormatsToolbar});
            CloseTemplTool.SharedProps.Caption = "Додати довідник";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            CloseTemplTool});
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // UCEditSprTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UCOpPlanningDsgn_Fill_Panel);
            this.Controls.Add(this._FormSelectNewDog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormSelectNewDog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormSelectNewDog_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormSelectNewDog_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Name = "UCEditSprTables";
            this.Size = new System.Drawing.Size(406, 339);
            this.Load += new System.EventHandler(this.UCEditSprTables_Load);
            this.UCOpPlanningDsgn_Fill_Panel.ClientArea.ResumeLayout(false);
            this.UCOpPlanningDsgn_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugSprTables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);

        }
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectNewDog_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectNewDog_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectNewDog_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectNewDog_Toolbars_Dock_Area_Right;
        #endregion
        private Infragistics.Win.Misc.UltraPanel UCOpPlanningDsgn_Fill_Panel;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugSprTables;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
    }
}

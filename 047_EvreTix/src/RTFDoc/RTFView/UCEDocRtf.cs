/*
 * Builds an editing view for an RTF document and keeps it in step with the document. When the
 * control loads, it binds the name box to the card data. It then lays out the document's plain
 * properties as rows inside a split container, with labels on the left and editors on the right,
 * and adds one grid tab for each collection property. Each row is three controls: a marker label,
 * a text label and an editor. ItemData tags link the three, and their Parent references let
 * Expand, Collapce and CollapceAll hide and shift whole rows. Reload disposes the grids, the extra
 * tabs and the row controls, then runs the Load handler again. SetReadOnly switches the editors,
 * the grids and the menu items afterwards.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using ZvitInterface;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Config;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using InputGrid = ZvitClientInterface.InputGrid;
using ButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle;

namespace EvreTix.RTFDoc.RTFView
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class UCEDocRtf : UserControl
    {
        /// <summary>
        /// Expand/collapse state of a node row. Rows start as None. GenerateView sets the root to
        /// Expanded, and lblNode_Click swaps between Collapsed and Expanded.
        /// </summary>
        private enum ItemState
        {
            None,
            Collapsed,
            Expanded
        }

        /// <summary>
        /// Role of a tagged control. Node is the marker of a row that owns child rows. EmptyNode is
        /// the marker of a plain field row. Text is the description label and Value is the editor.
        /// </summary>
        private enum ItemKind
        {
            Node,
            EmptyNode,
            Text,
            Value
        }
        /// <summary>
        /// Tag payload attached to every control of a row. The marker's instance also holds the
        /// row's Label and Editor, so code that finds a marker can move or hide all three controls
        /// of that row together.
        /// </summary>
        private class ItemData
        {
            public ItemKind Kind { get; set; }
            public ItemState State { get; set; }

            /// <summary>
            /// The marker ItemData of the enclosing node, or null for a top-level row. Expand,
            /// Collapce, CollapceAll and SetValueSprField compare it by reference, so it must be
            /// the very instance stored on the node's marker label.
            /// </summary>
            public ItemData Parent { get; set; }
            public PropertyXInfo FieldInfo { get; set; }
            public UltraLabel Label { get; set; }
            public EditorButtonControlBase Editor { get; set; }
            /// <summary>
            /// Sets the defaults. The object initializers at the call sites then overwrite
            /// whichever members each kind of row needs.
            /// </summary>
            public ItemData()
            {
                this.State = ItemState.None;
                this.Parent = null;
                this.FieldInfo = null;
                this.Label = null;
                this.Editor = null;
            }
        }
        /// <summary>
        /// Source of the document instance. DocImpl reads it again on every access instead of
        /// caching the instance.
        /// </summary>
        private ZDocumentImplData _docImplData;


        /// <summary>
        /// Editor that receives focus after loading. GenerateView sets it to the editor of the
        /// first, read-only row, and Reload clears it before the rebuild.
        /// </summary>
        private EditorButtonControlBase _focusControl;
        private string _tempValue;

        /// <summary>
        /// Width of the widest left-panel label plus one row height, computed in GenerateView.
        /// SetSplitterDistance clamps the splitter to this value.
        /// </summary>
        private int _maxWidthTextOfLeft;

        /// <summary>
        /// Maps a collection property name to its grid. Tabs are added with the same name as key,
        /// so AddRec and DeleteRec can look the grid up by the active tab's key.
        /// </summary>
        Dictionary<string, InputGrid> bindingTableList;

        private System.ComponentModel.IContainer components;
        private UltraTextEditor uteDocName;
        private UltraPanel pnPropsContainer;
        private System.Windows.Forms.SplitContainer pnProps;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage MainTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl TabPageControl;

        /// <summary>
        /// Read while the view is built and by the record commands. Assigning it directly does not
        /// touch existing controls; SetReadOnly is the path that updates editors, grids and menus
        /// as well.
        /// </summary>
        public bool ReadOnly { get; set; }

        public void FocusControl()
        {
            if (this._focusControl != null) this._focusControl.Focus();
        }
        /// <summary>
        /// The as-cast yields null when the instance is not an RTFDocument.
        /// </summary>
        private RTFDocument DocImpl
        {
            get
            {
                if (_docImplData != null)
                {
                    return _docImplData.GetDocumentInstance() as RTFDocument;
                }
                return null;
            }
        }

        /// <summary>
        /// Reloads the system fields of the card identified by FCardCode and feeds the returned
        /// DataSet into the document through VisualDocDSConverter. Nothing happens while the view
        /// is read-only.
        /// </summary>
        public void RefreshSysFields()
        {
            if (ReadOnly) return;
            // Holds the script permission as it was before the reload. The finally block writes it
            // back, so a failing fetch or conversion still restores the previous setting.
            bool isScriptAllow = false;
            try
            {
                if (DocImpl.Script != null)
                {
                    isScriptAllow = DocImpl.Script.isScriptAllow;//Якою б не була установка, але скрипти перед оновленням заборонити
                    DocImpl.Script.isScriptAllow = false;
                }
                DataSet ds = ObjHelper.GetReps.GetSysFields(_docImplData.FCardCode);
                new VisualDocDSConverter(DocImpl).SetDS(0, ds);
            }
            finally
            {
                if (DocImpl.Script != null)
                {
                    DocImpl.Script.isScriptAllow = isScriptAllow;//Повернути скриптам їх дозволи або ні
                }
            }

        }

        /// <summary>
        /// Only stores the data and creates the designer controls. The rows and tabs need the
        /// document, so they are built later by the Load handler.
        /// </summary>
        public UCEDocRtf(ZDocumentImplData rtfReport)
        {
            _docImplData = rtfReport;

            this.bindingTableList = new Dictionary<string, InputGrid>();

            InitializeComponent();
        }

        /// <summary>
        /// Also called directly by Reload with null arguments, so it must not rely on sender or e.
        /// </summary>
        private void UCEDogRtf_Load(object sender, EventArgs e)
        {
            var currentVisible = Visible;
            // Hiding the control while dozens of rows are added keeps it from repainting after
            // each one. The previous visibility is restored in finally.
            Visible = false;
            var mainWindow = Client.Globals.MainWindow;
            var waitcont = mainWindow.ShowWait(ZvitShared.Resource.DocResource.waittext);
            // Lets the wait window paint before the long synchronous build starts.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                // A failure to bind the document name is only logged, so the property rows and
                // grids are still built.
                try
                {
                    uteDocName.DataBindings.Add(new System.Windows.Forms.Binding("Text", _docImplData.FCardData, "FORMNAME", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                    uteDocName.ReadOnly = ReadOnly;
                }
                catch (Exception ex)
                {
                    Logger.LogException("UCED.UCEDogRtf_Load", ex);
                }

                pnPropsContainer.SuspendLayout();
                try
                {
                    // Vertical position of the next row, starting 8 pixels from the top.
                    // GenerateView advances it by each row's height, and the final value becomes
                    // the split container's height so the outer panel can scroll.
                    int Y = 8;
                    GenerateView(ref Y);

                    GenerateDynamicTabView();

                    // Rows are created expanded at their final positions. Only after all of them
                    // exist can the top-level nodes be collapsed and the rows below them shifted
                    // up.
                    this.CollapceAll();
                    pnProps.ClientSize = new System.Drawing.Size(pnProps.ClientSize.Width, Y);
                }
                finally { pnPropsContainer.ResumeLayout(); }
            }
            finally
            {
                // Visibility is restored only if the control was visible on entry, so a load
                // started while hidden leaves it hidden.
                if (currentVisible)
                {
                    Visible = true;
                }
                mainWindow.HideWait(waitcont);
                Cursor.Current = Cursors.Default;
                // Focus moves to the first row's editor after the wait window is gone.
                if (_focusControl != null)
                    _focusControl.Focus();
            }
        }

        /// <summary>
        /// Adds one tab for each COLLECTION property of the document class. Each tab holds a grid
        /// bound to doc.GetTable for that property, with columns styled from the property metadata.
        /// Tabs and grids are keyed by the property name, and that key links a tab to its entry in
        /// bindingTableList.
        /// </summary>
        private void GenerateDynamicTabView()
        {
            RTFDocument doc = DocImpl;
            foreach (MELVILIA.Document.MetaInfo.PropertyInfo cp in doc.Class.Properties)
            {
                if (cp.Type == TypeProperty.COLLECTION)
                {
                    var datatab = TabPageControl.TabControl.Tabs.Add(cp.Name, cp.Description);
                    // Subscribed inside the loop, once for each collection tab added.
                    TabPageControl.TabControl.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(TabControl_ActiveTabChanged);
                    datatab.AllowClosing = Infragistics.Win.DefaultableBoolean.False;
                    datatab.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
                    InputGrid inpGrid = new InputGrid();
                    inpGrid.Dock = DockStyle.Fill;
                    inpGrid.DataSource = doc.GetTable(cp.Name);
                    inpGrid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
                    inpGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                    inpGrid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
                    inpGrid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
                    inpGrid.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.True;
                    inpGrid.DisplayLayout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                    inpGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
                    inpGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;
                    inpGrid.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
                    inpGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                    inpGrid.DisplayLayout.Override.RowSelectorStyle = HeaderStyle.Standard;
                    inpGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
                    inpGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                    inpGrid.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
                    // A read-only view creates its grids with updating disabled; SetReadOnly
                    // switches them later.
                    if (ReadOnly) inpGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                    inpGrid.DataBind();
                    inpGrid.Parent = datatab.TabPage;
                    // The grid is registered under the same key as its tab, which AddRec,
                    // DeleteRec and Reload rely on.
                    this.bindingTableList.Add(cp.Name, inpGrid);
                    // Column styling happens between BeginUpdate and EndUpdate so the grid redraws
                    // once after all columns are set.
                    inpGrid.BeginUpdate();
                    foreach (UltraGridColumn column in inpGrid.DisplayLayout.Bands[0].Columns)
                    {
                        // The column metadata comes from the collection property's child with the
                        // same key. A column whose "ineform" extended property converts to false
                        // is hidden.
                        PropertyXInfo pType = cp.GetPropertyByName(column.Key) as PropertyXInfo;
                        if (pType.ExtendedProperties.Contains("ineform") && Convert.ToBoolean(pType.ExtendedProperties["ineform"]) == false)
                        {
                            column.Hidden = true;
                        }
                        else
                        {
                            // LIST columns are styled by their DicType, so a list of doubles gets
                            // the double mask.
                            var tpype = pType.Type == TypeProperty.LIST ? pType.DicType : pType.Type;
                            switch (tpype)
                            {
                                case TypeProperty.DOUBLE:
                                    // Fraction digits come from the property's Digits when
                                    // positive, otherwise from the document attribute "um_digit".
                                    // With no Digits and "um_digit" equal to 2, the mask is
                                    // "{double:9.2}". If "hightprec" is true, the mask becomes
                                    // "{double:9.6}" whatever digit was.
                                    int digitCurrency = Convert.ToInt32(doc.GetAttribute("um_digit"));
                                    int digit = (pType.Digits.HasValue && pType.Digits.Value > 0) ? pType.Digits.Value : digitCurrency;
                                    int digitTemp = digit;
                                    if (pType.ExtendedProperties.Contains("hightprec") && Convert.ToBoolean(pType.ExtendedProperties["hightprec"]))
                                    {
                                        digitTemp = 6;
                                    }
                                    column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
                                    column.PromptChar = ' ';
                                    column.MaskInput = "{double:9." + (digitTemp).ToString() + "}";
                                    break;
                                case TypeProperty.LONG:
                                    column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
                                    column.PromptChar = ' ';
                                    break;
                                case TypeProperty.DATETIME:
                                case TypeProperty.TIME:
                                    column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
                                    // An empty CustomDateFormat on the collection property falls
                                    // back to "dd.MM.yyyy".
                                    if (string.IsNullOrEmpty(cp.CustomDateFormat)) column.Format = "dd.MM.yyyy"; else column.Format = cp.CustomDateFormat;
                                    break;
                                case TypeProperty.BOOL:
                                    column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                                    break;
                            }
                            // Dictionary-backed and LIST columns get an edit button, which
                            // overrides any style set by the switch above. A click on that button
                            // reaches inpGrid_ClickCellButton.
                            if ((!string.IsNullOrEmpty(pType.Dictionary) && !string.IsNullOrEmpty(pType.DicFieldName)) || pType.Type == TypeProperty.LIST)
                            {
                                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                            }
                        }
                    }
                    inpGrid.EndUpdate();
                    inpGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(inpGrid_ClickCellButton);
                    inpGrid.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(inpGrid_CellDataError);
                }
            }
        }

        /// <summary>
        /// Replaces the grid's own error handling for a bad value. The grid is told not to raise
        /// its error and to put the original value back, so the cell never keeps text it could not
        /// convert.
        /// </summary>
        private void inpGrid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            MsgBox.Show("Неправильний формат даних", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
        }

        /// <summary>
        /// Opens a dictionary picker for the clicked cell, searching by the cell's current text.
        /// The returned record is then copied into every column of the same row that uses the same
        /// dictionary. Record keys are matched against DicFieldName in upper case: two columns tied
        /// to dictionary "12" with DicFieldName "Code" and "Name" take the record values at "CODE"
        /// and "NAME".
        /// </summary>
        private void inpGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            IDocumentTable dt = e.Cell.Column.Band.Layout.Grid.DataSource as IDocumentTable;
            string propName = e.Cell.Column.Key;
            var propInfo = dt.GetPropertyByName(propName) as PropertyXInfo;
            if (propInfo != null && !string.IsNullOrEmpty(propInfo.Dictionary))
            {
                // The Dictionary string is parsed as an integer; a non-numeric value throws
                // FormatException here.
                int dogID = Convert.ToInt32(propInfo.Dictionary);
                Dictionary<string, object> str = FormZvitSpr.GetRecord(dogID, propInfo.DicFieldName, e.Cell.Value == null ? string.Empty : e.Cell.Value.ToString());
                if (str != null && str.Count > 0)
                {
                    #region свойство привязки

                    foreach (PropertyInfo p in dt.Properties)
                    {
                        // The same integer parse runs for every property that has a Dictionary, so
                        // one non-numeric Dictionary anywhere in the table throws, not only on the
                        // clicked column.
                        if (
        !string.IsNullOrEmpty(p.Dictionary)
        &&
        Convert.ToInt32(p.Dictionary) == dogID
        &&
        !string.IsNullOrEmpty(p.DicFieldName)
        &&
        str.ContainsKey(p.DicFieldName.ToUpper())
        )
                        {
                            // Each matching column's value is written and committed with
                            // Row.Update before the next property is checked.
                            e.Cell.Row.Cells[p.Name].Value = str[p.DicFieldName.ToUpper()];
                            e.Cell.Row.Update();
                        }
                    }

                    #endregion
                }
            }
        }

        /// <summary>
        /// Builds the left and right panels of the main tab. It sorts the class's non-collection,
        /// visible properties into an "ekstra" group and a common group. A root row bound to
        /// FIRM_NAME is built first, and the ekstra rows are placed under it as read-only children.
        /// The common rows follow at the top level and are editable unless ReadOnly is set. Finally
        /// it measures the labels to place the splitter. Y is advanced past every row created.
        /// </summary>
        private void GenerateView(ref int Y)
        {
            List<PropertyInfo> Common = new List<PropertyInfo>();
            List<PropertyInfo> Ekstra = new List<PropertyInfo>();

            foreach (PropertyXInfo pInfo in DocImpl.Class.Properties)
            {
                if (pInfo.Type == TypeProperty.COLLECTION) continue;

                // A property whose "ineform" extended property converts to false gets no row at
                // all.
                if (pInfo.ExtendedProperties.Contains("ineform") && Convert.ToBoolean(pInfo.ExtendedProperties["ineform"]) == false)
                    continue;

                // Enum.Parse throws for an "etype" text that is not an RTFFieldType name. Only the
                // ekstra value moves a property into the root group; any other value keeps it in
                // the common group.
                if (pInfo.ExtendedProperties.Contains("etype") && (RTFFieldType)Enum.Parse(typeof(RTFFieldType), pInfo.ExtendedProperties["etype"].ToString()) == RTFFieldType.ekstra)
                {
                    Ekstra.Add(pInfo);
                    continue;
                }

                {
                    Common.Add(pInfo);
                }
            }
            UltraLabel UltraLabel; EditorButtonControlBase EditorButtonControlBase; UltraLabel LabelReys;

            // With a null property, CreateStripe picks a text editor and caps its length at 250.
            this.CreateStripe(Y, null, 250, out UltraLabel, out LabelReys, out EditorButtonControlBase);

            LabelReys.Text = "Картка установи";
            // The root marker starts Expanded and carries its Label and Editor, so CollapceAll can
            // treat it like any other top-level node.
            ItemData data = new ItemData() { Kind = ItemKind.Node, State = ItemState.Expanded, Label = LabelReys, Editor = EditorButtonControlBase };
            UltraLabel.Tag = data;
            UltraLabel.Text = "-";
            UltraLabel.Appearance.FontData.Bold = DefaultableBoolean.True;
            UltraLabel.Click += new System.EventHandler(this.lblNode_Click);

            data = new ItemData() { Kind = ItemKind.Text };
            LabelReys.Tag = data;

            data = new ItemData() { Kind = ItemKind.Value };
            EditorButtonControlBase.Tag = data;

            if (EditorButtonControlBase is UltraWinEditorMaskedControlBase)
            {
                ((UltraWinEditorMaskedControlBase)EditorButtonControlBase).ReadOnly = true;
            }
            else if (EditorButtonControlBase is TextEditorControlBase)
            {
                ((TextEditorControlBase)EditorButtonControlBase).ReadOnly = true;
            }
            // One-way binding, so the firm name is displayed but never written back. A null value
            // shows as an empty string.
            EditorButtonControlBase.DataBindings.Add(new System.Windows.Forms.Binding("Text", DocImpl, "FIRM_NAME", true, DataSourceUpdateMode.Never, string.Empty));
            _focusControl = EditorButtonControlBase;

            // Both groups are ordered by PropertyInfoList.Cmp before layout, so the row order
            // follows that comparer and not the declaration order.
            Ekstra.Sort(new PropertyInfoList.Cmp());
            // Ekstra rows get the root marker as Parent and are bound read-only no matter what
            // ReadOnly holds.
            LoadFields(ref Y, Ekstra, UltraLabel.Tag as ItemData, true, string.Empty);

            Common.Sort(new PropertyInfoList.Cmp());
            // A null root makes these top-level rows; whether they are read-only follows ReadOnly.
            LoadFields(ref Y, Common, null, ReadOnly, string.Empty);

            #region Установка правильной ширины тексткого поля

            // Scans every label in the left panel, including the markers, for the widest one. h
            // ends up as a label's height, which equals the marker width because markers are
            // square, so the result leaves room for the marker in front of the text.
            int MaxWidth = 0;
            int h = 0;
            using (System.Drawing.Graphics g = pnProps.CreateGraphics())
            {
                foreach (Control ctrl in pnProps.Panel1.Controls)
                {
                    UltraLabel lbl = ctrl as UltraLabel;
                    if (lbl == null) continue;
                    int Size = lbl.Width;
                    if (Size > MaxWidth) MaxWidth = Size;
                    h = lbl.Height;
                }
            }
            MaxWidth += h;
            this._maxWidthTextOfLeft = MaxWidth;
            SetSplitterDistance();
            #endregion
        }

        /// <summary>
        /// Puts the splitter at the widest label width, clamped between a quarter and half of the
        /// container width. With a width of 800: a label width of 150 gives 200, 500 gives 400 and
        /// 300 stays 300. A zero width means no layout has happened yet, so the call does nothing.
        /// </summary>
        private void SetSplitterDistance()
        {
            // Exceptions thrown while setting SplitterDistance are swallowed, and the previous
            // distance stays.
            try
            {
                if (this.pnProps.ClientSize.Width != 0)
                {
                    if (this._maxWidthTextOfLeft > (this.pnProps.ClientSize.Width / 2))
                    {
                        this.pnProps.SplitterDistance = this.pnProps.ClientSize.Width / 2;
                    }
                    else if (this._maxWidthTextOfLeft < (this.pnProps.ClientSize.Width / 4))
                    {
                        this.pnProps.SplitterDistance = this.pnProps.ClientSize.Width / 4;
                    }
                    else
                    {
                        this.pnProps.SplitterDistance = this._maxWidthTextOfLeft;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds rows for fildsList, grouping fields that share a Dictionary under one node row.
        /// dicID is the dictionary of the group being filled; fields with that dictionary are laid
        /// out flat, so a recursive call never regroups its own fields. The method removes grouped
        /// fields from the caller's list, so the list is consumed as it goes.
        /// </summary>
        private void LoadFields(ref int Y, List<PropertyInfo> fildsList, ItemData rootNode, bool bindReadOnly, string dicID)
        {
            for (int i = 0; i < fildsList.Count; i++)
            {
                PropertyXInfo pInfo = fildsList[i] as PropertyXInfo;
                UltraLabel UltraLabel; EditorButtonControlBase edValue;
                //Для побудови окремої секції. З однією кнопкою довідника можливо що буде декілька полей.
                if (!string.IsNullOrEmpty(pInfo.Dictionary) && pInfo.Dictionary != dicID)
                {
                    //Створимо локальний список тих полей для яких потрібно створити підсекцію
                    List<PropertyInfo> LocFields = new List<PropertyInfo>();
                    // j advances only when nothing was removed, because Remove shifts the next
                    // field into index j.
                    for (int j = i; j < fildsList.Count; )
                    {
                        // Collects every later field with the same Dictionary, wherever it sits,
                        // not only the neighbouring ones.
                        if (fildsList[j].Dictionary == pInfo.Dictionary)
                        {
                            LocFields.Add(fildsList[j]);
                            fildsList.Remove(fildsList[j]);
                        }
                        else
                        {
                            j++;
                        }
                    }
                    //Пошук заголовків-назв.
                    PropertyXInfo TitleField = LocFields[0] as PropertyXInfo;
                    for (int j = 0; j < LocFields.Count; j++)
                    {
                        // The field whose DicFieldName is exactly "NAME" titles the group; without
                        // one, the first field collected is used.
                        if (LocFields[j].DicFieldName == "NAME")
                        {
                            TitleField = LocFields[j] as PropertyXInfo;
                            break;
                        }
                    }
                    // The title is taken out of the child list so it does not appear twice.
                    LocFields.Remove(TitleField);
                    //Створення ноди 
                    AddControls(Y, TitleField, rootNode, true, out UltraLabel, out edValue);
                    Y += UltraLabel.Height;
                    EditorButton EditorButton = new EditorButton();
                    EditorButton.Text = "…";
                    edValue.ButtonsRight.Add(EditorButton);
                    edValue.EditorButtonClick += new EditorButtonEventHandler(EditorButtonClick);
                    UltraLabel.Text = "-";
                    ((ItemData)UltraLabel.Tag).Kind = ItemKind.Node;
                    UltraLabel.Appearance.FontData.Bold = DefaultableBoolean.True;
                    UltraLabel.Click += new System.EventHandler(this.lblNode_Click);
                    //Установка полей
                    LocFields.Sort(new PropertyInfoList.Cmp());
                    // The children take the title's marker ItemData as Parent and are read-only.
                    // Passing pInfo.Dictionary as dicID stops them from forming a second group.
                    LoadFields(ref Y, LocFields, UltraLabel.Tag as ItemData, true, pInfo.Dictionary);
                    // The grouped fields, including the one at i, were removed, so i is stepped
                    // back to reread that index. Example: for [A(dic 5), B, C(dic 5)] at i = 0,
                    // the list becomes [B], i goes to -1, and the loop's increment brings it to 0,
                    // which is B.
                    i--;
                }
                else
                {
                    AddControls(Y, pInfo, rootNode, bindReadOnly, out UltraLabel, out edValue);
                    Y += UltraLabel.Height;
                }
            }

        }

        /// <summary>
        /// Creates one row for pInfo, labels it, tags its three controls and binds the editor to
        /// the document property of the same name. A row inside a node gets a bullet-indented label
        /// and the node's marker ItemData as Parent.
        /// </summary>
        private void AddControls(int Y, PropertyXInfo pInfo, ItemData rootNode, bool bindReadOnly, out UltraLabel lblNode, out EditorButtonControlBase edValue)
        {
            UltraLabel lblText;
            CreateStripe(Y, pInfo, pInfo.MaxLength, out lblNode, out lblText, out edValue);
            lblText.Text = rootNode == null ? pInfo.Description : string.Format("  • {0}", pInfo.Description);

            #region Вирівняти

            // The label is sized to its measured text, so GenerateView can find the widest label
            // and place the splitter from it.
            using (System.Drawing.Graphics g = lblText.CreateGraphics())
            {
                lblText.ClientSize = new System.Drawing.Size(
                       (int)g.MeasureString(lblText.Text, lblText.Font).Width,
                       lblText.Height);
            }

            #endregion

            #region Назначение тегов.

            // The marker starts as an EmptyNode holding Label and Editor. LoadFields may promote
            // it to a Node, and Expand, Collapce and CollapceAll use these references to move the
            // whole row.
            ItemData data = new ItemData() { Kind = ItemKind.EmptyNode, FieldInfo = pInfo, Parent = rootNode, Label = lblText, Editor = edValue };
            lblNode.Tag = data;

            data = new ItemData() { Kind = ItemKind.Text, FieldInfo = pInfo, Parent = rootNode };
            lblText.Tag = data;

            // The editor's tag carries the text label, so focus and key handlers can highlight the
            // matching description.
            data = new ItemData() { Kind = ItemKind.Value, FieldInfo = pInfo, Parent = rootNode, Label = lblText };
            edValue.Tag = data;

            if (edValue is UltraWinEditorMaskedControlBase)
            {
                ((UltraWinEditorMaskedControlBase)edValue).ReadOnly = bindReadOnly;
            }
            else if (edValue is TextEditorControlBase)
            {
                ((TextEditorControlBase)edValue).ReadOnly = bindReadOnly;
            }

            #endregion
            // Plain fields bind two-way unless read-only. Dictionary fields always bind one-way,
            // because SetValueSprField writes their values through DocImpl.SetValue.
            if (string.IsNullOrEmpty(pInfo.Dictionary))
            {
                DataSourceUpdateMode dsup = bindReadOnly ? DataSourceUpdateMode.Never : DataSourceUpdateMode.OnPropertyChanged;
                // The data member is pInfo.Name looked up on DocImpl through its property
                // descriptors, so the document must expose a property with that name.
                System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding("Text", DocImpl, pInfo.Name, true, dsup);
                edValue.DataBindings.Add(bind);
            }
            else
            {
                edValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", DocImpl, pInfo.Name, true, DataSourceUpdateMode.Never));
            }
        }

        /// <summary>
        /// Creates one row's marker and text label in the left panel and its editor in the right
        /// panel, all at height Y. The editor type follows the property type: LIST uses DicType,
        /// and a null property counts as STRING. It then sizes the editor so its width suits the
        /// values it shows.
        /// </summary>
        private void CreateStripe(int Y, PropertyXInfo propInfo, int size, out UltraLabel lblNode, out UltraLabel lblText, out EditorButtonControlBase edValue)
        {
            lblNode = new UltraLabel();
            lblText = new UltraLabel();

            lblText.MouseHover += new System.EventHandler(lblText_MouseHover);
            lblText.MouseLeave += new System.EventHandler(lblText_MouseLeave);

            TypeProperty tType = TypeProperty.STRING;
            if (propInfo != null)
            {
                if (propInfo.Type == TypeProperty.LIST)
                {
                    tType = propInfo.DicType;
                }
                else
                {
                    tType = propInfo.Type;
                }
            }
            switch (tType)
            {
                case TypeProperty.STRING:
                    edValue = new UltraTextEditor();
                    // A size of zero or less leaves the editor's default maximum length.
                    if (size > 0) ((UltraTextEditor)edValue).MaxLength = size;
                    break;
                case TypeProperty.LONG:
                    edValue = new UltraNumericEditor();
                    ((UltraNumericEditor)edValue).MaxValue = int.MaxValue;
                    ((UltraNumericEditor)edValue).Nullable = true;
                    ((UltraNumericEditor)edValue).NullText = null;
                    break;
                case TypeProperty.DOUBLE:
                    edValue = new UltraNumericEditor();
                    ((UltraNumericEditor)edValue).MaxValue = int.MaxValue;
                    ((UltraNumericEditor)edValue).FormatString = GetStringFormat(propInfo);
                    ((UltraNumericEditor)edValue).NumericType = NumericType.Double;
                    ((UltraNumericEditor)edValue).SpinButtonDisplayStyle = ButtonDisplayStyle.Always;
                    ((UltraNumericEditor)edValue).Nullable = true;
                    ((UltraNumericEditor)edValue).NullText = null;
                    break;
                case TypeProperty.TIME:
                case TypeProperty.DATETIME:
                    edValue = new UltraDateTimeEditor();
                    ((UltraDateTimeEditor)edValue).DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
                    ((UltraDateTimeEditor)edValue).Nullable = true;
                    ((UltraDateTimeEditor)edValue).NullText = null;
                    break;
                case TypeProperty.BOOL:
                    edValue = new UltraDateTimeEditor();
                    ((UltraDateTimeEditor)edValue).DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
                    ((UltraDateTimeEditor)edValue).Nullable = true;
                    ((UltraDateTimeEditor)edValue).NullText = null;
                    break;
                default:
                    // Any other property type, such as COLLECTION, throws. GenerateView filters
                    // collections out before they reach here.
                    throw new Exception("Unknow DogDataType!");
            }

            //Додавання компонентів
            this.pnProps.Panel1.Controls.Add(lblNode);
            this.pnProps.Panel1.Controls.Add(lblText);

            //Мітка ноди.
            lblNode.Top = Y;
            lblNode.Left = 0;
            // The marker is square: its width is set to its height, which is the indent the text
            // label starts after.
            lblNode.Width = lblNode.Height;

            lblNode.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            lblNode.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;

            lblText.WrapText = false;
            lblText.Top = Y;
            lblText.Left = lblNode.Width;
            lblText.Height = lblNode.Height;
            lblText.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;

            this.pnProps.Panel2.Controls.Add(edValue);
            edValue.Top = Y;
            edValue.Left = 0;
            // Every editor gets the same key, focus and validation handlers, and those handlers
            // expect the tag to be set by AddControls or GenerateView.
            edValue.KeyDown += new KeyEventHandler(ute_KeyDown);
            edValue.Enter += new EventHandler(edValue_Enter);
            edValue.Leave += new EventHandler(edValue_Leave);
            edValue.Validated += new EventHandler(edValue_Validated);
            switch (tType)
            {
                case TypeProperty.STRING:
                    // The starting width for text editors. pnProps_Panel2_SizeChanged later
                    // stretches them to the right panel's width.
                    edValue.Width = this.pnProps.Panel1.ClientSize.Width;
                    break;
                case TypeProperty.LONG:
                    // A long editor is as wide as twenty digits measured in its own font.
                    using (System.Drawing.Graphics g = edValue.CreateGraphics())
                    {
                        string sample = string.Empty;
                        for (int i = 0; i < 20; i++) sample += "1";
                        edValue.ClientSize = new System.Drawing.Size(
                               (int)g.MeasureString(sample, edValue.Font).Width,
                               edValue.Height);
                    }
                    break;
                case TypeProperty.DOUBLE:
                    using (System.Drawing.Graphics g = edValue.CreateGraphics())
                    {
                        // The width covers 16 integer positions, the fraction digits, a separator
                        // and a group separator. With 2 fraction digits, the sample is 20
                        // characters.
                        int digit = (propInfo.Digits.HasValue && propInfo.Digits.Value > 0) ? propInfo.Digits.Value : Convert.ToInt32(DocImpl.GetAttribute("um_digit"));
                        string sample = string.Empty;
                        for (int i = 0; i < 16 + digit + 1 + 1; i++) sample += "1";//Для роздільника групи цифр
                        edValue.ClientSize = new System.Drawing.Size(
                               (int)g.MeasureString(sample, edValue.Font).Width,
                               edValue.Height);
                    }
                    break;
                case TypeProperty.DATETIME:
                case TypeProperty.TIME:
                case TypeProperty.BOOL:
                    // Date editors are sized to the width of seven wide letters.
                    using (System.Drawing.Graphics g = edValue.CreateGraphics())
                    {
                        edValue.ClientSize = new System.Drawing.Size(
                               (int)g.MeasureString("WWWWWWW", edValue.Font).Width,
                               edValue.Height);
                    }
                    break;
            }
        }

        /// <summary>
        /// After an editor validates, every binding that BindingContext holds for DocImpl is read
        /// again. All editors then show the document's current values, not only the one just
        /// edited. The step is skipped once the document data is disposed.
        /// </summary>
        private void edValue_Validated(object sender, EventArgs e)
        {
            if (_docImplData.IsDisposed) return;
            //rebind dataset
            var pm = BindingContext[DocImpl] as System.Windows.Forms.PropertyManager;
            foreach (var bind in pm.Bindings)
            {
                (bind as System.Windows.Forms.Binding).ReadValue();
            }
        }

        /// <summary>
        /// Highlights a description and widens it to the panel edge with wrapping on, so a long
        /// text becomes readable. Editors call this too when they gain focus or receive other keys.
        /// </summary>
        private void lblText_MouseHover(object o, EventArgs eventArgs)
        {
            UltraLabel lbl = o as UltraLabel;
            if (lbl != null)
            {
                lbl.Appearance.ForeColor = System.Drawing.Color.BlueViolet;
                lbl.Appearance.FontData.Bold = DefaultableBoolean.True;
                lbl.Width = this.pnProps.Panel1.Width - lbl.Left;
                lbl.WrapText = true;
            }
        }
        /// <summary>
        /// Restores the colour, weight and single-line display. The widened width is left as it is.
        /// </summary>
        private void lblText_MouseLeave(object o, EventArgs eventArgs)
        {
            UltraLabel lbl = o as UltraLabel;
            if (lbl != null)
            {
                lbl.Appearance.ForeColor = System.Drawing.Color.Black;
                lbl.Appearance.FontData.Bold = DefaultableBoolean.False;
                lbl.WrapText = false;
            }
        }

        #region Взаимодействие пользователя с интерфейсом
        /// <summary>
        /// Highlights the description of the editor gaining focus, through the Label stored in its
        /// tag.
        /// </summary>
        private void edValue_Enter(object sender, EventArgs e)
        {
            EditorButtonControlBase ut = (EditorButtonControlBase)sender;
            _tempValue = ut.Text;
            lblText_MouseHover(((ItemData)ut.Tag).Label, null);
        }

        private void edValue_Leave(object sender, EventArgs e)
        {
            EditorButtonControlBase ut = (EditorButtonControlBase)sender;
            lblText_MouseLeave(((ItemData)ut.Tag).Label, null);
        }


        /// <summary>
        /// Runs for the "…" button on a dictionary group's title editor. The picker opens on that
        /// dictionary, filtered by the current firm, and the chosen record is written into the
        /// group's editors and into the document.
        /// </summary>
        private void EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            EditorButtonControlBase ue = sender as EditorButtonControlBase;
            if (ue == null) return;
            ItemData ctg = ue.Tag as ItemData;
            if (ctg == null) return;
            if (ctg.FieldInfo == null) return;
            if (string.IsNullOrEmpty(ctg.FieldInfo.Dictionary)) return;

            Dictionary<string, object> value = FormZvitSpr.GetRecord(
                Convert.ToInt32(ctg.FieldInfo.Dictionary), null, null, Client.Globals.CurrentFirm);
            // The record is applied only when one was chosen and it has entries.
            if (value.Count > 0)
            {
                SetValueSprField(value, ctg);
                // Invalidating with children and updating at once repaints the changed editors
                // straight away.
                this.Invalidate(true);
                this.Update();
            }
        }

        /// <summary>
        /// Установить Свойства После измени
        /// </summary>
        /// <param name="str"></param>
        /// <param name="root"></param>
        private void SetValueSprField(Dictionary<string, object> str, ItemData root)
        {
            // Applies a picked record to the group of root, the title editor's ItemData. It
            // matches the title editor by its own FieldInfo and the child editors by their
            // Parent's FieldInfo. Each matched editor takes the record value stored under its
            // DicFieldName; a DicFieldName of "NumName" takes "NAME" instead. The editor's typed
            // value is then pushed into the document.
            foreach (Control ctrl in pnProps.Panel2.Controls)
            {
                EditorButtonControlBase ute = ctrl as EditorButtonControlBase;
                if (ute == null) continue;
                ItemData ctg = ute.Tag as ItemData;
                if (ctg == null) continue;
                // Top-level rows have a null Parent, and ekstra rows have the root marker as
                // Parent with a null FieldInfo. Neither matches root, whose FieldInfo the caller
                // checked to be non-null.
                if (
                    (ctg.Parent != null && ctg.Parent.FieldInfo == root.FieldInfo)
                    ||
                    (ctg.FieldInfo == root.FieldInfo)
                    )
                {
                    // The key is matched case-sensitively here, unlike the grid path, which
                    // upper-cases it.
                    if (str.ContainsKey(ctg.FieldInfo.DicFieldName))
                        ute.Text = str[ctg.FieldInfo.DicFieldName].ToString();
                    if (ctg.FieldInfo.DicFieldName == "NumName" && str.ContainsKey("NAME"))
                        ute.Text = str["NAME"].ToString();
                    object val = null;
                    // Numeric and date editors pass their converted Value, and any other editor
                    // passes its text, so the document gets a typed value where the editor has
                    // one.
                    if (ute is UltraNumericEditor) val = (ute as UltraNumericEditor).Value;
                    else if (ute is UltraDateTimeEditor) val = (ute as UltraDateTimeEditor).Value;

                    else val = ute.Text;

                    DocImpl.SetValue(ctg.FieldInfo, val);
                }
            }
        }

        /// <summary>
        /// Switches read-only mode for every right-panel editor, the system-field menu item, every
        /// grid, the name box and the add/delete menu state. A call with the current value returns
        /// at once. Node titles and rows inside a node are then forced read-only again, so only
        /// top-level plain rows follow b.
        /// </summary>
        public void SetReadOnly(bool b)
        {
            if (b == this.ReadOnly) return;
            this.ReadOnly = b;
            foreach (Control ctrl in pnProps.Panel2.Controls)
            {
                if (ctrl is UltraWinEditorMaskedControlBase)
                {
                    ((UltraWinEditorMaskedControlBase)ctrl).ReadOnly = b;
                }
                else if (ctrl is TextEditorControlBase)
                {
                    ((TextEditorControlBase)ctrl).ReadOnly = b;
                }
            }
            // Refreshing system fields is only offered while the view is editable.
            Client.Globals.MainWindow.GetMenuItemByName("refresh_sysfld").SharedProps.Enabled = !b;
            //Таблічна частина
            foreach (KeyValuePair<string, InputGrid> kvp in this.bindingTableList)
            {
                // Default hands grid editing back to the grid's layout settings instead of forcing
                // it on.
                if (b)
                    kvp.Value.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                else
                    kvp.Value.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.Default;
            }
            uteDocName.ReadOnly = this.ReadOnly;
            //Уточнююча картка
            foreach (Control ctrl in pnProps.Panel1.Controls)
            {
                ItemData ctg = ctrl.Tag as ItemData;
                if (ctg == null) continue;
                if (ctg.Kind != ItemKind.Node && ctg.Kind != ItemKind.EmptyNode) continue;
                if (ctg.Parent == null && ctg.Kind == ItemKind.EmptyNode) continue;
                if (ctg.Editor != null)
                {
                    if (ctg.Editor is UltraWinEditorMaskedControlBase)
                    {
                        ((UltraWinEditorMaskedControlBase)ctg.Editor).ReadOnly = true;
                    }
                    else if (ctg.Editor is TextEditorControlBase)
                    {
                        ((TextEditorControlBase)ctg.Editor).ReadOnly = true;
                    }
                }
            }
            this.UpdateMenu();
        }

        private void refresh_sysfld_Execute(ToolBase tool)
        {
            this.RefreshSysFields();
        }

        /// <summary>
        /// Up and Down move focus to the previous and next editor in the right panel, and Return
        /// acts like Down. Tab stops only are used, nested controls are included, and the ends wrap
        /// around. Marking these keys as handled keeps the editors from using them themselves.
        /// </summary>
        private void ute_KeyDown(object sender, KeyEventArgs e)
        {
            EditorButtonControlBase ute = sender as EditorButtonControlBase;
            if (ute == null) return;
            switch (e.KeyData)
            {
                case Keys.Up:
                    pnProps.Panel2.SelectNextControl(ute, false, true, true, true);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    pnProps.Panel2.SelectNextControl(ute, true, true, true, true);
                    e.Handled = true;
                    break;
                case Keys.Return:
                    pnProps.Panel2.SelectNextControl(ute, true, true, true, true);
                    e.Handled = true;
                    break;
                default:
                    // Any other key highlights the row's description again, in case the mouse
                    // moved it back to normal.
                    lblText_MouseHover(((ItemData)ute.Tag).Label, null);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Stretches each text label to the panel width minus the marker width. The width comes
        /// from the last marker seen, so it relies on each marker being added to Panel1 just before
        /// its own text label, as CreateStripe does.
        /// </summary>
        private void pnProps_Panel1_SizeChanged(object sender, EventArgs e)
        {
            int Width = 0;
            foreach (Control ctrl in pnProps.Panel1.Controls)
            {
                ItemData tagData = ctrl.Tag as ItemData;
                if (tagData != null)
                {
                    if (tagData.Kind == ItemKind.Node || tagData.Kind == ItemKind.EmptyNode)
                        Width = ctrl.Width;
                    if (tagData.Kind == ItemKind.Text)
                        ctrl.Width = this.pnProps.Panel1.ClientSize.Width - Width;
                }
            }
        }

        /// <summary>
        /// Stretches text editors, including LIST editors of text, and the root editor, whose
        /// FieldInfo is null, to the right panel's width. Numeric and date editors keep their
        /// measured width.
        /// </summary>
        private void pnProps_Panel2_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in pnProps.Panel2.Controls)
            {
                ItemData tagData = ctrl.Tag as ItemData;
                if (
                    tagData != null
                    &&
                    tagData.Kind == ItemKind.Value
                    )
                {
                    if (tagData.FieldInfo != null)
                    {
                        if (tagData.FieldInfo.Type == TypeProperty.STRING
                            || (tagData.FieldInfo.Type == TypeProperty.LIST && tagData.FieldInfo.DicType == TypeProperty.STRING))
                            ctrl.Width = this.pnProps.Panel2.ClientSize.Width;
                    }
                    else
                    {
                        ctrl.Width = this.pnProps.Panel2.ClientSize.Width;
                    }
                }
            }
        }
        /// <summary>
        /// Moving the splitter resizes both panels, so both width passes run with null arguments.
        /// </summary>
        private void pnProps_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            pnProps_Panel1_SizeChanged(null, null);
            pnProps_Panel2_SizeChanged(null, null);
        }
        /// <summary>
        /// Only node markers subscribe. A Collapsed node expands; any other state, including None,
        /// collapses.
        /// </summary>
        private void lblNode_Click(object sender, System.EventArgs e)
        {
            UltraLabel ult = sender as UltraLabel;
            ItemData tagData = ult.Tag as ItemData;

            if (tagData != null)
            {
                if (tagData.State == ItemState.Collapsed)
                {
                    this.Expand(ult);
                }
                else
                {
                    this.Collapce(ult);
                }
            }
        }
        /// <summary>
        /// Orders labels by Top, ascending.
        /// </summary>
        private static int CmpLabelPos(UltraLabel x, UltraLabel y)
        {
            return x.Top - y.Top;
        }
        /// <summary>
        /// Shows a node's direct children stacked one row apart under it. It then moves every other
        /// visible marker at or below the node, with that marker's row, down by the total height
        /// shown. Example: a node at Top 8 with two children of height 20 places them at 28 and 48,
        /// and the rows below move down by 40.
        /// </summary>
        private void Expand(UltraLabel nodeLabel)
        {
            this.pnProps.Panel1.SuspendLayout();
            try
            {
                List<UltraLabel> labelsList = new List<UltraLabel>();
                ItemData tagTopData = nodeLabel.Tag as ItemData;
                // The candidate list holds visible markers only, because hidden rows are moved
                // when they are shown again, not while hidden.
                foreach (Control ctrl in pnProps.Panel1.Controls)
                {
                    UltraLabel ultralabel = ctrl as UltraLabel;
                    if (ultralabel != null && ultralabel.Visible)
                    {
                        ItemData tagData = ultralabel.Tag as ItemData;
                        if (tagData != null)
                            if (tagData.Kind == ItemKind.EmptyNode || tagData.Kind == ItemKind.Node)
                                if (tagData.Parent != tagTopData)
                                    labelsList.Add(ultralabel);
                    }
                }
                labelsList.Sort(new Comparison<UltraLabel>(CmpLabelPos));
                int addShiftY = 0;
                // Children are placed in the order of the Controls collection, which is the order
                // they were created in.
                foreach (Control ctrl in pnProps.Panel1.Controls)
                {
                    UltraLabel node = ctrl as UltraLabel;
                    if (node != null)
                    {
                        ItemData tagData = node.Tag as ItemData;
                        if (tagData != null)
                            if (tagData.Kind == ItemKind.EmptyNode || tagData.Kind == ItemKind.Node)
                                if (tagData.Parent == tagTopData)
                                {
                                    node.Visible = true;
                                    tagData.Label.Visible = true;
                                    tagData.Editor.Visible = true;
                                    addShiftY += node.Height;
                                    node.Top = nodeLabel.Top + addShiftY;
                                    tagData.Label.Top = nodeLabel.Top + addShiftY;
                                    tagData.Editor.Top = nodeLabel.Top + addShiftY;
                                }
                    }
                }
                for (int i = 0; i < labelsList.Count; i++)
                {
                    UltraLabel ultralabel = labelsList[i];
                    // Rows above the node and the node itself stay where they are.
                    if (ultralabel.Top >= nodeLabel.Top && ultralabel != nodeLabel)
                    {
                        ItemData tagData = ultralabel.Tag as ItemData;
                        if (tagData == null || tagData.Parent != tagTopData)
                        {
                            ultralabel.Top += addShiftY;
                            if (tagData != null)
                            {
                                tagData.Label.Top += addShiftY;
                                tagData.Editor.Top += addShiftY;
                            }
                        }
                    }
                }
                tagTopData.State = ItemState.Expanded;
                nodeLabel.Text = "-";
            }
            finally
            {
                this.pnProps.Panel1.ResumeLayout();
            }
        }

        /// <summary>
        /// Hides a node's direct children and moves every visible marker at or below the node up by
        /// their total height. The hidden children keep their old Top; Expand repositions them when
        /// they are shown again.
        /// </summary>
        private void Collapce(UltraLabel nodeLabel)
        {
            this.pnProps.Panel1.SuspendLayout();
            try
            {
                List<UltraLabel> labelsList = new List<UltraLabel>();
                ItemData tagTopData = nodeLabel.Tag as ItemData;
                foreach (Control ctrl in pnProps.Panel1.Controls)
                {
                    UltraLabel ultralabel = ctrl as UltraLabel;
                    if (ultralabel != null && ultralabel.Visible)
                    {
                        ItemData tagData = ultralabel.Tag as ItemData;
                        if (tagData != null)
                            if (tagData.Kind == ItemKind.EmptyNode || tagData.Kind == ItemKind.Node)
                                if (tagData.Parent != tagTopData)
                                    labelsList.Add(ultralabel);
                    }
                }
                labelsList.Sort(new Comparison<UltraLabel>(CmpLabelPos));
                int remShiftY = 0;
                foreach (Control ctrl in pnProps.Panel1.Controls)
                {
                    UltraLabel node = ctrl as UltraLabel;
                    if (node != null)
                    {
                        ItemData tagData = node.Tag as ItemData;
                        if (tagData != null)
                            if (tagData.Kind == ItemKind.EmptyNode || tagData.Kind == ItemKind.Node)
                                if (tagData.Parent == tagTopData)
                                {
                                    node.Visible = false;
                                    tagData.Label.Visible = false;
                                    tagData.Editor.Visible = false;
                                    remShiftY += node.Height;
                                }
                    }
                }
                for (int i = 0; i < labelsList.Count; i++)
                {
                    UltraLabel ultralabel = labelsList[i];
                    if (ultralabel.Top >= nodeLabel.Top && ultralabel != nodeLabel)
                    {
                        ItemData tagData = ultralabel.Tag as ItemData;
                        if (tagData == null || tagData.Parent != tagTopData)
                        {
                            ultralabel.Top -= remShiftY;
                            if (tagData != null)
                            {
                                tagData.Label.Top -= remShiftY;
                                tagData.Editor.Top -= remShiftY;
                            }
                        }
                    }
                }
                tagTopData.State = ItemState.Collapsed;
                nodeLabel.Text = "+";
            }
            finally
            {
                this.pnProps.Panel1.ResumeLayout();
            }
        }

        /// <summary>
        /// Collapses every top-level Node once, just after loading, when all rows are visible in
        /// creation order. Markers are walked by Top. For each top-level Node, its direct children
        /// are hidden and each later marker that is not its child moves up by the height removed so
        /// far. Example: the root with three 20-pixel ekstra rows hides them, and every later row
        /// moves up by 60. Later nodes reuse the shifted Top values, so the shifts add up.
        /// </summary>
        private void CollapceAll()
        {
            this.pnProps.Panel1.SuspendLayout();
            try
            {
                List<UltraLabel> labelsList = new List<UltraLabel>();
                foreach (Control ctrl in pnProps.Panel1.Controls)
                {
                    UltraLabel ultralabel = ctrl as UltraLabel;
                    if (ultralabel != null)
                    {
                        ItemData tagData = ultralabel.Tag as ItemData;
                        if (tagData != null)
                            if (
                                tagData.Kind == ItemKind.EmptyNode
                                ||
                                tagData.Kind == ItemKind.Node
                                )
                                labelsList.Add(ultralabel);
                    }
                }
                labelsList.Sort(new Comparison<UltraLabel>(CmpLabelPos));
                for (int i = 0; i < labelsList.Count; i++)
                {
                    UltraLabel node = labelsList[i];
                    ItemData tagData = node.Tag as ItemData;
                    if (tagData != null)
                    {
                        // Only top-level nodes are collapsed here. A node nested inside another
                        // stays in its state but is hidden as its parent's child.
                        if (tagData.Kind == ItemKind.Node && tagData.Parent == null)
                        {
                            int remShiftY = 0;
                            tagData.State = ItemState.Collapsed;
                            node.Text = "+";
                            for (int j = i + 1; j < labelsList.Count; j++)
                            {
                                UltraLabel ultralabel = labelsList[j];
                                ItemData tagData1 = ultralabel.Tag as ItemData;
                                if (tagData1 != null)
                                {
                                    if (tagData1.Parent == tagData)
                                    {
                                        remShiftY += ultralabel.Height;
                                        ultralabel.Visible = false;
                                        tagData1.Label.Visible = false;
                                        tagData1.Editor.Visible = false;
                                    }
                                    else
                                    {
                                        // Markers before the node's first child have nothing to
                                        // move yet, so they are left alone.
                                        if (remShiftY != 0)
                                        {
                                            ultralabel.Top -= remShiftY;
                                            tagData1.Label.Top -= remShiftY;
                                            tagData1.Editor.Top -= remShiftY;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                this.pnProps.Panel1.ResumeLayout();
            }
        }

        /// <summary>
        /// Builds the display format for a double editor. Fraction digits come from Digits when
        /// positive, otherwise from the document attribute "um_digit". Digits of 3 give "#0.000",
        /// and zero digits give "#0.".
        /// </summary>
        private string GetStringFormat(PropertyXInfo pInfo)
        {
            int digit = (pInfo.Digits.HasValue && pInfo.Digits.Value > 0) ? pInfo.Digits.Value : Convert.ToInt32(DocImpl.GetAttribute("um_digit"));
            string strformat = "#0.";
            for (int i = 0; i < digit; i++)
            {
                strformat += "0";
            }
            return strformat;
        }

        private void UCEDogRtf_Resize(object sender, System.EventArgs e)
        {
            this.SetSplitterDistance();
        }
        /// <summary>
        /// Adds a row to the grid of the active collection tab: it is inserted right after the
        /// active row, or appended when no row is active. The MAIN tab and a read-only view leave
        /// the data untouched.
        /// </summary>
        internal void AddRec()
        {
            if (ReadOnly) return;
            if (TabPageControl.TabControl.ActiveTab != null && TabPageControl.TabControl.ActiveTab.Key != "MAIN")
            {
                var tab = TabPageControl.TabControl.ActiveTab;
                if (bindingTableList.ContainsKey(tab.Key))
                {
                    var grid = bindingTableList[tab.Key];
                    if (grid.ActiveRow != null)
                    {
                        int indexRow = grid.ActiveRow.Index;
                        (grid.DataSource as IDocumentTable).InsertRow(indexRow + 1);
                    }
                    else
                    {
                        (grid.DataSource as IDocumentTable).AddNew();
                    }

                    this.UpdateMenu();

                }
            }
        }

        /// <summary>
        /// Deletes from the active collection tab every row that is active, selected, or holds a
        /// selected cell; a row counted twice is removed once. The indexes are removed from highest
        /// to lowest so each removal leaves the lower indexes valid. Example: rows 1, 4 and 2 are
        /// removed in the order 4, 2, 1.
        /// </summary>
        internal void DeleteRec()
        {
            if (ReadOnly) return;
            if (TabPageControl.TabControl.ActiveTab != null && TabPageControl.TabControl.ActiveTab.Key != "MAIN")
            {
                var tab = TabPageControl.TabControl.ActiveTab;
                if (bindingTableList.ContainsKey(tab.Key))
                {
                    var grid = bindingTableList[tab.Key];
                    var indexes = new List<int>();
                    if (grid.ActiveRow != null)
                    {
                        indexes.Add(grid.ActiveRow.Index);
                    }
                    if (grid.Selected.Rows != null && grid.Selected.Rows.Count > 0)
                    {
                        foreach (UltraGridRow row in grid.Selected.Rows)
                        {
                            if (!indexes.Contains(row.Index)) indexes.Add(row.Index);
                        }
                    }
                    if (grid.Selected.Cells != null && grid.Selected.Cells.Count > 0)
                    {
                        foreach (UltraGridCell cell in grid.Selected.Cells)
                        {
                            if (!indexes.Contains(cell.Row.Index)) indexes.Add(cell.Row.Index);
                        }
                    }
                    indexes.Sort();
                    indexes.Reverse();
                    foreach (int index in indexes)
                    {
                        (grid.DataSource as DocumentTable).RemoveAt(index);
                    }

                    this.UpdateMenu();

                }
            }
        }

        /// <summary>
        /// Recomputes the add/delete menu state for the current tab and mode.
        /// </summary>
        internal void UpdateMenu()
        {
            TabControl_ActiveTabChanged(null, null);
        }

        /// <summary>
        /// Enables adding rows on a collection tab while editable, and deleting only when the table
        /// reports more than one row. On the MAIN tab, or in a read-only view, both are disabled.
        /// </summary>
        private void TabControl_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
            var activeTab = this.TabPageControl.TabControl.ActiveTab;
            if (activeTab != null && activeTab.Key != "MAIN" && !ReadOnly)
            {
                RTFDocMenus.UpdateMenuStatusEnabled(true, "add_rec");
                // The grid is found by position, as the first child of the tab control's third
                // child control, so the menu state depends on that child order.
                var grid = this.TabPageControl.TabControl.ActiveTab.TabControl.Controls[2].Controls[0] as InputGrid;
                var dataTable = grid.DataSource as IDocumentTable;
                RTFDocMenus.UpdateMenuStatusEnabled(dataTable.GetRowCount() > 1, "del_rec");//1=нема DB.NullRow
            }
            else
            {
                RTFDocMenus.UpdateMenuStatusEnabled(false, "add_rec", "del_rec");
            }
        }

        /// <summary>
        /// Rebuilds the whole view from the current document. Nothing happens before the control's
        /// handle exists. Grids are disposed and unregistered, the focus target is cleared, extra
        /// tabs and row controls are disposed, and bindings are cleared. The Load handler then
        /// builds everything again.
        /// </summary>
        internal void Reload()
        {
            if (!this.Created) return;

            var currentVisible = Visible;
            try
            {
                foreach (var uiel in this.bindingTableList)
                {
                    uiel.Value.DataSource = null;
                    uiel.Value.Parent = null;
                    uiel.Value.Dispose();
                }
                this.bindingTableList.Clear();
                _focusControl = null;
                // Tabs are removed from the end until the last remaining tab is MAIN, so this
                // relies on MAIN being the first tab. When MAIN is reached, the row controls of
                // both panels are disposed and the loop ends.
                while (true)
                {
                    int countTabs = this.TabPageControl.TabControl.Tabs.Count;
                    var tab = this.TabPageControl.TabControl.Tabs[countTabs - 1];
                    if (tab.Key == "MAIN")
                    {
                        foreach (Control ctrl in pnProps.Panel1.Controls)
                        {
                            ctrl.Parent = null;
                            ctrl.Dispose();
                        }
                        pnProps.Panel1.Controls.Clear();
                        foreach (Control ctrl in pnProps.Panel2.Controls)
                        {
                            ctrl.DataBindings.Clear();//Обязательное. Убрать привязку от таблиц
                            ctrl.Parent = null;
                            ctrl.Dispose();
                        }
                        pnProps.Panel2.Controls.Clear();
                        break;
                    }
                    else
                    {
                        tab.Dispose();
                        this.TabPageControl.TabControl.Tabs.Remove(tab);
                    }
                }
                uteDocName.DataBindings.Clear();//Обязательное. Убрать привязку от таблиц

                // Reruns the full build, which restores the name binding, the rows, the tabs and
                // the collapsed state.
                UCEDogRtf_Load(null, null);
                this.Invalidate(true);
                this.Update();
            }
            finally
            {
                // The build may have changed visibility, so the state from entry is put back.
                this.Visible = currentVisible;
            }
        }

        /// <summary>
        /// Disposes the designer's components container when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a hidden name box is docked on top, and a tab control fills the rest.
        /// Its single MAIN tab holds a scrolling panel with the split container docked at its top,
        /// and that panel is also registered as a shared control of the tab control.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.TabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnPropsContainer = new Infragistics.Win.Misc.UltraPanel();
            this.pnProps = new System.Windows.Forms.SplitContainer();
            this.uteDocName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.MainTab = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.TabPageControl.SuspendLayout();
            this.pnPropsContainer.ClientArea.SuspendLayout();
            this.pnPropsContainer.SuspendLayout();
            this.pnProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteDocName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.MainTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabPageControl
            // 
            this.TabPageControl.Controls.Add(this.pnPropsContainer);
            this.TabPageControl.Location = new System.Drawing.Point(1, 23);
            this.TabPageControl.Name = "TabPageControl";
            this.TabPageControl.Size = new System.Drawing.Size(496, 311);
            // 
            // pnPropsContainer
            // 
            this.pnPropsContainer.AutoScroll = true;
            // 
            // pnPropsContainer.ClientArea
            // 
            this.pnPropsContainer.ClientArea.Controls.Add(this.pnProps);
            this.pnPropsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPropsContainer.Location = new System.Drawing.Point(0, 0);
            this.pnPropsContainer.Name = "pnPropsContainer";
            this.pnPropsContainer.Size = new System.Drawing.Size(496, 311);
            this.pnPropsContainer.TabIndex = 22;
            // 
            // pnProps
            // 
            this.pnProps.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnProps.Location = new System.Drawing.Point(0, 0);
            this.pnProps.Name = "pnProps";
            // 
            // pnProps.Panel1
            // 
            this.pnProps.Panel1.SizeChanged += new System.EventHandler(this.pnProps_Panel1_SizeChanged);
            // 
            // pnProps.Panel2
            // 
            this.pnProps.Panel2.SizeChanged += new System.EventHandler(this.pnProps_Panel2_SizeChanged);
            this.pnProps.Size = new System.Drawing.Size(496, 275);
            this.pnProps.SplitterDistance = 235;
            this.pnProps.TabIndex = 4;
            // 
            // uteDocName
            // 
            this.uteDocName.Dock = System.Windows.Forms.DockStyle.Top;
            this.uteDocName.Location = new System.Drawing.Point(0, 0);
            this.uteDocName.Name = "uteDocName";
            this.uteDocName.Size = new System.Drawing.Size(500, 21);
            this.uteDocName.TabIndex = 2;
            this.uteDocName.Visible = false;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.AllowTabClosing = false;
            this.ultraTabControl1.Controls.Add(this.MainTab);
            this.ultraTabControl1.Controls.Add(this.TabPageControl);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 21);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.pnPropsContainer});
            this.ultraTabControl1.SharedControlsPage = this.MainTab;
            this.ultraTabControl1.Size = new System.Drawing.Size(500, 337);
            this.ultraTabControl1.TabIndex = 23;
            ultraTab1.AllowClosing = Infragistics.Win.DefaultableBoolean.False;
            ultraTab1.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraTab1.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab1.Key = "MAIN";
            ultraTab1.TabPage = this.TabPageControl;
            ultraTab1.Text = "Основні данні";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // MainTab
            // 
            this.MainTab.Controls.Add(this.pnPropsContainer);
            this.MainTab.Location = new System.Drawing.Point(-10000, -10000);
            this.MainTab.Name = "MainTab";
            this.MainTab.Size = new System.Drawing.Size(496, 311);
            // 
            // UCEDocRtf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.uteDocName);
            this.DoubleBuffered = true;
            this.Name = "UCEDocRtf";
            this.Size = new System.Drawing.Size(500, 358);
            this.Load += new System.EventHandler(this.UCEDogRtf_Load);
            this.Resize += new System.EventHandler(this.UCEDogRtf_Resize);
            this.TabPageControl.ResumeLayout(false);
            this.pnPropsContainer.ClientArea.ResumeLayout(false);
            this.pnPropsContainer.ResumeLayout(false);
            this.pnProps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteDocName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.MainTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Implements the RTF designer form's editor commands: the Infragistics toolbar and context-menu
 * handlers, and the clipboard, print, undo and table commands they call on the TX Text Control in
 * _UCRtfDocDsgnContainer. Before a toolbar dropdown opens, tbManager_BeforeToolDropdown reads the
 * caret's table, image, frame or link and enables or checks the matching tools. InsertDocTable is
 * the largest path. It adds a new section with two tables whose IDs come from MaxTableIndex.
 * NewDocTable creates a TAB{n} property with one field per cell and adds matching tree nodes, and
 * every data cell then receives a read-only text field bound to its field.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;

using TXTextControl;


using EvreTix.RTFDoc.RTFDsgn;


using ZvitShared;
using ZvitShared.TextControl;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using MELVILIA;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using MELVILIA.Report;
using MELVILIA.Report.Info;

namespace EvreTix.RTFDoc.RTFDsgn
{
    public partial class FormRTFDsgn : FormZBase
    {

        #region Handlers

        /// <summary>
        /// Refreshes the tools of the dropdown that is about to open, using the current selection.
        /// RTable is the table at the input position, or null outside a table, and most cases
        /// enable tools from it.
        /// </summary>
        private void tbManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            Table RTable = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem();
            switch (e.Tool.Key)
            {
                // ToolClick is detached while the state buttons are set so that changing Checked,
                // which can raise ToolClick on a StateButtonTool, is not handled as a user click.
                // It is reattached at the end of this case.
                case TlView:
                    this.tbManager.ToolClick -= new ToolClickEventHandler(tbManager_ToolClick);

                    ((StateButtonTool)this.tbManager.Tools[TlViewPageLayout]).Checked = _UCRtfDocDsgnContainer.TxTC.ViewMode == TXTextControl.ViewMode.PageLayout;
                    ((StateButtonTool)this.tbManager.Tools[TlViewDraft]).Checked = _UCRtfDocDsgnContainer.TxTC.ViewMode == TXTextControl.ViewMode.Draft;

                    ((StateButtonTool)this.tbManager.Tools[TlViewStatusBar]).Checked = _UCRtfDocDsgnContainer.StatusBar1.Visible;

                    ((StateButtonTool)this.tbManager.Tools[TlViewHorizontalRuler]).Checked = _UCRtfDocDsgnContainer.RulerBar1.Visible;
                    ((StateButtonTool)this.tbManager.Tools[TlViewVerticalRuler]).Checked = _UCRtfDocDsgnContainer.RulerBar2.Visible;

                    ((StateButtonTool)this.tbManager.Tools[TlViewSystemStructure]).Checked = !_UCRtfDocDsgnContainer.IsPaneClosed("DockSysStructPanel");
                    ((StateButtonTool)this.tbManager.Tools[TlViewDockReestrStruct]).Checked = !_UCRtfDocDsgnContainer.IsPaneClosed("DockReestrStructPanel");

                    // Headers and footers can only be opened in page-layout mode and in the
                    // template view.
                    this.tbManager.Tools[TlViewHeadersAndFooters].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.ViewMode == TXTextControl.ViewMode.PageLayout && _CurrentView == ViewKind.Template;

                    this.tbManager.ToolClick += new ToolClickEventHandler(this.tbManager_ToolClick);
                    break;

                case TlFormat:
                    // Image and frame formatting need an image or text frame at the selection.
                    // GetItem returns null when there is none.
                    this.tbManager.Tools[TlFormatImage].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.Images.GetItem() != null;
                    this.tbManager.Tools[TlFormatTextFrame].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem() != null;
                    break;

                case TlTable:
                    this.tbManager.Tools[TlTableProperties].SharedProps.Enabled = RTable != null;
                    ((StateButtonTool)this.tbManager.Tools[TlTableGridLines]).Checked = _UCRtfDocDsgnContainer.TxTC.Tables.GridLines;
                    // Odd view is hidden by default and shown only in Zvit mode for a table whose
                    // ID is above START_DYN_TBL.
                    this.tbManager.Tools[TlTableOddView].SharedProps.Visible = false;
                    if (Client.Globals.InZvit && RTable != null && RTable.ID > START_DYN_TBL)
                    {
                        this.tbManager.Tools[TlTableOddView].SharedProps.Visible = true;
                        // Only top-level tree nodes are searched. The first RTable node whose
                        // property's TABLE_ID equals the current table ID supplies the check
                        // state, and the loop stops there.
                        foreach (UltraTreeNode node in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
                        {
                            RTFTreeNodeData data = node.DataKey as RTFTreeNodeData;
                            if (data.Kind == RTFTreeNodeKind.RTable)
                            {
                                PropertyXInfo propInfo = ((Document)ActualRtfDoc).Class.GetPropertyByName(data.Data.ToString()) as PropertyXInfo;
                                if (Convert.ToInt32(propInfo.ExtendedProperties[TABLE_ID]) == RTable.ID)
                                {
                                    // A property without TABLE_ODD_VIEW counts as unchecked.
                                    bool bOddView = propInfo.ExtendedProperties.Contains(TABLE_ODD_VIEW) ? (bool)propInfo.ExtendedProperties[TABLE_ODD_VIEW] : false;
                                    ((StateButtonTool)this.tbManager.Tools[TlTableOddView]).Checked = bOddView;
                                    break;
                                }
                            }
                        }
                    }
                    // Table-wide commands depend only on the caret being in a table. Split and
                    // merge also ask the table whether the current selection allows them.
                    if (RTable != null)
                    {
                        this.tbManager.Tools[TlTableDelete].SharedProps.Enabled = true;
                        this.tbManager.Tools[TlTableSplit].SharedProps.Enabled = RTable.CanSplit;
                        this.tbManager.Tools[TlTableSelect].SharedProps.Enabled = true;
                        this.tbManager.Tools[TlTableMerge].SharedProps.Enabled = RTable.CanMergeCells;
                    }
                    else
                    {
                        this.tbManager.Tools[TlTableDelete].SharedProps.Enabled = false;
                        this.tbManager.Tools[TlTableSplit].SharedProps.Enabled = false;
                        this.tbManager.Tools[TlTableSelect].SharedProps.Enabled = false;
                        this.tbManager.Tools[TlTableMerge].SharedProps.Enabled = false;
                    }
                    break;

                case TlTableInsert:
                    // A new table can be inserted wherever the control allows one, except inside a
                    // dynamic table. That case is turned off further down.
                    this.tbManager.Tools[TlTableInsTab].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.Tables.CanAdd;
                    if (RTable == null)
                    {
                        this.tbManager.Tools[TlTableInsColLeft].SharedProps.Enabled = false;
                        this.tbManager.Tools[TlTableInsColRight].SharedProps.Enabled = false;

                        this.tbManager.Tools[TlTableInsRowAbove].SharedProps.Enabled = false;
                        this.tbManager.Tools[TlTableInsRowBelow].SharedProps.Enabled = false;
                    }
                    else
                    {
                        this.tbManager.Tools[TlTableInsColLeft].SharedProps.Enabled = RTable.Columns.CanAdd;
                        this.tbManager.Tools[TlTableInsColRight].SharedProps.Enabled = RTable.Columns.CanAdd;

                        this.tbManager.Tools[TlTableInsRowAbove].SharedProps.Enabled = RTable.Rows.CanAdd;
                        this.tbManager.Tools[TlTableInsRowBelow].SharedProps.Enabled = RTable.Rows.CanAdd;
                        // IDs at or above START_DYN_TBL mark dynamic tables. Nesting another table
                        // there is refused, as in InsertDocTable.
                        if (RTable.ID >= START_DYN_TBL)
                        {
                            this.tbManager.Tools[TlTableInsTab].SharedProps.Enabled = false;
                        }

                    }
                    break;

                case TlTableDelete:
                    if (RTable == null)
                    {
                        this.tbManager.Tools[TlTableDelTab].SharedProps.Enabled = false;
                        this.tbManager.Tools[TlTableDelColumn].SharedProps.Enabled = false;

                        this.tbManager.Tools[TlTableDelRow].SharedProps.Enabled = false;
                    }
                    else
                    {
                        // Deleting the whole table is tied to Columns.CanRemove, the same test as
                        // deleting a column.
                        this.tbManager.Tools[TlTableDelTab].SharedProps.Enabled = RTable.Columns.CanRemove;
                        this.tbManager.Tools[TlTableDelColumn].SharedProps.Enabled = RTable.Columns.CanRemove;

                        this.tbManager.Tools[TlTableDelRow].SharedProps.Enabled = RTable.Rows.CanRemove;
                    }
                    break;

                case TlTableMerge:
                case TlTableSplit:
                    // Split and merge are never offered in a dynamic table. Merge keeps the
                    // table's own CanMergeCells test elsewhere.
                    if (RTable == null || RTable.ID >= START_DYN_TBL)
                    {
                        this.tbManager.Tools[TlTableSplitAbove].SharedProps.Enabled = false;
                        this.tbManager.Tools[TlTableSplitBelow].SharedProps.Enabled = false;

                        this.tbManager.Tools[TlTableMerge].SharedProps.Enabled = false;
                    }
                    else
                    {
                        this.tbManager.Tools[TlTableSplitAbove].SharedProps.Enabled = true;
                        this.tbManager.Tools[TlTableSplitBelow].SharedProps.Enabled = true;

                        this.tbManager.Tools[TlTableMerge].SharedProps.Enabled = RTable.CanMergeCells;
                    }
                    break;

                case TlTableSelect:
                    // Outside a table, row, cell and ID stay null or 0, so every select tool below
                    // is disabled.
                    TableRow RTableRow = null;
                    TableCell RTableCell = null;
                    int ID = 0;
                    if (RTable != null)
                    {
                        RTableRow = RTable.Rows.GetItem();
                        RTableCell = RTable.Cells.GetItem();
                        ID = RTable.ID;
                    }
                    this.tbManager.Tools[TlTableSelTab].SharedProps.Enabled = RTable != null;
                    // Selecting a whole dynamic table is blocked, while selecting its rows or
                    // cells stays possible.
                    if (ID >= START_DYN_TBL)
                    {
                        this.tbManager.Tools[TlTableSelTab].SharedProps.Enabled = false;
                    }
                    this.tbManager.Tools[TlTableSelRow].SharedProps.Enabled = RTableRow != null;
                    this.tbManager.Tools[TlTableSelCell].SharedProps.Enabled = RTableCell != null;
                    break;

                case TlInsertHyperLink:
                    this.tbManager.Tools[TlInsertHyperLink].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.HypertextLinks.CanAdd;
                    break;

                case TlFormatHyperLink:
                    this.tbManager.Tools[TlFormatHyperLink].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.HypertextLinks.GetItem() != null;
                    break;

            }
        }

        /// <summary>
        /// Handles the caret entering a text field. GetFieldName extracts the field name from the
        /// field's text.
        /// </summary>
        private void txTC_TextFieldEntered(object sender, TextFieldEventArgs e)
        {
            string name = GetFieldName(e.TextField.Text);
            // In evaluation-edit mode the field is not selected in the tree. The selection is
            // collapsed to the start and the bare name, without its delimiters, is inserted into
            // the expression being edited.
            if (_EnterEditEvaluation)
            {
                _UCRtfDocDsgnContainer.TxTC.Select(0, 0);
                InsertInCurrentEvaluationPosition(name.RemoveLeftAndRightCharField());
            }
            else
            {
                SelectTreeField(name);
                SetEditActionsState();
                // When SprAdded is set, template content is reloaded for every entry of
                // _RTFDocTmplDataList. The flag is cleared in finally, so a failed reload does not
                // trigger another reload on the next field.
                if (_EditPropHandler.SprAdded)
                {
                    try
                    {
                        foreach (ZRTFTemplateImplData dataImpl in _RTFDocTmplDataList)
                            LoadTmplContent(dataImpl, true);
                    }
                    finally
                    {
                        _EditPropHandler.SprAdded = false;
                    }
                }
            }
        }

        /// <summary>
        /// Hyperlinks and evaluation-edit mode are ignored. Otherwise the click is handled the same
        /// way as entering the field, and in the template view the property pane is also shown.
        /// </summary>
        private void txTC_TextFieldClicked(object sender, TextFieldEventArgs e)
        {
            if (_EnterEditEvaluation == true || e.TextField is HypertextLink)
                return;
            txTC_TextFieldEntered(sender, e);
            if (_EnterEditEvaluation == false && _CurrentView == ViewKind.Template)
            {
                _UCRtfDocDsgnContainer.ShowPropPane("DockPropPanel");
            }

        }


        #region Handlers: Tools.TextFrames

        private void ContextMenu_TextFrames_Cut_Click(object sender, EventArgs e)
        {
            this.Cut();
        }
        #endregion

        #region Handlers: Tools.Images

        private void ContextMenu_Images_Copy_Click(object sender, EventArgs e)
        {
            this.Copy();
        }

        private void ContextMenu_Images_Paste_Click(object sender, EventArgs e)
        {
            this.Paste();

        }

        private void ContextMenu_Images_FormatImage_Click(object sender, EventArgs e)
        {
            // The document is marked dirty only when the dialog returns OK. CanUndo is passed
            // along with the dirty flag.
            if (_UCRtfDocDsgnContainer.TxTC.ImageAttributesDialog() == DialogResult.OK)
                _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
        }

        #endregion

        #region Handlers: Tools.Text

        private void ContextMenu_Text_Cut_Click(object sender, EventArgs e)
        {
            this.Cut();
        }

        private void ContextMenu_Text_Copy_Click(object sender, EventArgs e)
        {
            this.Copy();
        }

        private void ContextMenu_Text_Paste_Click(object sender, EventArgs e)
        {
            this.Paste();
        }

        private void ContextMenu_Text_Character_Click(object sender, EventArgs e)
        {
            _UCRtfDocDsgnContainer.TxTC.FontDialog();
        }

        private void ContextMenu_Text_Paragraph_Click(object sender, EventArgs e)
        {
            _UCRtfDocDsgnContainer.TxTC.ParagraphFormatDialog();
        }

        private void ContextMenu_Text_BulletsAndNumbering_Click(object sender, EventArgs e)
        {
            this._UCRtfDocDsgnContainer.TxTC.ListFormatDialog();
        }

        private void ContextMenu_Text_InsertTable_Click(object sender, EventArgs e)
        {
            this.InsertTable();
        }

        private void ContextMenu_Text_TableProperties_Click(object sender, EventArgs e)
        {
            // Any exception from the table dialog is caught and discarded, so this menu click
            // never shows an error.
            try
            {
                _UCRtfDocDsgnContainer.TxTC.TableFormatDialog();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Sets the context-menu items just before the menu opens. Cut uses CanCopy, the same flag
        /// as Copy.
        /// </summary>
        private void ContextMenu_Text_Popup(object sender, EventArgs e)
        {
            this.ContextMenu_Text_TableProperties.Enabled = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem() != null;
            // The table is fetched again for the merge test. The && stops the CanMergeCells call
            // when there is no table.
            this.ContextMenu_Text_TableMerge.Enabled = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem() != null &&
                _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().CanMergeCells;
            this.ContextMenu_Text_Cut.Enabled = _UCRtfDocDsgnContainer.TxTC.CanCopy;
            this.ContextMenu_Text_Copy.Enabled = _UCRtfDocDsgnContainer.TxTC.CanCopy;
            this.ContextMenu_Text_Paste.Enabled = _UCRtfDocDsgnContainer.TxTC.CanPaste;
        }
        #endregion

        #region Handlers: Tools.Images

        private void ContextMenu_Images_Popup(object sender, EventArgs e)
        {
            this.ContextMenu_Images_Cut.Enabled = _UCRtfDocDsgnContainer.TxTC.CanCopy;
            this.ContextMenu_Images_Copy.Enabled = _UCRtfDocDsgnContainer.TxTC.CanCopy;
            this.ContextMenu_Images_Paste.Enabled = _UCRtfDocDsgnContainer.TxTC.CanPaste;
        }
        #endregion

        #region Handlers: Tools.TextFrames

        private void ContextMenu_TextFrames_Popup(object sender, EventArgs e)
        {
            this.ContextMenu_TextFrames_Cut.Enabled = _UCRtfDocDsgnContainer.TxTC.CanCopy;
            this.ContextMenu_TextFrames_Copy.Enabled = _UCRtfDocDsgnContainer.TxTC.CanCopy;
            this.ContextMenu_TextFrames_Paste.Enabled = _UCRtfDocDsgnContainer.TxTC.CanPaste;
        }

        private void ContextMenu_Images_Cut_Click(object sender, EventArgs e)
        {
            this.Cut();
        }

        private void ContextMenu_TextFrames_Copy_Click(object sender, EventArgs e)
        {
            this.Copy();
        }

        private void ContextMenu_TextFrames_Paste_Click(object sender, EventArgs e)
        {
            this.Paste();
        }

        private void ContextMenu_TextFrames_FormatTextFrame_Click(object sender, EventArgs e)
        {
            if (_UCRtfDocDsgnContainer.TxTC.TextFrameAttributesDialog() == DialogResult.OK)
                _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
        }
        #endregion

        #endregion

        /// <summary>
        /// Opens a header or footer for editing in the current section. An existing footer is
        /// chosen before an existing header. If there is neither, a header is added.
        /// </summary>
        public void ViewHeadersAndFooters()
        {
            try
            {
                Section section = _UCRtfDocDsgnContainer.TxTC.Sections.GetItem();
                HeaderFooter headfoot = null;
                if (section.HeadersAndFooters.GetItem(HeaderFooterType.Footer) != null)
                {
                    headfoot = section.HeadersAndFooters.GetItem(HeaderFooterType.Footer);
                }
                else if (section.HeadersAndFooters.GetItem(HeaderFooterType.Header) != null)
                {
                    headfoot = section.HeadersAndFooters.GetItem(HeaderFooterType.Header);
                }
                else
                {
                    section.HeadersAndFooters.Add(HeaderFooterType.Header);
                    // The activation style is set only on the path that creates a header. It shows
                    // both header and footer and turns off the control's warning.
                    _UCRtfDocDsgnContainer.TxTC.HeaderFooterActivationStyle = TXTextControl.HeaderFooterActivationStyle.ShowBoth | TXTextControl.HeaderFooterActivationStyle.NoWarning;
                    headfoot = section.HeadersAndFooters.GetItem(HeaderFooterType.Header);
                }
                headfoot.Activate();
            }
            catch (Exception exp)
            {
                // Any failure, such as no section at the caret, is shown as a message box instead
                // of being thrown to the caller.
                MessageBox.Show(exp.Message, "Не вдалося!");
            }

        }

        #region Раздел Методов для выполнения операций КОПИЯ, ВСТАВИТЬ, ПЕЧАТЬ, ПРЕДПРОСМОТР
        public void Print()
        {
            // The document title is passed to the control as the print job title.
            _UCRtfDocDsgnContainer.TxTC.Print(_TxFileHandler.DocumentTitle);
        }

        public void PrintPreview()
        {
            _UCRtfDocDsgnContainer.TxTC.PrintPreview(_TxFileHandler.DocumentTitle);
        }

        public void Cut()
        {
            _UCRtfDocDsgnContainer.TxTC.Cut();
        }

        public void Copy()
        {
            _UCRtfDocDsgnContainer.TxTC.Copy();
        }

        public void Paste()
        {
            _UCRtfDocDsgnContainer.TxTC.Paste();
        }

        /// <summary>
        /// Undo and redo can add or remove text fields, so the tree highlighting is recalculated
        /// after each.
        /// </summary>
        public void Undo()
        {
            _UCRtfDocDsgnContainer.TxTC.Undo();
            LightFieldsInTree();
        }

        public void Redo()
        {
            _UCRtfDocDsgnContainer.TxTC.Redo();
            LightFieldsInTree();
        }

        public void Find()
        {
            _UCRtfDocDsgnContainer.TxTC.Find();
        }
        #endregion

        #region Методы - обсаботчики операций из консоле инструментов

        /// <summary>
        /// Shows the table insert dialog bound to the editor and marks the document dirty only when
        /// it returns OK.
        /// </summary>
        private void InsertTable()
        {
            if (new FormInsertRTFTable() { Tx = _UCRtfDocDsgnContainer.TxTC }.ShowDialog() == DialogResult.OK)
            {
                _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
            }
        }

        /// <summary>
        /// Inserts a dynamic table. Nothing happens in the MOriented view, inside a text frame, or
        /// where no table can be added.
        /// </summary>
        private void InsertDocTable()
        {
            if (_CurrentView == ViewKind.MOriented)
                return;
            if (_UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem() != null)
            {
                return;
            }
            if (_UCRtfDocDsgnContainer.TxTC.Tables.CanAdd == false)
            {
                // When a table cannot be added at the caret, the selection is replaced by a space
                // and the check is repeated once. Only if it still fails does the method give up.
                _UCRtfDocDsgnContainer.TxTC.Selection.Text = " ";
                if (_UCRtfDocDsgnContainer.TxTC.Tables.CanAdd == false)
                    return;
            }
            Table RTable = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem();
            // A dynamic table cannot be placed inside another dynamic table, so the user is told
            // and nothing is inserted.
            if (RTable != null && RTable.ID >= START_DYN_TBL)
            {
                MsgBox.Show("Неможна додати динамічну таблицю у іншу динамічну таблицю",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int CollCount, RowCount;
            FormInsertRTFTable.RunFormInsertTable(out CollCount, out RowCount);

            // A count of -1 from the dialog means nothing is inserted.
            if (CollCount != -1 && RowCount != -1)
            {
                // The input position is saved here and restored in finally, because selecting each
                // cell below moves the caret.
                InputPosition mapos2 = _UCRtfDocDsgnContainer.TxTC.InputPosition;
                try
                {

                    // The lock flag is raised while the tables are built and cleared in finally,
                    // so it never stays set after an exception.
                    this._LockInputPositionChanged = true;
                    _UCRtfDocDsgnContainer.TxTC.SuspendLayout();

                    // All columns of both new tables get a 1-unit border on every side.
                    TableCellFormat cf = new TableCellFormat();
                    cf.BottomBorderWidth = 1;
                    cf.TopBorderWidth = 1;
                    cf.RightBorderWidth = 1;
                    cf.LeftBorderWidth = 1;

                    _UCRtfDocDsgnContainer.TxTC.Sections.Add(SectionBreakKind.BeginAtNewPage);    // Добавление СЕКЦИИ


                    // The first table has one row and gets the next free ID, MaxTableIndex plus
                    // one. It is read back by that ID, which MaxTableIndex now returns.
                    _UCRtfDocDsgnContainer.TxTC.Tables.Add(1, CollCount, this.MaxTableIndex + 1);
                    foreach (TableColumn col in _UCRtfDocDsgnContainer.TxTC.Tables.GetItem(this.MaxTableIndex).Columns)
                    {
                        col.CellFormat = cf;
                    }
                    // One field is created per data cell. For example, 3 columns by 2 rows gives 6
                    // fields, TAB{n}_FIELD1 to TAB{n}_FIELD6.
                    PropertyXInfo PTabInfo = this.NewDocTable(CollCount * RowCount) as PropertyXInfo;

                    if (!_DynamicTablesNames.Contains(PTabInfo.Name))
                    {
                        _DynamicTablesNames.Add(PTabInfo.Name);
                    }

                    foreach (PropertyInfo pInfo in PTabInfo.PropertyTable)
                    {
                        AddToVisibleFields(pInfo.Name);
                    }
                    // The new table property is also added to the MOriented view at its current
                    // input position.
                    _UCMOriented.AddTableInCurrentInputPosition(PTabInfo, null);

                    // The data table is added after the first table with the following ID. For
                    // example, if the first table took ID M, this one takes M+1, and that ID is
                    // stored under TABLE_ID.
                    _UCRtfDocDsgnContainer.TxTC.Tables.Add(RowCount, CollCount, this.MaxTableIndex + 1);
                    foreach (TableColumn col in _UCRtfDocDsgnContainer.TxTC.Tables.GetItem(this.MaxTableIndex).Columns)
                    {
                        col.CellFormat = cf;
                    }
                    int nID = this.MaxTableIndex;
                    PTabInfo.ExtendedProperties.Add(TABLE_ID, nID);

                    // The document is marked dirty with false as the undo argument, since this
                    // insert is made up of many steps.
                    _TxFileHandler.setDocumentDirty(true, false);
                    int index = 0;
                    // Cells of the data table are walked in order, so field k lands in the k-th
                    // cell counting from row 1 column 1. Example with CollCount 3: cell (2,1)
                    // takes the fourth field.
                    foreach (TableCell cell in _UCRtfDocDsgnContainer.TxTC.Tables.GetItem(nID).Cells)
                    {
                        // Each cell is selected before its field is added, so the field is
                        // inserted into that cell.
                        cell.Select();

                        // Fields are highlighted and cannot be edited. Their text is the property
                        // name between the field delimiter characters.
                        TextField field = new TextField()
                        {
                            Text = (PTabInfo.PropertyTable.GetValue(index) as PropertyXInfo).Name.AddLeftAndRightCharField(),
                            HighlightMode = TXTextControl.HighlightMode.Always,
                            HighlightColor = _HighlightColor,
                            Editable = false,
                            DoubledInputPosition = true
                        };
                        _UCRtfDocDsgnContainer.TxTC.TextFields.Add(field);
                        index += 1;
                    }
                }
                finally
                {
                    this._LockInputPositionChanged = false;
                    // The caret returns to where it was before the insert. Action states and tree
                    // highlighting are refreshed before layout resumes.
                    _UCRtfDocDsgnContainer.TxTC.InputPosition = mapos2;
                    this.SetEditActionsState();
                    this.LightFieldsInTree();
                    _UCRtfDocDsgnContainer.TxTC.ResumeLayout();
                }
            }
        }


        /// <summary>
        /// Returns the largest table ID in the editor that is above START_DYN_TBL. If no table has
        /// a larger ID, it returns START_DYN_TBL, so the first dynamic table gets START_DYN_TBL
        /// plus one.
        /// </summary>
        private int MaxTableIndex
        {
            get
            {
                int maxIndex = START_DYN_TBL;
                TableBaseCollection.TableEnumerator tblsEnum = _UCRtfDocDsgnContainer.TxTC.Tables.GetEnumerator();
                // A do-while loop is used, so Current is read before the first MoveNext. The null
                // check skips any entry that is not a Table.
                do
                {
                    Table tbl = tblsEnum.Current as Table;
                    if (tbl != null && tbl.ID > maxIndex)
                        maxIndex = tbl.ID;
                } while (tblsEnum.MoveNext());
                return maxIndex;
            }
        }

        /// <summary>
        /// Creates a table property in the document class and returns it. The parameter is the
        /// number of fields to create, and InsertDocTable passes columns times rows.
        /// </summary>
        private PropertyInfo NewDocTable(int collCount)
        {
            int i = 1;
            string nameFiltr = "TAB{0}";
            // Finds the first unused name starting at TAB1. For example, if TAB1 and TAB2 already
            // exist, the new table is named TAB3.
            for (; ZvitShared.TextControl.Utils.FindPropertyInfo(((Document)ActualRtfDoc).Class.Properties, string.Format(nameFiltr, i)) != null; ++i) { }

            string name = string.Format(nameFiltr, i);

            PropertyXInfo rootProp = new PropertyXInfo();
            rootProp.SetParam("name", name);
            rootProp.Description = string.Format("Таблиця {0}", i);
            rootProp.SetParam("type", TypeProperty.tpTable);
            // The table can be edited only on creation. It is added to the class before its child
            // fields are attached.
            rootProp.SetParam("editable", EEditableValue.evEditableOnCreate);

            ((Document)ActualRtfDoc).Class.AddPropertyInfo(rootProp);

            string tableName = name;
            ((Document)ActualRtfDoc).Class.SetParam("sort", false);
            // Fields are numbered from 1 and named after the table, such as TAB3_FIELD1. Each one
            // is plain text with MaxLength 0 and is flagged IN_EFORM.
            for (int j = 0; j < collCount; ++j)
            {
                PropertyXInfo newProp = new PropertyXInfo();
                newProp.Description = string.Format("Поле {0} таблиці {1}", j + 1, tableName);
                newProp.SetParam("name", name + "_FIELD" + string.Format("{0}", j + 1));
                newProp.MaxLength = 0;
                newProp.SetParam("type", TypeProperty.tpText);

                newProp.ExtendedProperties[IN_EFORM] = true;

                rootProp.AddPropertyInfo(newProp);
                rootProp.SetParam("sort", false);
            }
            // After all fields exist, the document initialises the new table by name and the
            // property descriptor is reset.
            ActualRtfDoc.InitNewTable(tableName);

            ResetPropertyDescriptor(rootProp);

            // The fields are mirrored as child nodes under the table's tree node. Each node gets a
            // fresh GUID key and refers to its field by name.
            UltraTreeNode parent = this.FindCreateTableNode(rootProp.Name);

            foreach (PropertyXInfo pInfo in rootProp.PropertyTable)
            {
                UltraTreeNode node = parent.Nodes.Add();
                node.Text = pInfo.Description;
                node.Key = Guid.NewGuid().ToString();
                node.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.RField, pInfo.Name);
            }

            // The data is flagged as modified before the table property is returned to
            // InsertDocTable.
            _DataModified = true;
            return rootProp;
        }


        #endregion

    }
}

/*
 * Handles clicks on the designer form's toolbar and carries out the chosen action. Each tool key
 * goes to one action on the rich-text control, the script editor, the structure tree or the
 * document model's attributes and numbering. Shared form state ties the helpers together.
 * `_NumerationChangeLock` stops numbering updates from re-entering themselves. `_DataModified`,
 * `_NumerationModified` and `_TxFileHandler`'s dirty flag record edits, and `_customColors` builds
 * up custom colors across color dialogs. The helpers below sync the numbering tools, switch the
 * debug start/stop buttons, comment or uncomment script lines, and insert a table column while
 * rescaling the other columns so the table keeps its overall width.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using TXTextControl;
using ZvitData;
using ZvitShared;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using ZvitInterface;
using ZvitClientInterface;
using ZvitShared.TextControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Ing = Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// Форма дизайнера редагування зворотних документів
    /// </summary>
    public partial class FormRTFDsgn : FormZBase
    {
        #region Опрацювання панелі оформлення документу

        /// <summary>
        /// опрацювання подій панелі оформлення документу
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Routes the click by tool key to exactly one action; a key that matches no case does
            // nothing. A few cases use `return` instead of `break`, which only leaves the handler
            // early since nothing follows the switch.
            switch (e.Tool.Key)
            {
                case TOOL_ADD_FLD:
                    AddFld();
                    break;
                case TOOL_ADD_TABLE:
                    InsertTable();
                    break;
                case TOOL_ADD_DOC_TABLE:
                    InsertDocTable();
                    break;
                case TOOL_ADD_SPR:
                    AddSpr();
                    break;
                case TOOL_ADD_SYSFLD:
                    AddSysFld();
                    break;
                case TOOL_EDIT:
                    EditFld();
                    break;
                case TOOL_EDIT_TEMPLATE:
                    EditTempalteInfo();
                    break;
                case TOOL_INS_FLD:
                    // The field source defaults to the current document schema and is switched
                    // only when one of the two schema trees has focus. The document-schema tree is
                    // checked first, so it wins if both report focus.
                    var nDragType = TreeNodeDragType.CurDocShema;
                    if (_UCRtfDocDsgnContainer.TreeDocsShema.Focused)
                        nDragType = TreeNodeDragType.DocShemaList;
                    else if (_UCRtfDocDsgnContainer.SysDocsShema.Focused)
                        nDragType = TreeNodeDragType.SysShemaList;
                    InsertField(nDragType);
                    break;
                case TOOL_DEL:
                    DelFld();
                    break;
                case TOOL_SAVE:
                    Save();
                    break;
                case TOOL_SIGN_SETT:
                    ZvitInterface.SignInfo[] queue;
                    ZvitInterface.SignInfo[] queue1;
                    var isMapImages = ActualRtfDoc.Attributes.ContainsKey("isMapImages");
                    // Both current signer queues are read first, with null replaced by an empty
                    // array so the dialog always gets arrays. If the dialog returns false, the
                    // switch is left before anything on the document changes.
                    if (!FormRtfDocSignState.Edit(ZvitInterface.SignSettHelper.GetRTFDocSignQueue(ActualRtfDoc, ZvitInterface.RTFDocumentSignersSide.Personal) ?? new ZvitInterface.SignInfo[0],
                    ZvitInterface.SignSettHelper.GetRTFDocSignQueue(ActualRtfDoc, ZvitInterface.RTFDocumentSignersSide.Counterparty) ?? new ZvitInterface.SignInfo[0],
                    out queue, out queue1, ref isMapImages))
                        break;
                    // The personal queue is stored under "signqueue" together with a second name,
                    // "sign-queue-drfo-list". The counterparty queue goes under
                    // "sign-queue-receiver" with null passed for the second name.
                    SetSignerQueue(queue, "signqueue", "sign-queue-drfo-list");
                    SetSignerQueue(queue1, "sign-queue-receiver", null);
                    // The flag is kept as the presence of the "isMapImages" attribute, so it is
                    // added only when missing and removed only when present. This avoids a
                    // duplicate-key Add, and the stored value is the text of `true`.
                    if (isMapImages && !ActualRtfDoc.Attributes.ContainsKey("isMapImages"))
                        ActualRtfDoc.Attributes.Add("isMapImages", isMapImages.ToString());
                    else if (!isMapImages && ActualRtfDoc.Attributes.ContainsKey("isMapImages"))
                        ActualRtfDoc.Attributes.Remove("isMapImages");
                    // Once the dialog returns true the document is marked modified, even if every
                    // value was left as it was.
                    _DataModified = true;
                    break;
                // All three numbering keys share one handler, which reads the chosen scheme from
                // the clicked tool's key.
                case TlNumerationByYear:
                case TlNumerationByMonth:
                case TlNumNone:
                    SetNumberingProperty(e.Tool);
                    break;
                case TOOL_PRINT:
                    Print();
                    break;
                case TOOL_EXIT:
                    Close();
                    break;
                case TOOL_TEXT:
                    // These five tools select stage tabs by fixed index 0 to 4, so the order of
                    // tabs in `uTabStripStages` must match these keys.
                    uTabStripStages.SelectedTab = uTabStripStages.Tabs.GetItem(0);
                    break;
                case TOOL_STRUCT:
                    uTabStripStages.SelectedTab = uTabStripStages.Tabs.GetItem(1);
                    break;
                case TOOL_MORIENTED:
                    uTabStripStages.SelectedTab = uTabStripStages.Tabs.GetItem(2);
                    break;
                case TOOL_SCRIPT:
                    uTabStripStages.SelectedTab = uTabStripStages.Tabs.GetItem(3);
                    break;
                case TOOL_EDITPREVIEW:
                    uTabStripStages.SelectedTab = uTabStripStages.Tabs.GetItem(4);
                    break;
                case TlPrintPreview:
                    PrintPreview();
                    break;
                case TlEditCut:
                    Cut();
                    break;
                case TlEditCopy:
                    Copy();
                    break;
                case TlEditPaste:
                    Paste();
                    break;
                case TlEditDelete:
                    RemoveText();
                    break;
                case TlEditUndo:
                    Undo();
                    break;
                case TlEditRendo:
                    Redo();
                    break;
                case TlEditFind:
                    Find();
                    break;
                case TlEditColumns:
                    // Opens the same section format dialog used for page parameters and
                    // headers/footers, with argument 2; the result is not checked and the document
                    // is not marked dirty here.
                    _UCRtfDocDsgnContainer.TxTC.SectionFormatDialog(2);
                    break;
                case TlViewPageLayout:
                    _UCRtfDocDsgnContainer.TxTC.ViewMode = TXTextControl.ViewMode.PageView;
                    break;
                case TlViewDraft:
                    _UCRtfDocDsgnContainer.TxTC.ViewMode = TXTextControl.ViewMode.Draft;
                    break;
                case TlViewHeadersAndFooters:
                    ViewHeadersAndFooters();
                    break;
                case TlViewStatusBar:
                    // The status bar and both rulers are each toggled by flipping their current
                    // visibility.
                    _UCRtfDocDsgnContainer.StatusBar1.Visible = !_UCRtfDocDsgnContainer.StatusBar1.Visible;
                    break;
                case TlViewHorizontalRuler:
                    _UCRtfDocDsgnContainer.RulerBar1.Visible = !_UCRtfDocDsgnContainer.RulerBar1.Visible;
                    break;
                case TlViewVerticalRuler:
                    _UCRtfDocDsgnContainer.RulerBar2.Visible = !_UCRtfDocDsgnContainer.RulerBar2.Visible;
                    break;
                case TlFormatCharacter:
                    // The formatting dialogs below mark the document dirty only when the user
                    // confirms with OK, passing the control's current undo state along.
                    if (_UCRtfDocDsgnContainer.TxTC.FontDialog() == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlFormatParagraph:
                    if (_UCRtfDocDsgnContainer.TxTC.ParagraphFormatDialog() == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlFormatTabs:
                    if (_UCRtfDocDsgnContainer.TxTC.TabDialog() == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlFormatAttributes:
                    if (_UCRtfDocDsgnContainer.TxTC.ListFormatDialog() == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlFormatIncreaseLevel:
                    // Going one list level deeper also widens the left indent by one hanging
                    // indent; for example level 1 with left indent 360 and hanging 360 becomes
                    // level 2 with left indent 720.
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Level = _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Level + 1;
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.LeftIndent = _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.LeftIndent + _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.HangingIndent;
                    break;
                case TlFormatDecreaseLevel:
                    // The guard keeps the level at 1 or higher, and the indent step is undone in
                    // the same way it is applied when increasing.
                    if (_UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Level > 1)
                    {
                        _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Level = _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Level - 1;
                        _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.LeftIndent = _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.LeftIndent - _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.HangingIndent;
                    }
                    break;
                case TlFormatArabicNumbers:
                    // Each numbering style sets the list type to Numbered before the number
                    // format, so plain or bulleted text becomes a numbered list in that style.
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Type = TXTextControl.ListType.Numbered;
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.ArabicNumbers;
                    break;
                case TlFormatCapitalLetters:
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Type = TXTextControl.ListType.Numbered;
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.CapitalLetters;
                    break;
                case TlFormatLetters:
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Type = TXTextControl.ListType.Numbered;
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.Letters;
                    break;
                case TlFormatRomanNumbers:
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Type = TXTextControl.ListType.Numbered;
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.RomanNumbers;
                    break;
                case TlFormatSmallRomanNumbers:
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Type = TXTextControl.ListType.Numbered;
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.SmallRomanNumbers;
                    break;
                case TlFormatBullets:
                    // Bullets change only the list type; the selection's number format is left
                    // untouched.
                    _UCRtfDocDsgnContainer.TxTC.Selection.ListFormat.Type = TXTextControl.ListType.Bulleted;
                    break;
                case TlFormatHeadersAndFooters:
                    if (_UCRtfDocDsgnContainer.TxTC.SectionFormatDialog(1) == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlFormatStyles:
                    if (_UCRtfDocDsgnContainer.TxTC.FormattingStylesDialog() == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlFormatImage:
                    if (_UCRtfDocDsgnContainer.TxTC.ImageAttributesDialog() == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlFormatTextFrame:
                    if (_UCRtfDocDsgnContainer.TxTC.TextFrameAttributesDialog() == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlFormatTextColor:
                    // Each color tool creates a new dialog and appends the current color to
                    // `_customColors` until the list holds 16 entries; after that the list stops
                    // growing. Colors are converted with `ColorToBGR` because
                    // `ColorDialog.CustomColors` holds colors as BGR integers.
                    _colorDialog = new ColorDialog();
                    if (_customColors.Count < 16)
                        _customColors.Add(ColorToBGR(_UCRtfDocDsgnContainer.TxTC.Selection.ForeColor));
                    _colorDialog.CustomColors = _customColors.ToArray();
                    _colorDialog.Color = _UCRtfDocDsgnContainer.TxTC.Selection.ForeColor;

                    // The chosen color is applied only on OK, and none of the three color tools
                    // marks the document dirty.
                    if (_colorDialog.ShowDialog() == DialogResult.OK)
                        _UCRtfDocDsgnContainer.TxTC.Selection.ForeColor = _colorDialog.Color;
                    break;

                case TlFormatTextBackgroundColor:
                    // Same steps as the text color case, but reading and writing the selection's
                    // text background color.
                    _colorDialog = new ColorDialog();

                    if (_customColors.Count < 16)
                        _customColors.Add(ColorToBGR(_UCRtfDocDsgnContainer.TxTC.Selection.TextBackColor));
                    _colorDialog.CustomColors = _customColors.ToArray();
                    _colorDialog.Color = _UCRtfDocDsgnContainer.TxTC.Selection.TextBackColor;

                    if (_colorDialog.ShowDialog() == DialogResult.OK)
                        _UCRtfDocDsgnContainer.TxTC.Selection.TextBackColor = _colorDialog.Color;
                    break;

                case TlFormatDocumentBackgroundColor:
                    // Same steps again, applied to the whole control's background color instead of
                    // the selection.
                    _colorDialog = new ColorDialog();

                    if (_customColors.Count < 16)
                        _customColors.Add(ColorToBGR(_UCRtfDocDsgnContainer.TxTC.BackColor));
                    _colorDialog.CustomColors = _customColors.ToArray();
                    _colorDialog.Color = _UCRtfDocDsgnContainer.TxTC.BackColor;

                    if (_colorDialog.ShowDialog() == DialogResult.OK)
                        _UCRtfDocDsgnContainer.TxTC.BackColor = _colorDialog.Color;
                    break;

                case TlInsertImage:
                    InsertImage();
                    break;
                case TlInsertFrame:
                    InsertFrame();
                    break;
                case TlTblGrouping:
                    SetupTableGrouping();
                    break;
                case TlInsertFile:
                    {
                        // Input-position handling is locked while a file is inserted. An insert
                        // failure is reported with its innermost exception message, and the lock
                        // is cleared after both the success and the failure path.
                        _LockInputPositionChanged = true;
                        try
                        {
                            _TxFileHandler.Insert();
                        }
                        catch (Exception ex)
                        {
                            MsgBox.Show("При вставці файла виникла помилка:" + ex.GetBaseException().Message);
                        }
                        _LockInputPositionChanged = false;
                        break;
                    }
                case TlInsertTextFrame:
                    {
                        // Adds a fixed-size 2000 by 1000 text frame, centered horizontally, with
                        // -1 as the position argument, and pushes the surrounding text aside.
                        TextFrame newFrame = new TextFrame(new Size(2000, 1000));
                        _UCRtfDocDsgnContainer.TxTC.TextFrames.Add(newFrame, TXTextControl.HorizontalAlignment.Center, -1,
                                                  TextFrameInsertionMode.DisplaceText);
                        break;
                    }
                case TlInsertBreak:
                    // The break dialog gets the text control through its `Tx` property, while the
                    // page-number dialog below takes it in its constructor. Both mark the document
                    // dirty only on OK.
                    FormInsertRTFBreak frmBreak = new FormInsertRTFBreak();
                    frmBreak.Tx = _UCRtfDocDsgnContainer.TxTC;
                    if (frmBreak.ShowDialog() == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlInsertPageNumber:
                    FormInsertRTFPageNumber frmPage = new FormInsertRTFPageNumber(_UCRtfDocDsgnContainer.TxTC);
                    if (frmPage.ShowDialog() == DialogResult.OK)
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    break;
                case TlTableInsTab:
                    InsertTable();
                    break;
                case TlTableInsColLeft:
                    InsertColumn(TableAddPosition.Before);
                    break;
                case TlTableInsColRight:
                    InsertColumn(TableAddPosition.After);
                    break;
                case TlTableInsRowAbove:
                    // Inserts exactly one row above or below the current table row.
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().Rows.Add(TableAddPosition.Before, 1);
                    break;
                case TlTableInsRowBelow:
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().Rows.Add(TableAddPosition.After, 1);
                    break;
                case TlTableDelTab:
                    // Tables with an ID at or above `START_DYN_TBL` are tied to a document
                    // property through its `TABLE_ID` extended property. Such a table is deleted
                    // by selecting the matching top-level property node and running `DelFld`, so
                    // the property goes together with the table. Only root nodes of the structure
                    // tree are scanned and only the first match is used; with no match nothing is
                    // removed. Tables with lower IDs are removed directly from the text.
                    if (_UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID >= START_DYN_TBL)
                    {
                        foreach (UltraTreeNode nd in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
                        {
                            RTFTreeNodeData indata = nd.DataKey as RTFTreeNodeData;
                            if (indata.Kind == RTFTreeNodeKind.Property)
                            {
                                var p = ActualRtfDoc.Class.GetPropertyByName(indata.Data.ToString()) as PropertyXInfo;
                                if (_UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID == Convert.ToInt32(p.ExtendedProperties[TABLE_ID]))
                                {
                                    SelectNode(nd);
                                    DelFld();
                                    break;
                                }
                            }
                        }

                    }
                    else
                        _UCRtfDocDsgnContainer.TxTC.Tables.Remove();
                    break;
                case TlTableDelColumn:
                    // Column and row removal, splitting, merging and selection all act on the
                    // table at the current input position.
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().Columns.Remove();
                    break;
                case TlTableDelRow:
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().Rows.Remove();
                    break;
                case TlTableSplitAbove:
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().Split(TableAddPosition.Before);
                    break;
                case TlTableSplitBelow:
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().Split(TableAddPosition.After);
                    break;
                case TlTableMerge:
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().MergeCells();
                    break;
                case TlTableSelTab:
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().Select();
                    break;
                case TlTableSelCell:
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().Cells.GetItem().Select();
                    break;
                case TlTableSelRow:
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().Rows.GetItem().Select();
                    break;
                case TlTableGridLines:
                    // Grid lines are a single toggle for all tables in the control.
                    _UCRtfDocDsgnContainer.TxTC.Tables.GridLines = !_UCRtfDocDsgnContainer.TxTC.Tables.GridLines;
                    break;
                case TlTableProperties:
                    _UCRtfDocDsgnContainer.TxTC.TableFormatDialog();
                    break;
                case TOOL_FONT_ITALIC:
                    // This tool acts only in the edit-preview view. It takes the first
                    // `TXTextDesktopControlAdapter` found among the container panel's controls and
                    // asks its controller to insert a new document table row; if no such control
                    // exists, nothing happens.
                    if (_CurrentView != ViewKind.EditPreview) return;
                    TXTextDesktopControlAdapter txCtrl = null;
                    foreach (Control ctrl in _UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls)
                        if (ctrl is TXTextDesktopControlAdapter)
                        {
                            txCtrl = ctrl as TXTextDesktopControlAdapter;
                            break;
                        }

                    if (txCtrl == null) return;
                    txCtrl.Controller.InsertNewDocTableRow();
                    break;
                case TlSwitchHF:
                    SwitchBetweenHeaderAndFooter();
                    break;
                case TlGoToNormalHF:
                    GoToDefault();
                    break;
                case TlGoToFirstHF:
                    GoToFirstPage();
                    break;
                case TlRemoveHF:
                    RemoveHeaderFooter();
                    break;
                case TlPageParams:
                    _UCRtfDocDsgnContainer.TxTC.SectionFormatDialog(0);
                    break;
                case TlViewSystemStructure:
                    _UCRtfDocDsgnContainer.ShowClosePane("DockSysStructPanel");
                    break;
                case TlComment:
                    AddDelComment(true);
                    break;
                case TlUncomment:
                    AddDelComment(false);
                    break;
                case TlViewDockReestrStruct:
                    _UCRtfDocDsgnContainer.ShowClosePane("DockReestrStructPanel");
                    break;
                case TlStartDbg:
                    // The mode is assigned before the stage switch and before `EnableStartStop`,
                    // which reads `_SelectedMode` to decide which of start and stop to enable.
                    _SelectedMode = DsgnMode.DebugMode;
                    SwitchSelectedStage();
                    EnableStartStop();
                    break;
                case TlStopDbg:
                    _SelectedMode = DsgnMode.EditMode;
                    SwitchSelectedStage();
                    EnableStartStop();
                    break;
                case TlTableOddView:
                    {
                        // Only bound tables, those at or above `START_DYN_TBL`, take part. The
                        // owning property is found the same way as in table deletion, and the
                        // state button's checked value is stored in it under `TABLE_ODD_VIEW`.
                        if (_UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID < START_DYN_TBL) return;
                        foreach (UltraTreeNode nd in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
                        {
                            RTFTreeNodeData indata = nd.DataKey as RTFTreeNodeData;
                            if (indata.Kind == RTFTreeNodeKind.Property)
                            {
                                PropertyXInfo p = ActualRtfDoc.Class.GetPropertyByName(indata.Data.ToString()) as PropertyXInfo;
                                if (_UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID == Convert.ToInt32(p.ExtendedProperties[TABLE_ID]))
                                {
                                    p.ExtendedProperties[TABLE_ODD_VIEW] = ((StateButtonTool)e.Tool).Checked;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case TlFormatHyperLink:
                case TlInsertHyperLink:
                    // Both hyperlink keys open the same dialog. Only when it reports a change are
                    // hyperlinks re-highlighted and the document marked dirty.
                    if (FormHyperLink.ShowForm(_UCRtfDocDsgnContainer.TxTC))
                    {
                        HighlightHyperlinks();
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    }
                    break;
                case TlEdiSettings:
                    ShowEDISettings();
                    break;
            }
        }
        #endregion Опрацювання панелі оформлення документу
        #region Функції

        #region Нумерація
        /// <summary>
        /// Any call that arrives while `_NumerationChangeLock` is positive returns at once, so the
        /// checkbox changes made inside cannot recurse into this method. The counter is raised
        /// inside the try, and the finally lowers it again even if an exception is thrown.
        /// </summary>
        void SetNumberingProperty(ToolBase tool)
        {
            if (_NumerationChangeLock > 0) return;
            try
            {
                _NumerationChangeLock++;
                // Makes the three numbering tools act like radio buttons: only the tool whose key
                // matches the clicked one stays checked.
                foreach (var tlName in new string[] { TlNumNone, TlNumerationByMonth, TlNumerationByYear })
                    (tbManager.Tools[tlName] as StateButtonTool).Checked = tlName == tool.Key;

                // `_NumerationModified` compares against the scheme as it was before this click.
                // For example, clicking By Year when the scheme is already By Year sets the flag
                // to false.
                var oldnum = ActualRtfDoc.NumerationScheme;
                switch (tool.Key)
                {
                    case TlNumNone:
                        ActualRtfDoc.NumerationScheme = NumerationType.None;
                        break;
                    case TlNumerationByMonth:
                        ActualRtfDoc.NumerationScheme = NumerationType.ByMonth;
                        break;
                    case TlNumerationByYear:
                        ActualRtfDoc.NumerationScheme = NumerationType.ByYear;
                        break;
                }
                _NumerationModified = ActualRtfDoc.NumerationScheme != oldnum;
            }
            finally
            {
                // Lowering the counter in finally keeps an exception from leaving numbering
                // updates locked for good.
                _NumerationChangeLock--;
            }
        }
    
        /// <summary>
        /// Brings the three numbering tools in line with the document's current scheme and hides
        /// the "pmNumeration" tool. It uses the same lock so that checking the tools here does not
        /// feed back into `SetNumberingProperty`.
        /// </summary>
        void InitNumberingTools()
        {
            if (_NumerationChangeLock > 0) return;
            try
            {
                _NumerationChangeLock++;
                tbManager.Tools["pmNumeration"].SharedProps.Visible = false;
                (tbManager.Tools[TlNumNone] as StateButtonTool).Checked = ActualRtfDoc.NumerationScheme == NumerationType.None;
                (tbManager.Tools[TlNumerationByMonth] as StateButtonTool).Checked = ActualRtfDoc.NumerationScheme == NumerationType.ByMonth;
                (tbManager.Tools[TlNumerationByYear] as StateButtonTool).Checked = ActualRtfDoc.NumerationScheme == NumerationType.ByYear;
            }
            finally
            {
                _NumerationChangeLock--;
            }
        }
        #endregion
        /// <summary>
        /// Exactly one of the start and stop debug tools is enabled at any time: stop while in
        /// debug mode, start otherwise.
        /// </summary>
        void EnableStartStop()
        {
            if (_SelectedMode == DsgnMode.DebugMode)
            {
                tbManager.Tools[TlStopDbg].SharedProps.Enabled = true;
                tbManager.Tools[TlStartDbg].SharedProps.Enabled = false;
            }
            else
            {
                tbManager.Tools[TlStartDbg].SharedProps.Enabled = true;
                tbManager.Tools[TlStopDbg].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Comments out or uncomments every script line touched by the selection, from its starting
        /// line to its ending line inclusive, using an apostrophe as the comment character. For
        /// example, "  x = 1" becomes "  'x = 1" and then back again. Blank and whitespace-only
        /// lines are skipped because no non-whitespace character is ever found on them.
        /// </summary>
        void AddDelComment(bool add)
        {
            // get the start and end line number from the current selection 
            int StartLine = _UCRtfDocDsgnContainer.EdVBScript.Selection.Range.StartingLine.Number;
            int EndLine = _UCRtfDocDsgnContainer.EdVBScript.Selection.Range.EndingLine.Number;

            // for every line in the selection: 
            // insert or remove the comment character
            // before the first non-whitespace character
            for (int i = StartLine; i < EndLine + 1; ++i)
            {
                // Each line's text is read again inside the loop, after earlier lines may already
                // have been edited.
                string sLine = _UCRtfDocDsgnContainer.EdVBScript.Lines[i].Text;
                for (int c = 0; c < sLine.Length; c++)
                {
                    if (!char.IsWhiteSpace(sLine, c))
                    {
                        if (add)
                            _UCRtfDocDsgnContainer.EdVBScript.InsertText(_UCRtfDocDsgnContainer.EdVBScript.Lines[i].StartPosition + c, "'");
                        else
                        {
                            // When removing, a line whose first non-whitespace character is not an
                            // apostrophe is left unchanged.
                            if (sLine[c] != '\'') break;
                            var oldPos = _UCRtfDocDsgnContainer.EdVBScript.CurrentPos;
                            // The caret is placed just after the apostrophe so that deleting
                            // backward removes exactly that character.
                            _UCRtfDocDsgnContainer.EdVBScript.CurrentPos = _UCRtfDocDsgnContainer.EdVBScript.Lines[i].StartPosition + c + 1;
                            ((ScintillaNet.INativeScintilla)_UCRtfDocDsgnContainer.EdVBScript).DeleteBack();
                            // The saved caret is moved one place left to allow for the removed
                            // character.
                            _UCRtfDocDsgnContainer.EdVBScript.CurrentPos = oldPos - 1;
                        }
                        break;
                    }
                }
            }
        }

        #endregion
        //Дублирование колонки в таблице
        void InsertColumn(TableAddPosition pos)
        {
            //последняя колонка
            Table table = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem();
            // Columns are numbered from 1, so the last column is fetched by the count, and `last`
            // is the table's right edge: that column's position plus its width.
            int last = table.Columns.GetItem(table.Columns.Count).Position + table.Columns.GetItem(table.Columns.Count).Width;

            Dictionary<int, int> d = new Dictionary<int, int>();
            // The current column number is clamped up to 1. In the special case of column 1 with
            // zero width while inserting after, it is switched to column 3.
            TableColumn tcol = table.Columns.GetItem();
            //Обробка для випадку, коли поточна колонка не вказана.
            int tblCol = tcol.Column;
            if (tblCol < 1)
                tblCol = 1;
            if (tblCol == 1 && tcol.Width == 0 && pos == TableAddPosition.After)
                tblCol = 3;

            // Builds `d`, which maps each column number after the insertion to its planned
            // position. Columns before the current one keep their place. The current one is
            // recorded twice: at its own number and position, and at the next number shifted by
            // its width. Every later column moves up one number and right by that same width. For
            // example, positions 0, 1000 and 2000 with widths of 1000 and current column 2 give
            // {1:0, 2:1000, 3:2000, 4:3000}.
            int oldCol = 0, newCol = 0;
            //Звільняємо місце у табличці для доданої колонки
            foreach (TableColumn tc in table.Columns)
            {
                if (tblCol == tc.Column)
                {
                    oldCol = 1;
                    newCol = tc.Width;
                    if (newCol == 0)
                        newCol = (table.Columns.GetItem(tblCol + 1).Position + table.Columns.GetItem(tblCol + 1).Width) - tc.Position;
                    d.Add(tc.Column, tc.Position);
                }
                d.Add(tc.Column + oldCol, tc.Position + newCol);
            }
            int tcol_w = tcol.Width;
            if (tcol_w == 0 && tcol.Column < table.Columns.Count)
                tcol_w = (table.Columns.GetItem(tcol.Column + 1).Position + table.Columns.GetItem(tcol.Column + 1).Width) - tcol.Position;

            // The scale factor shrinks the widened layout back to the original right edge. For
            // example, `last` = 3000 and `tcol_w` = 1000 give 0.75, so the positions 0, 1000, 2000
            // and 3000 become 0, 750, 1500 and 2250.
            float factor = (float)last / (float)(last + tcol_w);

            //Додаємо колонку у таблицю
            table.Columns.Add(pos);

            // The new column is looked up at tblCol or the column number after it, chosen by the
            // insert direction. If it reports width 0, its width is taken from the gap to the
            // following column.
            TableColumn newcol = table.Columns.GetItem((tblCol + (pos == TableAddPosition.After ? 1 : 0))); //Созданная колонка

            int newcol_w = newcol.Width;

            // As above, a zero-width new column is measured from its own position to the right
            // edge of the column after it.
            if (newcol_w == 0)
                newcol_w = (table.Columns.GetItem(newcol.Column + 1).Position + table.Columns.GetItem(newcol.Column + 1).Width) - newcol.Position;
            //У поточній колонці встановлюємо нову ширину
            table.Columns.GetItem(tblCol).Width = newcol_w;
            //Уводимо всі колонки на свої місця
            foreach (TableColumn tc in table.Columns)
            {
                // Each column moves to its planned position multiplied by the factor, rounded to
                // the nearest integer. Only the last column's width is also scaled, which keeps
                // the table's right edge near `last`; in the example, 2250 plus 750 gives 3000.
                tc.Position = Convert.ToInt32((d[tc.Column] * factor));
                if (tc.Column == table.Columns.Count)
                    tc.Width = Convert.ToInt32(tc.Width * factor);
            }           
        }
    }
}

/*
 * Drives the toolbar, context menus, drag and drop and change tracking for the TX Text Control
 * editor hosted in _UCRtfDocDsgnContainer. SwitchStagesMenuTools sets the stage buttons from
 * ViewMenuActualStage. The text control's events send right clicks to one of three context menus,
 * and a drop either inserts a field from a dragged tree node or opens a dropped file. Caret moves
 * and edits refresh the toolbar through EnableToolbarButtons. DragEnter has to run before DragOver
 * and DragDrop, because it resets _TxTxFileDragDrop and decides CanDrop, while
 * _LockInputPositionChanged is shared between DragDrop and InputPositionChanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TXTextControl;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Properties;
using ZvitShared;
using ZvitClientInterface;
using ZvitData;
using Font = System.Drawing.Font;
using System.Xml.Serialization;

namespace EvreTix.RTFDoc.RTFDsgn
{
    public partial class FormRTFDsgn : FormZBase
    {
        #region Overrides

        /// <summary>
        /// Makes the toolbar match ViewMenuActualStage: the button of the active stage is checked
        /// and disabled, and the other four stage buttons are enabled and unchecked.
        /// </summary>
        private void SwitchStagesMenuTools()
        {
            try
            {
                // The click handler is detached while Checked and Enabled are changed, so any
                // ToolClick raised by these changes does not reach tbManager_ToolClick.
                tbManager.ToolClick -= tbManager_ToolClick;
                // There is no default case, so a stage value not listed below leaves every tool as
                // it was.
                switch (ViewMenuActualStage)
                {
                    case Stages.Stage1:
                        // Print is enabled in Stage1 and Stage2 only; Stage3, Stage4 and Stage5
                        // disable it.
                        tbManager.Tools[TOOL_PRINT].SharedProps.Enabled = true;

                        ((StateButtonTool)tbManager.Tools[TOOL_TEXT]).Checked = true;
                        tbManager.Tools[TOOL_TEXT].SharedProps.Enabled = false;

                        tbManager.Tools[TOOL_STRUCT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_STRUCT]).Checked = false;

                        tbManager.Tools[TOOL_MORIENTED].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_MORIENTED]).Checked = false;

                        tbManager.Tools[TOOL_SCRIPT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_SCRIPT]).Checked = false;

                        tbManager.Tools[TOOL_EDITPREVIEW].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_EDITPREVIEW]).Checked = false;
                        break;

                    case Stages.Stage2:
                        // Stage2 follows the same pattern with TOOL_STRUCT as the checked,
                        // disabled button.
                        tbManager.Tools[TOOL_PRINT].SharedProps.Enabled = true;

                        ((StateButtonTool)tbManager.Tools[TOOL_STRUCT]).Checked = true;
                        tbManager.Tools[TOOL_STRUCT].SharedProps.Enabled = false;

                        tbManager.Tools[TOOL_TEXT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_TEXT]).Checked = false;

                        tbManager.Tools[TOOL_MORIENTED].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_MORIENTED]).Checked = false;

                        tbManager.Tools[TOOL_SCRIPT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_SCRIPT]).Checked = false;

                        tbManager.Tools[TOOL_EDITPREVIEW].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_EDITPREVIEW]).Checked = false;
                        break;

                    case Stages.Stage3:
                        // Stage3 makes TOOL_MORIENTED the checked, disabled button.
                        tbManager.Tools[TOOL_PRINT].SharedProps.Enabled = false;

                        ((StateButtonTool)tbManager.Tools[TOOL_MORIENTED]).Checked = true;
                        tbManager.Tools[TOOL_MORIENTED].SharedProps.Enabled = false;

                        tbManager.Tools[TOOL_TEXT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_TEXT]).Checked = false;

                        // TOOL_SCRIPT is enabled here, since Stage4 leaves it disabled
                        // as the checked button of that stage.
                        tbManager.Tools[TOOL_SCRIPT].SharedProps.Enabled = true;

                        tbManager.Tools[TOOL_STRUCT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_STRUCT]).Checked = false;

                        ((StateButtonTool)tbManager.Tools[TOOL_SCRIPT]).Checked = false;

                        tbManager.Tools[TOOL_EDITPREVIEW].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_EDITPREVIEW]).Checked = false;
                        break;
                   
                    case Stages.Stage4:
                        // Stage4 makes TOOL_SCRIPT the checked, disabled button.
                        tbManager.Tools[TOOL_PRINT].SharedProps.Enabled = false;

                        ((StateButtonTool)tbManager.Tools[TOOL_SCRIPT]).Checked = true;
                        tbManager.Tools[TOOL_SCRIPT].SharedProps.Enabled = false;

                        tbManager.Tools[TOOL_TEXT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_TEXT]).Checked = false;

                        tbManager.Tools[TOOL_STRUCT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_STRUCT]).Checked = false;

                        tbManager.Tools[TOOL_MORIENTED].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_MORIENTED]).Checked = false;

                        tbManager.Tools[TOOL_EDITPREVIEW].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_EDITPREVIEW]).Checked = false;
                        break;
                    
                    case Stages.Stage5:
                        // Stage5 makes TOOL_EDITPREVIEW the checked, disabled button, and
                        // TOOL_SCRIPT is re-enabled and unchecked just as in Stage3.
                        tbManager.Tools[TOOL_PRINT].SharedProps.Enabled = false;

                        ((StateButtonTool)tbManager.Tools[TOOL_EDITPREVIEW]).Checked = true;
                        tbManager.Tools[TOOL_EDITPREVIEW].SharedProps.Enabled = false;

                        tbManager.Tools[TOOL_TEXT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_TEXT]).Checked = false;

                        tbManager.Tools[TOOL_STRUCT].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_STRUCT]).Checked = false;

                        tbManager.Tools[TOOL_SCRIPT].SharedProps.Enabled = true;

                        tbManager.Tools[TOOL_MORIENTED].SharedProps.Enabled = true;
                        ((StateButtonTool)tbManager.Tools[TOOL_MORIENTED]).Checked = false;

                        ((StateButtonTool)tbManager.Tools[TOOL_SCRIPT]).Checked = false;
                        break;
                }
            }
            finally
            {
                // Reattached in finally, so the handler is restored even if a tool lookup or a
                // StateButtonTool cast above throws.
                tbManager.ToolClick += tbManager_ToolClick;
            }
        }
        #endregion

        #region Events

        private void txTextControl_TextFrameRightClicked(object sender, TextFrameEventArgs e)
        {
            // TextFrames.GetItem() returns the frame at the current input position, or null, so
            // the text menu is shown outside a frame and the frame menu inside one; both open at
            // the mouse position converted to form coordinates.
            if (_UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem() == null)
                ContextMenu_Text.Show(this, PointToClient(Cursor.Position));
            else
                ContextMenu_TextFrames.Show(this, PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Right click on document shows context menu
        /// </summary>
        private void txTextControl_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseEventArgs coordinates are relative to the text control, which is why the menu
            // is shown with TxTC as its owner rather than the form.
            Point screenpt = new Point(e.X, e.Y);
            if (e.Button == MouseButtons.Right)
                ContextMenu_Text.Show(_UCRtfDocDsgnContainer.TxTC, screenpt);
        }

        private void txTC_ImageRightClicked(object sender, ImageEventArgs e)
        {
            // Unlike MouseDown, this handler takes the screen cursor position and converts it to
            // form client coordinates.
            ContextMenu_Images.Show(this, this.PointToClient(Cursor.Position));
        }

        private void txTextControl_DragDrop(object sender, DragEventArgs e)
        {
            // CanDrop was decided in DragEnter; when it is false the drop is ignored entirely.
            if (_TxTxFileDragDrop.CanDrop)
            {
                // Suppresses txTextControl_InputPositionChanged while the selection moves and text
                // is inserted, so the toolbar and document properties are not refreshed midway.
                _LockInputPositionChanged = true;
                try
                {
                    // A field drop needs both the tree node saved in _DragTreeNodeFieldStruct and
                    // string data; anything else is treated as a file drop.
                    if (_DragTreeNodeFieldStruct != null && e.Data.GetDataPresent(typeof(string)))
                    {
                        if (_UCRtfDocDsgnContainer.TxTC.TextFields.GetItem() != null)
                        {
                            // Moves the caret just past the field under it, with a zero-length
                            // selection, so the new field goes after it rather than inside it; for
                            // a field with Start 10 and Length 5 the caret goes to 15.
                            _UCRtfDocDsgnContainer.TxTC.Select(_UCRtfDocDsgnContainer.TxTC.TextFields.GetItem().Start + _UCRtfDocDsgnContainer.TxTC.TextFields.GetItem().Length, 0);
                        }
                        else if (_UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem() != null && _UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem().TextFields.GetItem() != null)
                        {
                            _UCRtfDocDsgnContainer.TxTC.Select(_UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem().TextFields.GetItem().Start + _UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem().TextFields.GetItem().Length, 0);
                        }

                        // Inserts at the caret, which stays where the user dropped it when no
                        // field was found above.
                        InsertField(_DragTreeNodeFieldStruct.DragType);
                        // Clearing the node means a later drag without a new tree node takes the
                        // file branch.
                        _DragTreeNodeFieldStruct = null;
                    }
                    else
                    {
                        // With unsaved changes the user is asked to save: Yes saves first, No
                        // opens the file without saving, and Cancel returns, where the finally
                        // block still clears the lock.
                        if (_TxFileHandler.DocumentDirty)
                        {
                            DialogResult res = MsgBox.Show(string.Format("Зберегти {0}?", _TxFileHandler.DocumentTitle), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (res == DialogResult.Yes)
                                _TxFileHandler.FileSave();
                            else if (res == DialogResult.Cancel)
                                return;
                        }

                        // The file name comes from the check made in DragEnter, not from the drop
                        // data.
                        _TxFileHandler.DocumentFileName = _TxTxFileDragDrop.FileName;
                        _TxFileHandler.FileOpen();
                    }
                }
                finally
                {
                    _LockInputPositionChanged = false;
                }
            }
        }
        private void txTextControl_DragEnter(object sender, DragEventArgs e)
        {
            // Clears the previous drag's result before this drag is checked, so CanDrop reflects
            // only the current drag.
            _TxTxFileDragDrop.Reset();

            // The same test as in DragDrop, so DragEnter and DragDrop choose the same branch for
            // one drag.
            if (e.Data.GetDataPresent(typeof(string)) && _DragTreeNodeFieldStruct != null)
            {
                _TxTxFileDragDrop.CheckDraggedTreeNode(_DragTreeNodeFieldStruct);
            }
            else
            {
                // The file list is read only when the drag is not a tree-node field drag.
                _TxTxFileDragDrop.CheckDraggedFiles((string[])e.Data.GetData(DataFormats.FileDrop));
            }
        }
        private void txTextControl_DragOver(object sender, DragEventArgs e)
        {
            if (_TxTxFileDragDrop.CanDrop)
            {
                // The effect is computed from the allowed effects and the modifier keys; when
                // CanDrop is false e.Effect is left untouched.
                e.Effect = _TxTxFileDragDrop.GetDragDropEffect(e.AllowedEffect, e.KeyState);
            }
        }

        private void txTextControl_InputPositionChanged(object sender, EventArgs e)
        {
            // True only while txTextControl_DragDrop runs.
            if (_LockInputPositionChanged)
                return;

            // The toolbar is refreshed on every caret move, even while a field is being edited.
            EnableToolbarButtons();

            // Document properties are reloaded only when no edit evaluation is running and the
            // caret is not inside a text field.
            if (!_EnterEditEvaluation && _UCRtfDocDsgnContainer.TxTC.TextFields.GetItem() == null) //Check if User is not in Editing Mode
            {
                SetInputForDocProps();
            }

        }

        private void txTextControl_Changed(object sender, EventArgs e)
        {
            SetDefaultFontAfterHyperLink();
            // CanUndo is passed along with the dirty flag on every change.
            _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
            EnableToolbarButtons();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Refreshes the edit actions, the header and footer tools and the hyperlink tools from the
        /// active header or footer and the current section.
        /// </summary>
        public void EnableToolbarButtons()
        {
            SetEditActionsState();

            // Without an active header or footer, all four header and footer tools are disabled in
            // the else branch below.
            if (m_ActiveHeaderFooter != null)
            {
                tbManager.Tools[TlSwitchHF].SharedProps.Enabled = true;
                tbManager.Tools[TlRemoveHF].SharedProps.Enabled = true;

                // For a plain Header or Footer, one of the two navigation tools is enabled:
                // TlGoToFirstHF when a Header is active and TlGoToNormalHF when a Footer is
                // active. Captions and images depend on whether the current section also has the
                // other part.
                if (m_ActiveHeaderFooter.Type == HeaderFooterType.Footer || m_ActiveHeaderFooter.Type == HeaderFooterType.Header)
                {
                    // Header active and the section has no Footer.
                    if (m_ActiveHeaderFooter.Type == HeaderFooterType.Header && _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer) == null)
                    {
                        tbManager.Tools[TlGoToNormalHF].SharedProps.Caption = "Перейти до попереднього...";
                        tbManager.Tools[TlGoToNormalHF].SharedProps.AppearancesSmall.Appearance.Image = Resources.hf_add;
                        tbManager.Tools[TlGoToFirstHF].SharedProps.Caption = "Вставити верхній колонтитул...";
                        tbManager.Tools[TlGoToNormalHF].SharedProps.Enabled = false;
                        tbManager.Tools[TlGoToFirstHF].SharedProps.Enabled = true;
                        
                    }
                    else if (m_ActiveHeaderFooter.Type == HeaderFooterType.Header && _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer) != null)
                    {
                        tbManager.Tools[TlGoToNormalHF].SharedProps.Caption = "Перейти до попереднього...";
                        tbManager.Tools[TlGoToFirstHF].SharedProps.AppearancesSmall.Appearance.Image = Resources.hf_goto_first;
                        tbManager.Tools[TlGoToFirstHF].SharedProps.Caption = "Перейти до наступного...";
                        tbManager.Tools[TlGoToNormalHF].SharedProps.Enabled = false;
                        tbManager.Tools[TlGoToFirstHF].SharedProps.Enabled = true;

                    }
                    else if (m_ActiveHeaderFooter.Type == HeaderFooterType.Footer && _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header) == null)
                    {
                        // Footer active and the section has no Header.
                        tbManager.Tools[TlGoToNormalHF].SharedProps.AppearancesSmall.Appearance.Image = Resources.hf_add;
                        tbManager.Tools[TlGoToNormalHF].SharedProps.Caption = "Додати верхній колонтитул...";
                        tbManager.Tools[TlGoToFirstHF].SharedProps.AppearancesSmall.Appearance.Image = Resources.hf_goto_first;
                        tbManager.Tools[TlGoToFirstHF].SharedProps.Caption = "Перейти до наступного...";
                        tbManager.Tools[TlGoToNormalHF].SharedProps.Enabled = true;
                        tbManager.Tools[TlGoToFirstHF].SharedProps.Enabled = false;
                    }
                    else if (m_ActiveHeaderFooter.Type == HeaderFooterType.Footer && _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header) != null)
                    {
                        // Footer active and the section also has a Header.
                        tbManager.Tools[TlGoToNormalHF].SharedProps.AppearancesSmall.Appearance.Image = Resources.hf_goto_normal;
                        tbManager.Tools[TlGoToNormalHF].SharedProps.Caption = "Перейти до попереднього...";
                        tbManager.Tools[TlGoToFirstHF].SharedProps.AppearancesSmall.Appearance.Image = Resources.hf_goto_first;
                        tbManager.Tools[TlGoToFirstHF].SharedProps.Caption = "Перейти до наступного...";
                        tbManager.Tools[TlGoToNormalHF].SharedProps.Enabled = true;
                        tbManager.Tools[TlGoToFirstHF].SharedProps.Enabled = false;
                    }
                }
                else
                {
                    // Any other type, such as the first-page parts, resets both captions and
                    // computes each tool's state from the current section.
                    tbManager.Tools[TlGoToNormalHF].SharedProps.Caption = "Перейти до попереднього...";
                    tbManager.Tools[TlGoToFirstHF].SharedProps.Caption = "Перейти до наступного...";
                    // Enabled only when the section has no FirstPageHeader, spans at least two
                    // pages (GetNumberOfPages), and the active part is not a FirstPageHeader.
                    tbManager.Tools[TlGoToNormalHF].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstPageHeader) == null && GetNumberOfPages() >= 2 && !(m_ActiveHeaderFooter.Type == HeaderFooterType.FirstPageHeader);
                    // Enabled only when the section has no FirstPageFooter and the active part is
                    // not a FirstPageFooter; no page count is checked.
                    tbManager.Tools[TlGoToFirstHF].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstPageFooter) == null && !(m_ActiveHeaderFooter.Type == HeaderFooterType.FirstPageFooter);
                }
                
            }
            else
            {
                tbManager.Tools[TlSwitchHF].SharedProps.Enabled = false;
                tbManager.Tools[TlGoToNormalHF].SharedProps.Enabled = false;
                tbManager.Tools[TlGoToFirstHF].SharedProps.Enabled = false;
                tbManager.Tools[TlRemoveHF].SharedProps.Enabled = false;
            }

            // Insert depends on whether a link can be added at the current position, and Format
            // depends on whether a link is under the caret.
            tbManager.Tools[TlInsertHyperLink].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.HypertextLinks.CanAdd;
            tbManager.Tools[TlFormatHyperLink].SharedProps.Enabled = _UCRtfDocDsgnContainer.TxTC.HypertextLinks.GetItem() != null;
        }

        /// <summary>
        /// Counts the document's pages that belong to the section at the input position; with five
        /// pages in sections 1, 1, 2, 2, 2 and the caret in section 2 it returns 3.
        /// </summary>
        public int GetNumberOfPages()
        {
            int page_on_section = 0;

            // The loop indexes GetPages() from 1 up to and including Pages, calling GetPages()
            // again on each pass.
            for (int p = 1; p <= _UCRtfDocDsgnContainer.TxTC.Pages; p++)
            {
                if (_UCRtfDocDsgnContainer.TxTC.GetPages()[p].Section == _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().Number)
                    page_on_section += 1;
            }
            return page_on_section;
        }
        #endregion

    }
}

/*
 * Wraps a UCMOrientedBase editor around the RTF document taken from the document data, so the
 * document navigator can drive it through IRTFDocNavVisualControl. The editor's starting mode
 * follows the data's ReadOnly flag, and SetReadOnly switches it later. Record, reload and
 * system-field actions are forwarded to the editor, which is reloaded afterwards where the
 * document changed underneath it. ScrollToSection expands the group whose clause matches a section
 * identifier and collapses the others. The adapter owns both the editor and the document data and
 * disposes them together.
 */
using System.Collections.Generic;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using static ZvitData.RepDS;
using ZvitInterface;
using ZvitShared.Helpers;
using ToolBase = Infragistics.Win.UltraWinToolbars.ToolBase;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    class UcEDocRtfAdapter : IRTFDocNavVisualControl
    {
        #region Fields

        private UCMOrientedBase _EDocRtf;
        /// <summary>
        /// Owned by the adapter and disposed in Dispose after the editor.
        /// </summary>
        private ZDocumentImplData _DocImplData;

        #endregion Fields


        #region IRTFDocNavVisualControl Properties

        public bool ErrorListModified { get; set; }
        public bool NonVisual { get; set; }

        #endregion IRTFDocNavVisualControl Properties

        #region IRTFDocNavVisualControl Implementation

        public long CardCode
        {
            get { return _DocImplData.FCardCode; }
        }

        /// <summary>
        /// Always true for this adapter; the other adapters report false.
        /// </summary>
        public bool ExistDocReport
        {
            get { return true; }
        }

        public ZDocumentImplData DocImplData
        {
            get { return _DocImplData; }
        }

        #endregion IRTFDocNavVisualControl Implementation

        #region IRTFDocNavVisualControl Implementation

        public string NameDocument
        {
            get { return DocImplData.FDocumentName; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// GetDocumentInstance must return an RTFDocument, otherwise the cast throws. The editor
        /// starts read-only when the document data is read-only and in edit mode otherwise. It is
        /// then created hidden at the front of the panel's client area, or with no parent when the
        /// panel is null.
        /// </summary>
        public UcEDocRtfAdapter(ZDocumentImplData rtfReport, UltraPanel uPanel)
        {
            _DocImplData = rtfReport;

            var mode = UCMOrientedBase.Mode.EditMode;
            if (_DocImplData.ReadOnly)
            {
                mode = UCMOrientedBase.Mode.ReadOnlyMode;
            }

            _EDocRtf = new UCMOrientedBase((RTFDocument)rtfReport.GetDocumentInstance(), mode, true, false)
            {
                Parent = uPanel == null ? null : uPanel.ClientArea,
                Dock = System.Windows.Forms.DockStyle.Fill,
                CanOpWithMenuItems = true
            };
            _EDocRtf.Show();
            _EDocRtf.Visible = false;
            _EDocRtf.BringToFront();
        }

        #endregion Constructors

        #region NavVisualControl Methods

        public void Visible(bool b)
        {
            _EDocRtf.Visible = b;

            if (b)
            {
                _EDocRtf.FocusControl();
                _EDocRtf.BringToFront();
            }
        }

        public bool IsVisible()
        {
            return _EDocRtf.Visible;
        }

        /// <summary>
        /// Does nothing, and IsModified always reports false, so the navigator never sees unsaved
        /// changes from this adapter.
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// Only while visible, the adapter sets refresh_sysfld: shown, and enabled when not
        /// read-only. The editor then updates its own menu items.
        /// </summary>
        public void UpdateMenu()
        {
            if (_EDocRtf.Visible)
            {
                RTFDocMenus.UpdateMenuStatusVisible(true, "refresh_sysfld");
                RTFDocMenus.UpdateMenuStatusEnabled(!IsReadOnly(), "refresh_sysfld");
                _EDocRtf.UpdateMenu();
            }
        }

        #endregion NavVisualControl Methods

        #region IDisposable Members

        /// <summary>
        /// The editor is disposed before the document data it was built from. Both fields are
        /// nulled, so repeated calls are no-ops.
        /// </summary>
        public void Dispose()
        {
            if (_EDocRtf != null)
            {
                _EDocRtf.Dispose();
                _EDocRtf = null;
            }
            if (_DocImplData != null)
            {
                _DocImplData.Dispose();
                _DocImplData = null;
            }
        }

        #endregion

        public void SetReadOnly(bool b)
        {
            UCMOrientedBase.Mode mode;
            if (b)
            {
                mode = UCMOrientedBase.Mode.ReadOnlyMode;
            }
            else
            {
                mode = UCMOrientedBase.Mode.EditMode;
            }
            _EDocRtf.SetMode(mode);
        }

        public void SetCurrentEvent(ZvitInterface.LogEnum logEnum)
        {

        }

        public bool IsReadOnly()
        {
            return _EDocRtf.UCMode == UCMOrientedBase.Mode.ReadOnlyMode;
        }

        public bool IsNew()
        {
            return false;
        }

        public bool IsModified()
        {
            return false;
        }

        public bool IsNotationModified()
        {
            return !_DocImplData.Notation.CompareEmptyAndNullTheSame(_DocImplData.FCardData.IsNOTATIONNull() ? null : _DocImplData.FCardData.NOTATION);
        }

        public bool IsLinksModified()
        {
            return false;
        }

        public bool IsRdCardModified()
        {
            return false;
        }

        /// <summary>
        /// LoadRtf fetches a fresh document instance from the data before reloading, so the editor
        /// shows the current document. RefreshSysFields regenerates the fields on the data first
        /// and then reloads, so the displayed values match. Any other action is ignored, and true
        /// is always returned.
        /// </summary>
        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            switch (execAction)
            {
                case ExecAction.AddRec:
                    _EDocRtf.AddRec();
                    break;
                case ExecAction.DeleteRec:
                    _EDocRtf.DeleteRec();
                    break;
                case ExecAction.LoadRtf:
                    _EDocRtf.RtfDocImpl = (RTFDocument) DocImplData.GetDocumentInstance();
                    _EDocRtf.Reload();
                    break;
                case ExecAction.RefreshSysFields:
                    RTFDocMain.RefreshSysFields(DocImplData, true);
                    _EDocRtf.Reload();
                    break;
            }
            return true;
        }

        public DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false)
        {
            addedToSignRst = false;
            return _DocImplData.FDocSignData;
        }

        public void Delete()
        {

        }

        public void SetFilter(string navFilter)
        {

        }

        public string SaveMsg
        {
            get { return null; }
        }

        public void SelectEvent(ZvitInterface.RTFDoc.EventType eventType, long eventCode)
        {
            
        }
        
        public void SetFocus()
        {
            if (_EDocRtf != null)
            {
                _EDocRtf.FocusControl();
            }
        }
        
        /// <summary>
        /// Layout is suspended for the whole pass, and the finally block resumes it on both return
        /// paths.
        /// </summary>
        internal void ScrollToSection(ESection section, string sectionIdent)
        {
            try
            {        
                _EDocRtf.SuspendLayout();                    
                List<UltraExpandableGroupBox> groupBoxes = _EDocRtf.GetGroups();
                // ESection.NONE ignores sectionIdent and expands every group.
                if (section == ESection.NONE)
                {
                    foreach (var item in groupBoxes)
                        item.Expanded = true;
                    return;
                }
                // Only groups tagged with ItemData are changed; untagged groups keep their state.
                // The comparison ignores case, so "a1" matches clause "A1" and that group is
                // expanded and focused, while a group with clause "B2" is collapsed. If several
                // clauses match, each is expanded and the last one keeps focus.
                foreach (var item in groupBoxes)
                {
                    if (item.Tag != null && item.Tag is UCMOrientedBase.ItemData)
                    {
                        if (string.Compare(((UCMOrientedBase.ItemData)item.Tag).Clause, sectionIdent, true) == 0)
                        {
                            item.Expanded = true;
                            item.Focus();
                        }
                        else
                            item.Expanded = false;
                    }
                }
                return;
            }
            finally
            {
                _EDocRtf.ResumeLayout();
            }
        }
        
        #region IRTFDocNavVisualControl Members
        
        /// <summary>
        /// Always reads false and ignores any value set.
        /// </summary>
        public bool ModernView
        {
            get { return false; }
            set { }
        }

        public void BeforeClose()
        {
        }

        public void AppendixChanged(IList<RtfAppendixe> appendixItems)
        {
        }

        public void SetRefreshDelegate(System.Action callBack)
        {
        }

        public void SetContextMenuDelegate(System.Action callBack)
        {
        }
        #endregion
    }
}

/*
 * Adapts a document control to IRTFDocNavVisualControl so the viewer can treat it like any other
 * document view. The constructor creates the control from the document data and the main window,
 * docks it into the panel's client area and leaves it hidden. Visible(true) brings it forward with
 * focus and refreshed zoom. ExecuteAction handles only AddRec, through PDAppendixHelper, and
 * DeleteRec, through the control. UpdateMenu reflects the read-only flag and the active appendix
 * in the main window's menu, and Dispose releases the control and the document data.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using ZvitClientInterface.Client;
using static ZvitData.RepDS;
using Interface = EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitInterface;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    internal class UCWinCoCAdapter : IRTFDocNavVisualControl
    {
        private UCWinCoCDoc _EDoc;

        /// <summary>
        /// The adapter takes ownership: Dispose disposes this object.
        /// </summary>
        private ZDocumentImplData _DocImplData;

        /// <summary>
        /// Held outside the control so the read-only answer survives the control being released.
        /// </summary>
        private bool _ReadOnly;

        public long CardCode { get { return _DocImplData.FCardCode; } }

        public bool ExistDocReport { get { return true; } }

        public ZDocumentImplData DocImplData { get { return _DocImplData; } }

        public string NameDocument { get { return _DocImplData.FDocumentName; } }

        public string SaveMsg { get { return null; } }

        public bool ErrorListModified { get; set; }
        public bool ModernView { get; set; }

        public bool NonVisual { get; set; }

        public UCWinCoCAdapter(ZDocumentImplData doc, UltraPanel panel)
        {
            _DocImplData = doc;
            // The control fills the panel's client area. A null panel means no parent is set.
            _EDoc = new UCWinCoCDoc(doc, Globals.MainWindow) { Parent = panel?.ClientArea, Dock = System.Windows.Forms.DockStyle.Fill };
            // The control is shown once and hidden on the next line, so it starts invisible.
            _EDoc.Show();
            _EDoc.Visible = false;
            _EDoc.BringToFront();
            _EDoc.UpdateZoom();
        }

        public void BeforeClose()
        {
            _EDoc?.EndEdit();
        }


        public void Delete()
        {
        }

        /// <summary>
        /// Nulling each field after disposal means a later Dispose call disposes nothing twice.
        /// </summary>
        public void Dispose()
        {
            if (_EDoc != null)
            {
                _EDoc.Dispose();
                _EDoc = null;
            }
            if (_DocImplData != null)
            {
                _DocImplData.Dispose();
                _DocImplData = null;
            }
        }

        /// <summary>
        /// Returns false for any action it does not handle, so the caller can process it.
        /// </summary>
        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            switch (execAction)
            {
                case Interface.ExecAction.AddRec:
                    // RefreshView runs only after a successful add, and the helper's out message
                    // is dropped.
                    if (PDAppendixHelper.AddAppendix(_DocImplData.FCardCode, Globals.CurrentFirm, out string _, true))
                    {
                        Globals.MainWindow.RefreshView(true);
                    }
                    // AddRec always returns true, even when no appendix was added.
                    return true;
                case Interface.ExecAction.DeleteRec:
                    _EDoc?.DocView_DeleteAttachment(this, EventArgs.Empty);
                    return true;
                default:
                    return false;
            }
        }

        public bool IsLinksModified()
        {
            return false;
        }

        public bool IsRdCardModified()
        {
            return false;
        }

        public bool IsModified()
        {
            return false;
        }

        public bool IsNew()
        {
            return false;
        }

        public bool IsNotationModified()
        {
            // The typed accessor would throw on a DBNull column, so NOTATION is read only after
            // checking for null. The method returns true when CompareEmptyAndNullTheSame reports a
            // difference.
            return !_DocImplData.Notation.CompareEmptyAndNullTheSame(_DocImplData.FCardData.IsNOTATIONNull() ? null : _DocImplData.FCardData.NOTATION);
        }

        public bool IsReadOnly()
        {
            return _ReadOnly;
        }

        public bool IsVisible()
        {
            return _EDoc.Visible;
        }

        public void Save()
        {
            _EDoc?.EndEdit();
        }

        public void SelectEvent(ZvitInterface.RTFDoc.EventType eventType, long eventCode)
        {
        }

        public void SetCurrentEvent(LogEnum logEnum)
        {
        }

        public void SetFilter(string navFilter)
        {
        }

        public void SetFocus()
        {
            _EDoc?.Focus();
        }

        /// <summary>
        /// The flag is saved even if the control is null, so IsReadOnly and UpdateMenu keep
        /// working.
        /// </summary>
        public void SetReadOnly(bool val)
        {
            if (_EDoc != null)
                _EDoc.SetReadonly(val);
            _ReadOnly = val;
        }

        /// <summary>
        /// None of the arguments affect the result: the existing sign row is returned and
        /// addedToSignRst is false.
        /// </summary>
        public DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false)
        {
            addedToSignRst = false;
            return _DocImplData.FDocSignData;
        }

        public void UpdateMenu()
        {
            // Menu state is set only while this control is visible.
            if (!IsVisible())
                return;
            var item = Globals.MainWindow.GetMenuItemByName("add_rec");
            if (item != null)
            {
                item.SharedProps.Visible = false;
                item.SharedProps.Enabled = !IsReadOnly();
            }
            item = Globals.MainWindow.GetMenuItemByName("del_rec");

            if (item != null)
            {
                item.SharedProps.Visible = false;
                // Requires both editable mode and a non-null ActiveAppendixies. For example,
                // read-only true disables del_rec even when an appendix is active.
                item.SharedProps.Enabled = !IsReadOnly() && _EDoc.ActiveAppendixies != null;
            }
            item = Globals.MainWindow.GetMenuItemByName("add_docappendix");
            // The visibility of add_docappendix is not touched, only its Enabled state.
            if (item != null)
            {
                item.SharedProps.Enabled = !IsReadOnly();
            }
        }

        public void Visible(bool b)
        {
            _EDoc.Visible = b;
            // Focus and zoom are refreshed only when showing. Hiding just clears Visible.
            if (b)
            {
                _EDoc.BringToFront();
                _EDoc.Focus();
                _EDoc.UpdateZoom();
            }
        }

        public void AppendixChanged(IList<ZvitInterface.RtfAppendixe> appendixItems)
        {
            _EDoc?.SetAppendixItems(appendixItems);
        }

        public void SetRefreshDelegate(Action callBack)
        {
            _EDoc?.SetRefreshDelegate(callBack);
        }

        public void SetContextMenuDelegate(Action callBack)
        {
            _EDoc?.SetContextMenuDelegate(callBack);
        }
    }
}

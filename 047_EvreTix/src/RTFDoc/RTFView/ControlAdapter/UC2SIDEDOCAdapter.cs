/*
 * Hosts a document control inside a panel and exposes it through IRTFDocNavVisualControl, so the
 * viewer can drive it like other document views. The constructor builds the control with the
 * document data and the main window, docks it to fill the panel's client area and leaves it hidden
 * until Visible(true) is called. Most modification queries return fixed answers. Edits are
 * committed through EndEdit, record actions go either to PDAppendixHelper or to the control, and
 * UpdateMenu sets main-window menu items from the read-only flag and the control's active appendix
 * state. Dispose releases both the control and the document data.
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
    internal class UC2SIDEDOCAdapter : IRTFDocNavVisualControl
    {
        private UC2SIDEDoc _EDoc;

        /// <summary>
        /// Owned by the adapter once passed to the constructor: Dispose disposes it, so the caller
        /// should not dispose it again.
        /// </summary>
        private ZDocumentImplData _DocImplData;

        /// <summary>
        /// Kept apart from the control so IsReadOnly still answers after the control has been
        /// released.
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

        public UC2SIDEDOCAdapter(ZDocumentImplData doc, UltraPanel panel)
        {
            _DocImplData = doc;
            // A null panel leaves Parent null, so the control is created but not placed in any
            // container.
            _EDoc = new UC2SIDEDoc(doc, Globals.MainWindow) { Parent = panel?.ClientArea, Dock = System.Windows.Forms.DockStyle.Fill };
            // Show makes the control visible, and the next line hides it again, so a new adapter
            // starts hidden until Visible(true) is called.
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
        /// Each field is set to null after it is disposed, so a second Dispose call skips both
        /// branches.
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
        /// Returns true when this adapter handled the action and false for every other action,
        /// which tells the caller to handle it elsewhere.
        /// </summary>
        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            switch (execAction)
            {
                case Interface.ExecAction.AddRec:
                    // The out message is discarded. The view is refreshed only when the helper
                    // reports success.
                    if (PDAppendixHelper.AddAppendix(_DocImplData.FCardCode, Globals.CurrentFirm, out string _, true))
                    {
                        Globals.MainWindow.RefreshView(true);
                    }
                    // AddRec counts as handled even when the helper returns false.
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
            // A database-null NOTATION is passed as null instead of being read through the typed
            // accessor, which throws on DBNull in typed datasets. The result is true when the two
            // values differ under CompareEmptyAndNullTheSame.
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
        /// The flag is stored even when the control is already gone, so later UpdateMenu calls
        /// still honour it.
        /// </summary>
        public void SetReadOnly(bool val)
        {
            if (_EDoc != null)
                _EDoc.SetReadonly(val);
            _ReadOnly = val;
        }

        /// <summary>
        /// The parameters are not used. The document's existing sign row is returned, and
        /// addedToSignRst is always false.
        /// </summary>
        public DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false)
        {
            addedToSignRst = false;
            return _DocImplData.FDocSignData;
        }

        public void UpdateMenu()
        {
            // A hidden adapter leaves the menu items untouched.
            if (!IsVisible())
                return;
            var item = Globals.MainWindow.GetMenuItemByName("add_rec");
            if (item != null)
            {
                // The item is hidden, but its Enabled state is still kept in step with the
                // read-only flag.
                item.SharedProps.Visible = false;
                item.SharedProps.Enabled = !IsReadOnly();
            }
            item = Globals.MainWindow.GetMenuItemByName("del_rec");

            if (item != null)
            {
                item.SharedProps.Visible = false;
                // Enabled only when not read-only and an active appendix exists. For example, with
                // read-only false and ActiveAppendixies null, del_rec is disabled.
                item.SharedProps.Enabled = !IsReadOnly() && _EDoc.ActiveAppendixies != null;
            }
            item = Globals.MainWindow.GetMenuItemByName("add_docappendix");
            // Only Enabled is changed here, and the item's visibility is left as it was.
            if (item != null)
            {
                item.SharedProps.Enabled = !IsReadOnly();
            }
        }

        public void Visible(bool b)
        {
            _EDoc.Visible = b;
            // Hiding only clears Visible. Showing also brings the control to the front, gives it
            // focus and refreshes its zoom.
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

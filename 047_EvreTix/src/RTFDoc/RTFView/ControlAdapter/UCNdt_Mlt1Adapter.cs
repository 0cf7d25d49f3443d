/*
 * Wraps a document control in IRTFDocNavVisualControl so the viewer can show, hide, save and
 * dispose it like any other document view. The constructor creates the control from the document
 * data and the main window, fills the panel's client area with it and leaves it hidden. Save and
 * BeforeClose both commit edits through EndEdit. ExecuteAction sends AddRec to PDAppendixHelper
 * and DeleteRec to the control. UpdateMenu reads the read-only flag and the control's active
 * appendix to enable or hide main-window menu items, and Dispose frees both the control and the
 * data.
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
    internal class UCNdt_Mlt1Adapter : IRTFDocNavVisualControl
    {
        private UCNdt_Mlt1Doc _EDoc;

        /// <summary>
        /// Disposed together with the control in Dispose, so the adapter owns the instance it
        /// receives.
        /// </summary>
        private ZDocumentImplData _DocImplData;

        /// <summary>
        /// Stored separately so that IsReadOnly does not depend on the control still existing.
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

        public UCNdt_Mlt1Adapter(ZDocumentImplData doc, UltraPanel panel)
        {
            _DocImplData = doc;
            // When panel is null, Parent is null and the control has no container.
            _EDoc = new UCNdt_Mlt1Doc(doc, Globals.MainWindow) { Parent = panel?.ClientArea, Dock = System.Windows.Forms.DockStyle.Fill };
            // The control is shown and then hidden right away, so it begins invisible until
            // Visible(true) is called.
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
        /// Fields are nulled after disposal, which makes repeated Dispose calls do nothing further.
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
        /// A true result means the action was handled here. Actions other than AddRec and DeleteRec
        /// return false.
        /// </summary>
        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            switch (execAction)
            {
                case Interface.ExecAction.AddRec:
                    // The helper's message output is ignored, and RefreshView runs only when the
                    // helper returns true.
                    if (PDAppendixHelper.AddAppendix(_DocImplData.FCardCode, Globals.CurrentFirm, out string _, true))
                    {
                        Globals.MainWindow.RefreshView(true);
                    }
                    // The action is reported as handled whether or not an appendix was added.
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
            // NOTATION is checked for DBNull first, because the typed accessor throws on a null
            // column. It is compared as null against Notation using CompareEmptyAndNullTheSame.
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
        /// _ReadOnly is updated even without a control, keeping IsReadOnly and UpdateMenu
        /// consistent.
        /// </summary>
        public void SetReadOnly(bool val)
        {
            if (_EDoc != null)
                _EDoc.SetReadonly(val);
            _ReadOnly = val;
        }

        /// <summary>
        /// Ignores every input flag and returns the sign row held by the document data, with
        /// addedToSignRst set to false.
        /// </summary>
        public DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false)
        {
            addedToSignRst = false;
            return _DocImplData.FDocSignData;
        }

        public void UpdateMenu()
        {
            // Menu items are changed only while this adapter's control is visible.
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
                // del_rec is enabled only when editing is allowed and ActiveAppendixies is
                // non-null. If the adapter is read-only, it is disabled regardless of appendixes.
                item.SharedProps.Enabled = !IsReadOnly() && _EDoc.ActiveAppendixies != null;
            }
            item = Globals.MainWindow.GetMenuItemByName("add_docappendix");
            // This item stays visible or hidden as before, and only its Enabled state follows the
            // read-only flag.
            if (item != null)
            {
                item.SharedProps.Enabled = !IsReadOnly();
            }
        }

        public void Visible(bool b)
        {
            _EDoc.Visible = b;
            // On show, the control is brought to the front, focused and its zoom refreshed. On
            // hide, nothing else happens.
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

/*
 * Wraps a UCEveryDoc control, which shows a document's attachments, as an IRTFDocNavVisualControl
 * page. The constructor places the control hidden in the panel's client area, and Visible(true)
 * brings it forward, focuses it and refreshes its zoom. ExecuteAction adds an appendix through
 * PDAppendixHelper and then refreshes the main window, or deletes the selected attachment through
 * the control. UpdateMenu sets the enabled state of main-window menu items from the read-only flag
 * and the current attachment selection. The read-only flag is kept in _ReadOnly and is also pushed
 * to the control. Dispose releases the control and the document data.
 */
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms;
using TXTextControl;
using ZvitClientInterface.Client;
using static ZvitData.RepDS;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    internal class UCEveryDocAdapter : IRTFDocNavVisualControl
    {
        private UCEveryDoc _EDoc;
        private ZDocumentImplData _DocImplData;
        /// <summary>
        /// Holds the last value given to SetReadOnly; IsReadOnly reports this field rather than
        /// asking the control, and it stays false until SetReadOnly is first called.
        /// </summary>
        private bool _ReadOnly;

        public long CardCode
        {
            get
            {
                return _DocImplData.FCardCode;
            }
        }

        public bool ExistDocReport
        {
            get
            {
                return true;
            }
        }

        public ZDocumentImplData DocImplData
        {
            get
            {
                return _DocImplData;
            }
        }

        public string NameDocument
        {
            get
            {
                return _DocImplData.FDocumentName;
            }
        }

        public string SaveMsg
        {
            get
            {
                // No save prompt text for this page.
                return null;
            }
        }

        public bool ErrorListModified { get; set; }
        public bool ModernView { get; set; }
        public bool NonVisual { get; set; }

        public UCEveryDocAdapter(ZDocumentImplData doc, UltraPanel panel)
        {
            _DocImplData = doc;
            // The control receives the application's main window from Globals.
            _EDoc = new UCEveryDoc(doc, ZvitClientInterface.Client.Globals.MainWindow);
            // If the panel is null, the parent is null and the control is created without being
            // placed anywhere.
            _EDoc.Parent = panel?.ClientArea;
            _EDoc.Dock = DockStyle.Fill;
            _EDoc.Show();
            _EDoc.Visible = false;
            _EDoc.BringToFront();
            // Zoom is updated here and again each time the page is shown.
            _EDoc.UpdateZoom();
        }

        public void BeforeClose()
        {
            // Calls EndEdit on the control; Save does the same, so closing and saving both end any
            // edit in progress.
            _EDoc?.EndEdit();
        }

        public void Delete()
        {
        }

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

        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            switch (execAction)
            {
                case ExecAction.AddRec:
                    {
                        string errorStr;
                        // On success, the main window's view is refreshed. On failure, the message
                        // in errorStr is discarded. The action counts as handled either way.
                        if (ZvitShared.Helpers.PDAppendixHelper.AddAppendix(_DocImplData.FCardCode, ZvitClientInterface.Client.Globals.CurrentFirm, out errorStr))
                        {
                            var main = ZvitClientInterface.Client.Globals.MainWindow;
                            main.RefreshView(true);
                        }
                        return true;
                    }
                case ExecAction.DeleteRec:
                    // The adapter itself is passed as the event sender.
                    _EDoc?.DocView_DeleteAttachment(this, EventArgs.Empty);
                    return true;
                default:
                    // Any other action returns false, so the caller can tell it was not handled
                    // here.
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
            // Always false, whatever has been edited in the control.
            return false;
        }

        public bool IsNew()
        {
            return false;
        }

        public bool IsNotationModified()
        {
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

        public void SelectEvent(EventType eventType, long eventCode)
        {
        }
        public void SetCurrentEvent(LogEnum logEnum)
        {
        }

        public void SetFilter(String navFilter)
        {
            // Для данного документа фильтрации нет.
        }

        public void SetFocus()
        {
            _EDoc?.Focus();
        }

        public void SetReadOnly(bool val)
        {
            // The control is updated first; if it has been disposed, only the field changes.
            _EDoc?.SetReadonly(val);
            _ReadOnly = val;
        }

        public DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false)
        {
            addedToSignRst = false;
            return _DocImplData.FDocSignData;
        }

        public void UpdateMenu()
        {
            // While the page is hidden, the menu is left as it is.
            if(!IsVisible())
            {
                return;
            }
            //Добавление записи
            ToolBase toolBase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (toolBase != null)
            {
                // add_rec is hidden, but its Enabled state is still kept in step with read-only.
                toolBase.SharedProps.Visible = false;
                toolBase.SharedProps.Enabled = !IsReadOnly();
            }

            //Удаление записи
            toolBase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del_rec");
            if (toolBase != null)
            {
                toolBase.SharedProps.Visible = false;
                // Delete is enabled only when the page is writable and the control has an active
                // appendix selection; _EDoc is not null-checked on this line.
                toolBase.SharedProps.Enabled = !IsReadOnly() && _EDoc.ActiveAppendixies != null;
            }

            //Прикрепление файла
            toolBase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add_docappendix");
            if (toolBase != null)
            {
                // add_docappendix stays visible and is only enabled or disabled.
                toolBase.SharedProps.Enabled = !IsReadOnly();
            }
        }

        public void Visible(bool b)
        {
            _EDoc.Visible = b;
            if (b)
            {
                _EDoc.BringToFront();
                _EDoc.Focus();
                _EDoc.UpdateZoom();
            }
        }

        public void AppendixChanged(IList<RtfAppendixe> appendixItems)
        {
            // Passes the new appendix list to the control; after Dispose the call does nothing.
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

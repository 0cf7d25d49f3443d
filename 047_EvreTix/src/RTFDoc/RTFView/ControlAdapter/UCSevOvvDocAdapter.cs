/*
 * Hosts a SevOvv document control inside a given panel and exposes it to the document navigator
 * through IRTFDocNavVisualControl. Adding and deleting records, appendix lists and refresh
 * callbacks are all forwarded to the control. Zoom is refreshed when the adapter is built and each
 * time it is shown. UpdateMenu derives the main window's menu state from the control's purpose,
 * status and send state, then lets the control make the final adjustments. The modification
 * queries report no changes, and Save and BeforeClose only end the control's edit. The adapter
 * owns both the control and the document data and disposes them together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    class UCSevOvvDocAdapter : IRTFDocNavVisualControl
    {
        /// <summary>
        /// Created in the constructor and nulled by Dispose. ExecuteAction, IsVisible, UpdateMenu
        /// and Visible use it without a null check, so they need it to still exist.
        /// </summary>
        private UCSevOvvDoc _EDoc = null;

        private ZDocumentImplData _DocImplData = null;

        private Boolean _ReadOnly;

        public long CardCode { get { return _DocImplData.FCardCode; } }
        public bool ExistDocReport { get => true; }

        public ZDocumentImplData DocImplData { get { return _DocImplData; } }

        public string NameDocument { get { return _DocImplData.FDocumentName; } }


        public string SaveMsg { get => null; }
        public Boolean ErrorListModified { get; set; }
        public bool ModernView { get; set; }
        public bool NonVisual { get; set; }

        /// <summary>
        /// The panel may be null, which leaves the control without a parent. The control is shown
        /// and then hidden, so it exists in the panel but stays invisible until Visible(true); zoom
        /// is applied once here.
        /// </summary>
        public UCSevOvvDocAdapter(ZDocumentImplData doc, Infragistics.Win.Misc.UltraPanel panel)
        {
            _DocImplData = doc;
            _EDoc = new UCSevOvvDoc(doc, Client.Globals.MainWindow)
            {
                Parent = panel?.ClientArea,
                Dock = DockStyle.Fill
            };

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
        /// Disposes the control before the document data and nulls both, so a second call does
        /// nothing.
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
        /// Add and delete go straight to the control and report the action as handled. Any other
        /// action returns false.
        /// </summary>
        public Boolean ExecuteAction(ExecAction execAction, Infragistics.Win.UltraWinToolbars.ToolBase toolBase)
        {
            switch (execAction)
            {
                case ExecAction.AddRec:
                     _EDoc.AddRec();
                     return true;
                case ExecAction.DeleteRec:
                    _EDoc.DelRec();
                    return true;
            }

            return false;
        }

        public Boolean IsLinksModified()
        {
            return false;
        }

        public Boolean IsRdCardModified()
        {
            return false;
        }

        public Boolean IsModified()
        {
            return false;
        }

        public Boolean IsNew()
        {
            return false;
        }

        public Boolean IsNotationModified()
        {
            // Compares the stored notation with the card row's NOTATION, passing null when that
            // column is null. It reports modified when the comparison fails.
            return !_DocImplData.Notation.CompareEmptyAndNullTheSame(_DocImplData.FCardData.IsNOTATIONNull() ? null : _DocImplData.FCardData.NOTATION);
        }

        public Boolean IsReadOnly()
        {
            return _ReadOnly;
        }

        public Boolean IsVisible()
        {
            return _EDoc.Visible;
        }

        public void Save()
        {
            _EDoc?.EndEdit();
        }

        public void SelectEvent(EventType eventType, Int64 eventCode)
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

        public void SetReadOnly(bool val)
        {
            _EDoc?.SetReadonly(val);
            _ReadOnly = val;


        }

        /// <summary>
        /// True only in the Sending state, which disables the revoke item in UpdateMenu.
        /// </summary>
        public bool IsSend()
        {
            return DocImplData.FDocSendStt == DocSendStt.Sending;
        }

        /// <summary>
        /// Never adds to the signing register: the out flag is always false and the existing sign
        /// row is returned unchanged.
        /// </summary>
        public ZvitData.RepDS.DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false)
        {
            addedToSignRst = false;
            return _DocImplData.FDocSignData;
        }

        /// <summary>
        /// Перезаписать пункты меню формы единообразно,
        /// Путем обращения к прототипной форме.
        /// </summary>
        public void UpdateMenu()
        {
            // The copy check runs before the visibility test, so copy is disabled for documents
            // whose purpose value is at or above system even while this control is hidden.
            Infragistics.Win.UltraWinToolbars.ToolBase item;

            item = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (item != null)
            {
                if (Convert.ToInt32(_EDoc.DocPurpose) >= Convert.ToInt32(SEVOVV_PurpType.system))
                {
                    item.SharedProps.Enabled = false;
                }
            }

            // Everything below changes the menu only while the control is visible.
            if (!IsVisible()) return;

            item = Client.Globals.MainWindow.GetMenuItemByName("add_docappendix");
            if (item != null)
            {
                item.SharedProps.Enabled = !IsReadOnly();
            }

            // Both SevOvv add items are forced visible and enabled for every status.
            item = Client.Globals.MainWindow.GetMenuItemByName("addsevovv");
            if (item != null)
            {
                item.SharedProps.Visible = true;
                item.SharedProps.Enabled = true;
            }

            item = Client.Globals.MainWindow.GetMenuItemByName("addsevovv_doc");
            if (item != null)
            {
                item.SharedProps.Visible = true;
                item.SharedProps.Enabled = true;
            }

            // Primary-document add and export-all are hidden and disabled while this view is
            // active.
            item = Client.Globals.MainWindow.GetMenuItemByName("addprimarydoc");
            if (item != null)
            {
                item.SharedProps.Visible = false;
                item.SharedProps.Enabled = false;
            }

            item = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
            if (item != null)
            {
                item.SharedProps.Visible = false;
                item.SharedProps.Enabled = false;
            }

            item = Client.Globals.MainWindow.GetMenuItemByName("revoke");
            if (item != null)
            {
                item.SharedProps.Enabled = !IsSend();
            }

            item = Client.Globals.MainWindow.GetMenuItemByName("receive_all");
            if (item != null)
            {
                item.SharedProps.Enabled = true;
            }

            // Accept, reject and create-answer start disabled. The branches below re-enable them
            // only for incoming documents.
            item = Client.Globals.MainWindow.GetMenuItemByName("accept_sevovv");
            if (item != null)
            {
                item.SharedProps.Enabled = false;
            }

            item = Client.Globals.MainWindow.GetMenuItemByName("reject_sevovv");
            if (item != null)
            {
                item.SharedProps.Enabled = false;
            }

            item = Client.Globals.MainWindow.GetMenuItemByName("createAnswer");
            if (item != null)
            {
                item.SharedProps.Enabled = false;
            }

            // Editable state is either a New document whose send state is at most 3 or is Cquit,
            // or a FromIndepend document with send state 0. Example: New with Cquit takes this
            // branch, so send and save are enabled, print is disabled, and copy follows the
            // purpose check.
            if ((_EDoc.DocumentStatus == DocStatus.New && ((int)_EDoc.DocumentSendStt <= 3 || _EDoc.DocumentSendStt == DocSendStt.Cquit)) ||
                (_EDoc.DocumentStatus == DocStatus.FromIndepend && (int)_EDoc.DocumentSendStt == 0))
            {
                item = Client.Globals.MainWindow.GetMenuItemByName("copy");
                if (item != null)
                {
                    item.SharedProps.Enabled = Convert.ToInt32(_EDoc.DocPurpose) < Convert.ToInt32(SEVOVV_PurpType.system);
                }
                item = Client.Globals.MainWindow.GetMenuItemByName("send");
                if (item != null)
                {
                    item.SharedProps.Enabled = true;

                }
                item = Client.Globals.MainWindow.GetMenuItemByName("save");
                if (item != null)
                {
                    item.SharedProps.Enabled = true;
                }

                item = Client.Globals.MainWindow.GetMenuItemByName("print");
                if (item != null)
                {
                    item.SharedProps.Enabled = false;
                }
            }
            else
            {
                // Any other state reverses this: print is enabled, send and save are disabled, and
                // copy still depends on the purpose.
                item = Client.Globals.MainWindow.GetMenuItemByName("copy");
                if (item != null)
                {
                    item.SharedProps.Enabled = Convert.ToInt32(_EDoc.DocPurpose) < Convert.ToInt32(SEVOVV_PurpType.system);
                }
                item = Client.Globals.MainWindow.GetMenuItemByName("print");
                if (item != null)
                {
                    item.SharedProps.Enabled = true;
                }
                item = Client.Globals.MainWindow.GetMenuItemByName("send");
                if (item != null)
                {
                    item.SharedProps.Enabled = false;
                }
                item = Client.Globals.MainWindow.GetMenuItemByName("save");
                if (item != null)
                {
                    item.SharedProps.Enabled = false;
                }
                // New documents past the editable send states get no further items, so accept,
                // reject and create-answer stay disabled.
                if (_EDoc.DocumentStatus == DocStatus.New && (int)_EDoc.DocumentSendStt > 3 && _EDoc.DocumentSendStt != DocSendStt.Cquit)
                {

                }
                else
                {
                    // Incoming documents can always be answered unless their purpose is system.
                    // Accept and reject are enabled only until an acknowledgement has been
                    // received or sent.
                    if (_EDoc.DocumentStatus == DocStatus.FromOuter)
                    {
                        item = Client.Globals.MainWindow.GetMenuItemByName("createAnswer");
                        if (item != null)
                        {
                            item.SharedProps.Enabled = Convert.ToInt32(_EDoc.DocPurpose) < Convert.ToInt32(SEVOVV_PurpType.system);
                        }
                        if (_EDoc.DocumentSendStt != DocSendStt.AckReceived && _EDoc.DocumentSendStt != DocSendStt.AckSended)
                        {
                            item = Client.Globals.MainWindow.GetMenuItemByName("accept_sevovv");
                            if (item != null)
                            {
                                item.SharedProps.Enabled = true;
                            }
                            item = Client.Globals.MainWindow.GetMenuItemByName("reject_sevovv");
                            if (item != null)
                            {
                                item.SharedProps.Enabled = true;
                            }
                            item = Client.Globals.MainWindow.GetMenuItemByName("createAnswer");
                            if (item != null)
                            {
                                item.SharedProps.Enabled = Convert.ToInt32(_EDoc.DocPurpose) < Convert.ToInt32(SEVOVV_PurpType.system);
                            }
                        }

                    }

                }
            }

            // The control's own menu update runs last, so any item it sets keeps its value over
            // those set above.
            _EDoc.UpdateMenu();   
        }

        /// <summary>
        /// Showing brings the control to the front, focuses it and refreshes zoom each time. Hiding
        /// changes visibility only.
        /// </summary>
        public void Visible(bool b)
        {
            _EDoc.Visible = b;
            if (b == true)
            {
                _EDoc.BringToFront();
                _EDoc.Focus();
                _EDoc.UpdateZoom();

            }
        }

        public void AppendixChanged(IList<RtfAppendixe> appendixItems)
        {
            // Passes the new appendix list straight to the control. This does nothing once the
            // control has been disposed.
            _EDoc?.SetAppendixItems(appendixItems);
        }

        public void SetRefreshDelegate(Action callBack)
        {
            _EDoc?.SetRefreshDelegate(callBack);

        }

        public void SetContextMenuDelegate(Action callBack)
        {
        }
    }
}

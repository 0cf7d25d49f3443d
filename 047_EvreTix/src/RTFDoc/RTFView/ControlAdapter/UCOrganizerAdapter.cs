/*
 * Wraps a UCOrganizer control as an IRTFDocNavVisualControl page with a fixed caption. The
 * constructor creates the control hidden in the panel and subscribes to SelectedOperationChanged,
 * so the main menu's add, edit and delete items follow the selected operation and are all disabled
 * while the page is read-only. ExecuteAction forwards those three record actions to the control.
 * Save writes the control's data and, if anything had changed and RTFDocMain.IsDog returns true,
 * records an operation event for the card. Dispose unsubscribes the handler before releasing the
 * control and the document data.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using static ZvitData.RepDS;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    public class UCOrganizerAdapter : IRTFDocNavVisualControl
    {
        private ZDocumentImplData _DocImplData;

        private UCOrganizer _UCOrganizer;
        public bool ErrorListModified { get; set; }
        public bool NonVisual { get; set; }
        public UCOrganizerAdapter(ZDocumentImplData rtfReport, UltraPanel uPanel)
        {
            _DocImplData = rtfReport;
            // The initial read-only state comes from the document data until SetReadOnly
            // recomputes it from the send status.
            _UCOrganizer = new UCOrganizer(rtfReport, rtfReport.ReadOnly);
            _UCOrganizer.Dock = DockStyle.Fill;
            _UCOrganizer.Parent = uPanel;
            _UCOrganizer.Show();
            _UCOrganizer.Visible = false;
            _UCOrganizer.BringToFront();
            // This subscription is removed again in Dispose.
            _UCOrganizer.SelectedOperationChanged += _UCOrganizer_SelectedOperationChanged; ;
        }
        private void _UCOrganizer_SelectedOperationChanged(object sender, SelectedOperationEventArgs args)
        {
            // Read-only wins: all three items are disabled regardless of the event's flags.
            if (IsReadOnly())
            {
                RTFDocMenus.UpdateMenuStatusEnabled(false, "add_rec", "edit_rec", "del_rec");
                return;
            }
            // Otherwise each menu item follows its own flag from the event arguments.
            RTFDocMenus.UpdateMenuStatusEnabled(args.EnableAddRow, "add_rec");
            RTFDocMenus.UpdateMenuStatusEnabled(args.EnableDeleteRow, "del_rec");
            RTFDocMenus.UpdateMenuStatusEnabled(args.EnableEditRow, "edit_rec");
        }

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
                return false;
            }
        }

        public ZDocumentImplData DocImplData
        {
            get
            {
                return _DocImplData;
            }
        }

        public String NameDocument
        {
            get
            {
                return "Календар";
            }
        }

        public void Visible(Boolean b)
        {
            _UCOrganizer.Visible = b;
            if (b)
            {
                _UCOrganizer.Focus();
                _UCOrganizer.BringToFront();
            }
        }

        public Boolean IsVisible()
        {
            return _UCOrganizer.Visible;
        }

        public void Save()
        {

            // The modified state is captured before SaveData, so the logging decision uses the
            // state from before the save.
            bool mod = IsModified();
            // SaveData runs even when nothing was modified.
            _UCOrganizer.SaveData();
            if (mod)
            {
                // IsDog returns a nullable value, and null is treated the same as false.
                bool? isDog = RTFDocMain.IsDog(_DocImplData);
                if (isDog.HasValue && isDog.Value)
                {
                    String str = "Модифіковано органайзер договору";
                    // Logs the event under the current user's ID, cast to Int32, for this
                    // document's card.
                    ZvitInterface.ObjHelper.GetRtfDoc.CreateOpEvents((Int32)ZvitClientInterface.Client.Globals.UserID, str, _DocImplData.FCardCode);
                }
            }
        }

        public void Delete()
        {
            // Документ удаляется в целом.
        }

        public void UpdateMenu()
        {
            // в меню ничего полезного не заносим.
        }

        public void Dispose()
        {
            if (_UCOrganizer != null)
            {
                // The handler is removed first, because it reads the control's ReadOnly and would
                // fail once the field is null.
                _UCOrganizer.SelectedOperationChanged -= _UCOrganizer_SelectedOperationChanged;
                _UCOrganizer.Dispose();
                _UCOrganizer = null;
            }
            if (_DocImplData != null)
            {
                _DocImplData.Dispose();
                _DocImplData = null;
            }
        }

        public void SetCurrentEvent(LogEnum logEnum)
        {
            // в меню ничего полезного не заносим.
        }

        /// <summary>
        /// Если он доступен только для чтения, то его сразу можно выключить для редактирования
        /// </summary>
        /// <returns></returns>
        public bool IsReadOnly()
        {
            return _UCOrganizer.ReadOnly;
        }

        public void SetReadOnly(bool val)
        {
            // The argument is ignored: the page is read-only exactly when the send status is
            // dssSigned, dssSigned_Q, dssSigned_A or dssSigned_Q_A.
            val = _DocImplData.FDocSendStt == DocSendStt.dssSigned ||
                  _DocImplData.FDocSendStt == DocSendStt.dssSigned_Q ||
                  _DocImplData.FDocSendStt == DocSendStt.dssSigned_A ||
                  _DocImplData.FDocSendStt == DocSendStt.dssSigned_Q_A;
            _UCOrganizer.ReadOnly = val;
        }
        public bool IsModified()
        {
            return _UCOrganizer.Modified;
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
        public bool IsNew()
        {
            return false;
        }
        public DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false)
        {
            addedToSignRst = false;
            return _DocImplData.FDocSignData;
        }

        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            // Each record action is forwarded to the control; any other action is ignored but
            // still returns true.
            if (execAction == ExecAction.AddRec)
            {
                _UCOrganizer.AddRec();
            }
            else if (execAction == ExecAction.EditRec)
            {
                _UCOrganizer.EditRec();
            }
            else if (execAction == ExecAction.DeleteRec)
            {
                _UCOrganizer.DeleteRec();
            }
            return true;
        }
        public void SetFilter(String navFilter)
        {
        }

        public String SaveMsg
        {
            get
            {
                // Prompt text shown when asking whether to save the planned actions.
                return "Зберегти заплановані дії?";
            }
        }

        public void SelectEvent(EventType eventType, long eventCode)
        {
            // Passes the event type and code to the control so it can select that entry.
            _UCOrganizer.SelectEvent(eventType, eventCode);
        }

        public void SetFocus()
        {
        }

        public bool ModernView { get; set; }

        public void BeforeClose()
        {
        }

        public void AppendixChanged(IList<RtfAppendixe> appendixItems)
        {
           
        }
        public void SetRefreshDelegate(Action callBack)
        {
        }
        public void SetContextMenuDelegate(Action callBack)
        {
        }
    }
}

/*
 * Hosts a bank document control inside a given panel and exposes it to the document navigator
 * through IRTFDocNavVisualControl. Editing state lives in the control: the modification queries
 * report no changes, and Save and BeforeClose only end the control's edit. Adding a record goes
 * through the appendix helper and refreshes the main window. Deleting forwards to the control's
 * attachment handler. The adapter owns both the control and the document data and disposes them
 * together.
 */
using System;
using System.Collections.Generic;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    class UCBankDocAdapter : IRTFDocNavVisualControl
    {
        /// <summary>
        /// Set in the constructor and nulled by Dispose. Members using ?. do nothing afterwards,
        /// while IsVisible and Visible need the control to still exist.
        /// </summary>
        private UCBankDoc _BankDoc = null;

        private ZDocumentImplData _DocImplData = null;

        /// <summary>
        /// Kept in step with the control by SetReadOnly. It decides whether the add and delete menu
        /// items are enabled.
        /// </summary>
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
        /// The panel may be null, which leaves the control without a parent. The template must be a
        /// ZRTFTemplateImplData, because the cast throws otherwise. Documents already sent to the
        /// bank get their add buttons hidden.
        /// </summary>
        public UCBankDocAdapter(ZDocumentImplData doc, Infragistics.Win.Misc.UltraPanel panel)
        {
            _DocImplData = doc;
            _BankDoc = new UCBankDoc(doc, Client.Globals.MainWindow)
            {
                Parent = panel?.ClientArea,
                Dock = System.Windows.Forms.DockStyle.Fill
            };
            if (NaklFunction.IsSendedToBank(((ZvitInterface.RTFDoc.ZRTFTemplateImplData)(object)doc.FTmpl).CharCode))
            {
                _BankDoc.HideAddButtons(true);
            }


            // The control is shown and then hidden, so it exists in the panel but stays invisible
            // until Visible(true) is called.
            _BankDoc.Show();
            _BankDoc.Visible = false;
            _BankDoc.BringToFront();
        }

        public void BeforeClose()
        {
            _BankDoc?.EndEdit();
        }

        public void Delete()
        {
        }

        /// <summary>
        /// Closes the control's documents before disposing it, then disposes the document data.
        /// Both fields are nulled, so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_BankDoc != null)
            {
                _BankDoc.CloseAllDocuments();
                _BankDoc.Dispose();
                _BankDoc = null;
            }

            if (_DocImplData != null)
            {
                _DocImplData.Dispose();
                _DocImplData = null;
            }
        }

        /// <summary>
        /// AddRec returns true whether or not an appendix was added, and refreshes the main window
        /// only on success. DeleteRec passes this adapter as the sender. Any other action returns
        /// false.
        /// </summary>
        public Boolean ExecuteAction(ExecAction execAction, Infragistics.Win.UltraWinToolbars.ToolBase toolBase)
        {
            switch (execAction)
            {
                case ExecAction.AddRec:
                    String FileName;
                         if (PDAppendixHelper.AddAppendix(_DocImplData.FCardCode, Client.Globals.CurrentFirm, out FileName))
                             Client.Globals.MainWindow.RefreshView(true);
                    return true;
                case ExecAction.DeleteRec:
                    _BankDoc?.DocView_DeleteAttachment(this, EventArgs.Empty);
                    return true;
            }

            return false;
        }

        public bool IsLinksModified()
        {
            return false;
        }
        
        public bool IsModified()
        {
            return false;
        }

        public bool IsRdCardModified()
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
            return _BankDoc.Visible;
        }

        public void Save()
        {
            _BankDoc?.EndEdit();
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
            _BankDoc?.Focus();
        }

        public void SetReadOnly(bool val)
        {
            _BankDoc?.SetReadonly(val);
            _ReadOnly = val;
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
            // Menu items are adjusted only while the control is visible. Add and delete stay
            // hidden but track read-only state, and adding document appendixes is disabled.
            if (!IsVisible()) return;
            Infragistics.Win.UltraWinToolbars.ToolBase item;


            item = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (item != null)
            {
                item.SharedProps.Visible = false;
                item.SharedProps.Enabled = !IsReadOnly();
            }


            item = Client.Globals.MainWindow.GetMenuItemByName("del_rec");
            if (item != null)
            {
                item.SharedProps.Visible = false;
                item.SharedProps.Enabled = !IsReadOnly();
            }
            

            item = Client.Globals.MainWindow.GetMenuItemByName("add_docappendix");
            if (item != null)
            {
                item.SharedProps.Enabled = false;
            }
        }

        public void Visible(bool b)
        {
            // Hiding only changes visibility. Showing also brings the control above its siblings
            // and gives it focus.
            _BankDoc.Visible = b;

            if (b == true)
            {
                _BankDoc.BringToFront();
                _BankDoc.Focus();
            }
        }

        public void ReloadDocument()
        { 
            _BankDoc?.ReloadDocument(); 
        }

        public void AppendixChanged(IList<RtfAppendixe> appendixItems)
        {
            
        }

        public void SetRefreshDelegate(System.Action callBack)
        {
            _BankDoc?.SetRefreshDelegate(callBack);
        }

        public void SetContextMenuDelegate(Action callBack)
        {
        }
    }
}

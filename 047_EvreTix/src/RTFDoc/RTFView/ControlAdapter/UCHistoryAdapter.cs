/*
 * Wraps a UCHistory control as an IRTFDocNavVisualControl page with a fixed caption. The
 * constructor creates the control docked in the panel and leaves it hidden until Visible(true).
 * The page is forced read-only whenever SetReadOnly is called. The only action it handles is
 * RefreshOpEvents, which reloads the control's data. Dispose releases the control and the document
 * data.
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
    public class UCHistoryAdapter : IRTFDocNavVisualControl
    {
        private ZDocumentImplData _DocImplData;

        private UCHistory _UCHistory;
        public bool ErrorListModified { get; set; }
        public bool NonVisual { get; set; }
        public UCHistoryAdapter(ZDocumentImplData rtfReport, UltraPanel uPanel)
        {
            _DocImplData = rtfReport;
            // The initial read-only state comes from the document data until SetReadOnly forces it
            // to true.
            _UCHistory = new UCHistory(rtfReport, rtfReport.ReadOnly);
            _UCHistory.Dock = DockStyle.Fill;
            // The parent is the UltraPanel itself, not its ClientArea as in UCEveryDocAdapter.
            _UCHistory.Parent = uPanel;
            _UCHistory.Show();
            _UCHistory.Visible = false;
            _UCHistory.BringToFront();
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
                // Always false; this page has no report body of its own.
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
                return "Історія";
            }
        }

        public void Visible(Boolean b)
        {
            _UCHistory.Visible = b;
            if (b)
            {
                _UCHistory.Focus();
                _UCHistory.BringToFront();
            }
        }

        public Boolean IsVisible()
        {
            return _UCHistory.Visible;
        }

        public void Save()
        {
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
            // The null checks let Dispose run twice, but the other members use the fields without
            // checks, so they must be called only before Dispose.
            if (_UCHistory != null)
            {
                _UCHistory.Dispose();
                _UCHistory = null;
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
            return _UCHistory.ReadOnly;
        }

        public void SetReadOnly(bool val)
        {
            // The argument is overwritten, so after any call the page is read-only whatever the
            // caller asked for.
            val = true;
            _UCHistory.ReadOnly = val;
        }
        public bool IsModified()
        {
            // Taken from the control; Save is empty, so this adapter never writes the changes
            // reported here.
            return _UCHistory.Modified;
        }
        public bool IsNotationModified()
        {
            // Compares the working Notation with the card's stored NOTATION through
            // CompareEmptyAndNullTheSame, passing null when the column is DB-null.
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
            // Nothing is added to the signing registry; the existing sign row is returned.
            return _DocImplData.FDocSignData;
        }

        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            if (execAction == ExecAction.RefreshOpEvents)
            {
                // Only RefreshOpEvents does work, but every action, handled or not, returns true.
                _UCHistory.RefreshData();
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
                // A prompt text is returned even though Save does nothing.
                return "Зберегти журнал історії?";
            }
        }

        public void SelectEvent(EventType eventType, long eventCode)
        {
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

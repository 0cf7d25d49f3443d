/*
 * Wraps a UCCorrespondence control as an IRTFDocNavVisualControl page titled with a fixed caption.
 * The constructor creates the control docked in the given panel and leaves it hidden until
 * Visible(true) is called. Most interface members are empty or return constants. ReadOnly and
 * Modified come from the control, while the card code, notation and signing row come from
 * ZDocumentImplData. Dispose releases both the control and the document data, so the adapter takes
 * ownership of the ZDocumentImplData passed in.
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
    public class UCCorrespondenceAdapter : IRTFDocNavVisualControl
    {
        /// <summary>
        /// Document data shared with the control; this adapter disposes it in Dispose.
        /// </summary>
        private ZDocumentImplData _DocImplData;

        private UCCorrespondence _UCCorrespondence;
        public bool ErrorListModified { get; set; }
        public bool NonVisual { get; set; }
        public UCCorrespondenceAdapter(ZDocumentImplData rtfReport, Panel uPanel)
        {
            _DocImplData = rtfReport;
            // The initial read-only state comes from the document data until SetReadOnly replaces
            // it.
            _UCCorrespondence = new UCCorrespondence(rtfReport, rtfReport.ReadOnly);
            _UCCorrespondence.Dock = DockStyle.Fill;
            _UCCorrespondence.Parent = uPanel;
            // The control is shown and then hidden at once, so the page appears only after
            // Visible(true).
            _UCCorrespondence.Show();
            _UCCorrespondence.Visible = false;
            _UCCorrespondence.BringToFront();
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
                return "Листування";
            }
        }

        public void Visible(Boolean b)
        {
            _UCCorrespondence.Visible = b;
            // Focus and z-order change only when showing; hiding just clears Visible.
            if (b)
            {
                _UCCorrespondence.Focus();
                _UCCorrespondence.BringToFront();
            }
        }

        public Boolean IsVisible()
        {
            return _UCCorrespondence.Visible;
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
            // The null checks make a second Dispose harmless, but the other members use these
            // fields without checks and throw NullReferenceException after Dispose.
            if (_UCCorrespondence != null)
            {
                _UCCorrespondence.Dispose();
                _UCCorrespondence = null;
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
            return _UCCorrespondence.ReadOnly;
        }

        public void SetReadOnly(bool val)
        {
            // The argument is ignored: the page is read-only exactly when the document's send
            // status is dssSigned, and writable for every other status.
            val = _DocImplData.FDocSendStt == DocSendStt.dssSigned;
            _UCCorrespondence.ReadOnly = val;
        }
        public bool IsModified()
        {
            return _UCCorrespondence.Modified;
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
        public DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID)
        {
            // Nothing is ever added to the signing registry; the document's existing sign row is
            // returned unchanged.
            addedToSignRst = false;
            return _DocImplData.FDocSignData;
        }

        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            // Every action is reported as handled without doing anything.
            return true;
        }
        public void SetFilter(String navFilter)
        {
        }

        public String SaveMsg
        {
            get
            {
                return "Зберегти журнал кореспонденції?";
            }
        }

        public void SelectEvent(EventType eventType, long eventCode)
        {
        }

        public void SetFocus()
        {
        }

        DOCSIGNRow IRTFDocNavVisualControl.ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart)
        {
            // This interface overload drops isFirstSignatureToCounterpart and delegates to the
            // three-argument version.
            return ToSigningReestr(ovveride, out addedToSignRst, reAssignID);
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

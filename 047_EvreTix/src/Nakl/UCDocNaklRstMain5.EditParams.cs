/*
 * Customises the document editor for outgoing and incoming documents, and holds the static keys
 * and a nested parameter type for the UCDocNaklRstMain5 control. OutNaklEditParams and
 * InNaklEditParams each supply the action text, dispatch named actions, pull readable text out of
 * XML protocol replies, and load and check access settings. Each send path opens a crypto
 * transaction, sends a reply through NaklMailFilter.SendRPL, closes the transaction, and then
 * re-reads the document's send status. OnLoadAccessSettings fills _AccessSettings, and
 * OnAccessSettingCheck reads it back, so the load must run before any check.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Security.Principal;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Web.WebView2.WinForms;

using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid.DocumentExport;

using MELVILIA.Common;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Config;

using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.Adm;
using ZvitInterface.Doc;


using ZvitShared.Resource;
using ZvitShared.MailFiltering;
using ZvitShared.MailFiltering.Filters;

using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl.Exchange;
using EvreTix.Nakl.FiscalAcc;
using static EvreTix.Nakl.RegLimitNds.UCRegNdsLimitBanner;
using EvreTix.Adm;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Helpers;
using DocSigner = EvreTix.Doc.DocSigner;

#pragma warning disable 0168
#pragma warning disable 1591

namespace EvreTix.Nakl
{
	public partial class UCDocNaklRstMain5 : UserControl, ITabUserControl2, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, IDocNaklRstTab, EvreTix.Nakl.FiscalAcc.IVATDocView, ICustomToolCaption, ITabUserPopUp, ITabUserClose
	{
		
		#region Vars

		/// <summary>
		/// Maps control keys such as btnSelectAll to resource key strings. The table is static, so
		/// every instance of the control shares it.
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>
		{
			{ "print", "print" },
			{ "btnSelectAll", "select_all" },
			{ "btnDeselectAll", "deselect_all" },
			{ "export", "export_to_word" }
		};

		/// <summary>
		/// Fixed grid name, static readonly so it cannot be reassigned at run time.
		/// </summary>
		private static readonly string ugCheckNaklRegName = "ugCheckNaklReg";

        #endregion
        #region Group Properties

        /// <summary>
        /// String keys for settings values. The four _RD keys below form a parallel set that
        /// differs only by the -rd suffix, so keys from the two sets never coincide.
        /// </summary>
        private static readonly string SETK_PERDATE = "per-date";
		private static readonly string SETK_PERTYPE = "per-type";
		private static readonly string SETK_RSTTYPE = "rst-type";
		private static readonly string SETK_DOCTYPE = "doc-type";

		private static readonly string SETK_PERDATE_RD = "per-date-rd";
		private static readonly string SETK_PERTYPE_RD = "per-type-rd";
		private static readonly string SETK_RSTTYPE_RD = "rst-type-rd";
		private static readonly string SETK_DOCTYPE_RD = "doc-type-rd";

		//ref books
		private static readonly string SETK_REF_BOOK_NAME = "ref1-name";
		/// <summary>
		/// Record-level keys for the reference book, all sharing the ref1- prefix with
		/// SETK_REF_BOOK_NAME.
		/// </summary>
		private static readonly string SETK_REF_BOOK_REC_NAME = "ref1-rec-name";
		private static readonly string SETK_REF_BOOK_REC_CODE = "ref1-rec-code";
		private static readonly string SETK_REF_BOOK_REC_NUM = "ref1-rec-num";
		private static readonly string SETK_REF_BOOK_REC_UNBOUND = "ref1-rec-unbound";


        #endregion
        /// <summary>
        /// Groups the register type, the period type and date, a document card code, and the
        /// location of a field by name, table, line and caption. These are plain auto-properties
        /// with no checks, so unset values stay at 0, null or DateTime.MinValue.
        /// </summary>
        private class VATFilterParams
        {
            public NaklGalsaRixType RstType { get; set; }

            public EPeriodType PerType { get; set; }

            public DateTime PerDate { get; set; }

            public long DocCardCode { get; set; }

            public string FieldName { get; set; }

            public int Table { get; set; }

            public int Line { get; set; }

            public string FieldCaption { get; set; }
        }

        /// <summary>
        /// Delegate for a routine that takes a StringBuilder and returns nothing, so any output has
        /// to be written into the builder.
        /// </summary>
        private delegate void WordHandler(StringBuilder sb);
	}

    /// <summary>
    /// Editor parameters for documents on the outgoing route; they pass RTFDocRoute.OUT when
    /// building action lists.
    /// </summary>
    public class OutNaklEditParams : DocEditParams
    {
        private bool _isOpenFromRNN;
        public bool IsOpenFromRNN
        {
            get { return _isOpenFromRNN; }
            set { _isOpenFromRNN = value; }
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so EnableStanFlags is already false when
        /// the flag is stored.
        /// </summary>
        public OutNaklEditParams(bool isOpenFromRNN)
            : this()
        {
            _isOpenFromRNN = isOpenFromRNN;
        }

        /// <summary>
        /// Turns off EnableStanFlags and leaves EnableErrorTab at the base default, unlike
        /// InNaklEditParams, which turns it on.
        /// </summary>
        public OutNaklEditParams()
        {
            EnableStanFlags = false;
        }

        /// <summary>
        /// Always marks the event performed. The action text is replaced by DocEditAction.NDLimited
        /// only when merged restrictions are on, the document was started by another firm, and it
        /// is still a draft. The caption text is always the full caption list. For example, a draft
        /// from another firm gets limited actions but an unchanged caption.
        /// </summary>
        public override void OnGetActionText(ZDocumentImplData doc, GetActionTextEventArgs e)
        {
            StringBuilder actions, captionActions;
            PossibleActionsPreparer.FillNaklTabAction(Client.Globals.Ctx, doc, RTFDocRoute.OUT, true, true, out actions, out captionActions);

            e.Performed = true;
            if (Client.Globals.MergedRstRestrictions && doc.InitIdOrg != Client.Globals.CurrentFirmResolved && doc.FDocSendStt == DocSendStt.Draft)
            {
                e.Text = DocEditAction.NDLimited;
            }
            else
            {
                e.Text = actions.ToString();
            }
            e.CaptionText = captionActions.ToString();
        }

        /// <summary>
        /// Acts only on Accepted or Rejected statuses, and text that does not begin with an XML
        /// declaration is left as it is. /Answer/Text is tried first. Failing that, the reply must
        /// contain NAKL_RPL/IMPORT_STATUS before RPL_TEXT is read. Any exception, including the one
        /// StartsWith throws on null text, is swallowed, and e is left unperformed.
        /// </summary>
        public override void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
        {
            if (e.SendStt == DocSendStt.Accepted || e.SendStt == DocSendStt.Rejected)
            {
                XmlDocument xdoc = new XmlDocument();
                try
                {
                    if (!e.ProtoText.StartsWith("<?xml"))
                    {
                        return;
                    }
                    using (TextReader tr = new StringReader(e.ProtoText))
                    {
                        XmlUtils.Load(xdoc, tr);
                    }
                    XmlNode answer = xdoc.SelectSingleNode("/Answer/Text");
                    if (answer != null)
                    {
                        e.ProtoText = answer.InnerText;
                        e.Performed = true;
                        return;
                    }
                    else if (xdoc.SelectSingleNode("//NAKL_RPL/IMPORT_STATUS") == null)
                    {
                        return;
                    }

                    XmlNode node = xdoc.SelectSingleNode("//NAKL_RPL/RPL_TEXT");
                    // For a text child, Value gives its text. For an element child, Value is null,
                    // so ProtoText would become null while the event is still marked performed.
                    if (node != null && node.FirstChild != null)
                    {
                        e.ProtoText = node.FirstChild.Value;
                        e.Performed = true;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Only NaklKVTType.Inverted does any work. For other kinds the dialog is skipped, ret
        /// stays false, and the status is still refreshed. Cancelling the dialog returns false
        /// before the status refresh. The finally block still closes the crypto transaction in that
        /// case.
        /// </summary>
        private bool SendDocAnswer(VisualDocument vdoc, ZDocumentImplData doc, NaklKVTType kvtType)    // True - успешно.   
        {//В текущий момент реализовано только отзыв документа
            bool ret = false;
            // The key returned here is passed to SendRPL so the send runs inside this transaction,
            // and EndCryptoTrans in the finally block always closes it.
            Guid? cryptTransKey = DocSigner.BeginCryptoTrans(true);
            try
            {
                if (kvtType == NaklKVTType.Inverted)
                {
                    using (FormInput fi = FormInput.Run(doc.FDocumentName, "Вкажіть причину відкликання", null))
                    {
                        if (fi.DialogResult == DialogResult.OK)
                        {
                            string answer = fi.GetText.Trim();
                            // A reason that is empty after trimming becomes a single space, so
                            // SendRPL never receives an empty reason.
                            if (string.IsNullOrEmpty(answer))
                            {
                                answer = " ";
                            }
                            ret = NaklMailFilter.SendRPL(Client.Globals.Ctx, null, new List<long>() { doc.FCardCode }, false, answer, null, false, null, false, null, false, false, null, false, null, null, false, null, false, kvtType, false, cryptTransKey);
                        }
                        else
                            return false;
                    }
                }
            }
            finally
            {
                DocSigner.EndCryptoTrans(cryptTransKey);
            }

            // The status is re-read from the repository whether or not the send succeeded. The
            // main window is refreshed only on success.
            RefreshDocSendStt(doc);
            if (ret && Client.Globals.MainWindow != null)
                Client.Globals.MainWindow.RefreshView(true);
            return ret;
        }

        /// <summary>
        /// Reads the send status from the repository and writes it to both the document and its
        /// card row. AcceptChanges is called only when the row had no pending edits, so the status
        /// write alone does not mark the row as changed. A row that is already Added or Modified
        /// keeps its user edits pending. For example, an Unchanged row stays Unchanged after
        /// SENDSTT is set.
        /// </summary>
        private void RefreshDocSendStt(ZDocumentImplData doc)
        {
            DocSendStt stt = (DocSendStt)MELVILIAEnvironment.GetObject<IReps>().GetDocSendStt(doc.FCardCode);
            doc.FDocSendStt = stt;
            if (doc.FCardData != null)
            {
                bool modified = doc.FCardData.RowState == DataRowState.Added ||
                    doc.FCardData.RowState == DataRowState.Modified;

                doc.FCardData.SENDSTT = (int)stt;
                if (!modified)
                {
                    doc.FCardData.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Named actions are handled first. Any other name is parsed as DocActions, and Enum.Parse
        /// throws ArgumentException for names that are not in the enum. Parsed actions leave
        /// e.Performed false unless the demo-mode block sets it.
        /// </summary>
        public override void OnAction(ZDocumentImplData doc, ActionEventArgs e)
        {
            if (e.Name == "SaveSignedDocGov")
            {
                e.Performed = true;
                DocManager.SaveSignedDocGov(doc.FCardCode);

            }
           
            else
            if (e.Name == "Revoke")
            {
                e.Performed = true;
                e.RefreshStatusStamps = SendDocAnswer(e.VDoc, doc, NaklKVTType.Inverted);
            }
            else if (e.Name == "MoveToTrash")
            {
                e.Performed = true;
                // Sets the flag on the in-memory row and saves it for the current user, so the
                // grid and the repository agree.
                doc.FCardData.INTRASH = 1;
                MELVILIAEnvironment.GetObject<IReps>().SaveInTrashStatus(Client.Globals.UserID, doc.FCardCode, true);
            }
            else if (e.Name == "RestoreFromTrash")
            {
                e.Performed = true;
                doc.FCardData.INTRASH = 0;
                MELVILIAEnvironment.GetObject<IReps>().SaveInTrashStatus(Client.Globals.UserID, doc.FCardCode, false);                
                if (NaklFunction.IsNaklForm(doc.FormCode))
                {
                    // After a restore, invoice forms also refresh the banner total, telling it
                    // whether the form is a PN form.
                    RegNdsBanner.RefreshNaklSum(doc.FCardCode, NaklFunction.IsPNForm(doc.FormCode));
                }
            }
            else if (e.Name == NaklResource.OpenExtractionAction)
            {
                e.Performed = true;
                int line;
                // Returns the related document's code and a line number. The i argument tells the
                // lookup whether this is a covering form, and only a positive code opens anything.
                long naklCode = MELVILIAEnvironment.GetObject<IReps>().GetURExtraction(doc.FCardCode, doc.FormCode, i: NaklFunction.IsCoveringForm(doc.FormCode), line: out line);
                if (naklCode > 0)
                {
                    ZDocumentImplData naklDoc = MELVILIAEnvironment.GetObject<IReps>().OpenDocument(naklCode, true);
                    EvreTix.Doc.DocEditParams prm = new EvreTix.Doc.DocEditParams();
                    prm.HightlightingTableName = "TAB2";
                    prm.HightlightingTableLine = line - 1;
                    naklDoc.ReadOnly = true;
                    IUCDocEdit ucDocEdit = DocManager.OpenDocView(naklDoc, prm, SubSystems.IN_NAKL, false, null, true);
                    // Processes pending window messages before the cast and the focus call on the
                    // newly opened view. If the view is not a UCDocEdit2, the as cast yields null.
                    Application.DoEvents();
                    (ucDocEdit as UCDocEdit2).FocusToField("TAB1_A1", line);
                }

            }
            else
            {
                DocActions action = (DocActions)Enum.Parse(typeof(DocActions), e.Name);

                if (action == DocActions.MoveToSigned)
                {
                    // Sets the send status to Sent locally, and only for documents waiting for a
                    // digital signature. Performed stays false.
                    if (doc.FDocState == DocState.WaitingForEcp)
                    {
                        doc.FDocSendStt = DocSendStt.Sent;
                    }
                }

                else

                    if (action == DocActions.MoveToApproved || action == DocActions.MoveToOnChecking)
                    {

                        // In demo mode, approving or sending a reserved document for checking
                        // shows the license warning and marks the action performed.
                        if (Client.Globals.DemoMode)
                        {
                            if (doc.FStatus == DocStatus.Reserved)
                            {
                                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                e.Performed = true;
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Picks one of three fixed form codes: invoice forms first, then waybills, then all
        /// others. The settings are stored both on the event and in _AccessSettings for later
        /// checks.
        /// </summary>
        public override void OnLoadAccessSettings(IUCDocEdit ucDocEdit, AccessSettingsEventArgs e)
        {
            long formCode = NaklFunction.IsNaklForm(ucDocEdit.Doc.FormCode) ? 462853L
                : (NaklFunction.IsWaybill(ucDocEdit.Doc.FormCode) ? 148736L
                : 466945L);

            _AccessSettings = e.AccessSettings =
                MELVILIAEnvironment.GetObject<IManageRoles>().GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object> { 
                        { SubSystemSettingsProperty.UserId, Client.Globals.UserID }, 
                        {SubSystemSettingsProperty.IdOrg, Client.Globals.CurrentFirm}, 
                        {SubSystemSettingsProperty.FormCode, formCode}}); ;
        }

        /// <summary>
        /// Runs only when SettingsType has a value. Ten setting types are evaluated here; for any
        /// other type, e.CanAccess keeps its incoming value. The error box appears only when access
        /// is denied and e.ShowMsg is set.
        /// </summary>
        public override void OnAccessSettingCheck(IUCDocEdit ucDocEdit, AccessSettingsEventArgs e)
        {
            if (e.SettingsType.HasValue)
            {
                e.AccessSettings = _AccessSettings;
                if (e.SettingsType == SettingsType.ExternalLinkEditing || e.SettingsType == SettingsType.LocationEditing ||
                    e.SettingsType == SettingsType.Write || e.SettingsType == SettingsType.Remove || e.SettingsType == SettingsType.FormText ||
                    e.SettingsType == SettingsType.Stamps || e.SettingsType == SettingsType.StampDataOnly || e.SettingsType == SettingsType.NakladFilling ||
                    e.SettingsType == SettingsType.SigningAndSending ||
                    e.SettingsType == SettingsType.Restore)
                {
                    e.CanAccess = RTFDocMain.IsAccessible(e.AccessSettings, e.SettingsType.Value);
                }
                if (!e.CanAccess && e.ShowMsg)
                {
                    MsgBox.Show(Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Builds a new default instance and copies only EnableErrorTab and EnableStanFlags onto
        /// it.
        /// </summary>
        public override object Clone()
        {
            return new OutNaklEditParams() { EnableErrorTab = this.EnableErrorTab, EnableStanFlags = this.EnableStanFlags };
        }
    }

    /// <summary>
    /// Editor parameters for documents on the incoming route; they pass RTFDocRoute.IN when
    /// building action lists.
    /// </summary>
    public class InNaklEditParams : DocEditParams
    {

        public InNaklEditParams()
        {
            EnableErrorTab = true;
            EnableStanFlags = false;
        }

        /// <summary>
        /// The base initialisation runs first. Documents that have already been accepted or
        /// rejected are then made read-only.
        /// </summary>
        public override void OnPostInitDocument(IUCDocEdit ucDocEdit, EventArgs e)
        {
            base.OnPostInitDocument(ucDocEdit, e);
            if (ucDocEdit.Doc.FDocSendStt == DocSendStt.Accepted || ucDocEdit.Doc.FDocSendStt == DocSendStt.Rejected)
            {
                ucDocEdit.DocOperationInterface.ReadOnly = true;
            }
        }

        /// <summary>
        /// Full actions are shown only for documents started by the current resolved firm. Every
        /// other document gets NDLimited, whatever its status.
        /// </summary>
        public override void OnGetActionText(ZDocumentImplData doc, GetActionTextEventArgs e)
        {
            StringBuilder actions, captionActions;
            PossibleActionsPreparer.FillNaklTabAction(Client.Globals.Ctx, doc, RTFDocRoute.IN, true, true, out actions, out captionActions);

            e.Performed = true;
            if (doc.InitIdOrg == Client.Globals.CurrentFirmResolved)
            {
                e.Text = actions.ToString();
            }
            else
            {
                e.Text = DocEditAction.NDLimited;
            }
            e.CaptionText = captionActions.ToString();
        }

        /// <summary>
        /// Unknown action names leave e.Performed false and throw nothing, because this override
        /// has no Enum.Parse fallback.
        /// </summary>
        public override void OnAction(ZDocumentImplData doc, ActionEventArgs e)
        {
            if (e.Name == "SaveSignedDocGov")
            {
                e.Performed = true;
                DocManager.SaveSignedDocGov(doc.FCardCode);
            }
            else
                if (e.Name == "Accept")
            {
                e.Performed = true;
                // Accept and Reject share one path that differs only in the accept flag passed to
                // SendRPL.
                e.RefreshStatusStamps = SendDocAnswer(e.VDoc, doc, true);
            }
            else if (e.Name == "Reject")
            {
                e.Performed = true;
                e.RefreshStatusStamps = SendDocAnswer(e.VDoc, doc, false);
            }
            else if (e.Name == "ExportERP")
            {
                e.Performed = true;
                // Exports just this card and passes DocSendStt.Rejected to ExportERP.
                NaklExchgBase.ExportERP(new long[] { doc.FCardCode }, DocSendStt.Rejected);
            }
            else if (e.Name == "MoveToTrash")
            {
                e.Performed = true;
                doc.FCardData.INTRASH = 1;
                MELVILIAEnvironment.GetObject<IReps>().SaveInTrashStatus(Client.Globals.UserID, doc.FCardCode, true);
            }
            else if (e.Name == "RestoreFromTrash")
            {
                e.Performed = true;
                doc.FCardData.INTRASH = 0;
                MELVILIAEnvironment.GetObject<IReps>().SaveInTrashStatus(Client.Globals.UserID, doc.FCardCode, false);

                // After a restore from the trash, the restored card is also passed for duplicate
                // marking.
                PDRstUtils.MarkRestoredDuplicates(new List<long>() { doc.FCardCode });
            }
            else if (e.Name == NaklResource.OpenExtractionAction)
            {
                e.Performed = true;
                int line;
                long naklCode = MELVILIAEnvironment.GetObject<IReps>().GetURExtraction(doc.FCardCode, doc.FormCode, i:NaklFunction.IsCoveringForm(doc.FormCode), line: out line);
                if (naklCode > 0)
                {
                    ZDocumentImplData naklDoc = MELVILIAEnvironment.GetObject<IReps>().OpenDocument(naklCode, true);
                    EvreTix.Doc.DocEditParams prm = new EvreTix.Doc.DocEditParams();
                    // Highlights TAB1 here, where the outgoing version highlights TAB2. The index
                    // is still line - 1.
                    prm.HightlightingTableName = "TAB1";
                    prm.HightlightingTableLine = line - 1;
                    naklDoc.ReadOnly = true;
                    IUCDocEdit ucDocEdit = DocManager.OpenDocView(naklDoc, prm, SubSystems.IN_NAKL, false, null, true);
                    Application.DoEvents();
                    (ucDocEdit as UCDocEdit2).FocusToField("TAB1_A1", line);
                }

            }
            else if (e.Name == PrintDocQueryAction.PQSnd.ToString() || e.Name == PrintDocQueryAction.PQStt.ToString() || e.Name == PrintDocQueryAction.PQSndAgain.ToString()) 
            {
                e.Performed = true;
                PDRstUtils.SendPrintDocQuery(doc.FCardCode, true, (PrnQryStt)doc.FDocPrnQryStt);
            }

        }

        /// <summary>
        /// Extracts text in the same order as the outgoing version: /Answer/Text first, then
        /// RPL_TEXT, but only when IMPORT_STATUS is present. Failures are swallowed in the same
        /// way.
        /// </summary>
        public override void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
        {
            if (e.SendStt == DocSendStt.Accepted || e.SendStt == DocSendStt.Rejected)
            {
                XmlDocument xdoc = new XmlDocument();
                try
                {
                    if (!e.ProtoText.StartsWith("<?xml"))
                    {
                        return;
                    }
                    using (TextReader tr = new StringReader(e.ProtoText))
                    {
                        XmlUtils.Load(xdoc, tr);
                    }
                    XmlNode answer = xdoc.SelectSingleNode("/Answer/Text");
                    if (answer != null)
                    {
                        e.ProtoText = answer.InnerText;
                        e.Performed = true;
                        return;
                    }
                    else if (xdoc.SelectSingleNode("//NAKL_RPL/IMPORT_STATUS") == null)
                    {
                        return;
                    }

                    XmlNode node = xdoc.SelectSingleNode("//NAKL_RPL/RPL_TEXT");
                    if (node != null && node.FirstChild != null)
                    {
                        e.ProtoText = node.FirstChild.Value;
                        e.Performed = true;
                    }
                }
                catch
                {
                }
            }
        }

        public override void OnLoadAccessSettings(IUCDocEdit ucDocEdit, AccessSettingsEventArgs e)
        {
            // Offers only two form codes, invoice forms and all others, and loads them through the
            // user-id lookup.
            long formCode = NaklFunction.IsNaklForm(ucDocEdit.Doc.FormCode) ? 462853L : 466945L;

            _AccessSettings = e.AccessSettings = MELVILIAEnvironment.GetObject<IManageRoles>()
                .GetSubSystemSettingsByUserId(Client.Globals.UserID, Client.Globals.CurrentFirm, formCode);
        }

        /// <summary>
        /// Evaluates six setting types. Stamps, signing and filling types are absent, so their
        /// CanAccess value passes through unchanged.
        /// </summary>
        public override void OnAccessSettingCheck(IUCDocEdit ucDocEdit, AccessSettingsEventArgs e)
        {
            if (e.SettingsType.HasValue)
            {
                e.AccessSettings = _AccessSettings;
                if (e.SettingsType == SettingsType.ExternalLinkEditing || e.SettingsType == SettingsType.LocationEditing ||
                    e.SettingsType == SettingsType.Write || e.SettingsType == SettingsType.Remove || e.SettingsType == SettingsType.FormText ||
                    e.SettingsType == SettingsType.Restore)
                {
                    e.CanAccess = RTFDocMain.IsAccessible(e.AccessSettings, e.SettingsType.Value);
                }
                if (!e.CanAccess && e.ShowMsg)
                {
                    MsgBox.Show(Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Sends the reply with no dialog and passes NaklKVTType.Undefined. If SendRPL throws, the
        /// finally block still ends the transaction, and the status refresh below is skipped.
        /// </summary>
        private bool SendDocAnswer(VisualDocument vdoc, ZDocumentImplData doc, bool accept)    // True - успешно.   
        {
            bool ret;
            Guid? cryptTransKey = DocSigner.BeginCryptoTrans(true);
            try
            {
                ret = NaklMailFilter.SendRPL(Client.Globals.Ctx, null, new List<long>() { doc.FCardCode }, accept, null, null, false, null, false, null, false, false, null, false, null, null, false, null, false, NaklKVTType.Undefined, false, cryptTransKey);
            }
            finally
            {
                DocSigner.EndCryptoTrans(cryptTransKey);
            }

            RefreshDocSendStt(doc);
            if (ret && Client.Globals.MainWindow != null)
                Client.Globals.MainWindow.RefreshView(true);
            return ret;
        }

        /// <summary>
        /// Updates the send status in the same way as the outgoing version: the card row is reset
        /// to Unchanged only if it had no pending edits.
        /// </summary>
        private void RefreshDocSendStt(ZDocumentImplData doc)
        {
            DocSendStt stt = (DocSendStt)MELVILIAEnvironment.GetObject<IReps>().GetDocSendStt(doc.FCardCode);
            doc.FDocSendStt = stt;
            if (doc.FCardData != null)
            {
                bool modified = doc.FCardData.RowState == DataRowState.Added ||
                    doc.FCardData.RowState == DataRowState.Modified;

                doc.FCardData.SENDSTT = (int)stt;
                if (!modified)
                {
                    doc.FCardData.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Copies only EnableErrorTab and EnableStanFlags onto a new default instance.
        /// </summary>
        public override object Clone()
        {
            return new InNaklEditParams() { EnableErrorTab = this.EnableErrorTab, EnableStanFlags = this.EnableStanFlags };
        }
    }
}

/*
 * Sets up editing and exchange for ETtn documents. On init it marks which document properties can
 * be edited, using a route built from the document's send and flow states. It also adds an
 * appendix tab and handles the send, revoke, mail-check and copy actions. Send and revoke both
 * build an exchange header, have the user sign it through ETtnSendUtils.SignHeader and pass it to
 * the IETtn service. Send then records the outcome in the card journal through IReps, and revoke
 * does so only on success. Editability follows DocSendStt.Draft both in IsDocReadOnly and during
 * init.
 */
using System;
using System.Linq;
using System.Text;

using MELVILIA.Config;
using MELVILIA.Document.MetaInfo;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using MELVILIA.Document.Data;
using MELVILIA.Report.Info;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.ETtn;
using System.Windows.Forms;
using System.Threading;
using ZvitShared.ETtn;
using EvreTix.Doc;

namespace EvreTix.ETtn {
	class ETtnDocEditParams : DocEditParams {

		public ETtnDocEditParams()
		{
		}

		/// <summary>
		/// Builds the route from the current send and flow states, so the editable sets follow the
		/// document's workflow stage.
		/// </summary>
		private ETtnRoute GetRoute(ZDocumentImplData doc)
		{
			return new ETtnRoute(doc.FDocSendStt, doc.FDocFlowStt);
		}

		public override void OnPostInitDocument(IUCDocEdit ucDocEdit, EventArgs e)
		{
			base.OnPostInitDocument(ucDocEdit, e);
			var route = GetRoute(ucDocEdit.Doc);
			var editableTables = route.GetEditableTables().ToList();
			var editableFields = route.GetEditableFields().ToList();
			var props = ucDocEdit.VisualDoc.Properties;
			// Only drafts are forced writable here; other states keep whatever ReadOnly value the
			// base init left.
			if (ucDocEdit.Doc.FDocSendStt == DocSendStt.Draft) {
				ucDocEdit.Doc.ReadOnly = false;
			}
			// BinarySearch below needs sorted lists, so both are sorted first with the default
			// string comparer.
			editableTables.Sort();
			editableFields.Sort();
			foreach (var p in props) {
				if (p.Type == TypeProperty.ptTABLE) {
					// In an editable table, the table's own flag is left unchanged and each column
					// follows the editable field list. In a non-editable table, the table and all
					// its columns are locked.
					if (editableTables.BinarySearch(p.Name) >= 0) {
						foreach (var pt in p.PropertyTable) {
							if (editableFields.BinarySearch(pt.Name) >= 0) {
								pt.IsEditable = EEditableValue.TRUE;
							} else {
								pt.IsEditable = EEditableValue.FALSE;
							}
						}
					} else {
						p.IsEditable = EEditableValue.FALSE;
						foreach (var pt in p.PropertyTable) {
							pt.IsEditable = EEditableValue.FALSE;
						}
					}
				} else {
					// Plain properties are editable only when their name is in the field list.
					if (editableFields.BinarySearch(p.Name) >= 0) {
						p.IsEditable = EEditableValue.TRUE;
					} else {
						p.IsEditable = EEditableValue.FALSE;
					}
				}
			}
		}

		public override void OnCheckCreateCustomPropsTab(IUCDocEdit ucDocEdit, EvreTix.Doc.DocProps.IPropsTabCustomTab customTabViewer)
		{
			// The same key names both the tab and its hosted control, so repeated calls reuse them
			// instead of adding duplicates.
			string tabKey = "ettn-appendix";
			var customTab = customTabViewer.FindCustomTab(tabKey);
			if (customTab == null) {
				customTab = customTabViewer.CreateCustomTab(tabKey, "Супровідні документи");
			}
			UCETtnAppPropsTab ctrl = null;
			int index = customTab.TabPage.Controls.IndexOfKey(tabKey);
			if (index < 0) {
				ctrl = new UCETtnAppPropsTab();
				ctrl.Name = tabKey;
				ctrl.Dock = DockStyle.Fill;
				customTab.TabPage.Controls.Add(ctrl);
			} else {
				ctrl = customTab.TabPage.Controls[index] as UCETtnAppPropsTab;
			}
			// Refreshes on every call so the tab shows the current document even when the control
			// already existed.
			ctrl.RefreshView(ucDocEdit.Doc);
		}

		public override void OnSendDocument(IUCDocEdit ucDocEdit, PerformedEventArgs e)
		{
			var ett = MELVILIAEnvironment.GetObject<ZvitInterface.ETtn.IETtn>();
			e.Performed = true;
			// Uses the signed file's name when signature data exists, otherwise the card's DOCID
			// plus ".XML".
			string docId = ucDocEdit.Doc.FDocSignData != null ?
				ucDocEdit.Doc.FDocSignData.FILENAME :
				ucDocEdit.Doc.FCardData.DOCID + ".XML";
			var header = EttnXchgHeader.MakeSendDocHeader(
				ucDocEdit.Doc.FDocSendStt,
				ucDocEdit.Doc.FDocFlowStt,
				docId,
				ucDocEdit.VisualDoc.GetStringValue("FIRM_EDRPOU"),
				ucDocEdit.VisualDoc.GetStringValue("N14"),
				ucDocEdit.VisualDoc.GetStringValue("EDR_POK")
			);
			// A null result means the certificate dialog was cancelled or signing failed. The send
			// stops with e.Performed already true, so no default handling runs.
			header = ETtnSendUtils.SignHeader(header, false);
			if (header == null) {
				return;
			}
			var res = ett.SendDoc(ucDocEdit.Doc.FCardCode, Client.Globals.UserID, header, false);
			var reps = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
			if (!res.Result) {
				string msg = res.Message;
				// Keeps the journal text at 350 characters. For example, a 400-character message
				// becomes its first 347 characters plus "...".
				if (msg.Length > 350)
					msg = msg.Substring (0, 350 - 3) + "...";
				// A failed send is journalled as Refused, with the receipt JSON, or the message if
				// there is none, as the attached bytes.
				reps.AddCardJournalOperWithSendStt(ucDocEdit.Doc.FCardCode, docId, OperFileType.RESOURCE, DocSendStt.Refused,
					msg, System.Text.Encoding.UTF8.GetBytes(res.KvtJson ?? res.Message));
				MsgBox.Show("Помилка відправки: " + res.Message, MessageBoxIcon.Error);
				return;
			}
			// Any next flow state not listed in the switch leaves the send state at Error.
			DocSendStt nextDocSendState = DocSendStt.Error;
			// determined next sendstate by payload content
			switch (res.NextFlowStt) {
				case DocFlowStt.REQUEST_DISPLACEMENT: {
					nextDocSendState = DocSendStt.PaymentChecked;
					break;
				}
				case DocFlowStt.REQUEST_ACCEPT_GOODS: {
					nextDocSendState = DocSendStt.EquipPayChecked;
					break;
				}
				case DocFlowStt.ACCEPTED: {
					nextDocSendState = DocSendStt.EquipAccepted;
					break;
				}
				case DocFlowStt.NONE: {
					nextDocSendState = DocSendStt.Registered;
					break;
				}
			}
			reps.AddCardJournalOperWithSendStt(ucDocEdit.Doc.FCardCode, docId, OperFileType.RESOURCE, nextDocSendState,
				res.Message, System.Text.Encoding.UTF8.GetBytes(res.KvtJson ?? res.Message));

			// The flow state is saved after the journal entry, so the next route and editability
			// come from the server's answer.
			reps.SaveDocFlowSTT(ucDocEdit.Doc.FCardCode, (int)res.NextFlowStt);

			if (!string.IsNullOrEmpty(res.Message)) {
				MsgBox.Show("Відповідь ЦБД:" + Environment.NewLine + res.Message, MessageBoxIcon.Information);
			} else {
				MsgBox.Show("Документ зареєстровано успішно" + Environment.NewLine + res.Message, MessageBoxIcon.Information);
			}
		}

		public override void OnAction(ZvitInterface.ZDocumentImplData doc, ActionEventArgs e)
		{
			if (e.Name == "RevokeETTN") {
				var ett = MELVILIAEnvironment.GetObject<ZvitInterface.ETtn.IETtn>();
				e.Performed = true;
				string docId = doc.FDocSignData != null ?
					doc.FDocSignData.FILENAME :
					doc.FCardData.DOCID + ".XML";
				var header = EttnXchgHeader.MakeSendDocHeader(
					doc.FDocSendStt,
					doc.FDocFlowStt,
					docId,
					e.VDoc.GetStringValue("FIRM_EDRPOU"),
					e.VDoc.GetStringValue("N14"),
					e.VDoc.GetStringValue("EDR_POK")
				);
				header = ETtnSendUtils.SignHeader(header, false);
				if (header == null) {
					return;
				}
				// The last argument true makes this a revocation request rather than a normal
				// send.
				var res = ett.SendDoc(doc.FCardCode, Client.Globals.UserID, header, true);
				var reps = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
				if (!res.Result) {
					MsgBox.Show("Помилка відправки: " + res.Message, MessageBoxIcon.Error);
				} else {
					// A successful revocation is journalled with send state Refused.
					reps.AddCardJournalOperWithSendStt(doc.FCardCode, docId, OperFileType.RESOURCE,
						DocSendStt.Refused, res.Message, System.Text.Encoding.UTF8.GetBytes(res.KvtJson ?? res.Message));
					
					if (!string.IsNullOrEmpty(res.Message)) {
						MsgBox.Show("Відповідь ЦБД:" + Environment.NewLine + res.Message, MessageBoxIcon.Information);
					} else {
						MsgBox.Show("Документ скасовано успішно" + Environment.NewLine + res.Message, MessageBoxIcon.Information);
					}
				}
				e.Performed = true;
				Client.Globals.MainWindow.RefreshView(true);
				return;
			} else if (e.Name == "CheckMail") {
				e.Performed = true;
				// Builds an initial request and a receive header for the current firm, then signs
				// both. If either signature is missing, nothing is received.
				EttnXchgHeader.MakeRcvDocHeader(Client.Globals.CurrentFirmEDRPOU, out var initial, out var rcvHeader);
				ETtnSendUtils.SignHeader(initial, rcvHeader, true, out var signedId, out var signedHeader);
				if (signedId == null || signedHeader == null) {
					return;
				}
				var recv = new ETtnReceiver(Client.Globals.Ctx, Client.Globals.CurrentFirm,
					Client.Globals.CurrentFirmEDRPOU, Client.Globals.UserID);
				// Receiving runs on a worker thread. The UI thread polls Join every 10 ms and
				// pumps messages, so the window stays responsive until it finishes.
				var thr = new Thread(() => {
					try {
						recv.Receive(signedId, signedHeader);
					} catch (Exception ex) {
						MsgBox.Show(ex.Message, MessageBoxIcon.Error);
					}
				});
				thr.Start();
				while (!thr.Join(10)) {
					Application.DoEvents();
				}
			}
			// Reached for every action except RevokeETTN, including after CheckMail completes.
			base.OnAction(doc, e);
		}

		public override void OnCopyDocument(IUCDocEdit ucDocEdit, PerformedEventArgs e)
		{
			e.Performed = true;
			var reps = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
			// The copy has its signatures deleted and its flow reset to NONE. It is then closed
			// and reopened in a fresh editor, so it starts as an unsigned document.
			var copyDoc = reps.CopyDocument(ucDocEdit.Doc.FCardCode, Client.Globals.CurrentFirm);
			if (copyDoc != null) {
				reps.DeleteDocSign(null, copyDoc.FCardCode, true);
				reps.SaveDocFlowSTT(copyDoc.FCardCode, (int)DocFlowStt.NONE);
				reps.CloseDocument(copyDoc.FCardCode);
				UCDocMain2.OpenDocView(reps.OpenDocument(copyDoc.FCardCode, false), new ETtnDocEditParams(),
					SubSystems.asASAFP_Doc);
			}
		}

		public override bool IsDocReadOnly(IUCDocEdit ucDocEdit, PerformedEventArgs ea)
		{
			ea.Performed = true;
			return ucDocEdit.Doc.FDocSendStt != DocSendStt.Draft;
		}
	}

	public static class ETtnSendUtils
	{
		/// <summary>
		/// Passes the bytes in the id slot, so they are signed with the cades flag and the id
		/// signature is returned. Null means cancel or failure.
		/// </summary>
		public static byte[] SignHeader(byte[] header, bool cades)
		{
			SignHeader(header, null, cades, out var signedId, out var signedHeader);
			return signedId;
		}

		public static void SignHeader(byte[] id, byte[] header, bool cades, out byte[] signedId, out byte[] signedHeader)
		{
			// Looks up certificates for the current firm's EDRPOU with the SignDA purpose to fill
			// the selection dialog.
			var cert = MELVILIAEnvironment.GetObject<ICert>().GetCertReestr(null,
				ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, 
				(int?) null, true, 
				CertAppointment.SignDA);
			signedId = null;
			signedHeader = null;
			using (var f = new FormSelectCert(DocSignState.Signed, cert, null)) {
				// If the dialog is cancelled, both outputs stay null.
				if (f.ShowDialog(ZvitClientInterface.Client.Globals.MainForm) != DialogResult.OK) {
					return;
				}

				var userInfo = ZvitClientInterface.Client.Globals.UserID;
				// MakeSign returns 0 on success. The id is signed with the cades flag, while the
				// header at the next step is always signed with it false. A failed signature
				// leaves its output null.
				if (id != null && ZvitInterface.UniCrypt.UniCryptWrapper.MakeSign(id, out var sId, f.CertSk.Sk, f.CertSk.Cert, f.CertSk.Pwd, false, userInfo, true, false, cades, ZvitClientInterface.Client.Globals.InteropMode) == 0) {
                    signedId = sId;
                }
                if (header != null && ZvitInterface.UniCrypt.UniCryptWrapper.MakeSign(header, out var sHdr, f.CertSk.Sk, f.CertSk.Cert, f.CertSk.Pwd, false, userInfo, true, false, false, ZvitClientInterface.Client.Globals.InteropMode) == 0) {
					signedHeader = sHdr;
				}
			}
		}
	}
};

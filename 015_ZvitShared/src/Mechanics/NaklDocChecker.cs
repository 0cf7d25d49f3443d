using MELVILIA.Document;
using MELVILIA.Report.Document;

using ZvitInterface;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The check of an open document: its own check (the template's CHECK script and the fields' rules) with its
	/// status and its list of errors, warnings and notes made anew, as RtfRstManager.CheckDocument does it, then the
	/// check of the signers its template names against the firm's certificates. Written from its callers (the RTF
	/// view's navigator and text adapter, which call it when the template has a CHECK script or the signers' check is
	/// on).
	/// </summary>
	public static class NaklDocChecker
	{
		/// <param name="checker">the signers' sets to check against; the context's set of primary documents when none</param>
		/// <param name="showErrors">whether the errors found are also shown to the user at once (after a save they
		/// only go to the document's list)</param>
		public static bool CheckDoc(Ctx ctx, ZDocumentImplData doc, SignerChecker checker = null, bool showErrors = false)
		{
			VisualDocument visualDoc = doc?.GetDocumentInstance();
			if (visualDoc == null)
				return true;
			visualDoc.Check();
			doc.FStatus = visualDoc.ErrorInfoList.Count > 0 ? DocStatus.HasErrors : DocStatus.Checked;
			if (doc.ErrorInfo == null)
				doc.ErrorInfo = new DocErrorInfoList();
			else
				doc.ErrorInfo.Clear();
			foreach (ErorrInfo error in visualDoc.ErrorInfoList)
				doc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Error, error.filedName, error.errorMessage, error.line));
			foreach (ErorrInfo warning in visualDoc.WarningList)
				doc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Warning, warning.filedName, warning.errorMessage, warning.line));
			foreach (ErorrInfo info in visualDoc.InfoList)
				doc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Info, info.filedName, info.errorMessage, info.line));

			bool signersPass = SignerChecker.CheckRTFSignerName(checker ?? ctx?.RTFSignerChecker, doc, 0);
			if (!signersPass)
				doc.FStatus = DocStatus.HasErrors;
			bool passed = doc.FStatus != DocStatus.HasErrors;
			if (!passed && showErrors)
			{
				System.Text.StringBuilder text = new System.Text.StringBuilder();
				foreach (ErorrInfoImpl error in doc.ErrorInfo)
					if (error.Kind == ErrorInfoKind.Error)
						text.AppendLine(error.errorMessage);
				GUIDispatchers.MsgBox.Show(text.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			if (doc.ErrorInfo.Count == 0)
				doc.ErrorInfo = null;
			return passed;
		}

		/// <summary>
		/// The check of a procuratory made by copying in the primary documents' register (its card's state
		/// DuplicatePrimary): a warning on the document that it duplicates the procuratory it was copied from; null for
		/// any other document.
		/// </summary>
		public static ErorrInfoImpl CheckProcuratoryDuplicate(Ctx ctx, ZDocumentImplData doc)
		{
			if (doc == null || doc.FCardCode <= 0 || doc.FDocSendStt != DocSendStt.DuplicatePrimary)
				return null;
			if (ObjHelper.GetRTFs.GetSDocType(doc.FCardCode) != SDoc.Procuratory)
				return null;
			return new ErorrInfoImpl(ErrorInfoKind.Warning, string.Empty, "Довіреність є дублікатом вихідної довіреності (створена копіюванням в реєстрі первинних документів).");
		}
	}
}

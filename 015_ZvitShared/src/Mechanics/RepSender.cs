using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// Sends reports to the state body. Signing and sending need the program that hosts the
	/// mechanics (its keys, its signing dialogs), which hands its senders in through the handlers.
	/// </summary>
	public static class RepSender
	{
		public delegate bool SendDocumentsToPdrDelegate(long addrBookId, List<ZDocumentImplData> docs, MailHeader.KvtDocType kvtDocType, bool enableMessages, SubSystems subSys);

		/// <summary>
		/// The host's sender of documents to an address of the address book; none outside a host.
		/// </summary>
		public static SendDocumentsToPdrDelegate SendDocumentsToPdrHandler;

		public delegate bool SendDocumentWithKvtToPdrDelegate(long cardCode, bool enableMessages, SubSystems subSys);

		/// <summary>
		/// The host's sender of a document, with its receipt, to the address it came from; none
		/// outside a host.
		/// </summary>
		public static SendDocumentWithKvtToPdrDelegate SendDocumentWithKvtToPdrHandler;

		public delegate bool SignAndSendNNRequestDelegate(List<long> cardCodes, SubSystems subSys, bool isBackground, long? addrBookId, System.Guid? transId);

		/// <summary>
		/// The host's signer and sender of queries to the register of tax invoices; none outside a
		/// host.
		/// </summary>
		public static SignAndSendNNRequestDelegate SignAndSendNNRequestHandler;

		/// <summary>Sends the document with its receipt through the host; false when no host sender is set.</summary>
		public static bool SendDocumentWithKvtToPdr(long cardCode, bool enableMessages, SubSystems subSys)
		{
			return SendDocumentWithKvtToPdrHandler != null && SendDocumentWithKvtToPdrHandler(cardCode, enableMessages, subSys);
		}

		/// <summary>
		/// Signs and sends the documents, as queries, to the address book entry addrBookId, with no
		/// messages on the screen. False when nothing was sent, or no host sender is set.
		/// </summary>
		public static bool SendDocumentList(Ctx ctx, List<ZDocumentImplData> docs, SubSystems subSys, long addrBookId, ZFormPart part)
		{
			if (SendDocumentsToPdrHandler == null || docs == null || docs.Count == 0)
				return false;
			return SendDocumentsToPdrHandler(addrBookId, docs, MailHeader.KvtDocType.QryDocument, false, subSys);
		}
	}
}

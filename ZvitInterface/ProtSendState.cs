using System;

namespace ZvitInterface
{
	/// <summary>
	/// How the last send of a document went (ZDocumentImplData.ProtSendState). The send protocol
	/// (DocManager.SendDocumentList) lists the documents by these states in the order declared
	/// here, under one heading each, and leaves out those that were sent. The states the mailer
	/// pass sets (done, sent with or without an operation, the central-bank channel's answers,
	/// not sent, error) have no heading of their own in that protocol: they stand for Sent there.
	/// </summary>
	[Serializable]
	public enum ProtSendState
	{
		Sent = 0,
		NotSigned,
		NotAllNeedSigned,
		SigningFaild,
		NeedTemplateUpdate,
		NeedServicesRepair,

		Done = Sent,
		SendedWithOper = Sent,
		SendedWithoutOper = Sent,
		NotSended = Sent,
		Error = Sent,
		NSBUSent = Sent,
		NSBUError = Sent
	}
}

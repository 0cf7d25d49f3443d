using ZvitInterface;
using ZvitShared.MailFiltering.IsolatedProcessing;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// A block made ready for encryption while the context collects blocks (Ctx.CollectReadyForCryptBlocks) instead
	/// of sending them: the file it carries, the kind of address it goes to and its receiver, and what is done with it
	/// once it is sent (ContinuationProps).
	/// </summary>
	public class ReadyForCryptDoc
	{
		public string FileName { get; set; }

		public MailAddrType AddrType { get; set; }

		public long CardCode { get; set; }

		/// <summary>True for a many-sided document's block to one of its sides (RcvEDRPOU, RcvDept).</summary>
		public bool Multisided { get; set; }

		/// <summary>True when the block passes the signed document on to the next side of its route.</summary>
		public bool PassForward { get; set; }

		public string RcvEDRPOU { get; set; }

		public string RcvDept { get; set; }

		/// <summary>The receiver's certificates the block is encrypted to.</summary>
		public System.Collections.Generic.List<byte[]> ReceiverCerts { get; set; }

		/// <summary>The document's code on the portal, for the link to it.</summary>
		public string PortalCode { get; set; }

		public ContinuationProps ContinuationProps { get; set; } = new ContinuationProps();
	}
}

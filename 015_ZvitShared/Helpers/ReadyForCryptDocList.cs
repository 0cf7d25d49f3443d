using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>The blocks a context has collected ready for encryption (Ctx.ReadyForCryptDocs).</summary>
	public class ReadyForCryptDocList : List<ReadyForCryptDoc>
	{
		/// <summary>The first block of the file going to an address of the type; null when none.</summary>
		public ReadyForCryptDoc FindByFileName(string fileName, MailAddrType addrType)
		{
			return Find(doc => doc.FileName == fileName && doc.AddrType == addrType);
		}

		/// <summary>Every block of the file going to an address of the type (one a side of a many-sided document).</summary>
		public List<ReadyForCryptDoc> FindMultiByFileName(string fileName, MailAddrType addrType)
		{
			return FindAll(doc => doc.FileName == fileName && doc.AddrType == addrType);
		}
	}
}

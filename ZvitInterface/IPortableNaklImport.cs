using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>The server's import of tax invoices from the files of another program (DBF), each document's protocol in its item.</summary>
	public interface IPortableNaklImport
	{
		List<ZDocImpItem> ImportDBF(ImportTaskDescription description);
	}
}

using System;

namespace ZvitInterface
{
	/// <summary>What the import of founders or other persons from a DBF file needs: the file, its code page, how
	/// it meets the list held, and which list it fills.</summary>
	[Serializable]
	public class ImpShareholdersInfo
	{
		public string Path;
		public CodePage codePage;
		public ImpShareholdersType ImpType;
		public PersonsType personsType;
	}
}

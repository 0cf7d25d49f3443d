using System;

namespace ZvitInterface
{
	/// <summary>A file of the DBF import as it goes to the server: its name, where it is, the server stream it was copied to.</summary>
	[Serializable]
	public class ImportParameter
	{
		/// <summary>What the name tells (none for a memo file).</summary>
		public ImportFileNameStruct NameStruct;
		public string FilePath;
		public string FileName;
		public Guid FileStreamID;

		/// <summary>The file's content, as its name tells.</summary>
		public ContentType CType
		{
			get { return NameStruct.Type; }
		}
	}
}

using System;
using System.IO;

namespace ZvitInterface
{
	/// <summary>
	/// The name of a file of the DBF import: its content, the export's date and the group of files it belongs to,
	/// written TYPE_DATE_GROUP (TYPE a ContentType's name, any case; e.g. MAINDATA_20240131_17.DBF); the memo files
	/// (.DBT, .FPT) beside a table carry the same name.
	/// </summary>
	[Serializable]
	public class ImportFileNameStruct
	{
		public ContentType Type;
		public string ExpDate;
		public long Grpid;

		/// <summary>Reads a file's name (with or without its folder); throws FormatException when it is not of that form.</summary>
		public static ImportFileNameStruct Parse(string fileName)
		{
			string[] parts = Path.GetFileNameWithoutExtension(fileName).Split('_');
			ContentType type;
			long group;
			if (parts.Length != 3 || !Enum.TryParse(parts[0], true, out type) || !Enum.IsDefined(typeof(ContentType), type)
				|| parts[1].Length == 0 || !long.TryParse(parts[2], out group))
				throw new FormatException("Невідповідне ім'я файлу імпорту: " + fileName);
			return new ImportFileNameStruct { Type = type, ExpDate = parts[1], Grpid = group };
		}
	}
}

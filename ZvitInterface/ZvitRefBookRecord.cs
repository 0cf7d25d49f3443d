using System;

namespace ZvitInterface
{
	/// <summary>
	/// A record of a reference book chosen to filter a register by (a department): the register's field it binds to,
	/// the book, the record's code, number and name; IsUnbind chooses the rows bound to no record.
	/// </summary>
	[Serializable]
	public class ZvitRefBookRecord
	{
		public string BindingFieldName;
		public string RefBookName;
		public int Code;
		public string Num;
		public string Name;
		public bool IsUnbind;

		public ZvitRefBookRecord(string bindingFieldName, string refBookName, int code, string num, string name, bool isUnbind)
		{
			BindingFieldName = bindingFieldName;
			RefBookName = refBookName;
			Code = code;
			Num = num;
			Name = name;
			IsUnbind = isUnbind;
		}

		/// <summary>The same record of the same book: the code and the choice of the unbound rows.</summary>
		public override bool Equals(object obj)
		{
			ZvitRefBookRecord other = obj as ZvitRefBookRecord;
			return other != null && other.RefBookName == RefBookName && other.Code == Code && other.IsUnbind == IsUnbind;
		}

		public override int GetHashCode()
		{
			return Code.GetHashCode() ^ IsUnbind.GetHashCode();
		}

		/// <summary>The name, as a list shows it.</summary>
		public override string ToString()
		{
			return Name;
		}
	}
}

using System;
using System.Collections.Generic;

namespace ZvitInterface.Backup
{
	/// <summary>
	/// The references of a backup table to other tables, and how a row filter built from them joins
	/// its conditions: the rows that meet all of them (and) or any of them (or).
	/// </summary>
	[Serializable]
	public class TableRefList : List<TableRef>
	{
		/// <summary>
		/// The kinds of reference; the layers name the joining-by-and kind under several names, which
		/// are the same value.
		/// </summary>
		public enum ERefType
		{
			UNDEFINED = 0,
			Reference = 1,
			OnlyRow = 2,
			And = OnlyRow,
			AND = OnlyRow,
			Hard = OnlyRow,
			rtAndIglnor = OnlyRow,
		}

		/// <summary>
		/// Rows that meet all references unless the table's refs are joined by "+-" (PayBackTree then sets
		/// Reference); the tree splits refs joined by "++" only under this kind.
		/// </summary>
		public ERefType SearchRefType = ERefType.OnlyRow;
	}
}

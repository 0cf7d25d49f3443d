using System;
using System.Collections.Generic;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// A list of primary documents as the server hands it over; a request that asks only for the count returns a list
	/// whose AllDocsCount holds how many documents the request matches.
	/// </summary>
	[Serializable]
	public class PrimaryDocInfoList : List<PrimaryDocInfo>
	{
		public int AllDocsCount;

		/// <summary>True when the list holds a document of the same card as the item.</summary>
		public bool CheckByCardCode(PrimaryDocInfo item)
		{
			return Exists(info => info.Code == item.Code);
		}
	}
}

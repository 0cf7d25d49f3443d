using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// A group of tax invoices' send states (<see cref="NaklStatusNav"/>): its number (kept in the settings), its name
	/// and short name, the states it takes, and whether its invoices may be signed by the stamp's key alone (those
	/// that already carry their officers' signatures).
	/// </summary>
	[Serializable]
	public class NaklSndStatusGroup
	{
		public NaklSndStatusGroup(int num, string name, string sName, bool canUseForSplittedSigning, params DocSendStt[] states)
		{
			Num = num;
			Name = name;
			SName = sName;
			CanUseForSplittedSigning = canUseForSplittedSigning;
			States = new List<DocSendStt>(states);
		}

		public int Num { get; }
		public string Name { get; }
		public string SName { get; }
		public bool CanUseForSplittedSigning { get; }
		public List<DocSendStt> States { get; }
	}
}

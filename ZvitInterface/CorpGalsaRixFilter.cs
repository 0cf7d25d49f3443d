using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// One choice of the corporate incoming register's navigator (ZvitCorpGUI's UCIncRst): a folder of its upper list or a
	/// status of its lower list, with the number of documents it holds. A status folder names the send states and document
	/// statuses it gathers (none: all documents); the server narrows the register's rows by the chosen two.
	/// </summary>
	[Serializable]
	public class CorpGalsaRixFilter
	{
		public CorpGalsaRixFilterKind Kind;
		public string Name;
		public int Count;
		/// <summary>The subsystems whose register does not show this choice (null: all show it).</summary>
		public ZFormPartSubSys[] HideInSubSys;
		public List<DocSendStt> States = new List<DocSendStt>();
		public List<DocStatus> Statuses = new List<DocStatus>();

		public CorpGalsaRixFilter(CorpGalsaRixFilterKind kind, string name)
		{
			Kind = kind;
			Name = name;
		}

		/// <summary>The navigator's lists show an item by its value's text.</summary>
		public override string ToString()
		{
			return Name;
		}
	}
}

using System;
using System.Collections.Generic;

namespace ZvitInterface.Backup
{
	/// <summary>
	/// A node of the tree of backup tables: its table (none at the root) and the nodes under it, in the order
	/// the backup writes and the restore reads them.
	/// </summary>
	[Serializable]
	public class TreeNode
	{
		public Table BackTable;
		public List<TreeNode> Nodes = new List<TreeNode>();
	}
}

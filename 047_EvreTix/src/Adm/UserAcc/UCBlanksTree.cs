using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using EvreTix.Adm.UserAcc.Library.Interfaces;

namespace EvreTix.Adm.UserAcc
{
	/// <summary>
	/// The role's access to the blanks, by organisation (the ones ticked on the role's subsystems tree): under each
	/// organisation the groups of forms (IAccessToForms.GetAllGroupForms), ticked where the role may use them. The
	/// role's stored nodes (GetAccessToFormsForRole: IDORG, IDGROUP) are the groups it may not use, as the role's form
	/// saves them (a group allowed again deletes its node, one taken away inserts it). A change goes to GetAccess and
	/// raises ModifiedData. Written from its caller, FormEditRolesForUsers; laid out in code.
	/// </summary>
	public class UCBlanksTree : UserControl
	{
		private readonly UltraTree tree;
		private IEnumerable<string> _Orgs = new string[0];
		private bool _Filling;

		public UCBlanksTree(long roleId)
		{
			RoleId = roleId;
			tree = new UltraTree { Dock = DockStyle.Fill };
			tree.Override.NodeStyle = NodeStyle.CheckBox;
			tree.AfterCheck += TreeAfterCheck;
			Controls.Add(tree);
		}

		public long RoleId { get; set; }

		public string RoleName { get; set; }

		/// <summary>A new role: every group of every organisation starts allowed.</summary>
		public bool IsNewRole { get; set; }

		/// <summary>The role is a copy of RoleId's: the groups that one may not use are to be stored for the copy.</summary>
		public bool IsCopy { get; set; }

		/// <summary>The changed access: by organisation code, the group codes with their old and new state.</summary>
		public DictionaryAccess<long> GetAccess { get; } = new DictionaryAccess<long>();

		/// <summary>The access to single forms collected for the role (none on this tree, whose nodes are the groups).</summary>
		public List<FormAccess> FormAccessItems { get; } = new List<FormAccess>();

		public event ModifiedData ModifiedData;

		public bool IsModifiedDataNull()
		{
			return ModifiedData == null;
		}

		/// <summary>The organisations ticked on the role's subsystems tree (their codes); the tree is built for them.</summary>
		public IEnumerable<string> CheckedOrgsFromRolesTree
		{
			get { return _Orgs; }
			set
			{
				_Orgs = value ?? new string[0];
				Fill();
			}
		}

		public void UpdateOrgBlanksTreeList(IEnumerable<string> orgs)
		{
			CheckedOrgsFromRolesTree = orgs;
		}

		private void Fill()
		{
			IAccessToForms access = ObjHelper.GetAccessToForms;
			Dictionary<int, string> groups = access.GetAllGroupForms();
			HashSet<string> denied = new HashSet<string>();
			if (!IsNewRole && RoleId != 0)
				foreach (AccessDS.AccessToFormsRow row in access.GetAccessToFormsForRole((int)RoleId).Rows)
					denied.Add(Convert.ToString(row["IDORG"]) + "/" + Convert.ToString(row["IDGROUP"]));
			OrgDS orgs = ObjHelper.GetOrg.GetOrgListForLogin();
			_Filling = true;
			try
			{
				tree.Nodes.Clear();
				foreach (string org in _Orgs)
				{
					DataRow[] rows = orgs.OrgShortList.Select("CODE = " + Convert.ToInt64(org));
					UltraTreeNode orgNode = tree.Nodes.Add(org, rows.Length > 0 ? Convert.ToString(rows[0]["NAME"]) : org);
					foreach (KeyValuePair<int, string> group in groups)
					{
						UltraTreeNode node = orgNode.Nodes.Add(org + "/" + group.Key, group.Value);
						node.Tag = (long)group.Key;
						bool allowed = !denied.Contains(node.Key);
						Boo flag;
						Dictionary<long, Boo> changed;
						if (GetAccess.TryGetValue(org, out changed) && changed.TryGetValue(group.Key, out flag))
							allowed = flag.New;
						else if (IsCopy && !allowed)
						{
							if (changed == null)
								GetAccess[org] = changed = new Dictionary<long, Boo>();
							changed[group.Key] = new Boo { Old = true, New = false };
						}
						node.CheckedState = allowed ? CheckState.Checked : CheckState.Unchecked;
					}
				}
			}
			finally
			{
				_Filling = false;
			}
		}

		private void TreeAfterCheck(object sender, NodeEventArgs e)
		{
			if (_Filling || !(e.TreeNode.Tag is long))
				return;
			GetAccess.ModifyAccess(e.TreeNode.Parent.Key, (long)e.TreeNode.Tag, e.TreeNode.CheckedState == CheckState.Checked);
			ModifiedData?.Invoke(GetAccess.IsModified);
		}
	}
}

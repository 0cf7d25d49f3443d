using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using EvreTix.Adm.UserAcc.Library.Interfaces;

namespace EvreTix.Adm.UserAcc
{
	/// <summary>
	/// The role's subsystems tree on the role's form: the role's name, and the organisations (IManageRolesData.GetOrgs)
	/// with their subsystems under them, ticked where the role may use them. A change goes to GetAccess (by
	/// organisation code, the subsystems' codes with their old and new state), which the form stores as the role's org
	/// tree nodes (SaveOrgTreeNode for each subsystem ticked), and raises ModifiedData. The tree starts with the role's
	/// stored nodes ticked (IManageRolesData.GetOrgTreeNodes; a copy, those of the role copied), each kept in GetAccess
	/// as ticked before and now, so that saving an organisation writes its untouched ticks again. Written from its
	/// caller, FormEditRolesForUsers; laid out in code.
	/// </summary>
	public class UCRolesTree : UserControl
	{
		private readonly UltraTree tree;
		private readonly TextBox txtRoleName;
		private bool _Filling;

		public UCRolesTree()
		{
			tree = new UltraTree { Dock = DockStyle.Fill };
			tree.Override.NodeStyle = NodeStyle.CheckBox;
			tree.AfterCheck += TreeAfterCheck;
			txtRoleName = new TextBox { Dock = DockStyle.Top };
			txtRoleName.Leave += TxtRoleNameLeave;
			Controls.Add(tree);
			Controls.Add(txtRoleName);
			Load += (s, e) => Fill();
		}

		public int RoleId { get; set; }

		public string RoleName
		{
			get { return txtRoleName.Text; }
			set { txtRoleName.Text = value; }
		}

		public bool IsNewRole { get; set; }

		/// <summary>The role is a copy of OldRoleIdForCopy's.</summary>
		public bool IsCopy { get; set; }

		public int? OldRoleIdForCopy { get; set; }

		/// <summary>The panel of the node chosen; this tree has none.</summary>
		public CommonClass CurrentCtrl => null;

		/// <summary>The changed access: by organisation code, the subsystems' codes with their old and new state.</summary>
		public DictionaryAccess<long> GetAccess { get; } = new DictionaryAccess<long>();

		public event ModifiedData ModifiedData;

		public event RoleNameLeave RoleNameLeave;

		/// <summary>The codes of the organisations with at least one subsystem ticked.</summary>
		public IEnumerable<string> GetCheckedOrgs()
		{
			return tree.Nodes.Cast<UltraTreeNode>()
				.Where(org => org.Nodes.Cast<UltraTreeNode>().Any(x => x.CheckedState == CheckState.Checked))
				.Select(org => org.Key)
				.ToList();
		}

		private void Fill()
		{
			if (DesignMode)
				return;
			_Filling = true;
			try
			{
				tree.Nodes.Clear();
				long role = IsCopy && OldRoleIdForCopy.HasValue ? OldRoleIdForCopy.Value : RoleId;
				Dictionary<string, List<long>> saved = IsNewRole && !IsCopy
					? new Dictionary<string, List<long>>()
					: ObjHelper.GetManageRolesData.GetOrgTreeNodes(role);
				foreach (ManageRolesDS.OrgRow org in ObjHelper.GetManageRolesData.GetOrgs())
				{
					string code = org.code.ToString();
					UltraTreeNode orgNode = tree.Nodes.Add(code, org.IsnameNull() ? code : org.name);
					foreach (SubSystems s in Enum.GetValues(typeof(SubSystems)))
					{
						UltraTreeNode node = orgNode.Nodes.Add(code + "/" + (int)s, s.ToString());
						node.Tag = (long)(int)s;
						List<long> ticked;
						bool isTicked = saved.TryGetValue(code, out ticked) && ticked.Contains((int)s);
						node.CheckedState = isTicked ? CheckState.Checked : CheckState.Unchecked;
						if (isTicked)
						{
							GetAccess.SetDefaultAccess(code, (int)s);
							GetAccess[code][(int)s].Old = GetAccess[code][(int)s].New = true;
						}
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

		private void TxtRoleNameLeave(object sender, EventArgs e)
		{
			RoleNameLeave?.Invoke(RoleId, RoleName);
		}
	}
}

/*
 * Edits which work groups belong to a role. The left grid lists all work groups and the right grid
 * lists the groups in the role, and four buttons move rows between them. Each click first requires
 * a role name, then runs a virtual method that calls AddOneItem, RemoveOneItem, AddAllItems or
 * RemoveAllItems. Those change only the right-hand table and record each step in the builder and
 * in the code-to-name dictionary, without calling ObjHelper to write. Separate Boolean methods
 * write to the database through ObjHelper, first creating the role when RoleId is zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using System.Windows.Forms;

using MELVILIA.Document;


using ZvitData;

using ZvitInterface;

using ZvitClientInterface;

using EvreTix.Adm.UserAcc.Library.Classes;

namespace EvreTix.Adm.UserAcc
{
	public partial class UCAddRemoveGroupToRole : System.Windows.Forms.UserControl
	{
		#region Дополнительные параметры

		/// <summary>
		///		Сборщик информации о добавлении и удалении групп в роли
		/// </summary>
		/// <returns>объект класса</returns>
		private readonly GroupsToRoleBuilder _groupsToRoleBuilder = new GroupsToRoleBuilder();

		/// <summary>
		///		Собранный список групп
		/// </summary>
        private readonly Dictionary<Int64, String> _groupsList = new Dictionary <Int64, String>();

		/// <summary>
		/// Backing field for RoleId. Zero means no role exists yet, and the database methods then
		/// create one through AddRole and store its id.
		/// </summary>
		private Int64 _roleId;

		#endregion

		#region Конструктор(ы)

		public UCAddRemoveGroupToRole()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// The Load handler fills only the all-groups grid. The role grid is filled when RoleId
			// is set or RefreshData is called. The DesignMode check keeps data access out of the
			// designer.
			this.Load += delegate
			{
				if (this.DesignMode)
					return;
				RefreshAllGroups();
			};
		}

		#endregion

		#region Свойства

		/// <summary>
		/// Read by RefreshRoleGroup: when true, the role's groups are loaded even if RoleId is
		/// zero.
		/// </summary>
		[DisplayName ("Является копией")]
		[Category   ("Добавление/Удаление групп в роли")]
		[DefaultValue (false)]
		public Boolean IsCopy 
		{
			get;
			set;
		}

		/// <summary>
		/// When true, RefreshRoleGroup loads nothing, so the right grid keeps whatever table it
		/// already had.
		/// </summary>
		[DisplayName ("Новая роль")]
		[Category   ("Добавление/Удаление групп в роли")]
		public Boolean IsNewRole
		{
			get; set;
		}

		[DisplayName ("Идентификатор роли")]
		[Category   ("Добавление/Удаление групп в роли")]
		public Int64 RoleId
		{
			get
			{
				return _roleId;
			}
			// Every assignment reloads both grids in this order, including assignments made inside
			// MoveOneGroup(Int64) and the other database methods after AddRole.
			set
			{
				_roleId = value;
				RefreshAllGroups();
				RefreshRoleGroup();
			}
		}

		[DisplayName ("Название роли")]
		[Category   ("Добавление/Удаление групп в роли")]
		public String RoleName
		{
			get
			{
				return tbRoleName.Text;
			}
			set
			{
				tbRoleName.Text = value;
			}
		}

		/// <summary>
		/// The one builder instance used for the control's lifetime; actions are appended in the
		/// order the buttons run them.
		/// </summary>
		[DisplayName ("Сборщик информации")]
		[Category   ("Добавление/Удаление групп в роли")]
		public GroupsToRoleBuilder Builder
		{ get { return _groupsToRoleBuilder; } }

		/// <summary>
		/// Keyed by group code. Adding the same code again overwrites its name, RemoveOneItem drops
		/// the code, and RemoveAllItems clears everything.
		/// </summary>
		[DisplayName ("Список выбранных групп")]
		[Category   ("Добавление/Удаление групп в роли")]
		public Dictionary <Int64, String> GroupsList
		{ get { return _groupsList; } }

		#endregion

		#region Нализанные группы для работы с строками

		protected void AddOneItem()
		{
			// EndEdit commits pending edits before the source is read as a table. The designer
			// binds this source to a DataSet, not a WorkgroupsDataTable. So the cast yields null,
			// and nothing is added until a table has been assigned by RefreshRoleGroup or
			// RemoveAllItems.
			bsGroupsInRole.EndEdit();

			var roleTable = bsGroupsInRole.DataSource as ManageUsersDS.WorkgroupsDataTable;
			if (roleTable == null)
				return;

			if (String.IsNullOrEmpty(tbRoleName.Text))
				return;

			if (gridAllGroups.ActiveCell == null)
			{
				return;
			}

			// Rows missing a code or a name are ignored.
			if (gridAllGroups.ActiveCell.Row.Cells["code"].Value == DBNull.Value || gridAllGroups.ActiveCell.Row.Cells["name"].Value == DBNull.Value)
				return;

			// Checking the role table first keeps a group already shown there from being added
			// again. An existing group adds no row and records no action.
			if (CheckIfGroupIsExist(Convert.ToInt64(gridAllGroups.ActiveCell.Row.Cells["code"].Value)))
				return;

			var role = roleTable.NewWorkgroupsRow();
			role.code = Convert.ToInt64(gridAllGroups.ActiveCell.Row.Cells["code"].Value);
			role.name = gridAllGroups.ActiveCell.Row.Cells["name"].Value.ToString ();

			// AcceptChanges leaves the new row unchanged rather than pending as added, and
			// reassigning DataSource rebinds the grid.
			roleTable.AddWorkgroupsRow(role);
			roleTable.AcceptChanges();
			bsGroupsInRole.DataSource = roleTable;

			// The builder gets a one-element array holding the active row's code.
			this._groupsToRoleBuilder.AddAction(ItemAction.AddOneItem, this.RoleId,
                new Int64[] { Convert.ToInt64(this.gridAllGroups.ActiveCell.Row.Cells["code"].Value) });
			this._groupsList[Convert.ToInt64(this.gridAllGroups.ActiveCell.Row.Cells["code"].Value)] =
                this.gridAllGroups.ActiveCell.Row.Cells["name"].Value.ToString ();
		}

		protected void RemoveOneItem()
		{
			bsGroupsInRole.EndEdit();

			var roleTable = bsGroupsInRole.DataSource as ManageUsersDS.WorkgroupsDataTable;
			if (roleTable == null)
				return;

			if (String.IsNullOrEmpty(tbRoleName.Text))
				return;

			if (gridGroupsInRole.ActiveCell == null)
			{
				return;
			}

			if (gridGroupsInRole.ActiveCell.Row.Cells["code"].Value == DBNull.Value || gridGroupsInRole.ActiveCell.Row.Cells["name"].Value == DBNull.Value)
				return;

			var id = Convert.ToInt64(gridGroupsInRole.ActiveCell.Row.Cells["code"].Value);

			// The row is dropped by copying every other row into a fresh table rather than by
			// deleting it. Every row with the matching code is skipped, and a null name is copied
			// as an empty string.
			var newTable = new ManageUsersDS.WorkgroupsDataTable();

			foreach (ManageUsersDS.WorkgroupsRow item in roleTable)
			{
				if (item.code == id)
				{
					this._groupsList.Remove(id);
					continue;
				}
				var role = newTable.NewWorkgroupsRow();
				role.code = item.code;
				role.name = item.IsnameNull() ? String.Empty : item.name;

				newTable.AddWorkgroupsRow(role);
			}
			
			newTable.AcceptChanges();
			bsGroupsInRole.DataSource = newTable;

			_groupsToRoleBuilder.AddAction(ItemAction.RemoveOneItem, RoleId, new Int64[] { id });
		}

		protected void AddAllItems()
		{
			this.bsGroupsInRole.EndEdit();

			var roleTable = bsGroupsInRole.DataSource as ManageUsersDS.WorkgroupsDataTable;
			if (roleTable == null)
				return;

			if (String.IsNullOrEmpty(tbRoleName.Text))
				return;

			// Only codes actually added are collected. For example, all-groups codes 1, 2, 3 with
			// 2 already in the role give new rows for 1 and 3 and idc = [1, 3]. The action is
			// still recorded when idc is empty.
			var idc = new List<Int64>();

			foreach (UltraGridRow item in gridAllGroups.Rows)
			{
				if (item.Cells["code"].Value == DBNull.Value || item.Cells["name"].Value == DBNull.Value)
				    continue;
				if (CheckIfGroupIsExist(Convert.ToInt64(item.Cells["code"].Value)))
					continue;
				var role = roleTable.NewWorkgroupsRow();
				role.code = Convert.ToInt64(item.Cells["code"].Value);
				role.name = item.Cells["name"].Value.ToString ();

				roleTable.AddWorkgroupsRow(role);

				idc.Add(Convert.ToInt64(item.Cells["code"].Value));
				this._groupsList[Convert.ToInt64(item.Cells["code"].Value)] =
                item.Cells["name"].Value.ToString ();
			}
			roleTable.AcceptChanges();
			bsGroupsInRole.DataSource = roleTable;

			this._groupsToRoleBuilder.AddAction(ItemAction.AddAllItems, this.RoleId, idc.ToArray ());
		}

		protected void RemoveAllItems()
		{
			// The table type is not checked here. Codes are collected from the grid rows, and then
			// the source is replaced with a new, empty table.
			if (String.IsNullOrEmpty(tbRoleName.Text))
				return;

			List<Int64> idc = new List<Int64>();
			foreach (UltraGridRow item in gridGroupsInRole.Rows)
			{
				if (item.Cells["code"].Value == DBNull.Value)
					continue;
			    idc.Add(Convert.ToInt64(item.Cells["code"].Value));
			}
			var newTable = new ManageUsersDS.WorkgroupsDataTable();
			bsGroupsInRole.DataSource = newTable;

			this._groupsToRoleBuilder.AddAction(ItemAction.RemoveAllItems, this.RoleId, idc.ToArray ());
			this._groupsList.Clear ();
		}

		/// <summary>
		///		Проверка: есть ли группа в роли
		/// </summary>
		/// <param name="groupId">Код группы</param>
		private Boolean CheckIfGroupIsExist (Int64 groupId)
		{
			// Linear scan over every row without early exit. It returns false when the source is
			// not a WorkgroupsDataTable, but its callers have already returned in that case.
			this.bsGroupsInRole.EndEdit();

			var roleTable = bsGroupsInRole.DataSource as ManageUsersDS.WorkgroupsDataTable;
			if (roleTable == null)
				return false;

			var result = false;
			foreach (ManageUsersDS.WorkgroupsRow item in roleTable)
				if (item.code == groupId)
					result = true;

			return result;
		}

		protected void RefreshAllGroups()
		{
			if (this.DesignMode)
				return;
			// Replaces the left grid's source, then bolds each row whose code appears among
			// GetGroupsWithAdministratorRole from the relation table fetched for the fixed role
			// code. Each grid row is compared with each listed group.
			bsAllGroups.DataSource =ObjHelper.GetManageUsersData.GetWorkGroupsEx();

			var groupsInRoleAdmTable =  ObjHelper.GetManageRolesData.GetRelRoleGroup(1000000001L);
			if (groupsInRoleAdmTable == null)
				return;
			foreach (UltraGridRow row in gridAllGroups.Rows)
			{
				if (row.Cells["code"].Value == DBNull.Value)
					continue;
				foreach (ManageRolesDS.RelationsRoleGroupRow itemGroup in groupsInRoleAdmTable.GetGroupsWithAdministratorRole())
				{
					if (Convert.ToInt64(row.Cells["code"].Value) == itemGroup.idgroup)
						row.Appearance.FontData.Bold = DefaultableBoolean.True;
				}
			}
		}

		protected void RefreshRoleGroup()
		{
			if (this.DesignMode)
				return;
			if (IsNewRole)
				return;
			// Zero without IsCopy means there is no stored role to read.
			if (RoleId == 0 && !IsCopy)
				return;

			bsGroupsInRole.DataSource = ObjHelper.GetManageUsersData.GetWorkGroupsByRoleId(this.RoleId);

			var groupsInRoleAdmTable = ObjHelper.GetManageRolesData.GetRelRoleGroup(1000000001L);
			if (groupsInRoleAdmTable == null)
				return;
			foreach (UltraGridRow row in gridGroupsInRole.Rows)
			{
				if (row.Cells["code"].Value == DBNull.Value)
					continue;
				foreach (ManageRolesDS.RelationsRoleGroupRow itemGroup in groupsInRoleAdmTable.GetGroupsWithAdministratorRole())
				{
					if (Convert.ToInt64(row.Cells["code"].Value) == itemGroup.idgroup)
						row.Appearance.FontData.Bold = DefaultableBoolean.True;
				}
			}
		}

		/// <summary>
		///		Перемещение одной группы
		/// </summary>
		protected virtual void MoveOneGroup()
		{
			// These four virtual methods are the only path from the buttons to the table changes,
			// so an override changes what a button does.
			this.AddOneItem();
		}

		/// <summary>
		///		Перемещение всех групп
		/// </summary>
		protected virtual void MoveAllGroups()
		{
			this.AddAllItems();
		}

		/// <summary>
		///		Удаление выбраной группы
		/// </summary>
		protected virtual void RemoveOneGroup()
		{
			this.RemoveOneItem();
		}

		/// <summary>
		///		Удаление всех групп
		/// </summary>
		protected virtual void RemoveAllGroups()
		{
			this.RemoveAllItems();
		}

		/// <summary>
		/// Returns true only when MoveGroupToRole returns 0. Creating the role goes through the
		/// RoleId setter, which also reloads both grids.
		/// </summary>
		protected Boolean MoveOneGroup(Int64 groupId)
		{

			if (this.RoleId == 0)
				this.RoleId = ObjHelper.GetManageRolesData.AddRole(this.RoleName);

			return ObjHelper.GetManageRolesData.MoveGroupToRole(groupId, this.RoleId) == 0;
		}
		
		protected Boolean MoveAllGroupsRole()
		{
		    var result = false;

			if (this.RoleId == 0)
				this.RoleId = ObjHelper.GetManageRolesData.AddRole(this.RoleName);
			this.bsAllGroups.EndEdit();

			var table = this.bsAllGroups.DataSource as ManageUsersDS.WorkgroupsDataTable;
			if (table == null)
				return false;

			// An empty table gives false. Otherwise the result is the AND of each call returning
			// 0, and the loop continues after a failure, so every group is tried. For example,
			// returns 0, 1, 0 give false.
			result = table.Rows.Count > 0;
			foreach (ManageUsersDS.WorkgroupsRow item in table)
				result &= ObjHelper.GetManageRolesData.MoveGroupToRole(item.code, this.RoleId) == 0;

			return result;
		}

		protected Boolean RemoveOneGroup (Int64 groupId)
		{
		    var result = false;

			if (this.RoleId == 0)
				this.RoleId = ObjHelper.GetManageRolesData.AddRole (this.RoleName);

			this.bsGroupsInRole.EndEdit();

			var table = this.bsGroupsInRole.DataSource as ManageUsersDS.WorkgroupsDataTable;
			if (table == null)
				return false;

			// The delete runs only if the code is present in the right-hand table; otherwise the
			// method returns false without calling DeleteGroupFromRole.
			foreach (ManageUsersDS.WorkgroupsRow item in table)
				if (item.code == groupId)
				{
					result = ObjHelper.GetManageRolesData.DeleteGroupFromRole(groupId, this.RoleId) == 0;
					break;
				}

			return result;
		}

		protected Boolean RemoveAllGroupsFromDb()
		{
		    var result = false;

			if (this.RoleId == 0)
				this.RoleId = ObjHelper.GetManageRolesData.AddRole(this.RoleName);

			this.bsGroupsInRole.EndEdit();
			
			var table = this.bsGroupsInRole.DataSource as ManageUsersDS.WorkgroupsDataTable;
			if (table == null)
				return false;

			// Same rule as MoveAllGroupsRole: false when empty, and every row is tried even after
			// a nonzero return.
			result = table.Rows.Count > 0;
			foreach (ManageUsersDS.WorkgroupsRow item in table)
				result &= ObjHelper.GetManageRolesData.DeleteGroupFromRole(item.code, this.RoleId) == 0;

			return result;
		}

		/// <summary>
		/// Returns null when no cell is active and the cell value, possibly DBNull, otherwise.
		/// </summary>
		protected Object GetSelectedRow (UltraGrid grid, String columnName)
		{
			if (grid.ActiveCell != null)
				return grid.ActiveCell.Row.Cells[columnName].Value;
			return null;
		}

		/// <summary>
		/// The code is read from the given grid, but the row is looked up in the all-groups table.
		/// The result is a new one-row table with changes accepted.
		/// </summary>
		protected ManageUsersDS.WorkgroupsDataTable GetSelectedRowFromGrid (UltraGrid grid)
		{
			if (grid.ActiveCell == null)
				return null;

			this.bsAllGroups.EndEdit();

			var newTable = new ManageUsersDS.WorkgroupsDataTable ();
			var row = newTable.NewWorkgroupsRow ();

			var roleTable = this.bsAllGroups.DataSource as ManageUsersDS.WorkgroupsDataTable;
			if (roleTable == null)
				return null;

			Object code = this.GetSelectedRow (grid, "code");
			if (code == null || code == DBNull.Value)
				return null;
			foreach (ManageUsersDS.WorkgroupsRow item in roleTable)
				if (item.code == Convert.ToInt64 (code))
				{
					row.code = item.code;
					row.name = item.name;

					break;
				}

			newTable.AddWorkgroupsRow (row);
			newTable.AcceptChanges ();

			return newTable;
		}

		#endregion

		#region События

		private void BtnAddOneItemClick(object sender, EventArgs e)
		{
			// Each button shows a message box when the role name is empty. The inner methods
			// repeat the check silently.
			if (this.CheckIfRoleNameIsEmpty())
				return;
			this.MoveOneGroup();
		}

		private void BtnRemoveOneItemClick(object sender, EventArgs e)
		{
			if (this.CheckIfRoleNameIsEmpty())
				return;
			this.RemoveOneGroup();
		}

		private void BtnAddAllItemsClick(object sender, EventArgs e)
		{
			if (this.CheckIfRoleNameIsEmpty())
				return;
			this.MoveAllGroups();
		}

		private void BtnRemoveAllItemsClick(object sender, EventArgs e)
		{
			if (this.CheckIfRoleNameIsEmpty())
				return;
			this.RemoveAllGroups();
		}

		private Boolean CheckIfRoleNameIsEmpty()
		{
		    var result = false;
			if (String.IsNullOrEmpty(tbRoleName.Text))
			{
				result = true;
				ZvitClientInterface.MsgBox.Show("Вкажить назву ролі", "Повідомлення");
			}
			return result;
		}

		#endregion

		/// <summary>
		/// Reloads both grids, all groups first.
		/// </summary>
		public void RefreshData()
		{
			RefreshAllGroups();
			RefreshRoleGroup();
		}
	}
}

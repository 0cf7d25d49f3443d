/*
 * Runs an administration tab that pairs a workgroup tree with a grid of users. The tree is built
 * from the Workgroups table. Selecting a node stores its key in _groupIdInUsers and reloads the
 * grid with that group's users; the root key "-1000" lists users of all groups along with their
 * group names. Toolbar commands add, edit and delete groups and users, move users between groups
 * and import groups or users from Active Directory over LDAP, then reload the workgroup table, the
 * tree or the grid. UpdateMenu turns the main window's shared menu items on and off according to
 * focus and selection. The chosen group and user are saved to per-type user config on close and
 * restored during construction, after the tree and grid are filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.DirectoryServices;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface.Adm;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitData;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared;

namespace EvreTix.Adm.UserAcc
{
	/// <summary>
	/// Вкладка адміністрування користувачів та робочих груп.
	/// </summary>
	public class UCAdminUsers : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl, ITabUserControl5, ITabUserPopUp
	{
		#region Resource clolumns
		/// <summary>
		/// Keys are upper case because HideColumns upper-cases each column key before checking this
		/// list. A grid column that is missing from the list is always hidden, so a new column must
		/// be added here to be shown.
		/// </summary>
		private List<string> VisibleUserColumns = new List<string>() { "FIO", "NAME", "JOB", "PHONES", "WGNAME", "ISPASSWD", "BLOCKED" };
		#endregion

		/// <summary>
		/// Static, so it holds the window given to the most recent Run or constructor call.
		/// EditUserCard and add_rec pass it to UCAdminRoles.Run.
		/// </summary>
		public static IMainWindow _MainWindow;
		private GridController _GridM;
		/// <summary>
		/// Set by add_rec after a user card is opened by hand. The next RefreshView then selects
		/// the newest user and clears the flag.
		/// </summary>
		private bool flagAddedUser;
		/// <summary>
		/// Key of the synthetic "Всі" node. It is converted to the number -1000 when comparing
		/// group ids, and del_Execute and UpdateMenu refuse delete and edit on it.
		/// </summary>
		private const string RootNodeKey = "-1000";
		private string _caption = AdmResource.UCUserCaption;
		private string _selectedMenuItem = string.Empty;
		/// <summary>
		/// Id of the group whose users the grid shows. The constructor starts it at -1, which
		/// matches no tree key, so the first load hides the group-name column.
		/// </summary>
		private long _groupIdInUsers;

		public static IMainWindow _MainWindoww;

		#region OLD

		/// <summary>
		/// Builds a Ukrainian log text from the event type and login and passes it to
		/// Globals.CurrentEvent. grpNm is used only for EditChgGrp, and any other LogEnum value
		/// logs the generic "undefined event" text.
		/// </summary>
		public static void AddLogUserEvent(LogEnum evenType, string LoginName, string grpNm = "")
		{ //запис в лог при редагуванні користувачів
			String TEKST = String.Empty;
			switch (evenType)
			{
				case LogEnum.EditCreate:
					TEKST = "Створення картки користувача " + LoginName;
					break;
				case LogEnum.EditEdit:
					TEKST = "Редагування картки користувача " + LoginName;
					break;
				case LogEnum.EditDelete:
					TEKST = "Видалення картки користувача " + LoginName;
					break;
				case LogEnum.EditChgGrp:
					TEKST = "Зміна групи користувача " + LoginName + " на " + grpNm;
					break;
				default:
					TEKST = "Невизначена подія";
					break;
			}
			Globals.CurrentEvent(evenType, TEKST);
		}

		/// <summary>
		/// Відображає контрол адміністратора у вкладах. 
		/// Якщо такий контрол вже є, то він активізується. 
		/// </summary>
		/// <param name="w">Головна форма</param>
		/// <remarks>Викликати цей метод слід лише за допомогою Client.Shell.Run() для зручності логування</remarks>
		public static void Run(IMainWindow w)
		{
			_MainWindow = w;

			// перевіряємо, чи є вже такий контрол
			UserControl uc = null;
			// Only the first UCAdminUsers found among the tabs is reused, so Run opens at most one
			// such tab.
			foreach (UserControl t in w.TabUserControls)
			{
				if (t is UCAdminUsers)
				{
					// такий контрол вже існує. активізуємо 
					uc = t;
					break;
				}
			}
			if (uc == null)
			{
				// немає такого контролу. створюємо та відкриваємо у табі
				uc = new UCAdminUsers(w);
				w.LinkControl(uc);
			}
			// The tab is activated whether it was found or newly linked, and it is then coloured
			// as an Administration subsystem tab.
			w.ActivateControl(uc);
			w.ApplySubSysSubColor(SubSystems.Administration, uc);
		}

		#endregion

		#region RefreshTree

		/// <summary>
		/// Replaces the local Workgroups table with a fresh server copy. Clearing it first means
		/// groups deleted on the server do not linger locally. The tree itself is not rebuilt;
		/// callers that need that call FillTree.
		/// </summary>
		protected virtual void RefreshGroupInUsers()
		{
			ManageUsersDS.WorkgroupsDataTable dt = ObjHelper.GetManageUsersData.GetTableWorkGroups();
			manageUsersDS1.Workgroups.Clear();
			manageUsersDS1.Workgroups.Merge(dt, true);
		}

		protected virtual void RefreshUsersInUsers()
		{
			// The root key converts to -1000. Users from every group are then mixed, so the
			// group-name column is shown; for any single group it is hidden.
			if (_groupIdInUsers == Convert.ToInt64(RootNodeKey))
			{
				gridUsers.DisplayLayout.Bands[0].Columns["WGNAME"].Hidden = false;
			}
			else
			{
				gridUsers.DisplayLayout.Bands[0].Columns["WGNAME"].Hidden = true;
			}
			// The binding source is replaced on every call. The loop below works on the rows this
			// binding produces.
			bsUsersInUsers.DataSource = ObjHelper.GetManageUsersData.GetUserListByWorkgroupId(_groupIdInUsers);
			foreach (UltraGridRow row in gridUsers.Rows)
			{
				//код для перевірки чи задавався пароль
				row.Cells["isPasswd"].SetValue(!string.IsNullOrEmpty(row.GetCellValue("passwd")?.ToString()), false);
				// rcd 0 is the system user that EditUserCard and del_rec treat specially. Bold
				// text marks that row.
				if (Convert.ToInt64(row.Cells["rcd"].Value) == 0)
				{
					row.Appearance.FontData.Bold = DefaultableBoolean.True;
				}
			}
			// Must run after the loop and after the WGNAME toggle. HideColumns never unhides
			// listed columns except BLOCKED, whose visibility it decides from the current row
			// values.
			HideColumns(gridUsers, VisibleUserColumns);
		}

		/// <summary>
		/// Hides every band-0 column whose upper-cased key is not in the list. Listed columns keep
		/// their current Hidden state, except BLOCKED. For example, blocked values 0, 0, 1 show the
		/// BLOCKED column, while all zeros hide it.
		/// </summary>
		public static void HideColumns(UltraGrid grid, List<string> VisibleUserColumns)
		{
			foreach (var column in grid.DisplayLayout.Bands[0].Columns)
			{
				var colName = column.Key.ToUpper();
				if (!VisibleUserColumns.Contains(colName))
				{
					column.Hidden = true;
					continue;
				}

				//сховати колонку значок про блокування (якщо її немає)
				if (colName == "BLOCKED")
				{
					bool flHide = true;
					foreach (UltraGridRow row in grid.Rows)
					{
						if (Convert.ToInt32(row.GetCellValue("blocked")) == 1)
						{
							flHide = false;
							break;
						}
					}
					column.Hidden = flHide;
				}
			}
		}
		#endregion

		/// <summary>
		/// The order matters. Workgroups are loaded and the tree filled first, so the root node is
		/// active when UpdateMenu reads ultraTree1.ActiveNode.Key. The grid is bound before
		/// GridController wraps it, and LoadSettings then restores the saved view, group and user
		/// on top of that state.
		/// </summary>
		public UCAdminUsers(IMainWindow w)
		{
			_MainWindow = w;
			_groupIdInUsers = -1;
			InitializeComponent();

			Color subSysColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(SubSystems.Administration);
			zvitClrPnlLeft.BackColor = subSysColor;
			zvitClrPnlLeft.Width = ZvitClientInterface.Client.Globals.MainWindow.GetLeftPartWidth();

			ultraLabel1.Appearance.BackColor = subSysColor;
			ultraLabel2.Appearance.BackColor = subSysColor;

			//group
			ManageUsersDS.WorkgroupsDataTable dt = ObjHelper.GetManageUsersData.GetTableWorkGroups();
			manageUsersDS1.Workgroups.Clear();
			manageUsersDS1.Workgroups.Merge(dt, true);

			FillTree();

			//users
			RefreshUsersInUsers();
			// LoadSettings, UpdateMenu and the find and filter handlers all use _GridM, so it must
			// exist before they run.
			_GridM = new GridController(gridUsers);

			LoadSettings();
			UpdateMenu();

			//щоб прибрати бокову прокрутку вертикалку на гріді
			gridUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ultraTree1.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;

			//завантаження з ресурсного файлу
			MenuUtils.ChangeImagesForToolBar(utManager, _customRes, false);
		}

		#region ITabUserControl Members

		/// <summary>
		/// Reloads the grid for the current group. After a manual add, it selects the row whose RCD
		/// equals GetMaxUserCode() minus one. For example, a result of 58 selects rcd 57. add_rec
		/// hands GetMaxUserCode() to the user card as the new id.
		/// </summary>
		public void RefreshView()
		{
			RefreshUsersInUsers();
			if (flagAddedUser)
			{
				var code = ObjHelper.GetManageRolesData.GetMaxUserCode() - 1;
				foreach (var row in gridUsers.Rows)
				{
					if (code == Convert.ToInt64(row.Cells["RCD"].Value))
					{
						gridUsers.ActiveRow = row;
						gridUsers.Selected.Rows.Add(row);
						break;
					}
				}
				// Cleared even when no row matched, so only the first refresh after an add tries
				// to select the new user.
				flagAddedUser = false;
			}
		}

		#endregion

		#region Методы, перенесенные из EvreTix.Debt.Grt_Management.UCManageUsers
		/// <summary>
		/// Returns the named column's value from the active cell's row. It returns boxed int 0 when
		/// the column name is empty, there is no active cell, or the active cell is in the filter
		/// row.
		/// </summary>
		protected object GetGridSelectedCellValueInUsers(UltraGrid grid, string columnName)
		{
			if (!string.IsNullOrEmpty(columnName) && grid.ActiveCell != null && !grid.ActiveCell.IsFilterRowCell)
			{
				return grid.ActiveCell.Row.Cells[columnName].Value;
			}
			return 0;
		}

		public void find_Execute(ToolBase tool)
		{
			_GridM.Search();
		}

		public void filter_on_Execute(ToolBase tool)
		{
			_GridM.FilterOn();
		}

		public void filter_off_Execute(ToolBase tool)
		{
			_GridM.FilterOff();
		}

		#endregion

		#region FillTree

		public void FillTree()
		{
			FillTree(ultraTree1, manageUsersDS1.Workgroups);
		}

		/// <summary>
		/// Rebuilds the tree under a root node "Всі" keyed "-1000". Rows without IDPARENT go under
		/// the root. A row with a parent goes under that parent only if the parent's node was
		/// already added; otherwise it also goes under the root. For example, rows (5, no parent)
		/// then (7, parent 5) nest 7 under 5, but (7, parent 5) then (5) put both under the root.
		/// Keys are group codes, and GetNodeByKey expects them to be unique across the tree.
		/// </summary>
		public static void FillTree(UltraTree tree, ManageUsersDS.WorkgroupsDataTable dt)
		{
			tree.Nodes.Clear();
			var node = tree.Nodes.Add(RootNodeKey, "Всі");

			foreach (ManageUsersDS.WorkgroupsRow row in dt)
			{
				if (row["IDPARENT"] == DBNull.Value)
				{
					node.Nodes.Add(Convert.ToString(row.code), row.name);
				}
				else
				{
					var parent = tree.GetNodeByKey(Convert.ToString(row.idparent));
					if (parent != null)
					{
						parent.Nodes.Add(Convert.ToString(row.code), row.name);
					}
					else
					{
						node.Nodes.Add(Convert.ToString(row.code), row.name);
					}
				}
			}

			// The root ends up selected and active. UpdateMenu and the add handlers read
			// ActiveNode and SelectedNodes, so this leaves both in a known state.
			tree.ExpandAll();
			node.Selected = true;
			tree.ActiveNode = node;
		}

		#endregion

		#region TabUserControls.ITabUserControl Members

		public string Caption
		{
			get
			{
				return _caption;
			}
			set
			{
				_caption = value;
			}
		}

		// перевіримо, чи можна закривати цей контрол
		public bool CloseQuery()
		{
			SaveSettings();
			return true; // контрол можна закривати
		}

		/// <summary>
		/// Menu items belong to the main window and are looked up by name on every call. "add",
		/// "del" and "edit" act on groups, and the "_rec" items act on users. Only the two Active
		/// Directory items are checked for null.
		/// </summary>
		public void UpdateMenu()
		{
			//фильтр
			_GridM.ActualizeFilterState();
			ChangeToolsCaption();
			var _mainWindow = ZvitClientInterface.Client.Globals.MainWindow;

			ToolBase toolbase;

			//импорт из AD
			toolbase = _mainWindow.GetMenuItemByName("addGrpFromActiveDirectory");
			// Both Active Directory items are shown and enabled only when the security parameters
			// report Active Directory mode; otherwise they are hidden and disabled.
			if (toolbase != null)
			{
				if (ZvitInterface.ObjHelper.GetUser.GetSecureParams().IsActiveDirectory)
				{
					toolbase.SharedProps.Enabled = true;
					toolbase.SharedProps.Visible = true;
				}
				else
				{
					toolbase.SharedProps.Enabled = false;
					toolbase.SharedProps.Visible = false;
				}
			}

			//обновление AD
			toolbase = _mainWindow.GetMenuItemByName("updateGrpFromActiveDirectory");
			if (toolbase != null)
			{
				if (ZvitInterface.ObjHelper.GetUser.GetSecureParams().IsActiveDirectory)
				{
					toolbase.SharedProps.Enabled = true;
					toolbase.SharedProps.Visible = true;
				}
				else
				{
					toolbase.SharedProps.Enabled = false;
					toolbase.SharedProps.Visible = false;
				}
			}

			// Group commands stay disabled while the grid has focus, so they apply only to the
			// tree side.
			toolbase = _mainWindow.GetMenuItemByName("add");
			if (gridUsers.Focused)
			{
				toolbase.SharedProps.Enabled = false;
			}
			else
			{
				toolbase.SharedProps.Enabled = true;
			}

			toolbase = _mainWindow.GetMenuItemByName("del");
			ToolBase toolbase2 = _mainWindow.GetMenuItemByName("edit");
			// Deleting or editing a group is also refused on the root "Всі" node.
			if (ultraTree1.ActiveNode.Key == RootNodeKey || gridUsers.Focused)
			{
				toolbase.SharedProps.Enabled = false;
				toolbase2.SharedProps.Enabled = false;
			}
			else
			{
				toolbase.SharedProps.Enabled = true;
				toolbase2.SharedProps.Enabled = true;
			}

			//2 groupset
			toolbase = _mainWindow.GetMenuItemByName("selgroup_rec");
			// Moving users to another group needs grid focus and an active data row whose rcd is
			// not 0, so the system user's row cannot start a move.
			if (gridUsers.Focused && gridUsers.Rows.Count > 0)
			{
				if (gridUsers.ActiveRow != null
					&& gridUsers.ActiveRow.IsDataRow
					&& Convert.ToInt64(gridUsers.ActiveRow.Cells["rcd"].Value) != 0)
				{
					toolbase.SharedProps.Enabled = true;
				}
				else
				{
					toolbase.SharedProps.Enabled = false;
				}
			}
			else
			{
				toolbase.SharedProps.Enabled = false;
			}

			toolbase = _mainWindow.GetMenuItemByName("add_rec");
			// Adding a user is disabled while the tree has focus.
			if (ultraTree1.Focused)
			{
				toolbase.SharedProps.Enabled = false;
			}
			else
			{
				toolbase.SharedProps.Enabled = true;
			}

			toolbase = _mainWindow.GetMenuItemByName("edit_rec");
			toolbase2 = _mainWindow.GetMenuItemByName("del_rec");
			// Editing or deleting a user needs grid focus and an active data row.
			if (gridUsers.Focused && gridUsers.Rows.Count > 0 && gridUsers.ActiveRow != null && gridUsers.ActiveRow.IsDataRow)
			{
				toolbase.SharedProps.Enabled = true;
				toolbase2.SharedProps.Enabled = true;
			}
			else
			{
				toolbase.SharedProps.Enabled = false;
				toolbase2.SharedProps.Enabled = false;
			}
		}

		/// <summary>
		/// The main window's shared items are re-captioned for this tab: the "_rec" items become
		/// user-card commands and the plain names become workgroup commands. UpdateMenu calls this
		/// every time it runs.
		/// </summary>
		public void ChangeToolsCaption()
		{
			IMainWindow _mainWindow = Globals.MainWindow;

			_mainWindow.SetMenuItemCaption("add_rec", AdmResource.UserCreateCard);
			_mainWindow.SetMenuItemCaption("edit_rec", AdmResource.UserEditCard);
			_mainWindow.SetMenuItemCaption("del_rec", AdmResource.UserDeleteCard);
			_mainWindow.SetMenuItemCaption("add", AdmResource.WorkGroupAdd);
			_mainWindow.SetMenuItemCaption("edit", AdmResource.WorkGroupEdit);
			_mainWindow.SetMenuItemCaption("del", AdmResource.WorkGroupDel);
		}

		/// <summary>
		/// The popup menu is allowed for every tree, grid and month-view control this interface
		/// asks about.
		/// </summary>
		public PopupEnabledResult PopUpOn(UltraTree ctrl)
		{
			return PopupEnabledResult.Yes;
		}

		public PopupEnabledResult PopUpOn(UltraGrid ctrl)
		{
			return PopupEnabledResult.Yes;
		}

		//Add Расписание Begin
		public PopupEnabledResult PopUpOn(UltraMonthViewSingle ctrl)
		{
			return PopupEnabledResult.Yes;
		}

		#endregion

		#region GridView

		/// <summary>
		/// Saves the grid view, then the selected tree node's key (or the current _groupIdInUsers
		/// if nothing is selected), then the active user's RCD. Both values go into the config
		/// named after this type. Any exception is swallowed, so CloseQuery still returns true.
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				_GridM.SaveView(true, false, true);

				var dict = UserConfig.GetConfig(this.GetType().Name);

				if (ultraTree1.Nodes.Count > 0 && ultraTree1.SelectedNodes.Count > 0)
				{
					_groupIdInUsers = Convert.ToInt64(ultraTree1.SelectedNodes[0].Key);
				}

				UserConfig.SetParam(dict, SET_GRP, _groupIdInUsers);



				// Stays -1 without an active data row. LoadSettings parses -1 but finds no
				// matching row, so no user gets selected.
				long userId = -1;
				if (ultraTree1.ActiveNode != null && gridUsers.ActiveRow != null && gridUsers.ActiveRow.IsDataRow)
				{
					userId = Convert.ToInt64(gridUsers.ActiveRow.Cells["RCD"].Text);
				}
				UserConfig.SetParam(dict, SET_USER, userId.ToString());

				UserConfig.SaveConfig(this.GetType().Name, dict);
			}
			catch
			{
				//do nothing
			}
		}

		/// <summary>
		/// Config keys for the saved group and user. Both values are read back as text and parsed
		/// with long.TryParse.
		/// </summary>
		private static readonly string SET_GRP = "group-key";
		private static readonly string SET_USER = "user-key";

		/// <summary>
		/// LoadView runs outside the try, so its exceptions reach the constructor; the rest is
		/// best-effort. The saved group is looked up from the root node down. The saved user is
		/// matched against gridUsers.Rows as they are bound at that moment.
		/// </summary>
		private void LoadSettings()
		{
			_GridM.LoadView();
			try
			{
				var dict = UserConfig.GetConfig(this.GetType().Name);

				string save;
				long id;
				if (UserConfig.GetParam(dict, SET_GRP, out save) && long.TryParse(save, out id))
				{
					SetActiveNode(id, ultraTree1.Nodes[0]);
					_groupIdInUsers = id;
				}
				if (UserConfig.GetParam(dict, SET_USER, out save) && long.TryParse(save, out id))
				{
					foreach (var row in gridUsers.Rows)
					{
						if (id == Convert.ToInt64(row.Cells["RCD"].Value))
						{
							gridUsers.ActiveRow = row;
							break;
						}
					}
				}
			}
			catch
			{
				//do nothing
			}
		}

		/// <summary>
		/// Depth-first search comparing each node key, as a number, with GroupId. A matching node
		/// is made active and selected. The scan of a node's children stops as soon as one child
		/// call returns true.
		/// </summary>
		private bool SetActiveNode(long GroupId, UltraTreeNode parentnode)
		{
			bool returnvalue = false;
			if (parentnode == null)
				return false;
			if (Convert.ToInt64(parentnode.Key) == GroupId)
			{
				ultraTree1.ActiveNode = parentnode;
				ultraTree1.SelectedNodes.AddRange(new UltraTreeNode[] { parentnode }, true);
				returnvalue = true;
			}
			if (parentnode.HasNodes)
			{
				foreach (UltraTreeNode node in parentnode.Nodes)
				{
					returnvalue = SetActiveNode(GroupId, node);
					if (returnvalue == true)
						break;
				}
			}
			return returnvalue;
		}

		#endregion

		#region OLD

		/// <summary>
		/// Ignores events that leave no selected node. Otherwise it shows the users of the selected
		/// group.
		/// </summary>
		private void ultraTree1_AfterSelect(object sender, SelectEventArgs e)
		{
			if (ultraTree1.SelectedNodes == null || ultraTree1.SelectedNodes.Count == 0 || ultraTree1.SelectedNodes[0] == null)
				return;
			_groupIdInUsers = Convert.ToInt64(ultraTree1.SelectedNodes[0].Key);
			RefreshUsersInUsers();
		}

		/// <summary>
		/// The root node is refused. After confirmation, the active group is deleted and
		/// DeleteSubGroup's result 0 is reported as success. Descendants are then deleted level by
		/// level from the tree's structure. For example, with A &gt; B, C, B &gt; D and D &gt; E:
		/// the first pass collects D and deletes B and C, then collects E and deletes D; the second
		/// pass deletes E. The nodes are removed only afterwards, so GetNodeByKey still finds them
		/// during the loop.
		/// </summary>
		private void del_Execute(ToolBase tool)
		{
			if (ultraTree1.ActiveNode == null) return;
			if (ultraTree1.ActiveNode.Key.ToString() == RootNodeKey)
			{
				MsgBox.Show("Неможливо видалити кореневий елемент 'Всі'.", AdmResource.Msgcaption);
				return;
			}
			if (MsgBox.Show(AdmResource.UcluRowDelQuestionGroup, AdmResource.Msgcaption,
										MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				if (ObjHelper.GetManageUsersData.DeleteSubGroup(Convert.ToInt64(ultraTree1.ActiveNode.Key)) == 0)
				{
					MsgBox.Show(AdmResource.UCGroupDelSuccess, AdmResource.Msgcaption);
				}
				else
				{
					MsgBox.Show(AdmResource.UCGroupDelError, AdmResource.Msgcaption);
				}

				List<string> newdeletenodekey = new List<string>();
				List<string> deletenodekey = new List<string>();

				if (ultraTree1.ActiveNode.Nodes.Count > 0)
				{
					int levelsub = 0;
					foreach (UltraTreeNode node in ultraTree1.ActiveNode.Nodes)
					{
						newdeletenodekey.Add(node.Key);
					}

					do
					{
						if (newdeletenodekey.Count > 0)
						{
							foreach (string key in newdeletenodekey)
							{
								if (ultraTree1.GetNodeByKey(key).Nodes.Count > 0)
								{

									foreach (UltraTreeNode node in ultraTree1.GetNodeByKey(key).Nodes)
									{
										deletenodekey.Add(node.Key);
									}
									levelsub++;
								}
							}
							foreach (string key in newdeletenodekey)
							{
								ObjHelper.GetManageUsersData.DeleteSubGroup(Convert.ToInt64(key));
							}
							newdeletenodekey.Clear();
						}

						if (deletenodekey.Count > 0)
						{
							foreach (string key in deletenodekey)
							{
								foreach (UltraTreeNode node in ultraTree1.GetNodeByKey(key).Nodes)
								{
									newdeletenodekey.Add(node.Key);
								}
							}

							foreach (string key in deletenodekey)
							{
								ObjHelper.GetManageUsersData.DeleteSubGroup(Convert.ToInt64(key));
							}
							deletenodekey.Clear();
						}
					} while (newdeletenodekey.Count > 0);
				}

				//Удаление нода из treeview
				UltraTreeNode delnode = ultraTree1.SelectedNodes[0];
				if (delnode.Parent != null)
				{
					delnode.Parent.Selected = true;
					ultraTree1.ActiveNode = delnode.Parent;
					delnode.Parent.Nodes.Remove(delnode);
					delnode.Dispose();
				}
			}
		}

		/// <summary>
		/// Returns silently when Active Directory mode is off and warns when the domain name is
		/// empty. Otherwise HelperUpdateUsers updates users from that domain and the grid is
		/// reloaded. Any exception is reported as a single update-failed message.
		/// </summary>
		private void updateGrpFromActiveDirectory_Execute(ToolBase tool)
		{
			var secureParams = ObjHelper.GetUser.GetSecureParams();
			if (!secureParams.IsActiveDirectory) return;
			if (string.IsNullOrEmpty(secureParams.DomenActiveDirectory))
			{
				MsgBox.Show("Відсутнє налаштування імені домену.\nДля можливості додавання користувачів необхідно заповнити поле \"Домен\"\nу вкладці Авторизація у Параметрах системи");
				return;
			}
			{
				try
				{
					var helper = new EvreTix.Adm.UserAcc.Library.HelperUpdateUsers();
					helper.UpdateUsersByActiveDirectory(secureParams.DomenActiveDirectory);
					RefreshUsersInUsers();
					MsgBox.Show("Завершено оновлення користувачів з ACTIVE DIRECTORY", ResUserAcc.Msgcaption);
				}
				catch
				{
					MsgBox.Show("Сталася помилка при оновленні користувачів з ACTIVE DIRECTORY", ResUserAcc.Msgcaption);
				}
			}
		}

		/// <summary>
		/// The target is the selected tree node, or the active node if none is selected.
		/// Organizational units and groups are listed from the domain's LDAP root, and the user
		/// picks one. A pick whose name equals the target node's text updates that group. Otherwise
		/// a new group is created under the target and its LDAP members are imported. Existing
		/// members only get their blank fields filled.
		/// </summary>
		private void addGrpFromActiveDirectory_Execute(ToolBase tool)
		{
			if (ultraTree1.ActiveNode == null) return;
			var activenode = ultraTree1.ActiveNode;
			if (ultraTree1.SelectedNodes != null && ultraTree1.SelectedNodes.Count > 0)
			{
				activenode = ultraTree1.SelectedNodes[0];
			}
			var secureParams = ObjHelper.GetUser.GetSecureParams();
			if (secureParams.IsActiveDirectory)
			{
				if (string.IsNullOrEmpty(secureParams.DomenActiveDirectory))
				{
					MsgBox.Show("Відсутнє налаштування імені домену.\nДля можливості додавання користувачів необхідно заповнити поле \"Домен\"\nу вкладці Авторизація у Параметрах системи");
					return;
				}
				DirectoryEntry root = null;
				try
				{
					// Stays 0 unless a new group was created. Only then is a tree node added after
					// the search.
					var code = (long)0;

					// Collects one line per user who already exists. The lines are shown after the
					// import only if there are any.
					var sb = new System.Text.StringBuilder();
					string parentgroup = string.Empty;

					root = new DirectoryEntry
					{
						AuthenticationType = AuthenticationTypes.FastBind,
						Path = $"LDAP://{secureParams.DomenActiveDirectory}"
					};
					using (DirectorySearcher search = new DirectorySearcher(root))
					{
						search.Filter = "(|(objectCategory=organizationalUnit)(objectCategory=group))";
						// A nonzero PageSize makes DirectorySearcher request paged results, so
						// FindAll returns every match in pages of 1000.
						search.PageSize = 1000;

						using (SearchResultCollection allgroups = search.FindAll())
						{
							if (allgroups != null && allgroups.Count > 0)
							{
								DataTable data = new DataTable();
								data.Columns.Add("CODE").ExtendedProperties.Add("invisible", 1);
								data.Columns.Add("NUM").ExtendedProperties.Add("invisible", 1);
								data.Columns.Add("NAME").Caption = "Найменування";

								// CODE and NUM both get the result's index. NAME comes from the
								// first value of the result's "name" property, or stays empty if
								// the result has none.
								for (int i = 0; i < allgroups.Count; i++)
								{
									DataRow row = data.NewRow();
									row["CODE"] = i;
									row["NUM"] = i;

									SearchResult result = allgroups[i];
									foreach (object prop in result.Properties.PropertyNames)
									{
										if (prop.ToString() == "name")
										{
											row["NAME"] = result.Properties[prop.ToString()][0].ToString();
										}
									}

									data.Rows.Add(row);
								}

								data.ExtendedProperties.Add("dtreadonly", true);

								// A null or empty result means nothing was picked. The code then
								// skips to closing the root and refreshing, and no dialog appears
								// because sb is empty.
								Dictionary<string, object> diction = FormZvitSpr.GetRecord(data, RootNodeKey, string.Empty);

								if (diction != null && diction.Count > 0)
								{
									parentgroup = diction["NAME"].ToString();

									var idparent = Convert.ToInt64(activenode.Key);

									// The same searcher and root are reused, now to find user
									// objects of category person, minus those excluded by the
									// userAccountControl clause.
									search.Filter = "(&(objectCategory=person)(objectClass=user)(!userAccountControl:1.2.840.113556.1.4.803:=2))";

									// The picked name is compared with the node's display text.
									// For example, tree node "Sales" and directory group "Sales"
									// take the update path, and the finally block still disposes
									// the root.
									if (parentgroup == activenode.Text)
									{
										updateGroupByActiveDirectory(parentgroup, idparent, search);
										root.Close();
										return;
									}
									else if (ObjHelper.GetManageUsersData.AddGroup(parentgroup, idparent) != 0) // group already exists in selected branch
									{
										MsgBox.Show("Неможливо імпортувати групу, оскільки ця група вже існує в обраній гілці.", ResUserAcc.Msgcaption);
										return;
									}
									else
									{
										// Id of the group just added under the target. New users
										// get consecutive rcd values starting at masterrcd; for
										// example, with masterrcd 120, three new users get 120,
										// 121 and 122.
										code = ObjHelper.GetManageUsersData.GetGroupIdByGroupName(parentgroup, idparent);
										var masterrcd = ObjHelper.GetManageRolesData.GetMaxUserCode();

										using (var searchresult = search.FindAll())
										{
											if (searchresult != null && searchresult.Count > 0)
											{
												var idata = new ManageUsersDS();

												for (int i = 0; i < searchresult.Count; i++)
												{
													var result = searchresult[i];
													// Users without a memberof attribute are skipped.
													if (result.Properties.Contains("memberof"))
													{
														var flexists = true;
														foreach (var propadmember in result.Properties["memberof"])
														{
															// A user belongs to the chosen group when any
															// memberOf DN contains "=", the group name and ",", e.g.
															// "CN=Sales,..." for group Sales. The first match
															// ends the scan. flexists turns false on a match,
															// and only then is the user imported.
															if (propadmember.ToString().Contains($"={parentgroup},"))
															{
																flexists = false;
																break;
															}
														}

														if (!flexists)
														{
															var username = string.Empty;
															var userfio = string.Empty;
															var userjob = string.Empty;
															var userphone = string.Empty;
															var useremail = string.Empty;
															foreach (var prop in result.Properties.PropertyNames)
															{
																// Property names are lower-cased. mobile and
																// telephonenumber are joined with ";" in the order
																// the properties are enumerated, so values A then B
																// give "A;B".
																switch (prop.ToString().ToLower())
																{
																	case "samaccountname":
																		username = getValueProperty(result, prop);
																		break;
																	case "cn":
																		userfio = getValueProperty(result, prop);
																		break;
																	case "title":
																		userjob = getValueProperty(result, prop);
																		break;
																	case "mail":
																		useremail = getValueProperty(result, prop);
																		break;
																	case "mobile":
																	case "telephonenumber":
																		userphone += (userphone.Length > 0 ? ";" : "");
																		userphone += getValueProperty(result, prop);
																		break;
																}
															}

															// A user is imported or updated only when both the
															// login (samaccountname) and the full name (cn) are
															// present.
															if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(userfio))
															{
																// New users get cd, cdst and partcode 0 and are
																// placed in the new group. The job title is cut to
																// 50 characters.
																if (!ObjHelper.GetManageUsersData.CheckUserIsExist(username))
																{
																	var iUserRow = idata.IUser.NewIUserRow();
																	iUserRow.rcd = masterrcd++;
																	iUserRow.cd = 0;
																	iUserRow.cdst = 0;
																	iUserRow.partcode = 0;
																	iUserRow.fio = userfio;
																	iUserRow.name = username;
																	if (!string.IsNullOrEmpty(userjob))
																	{
																		if (userjob.Length > 50)
																		{
																			userjob = userjob.Substring(0, 50);
																		}
																		iUserRow.job = userjob;
																	}
																	iUserRow.phones = userphone;
																	iUserRow.email = useremail;
																	iUserRow.idwg = code;
																	idata.IUser.AddIUserRow(iUserRow);
																}
																else
																{
																	var userid = ObjHelper.GetManageUsersData.GetUserIdByUserLogin(username.ToString());
																	var data2 = ObjHelper.GetManageUsersData.GetUserData(userid);
																	// The fetched row is skipped only when cd is -1 and
																	// rcd is 0 together. Otherwise fio, job, phones and
																	// email are filled from the directory where they are
																	// null or empty, and the user's group is left
																	// unchanged.
																	if (data2[0].cd != -1 || data2[0].rcd != 0)
																	{
																		if (data2[0].IsfioNull() || data2[0].fio == "")
																		{
																			if (!string.IsNullOrEmpty(userfio))
																			{
																				data2[0].fio = userfio;
																			}
																		}
																		if (data2[0].IsjobNull() || data2[0].job == "")
																		{
																			if (!string.IsNullOrEmpty(userjob))
																			{
																				data2[0].job = userjob;
																			}
																		}
																		if (data2[0].IsphonesNull() || data2[0].phones == "")
																		{
																			if (!string.IsNullOrEmpty(userphone))
																			{
																				data2[0].phones = userphone;
																			}
																		}
																		if (data2[0].IsemailNull() || data2[0].email == "")
																		{
																			if (!string.IsNullOrEmpty(useremail))
																			{
																				data2[0].email = useremail;
																			}
																		}

																		ObjHelper.GetManageUsersData.UpdateUser(data2, userid);
																		//Log
																		AddLogUserEvent(LogEnum.EditEdit, username);
																		// The note names the user's current group, unless
																		// idwg is 0, in which case it ends with a full stop.
																		sb.AppendLine($"Користувач {data2[0].name} вже присутній"
																			+ $"{(data2[0].idwg == 0 ? "." : $" у групі \"{ObjHelper.GetManageUsersData.GetWorkGroupsByUserId(data2[0].rcd)}\"")}");
																	}
																}
															}
														}
													}
												}
												//Add to BD
												if (idata.IUser.Rows.Count > 0)
												{
													// Rows are accepted before InsertUser receives the
													// whole table, and then each inserted row is logged
													// as a created card.
													idata.AcceptChanges();
													ObjHelper.GetManageUsersData.InsertUser(idata.IUser);
													AddInsertLogUserSEvent(idata.IUser.Rows);
												}
											}
										}
									}
								}

							}
						}
					}
					// The root is closed on the normal path; the finally block also disposes it.
					root.Close();

					// Only a newly created group gets a tree node under the target, keyed by its
					// code.
					if (!string.IsNullOrEmpty(parentgroup) && code > 0)
					{
						activenode.Nodes.Add(Convert.ToString(code), parentgroup);
					}

					// Reloads the workgroup table; the user grid is not reloaded on this path.
					RefreshGroupInUsers();
					activenode.ExpandAll();

					FormTextPrm info = new FormTextPrm(sb.ToString(), "Інформація імпорту групи");
					if (sb.Length > 0)
					{
						info.ShowDialog();
					}
				}
				catch
				{
					// Any failure, including one inside the pick or info dialogs, is reported as a
					// domain-settings problem.
					MsgBox.Show("Неможливо отримати дані з ACTIVE DIRECTORY. Перевірте правильність заповнення поля \"Домен\" у вкладці Авторизація у Параметрах системи");
				}
				finally
				{
					root?.Dispose();
				}
			}
		}

		/// <summary>
		/// The form receives the group name, the group id and the searcher already filtered to
		/// users. A DialogResult of Ignore, read before ShowDialog, is taken to mean there is
		/// nothing to update. OK reloads the grid; any other result reports cancellation.
		/// </summary>
		private void updateGroupByActiveDirectory(string groupName, long groupId, DirectorySearcher ds)
		{
			try
			{
				var form = new FormADUpdateUsers(groupName, groupId, ds);
				if (form.DialogResult == DialogResult.Ignore)
				{
					MsgBox.Show("Відсутні користувачі, які потребують оновлення", ResUserAcc.Msgcaption);
					return;
				}
				if (form.ShowDialog() == DialogResult.OK)
				{
					RefreshUsersInUsers();
				}
				else
				{
					MsgBox.Show("Скасовано оновлення групи користувачів", ResUserAcc.Msgcaption);
				}

			}
			catch
			{
				MsgBox.Show("Сталася помилка при імпорті користувачів групи з ACTIVE DIRECTORY", ResUserAcc.Msgcaption);
			}
		}

		/// <summary>
		/// Returns the first value of the named property, trimmed. Callers pass only names taken
		/// from the result's own PropertyNames.
		/// </summary>
		private string getValueProperty(SearchResult search, object property)
		{
			return search.Properties[property.ToString()][0].ToString().Trim();
		}

		#endregion

		/// <summary>
		/// Opens the group editor in create mode with the target node's key as the parent. After
		/// OK, the table is reloaded and the largest code in it becomes the new node's key; for
		/// example, codes 3, 9 and 14 give key "14".
		/// </summary>
		private void add_Execute(ToolBase tool)
		{
			if (ultraTree1.ActiveNode == null) return;
			var activenode = ultraTree1.ActiveNode;
			if (ultraTree1.SelectedNodes != null && ultraTree1.SelectedNodes.Count > 0)
			{
				activenode = ultraTree1.SelectedNodes[0];
			}

			FormEditGroup eg = new FormEditGroup();
			eg.IsEdit = false;
			eg.IDparent = Convert.ToInt64(activenode.Key);
			if (eg.ShowDialog() == DialogResult.OK)
			{
				ManageUsersDS.WorkgroupsDataTable dt = ObjHelper.GetManageUsersData.GetTableWorkGroups();
				manageUsersDS1.Workgroups.Clear();
				manageUsersDS1.Workgroups.Merge(dt, true);

				var code = (long)0;
				foreach (ManageUsersDS.WorkgroupsRow row in manageUsersDS1.Workgroups)
				{
					if (row.code > code)
					{
						code = row.code;
					}
				}

				activenode.Nodes.Add(Convert.ToString(code), eg.GroupName);
				RefreshGroupInUsers();
				activenode.ExpandAll();
			}
		}

		/// <summary>
		/// Edits the first selected node's name and code. After OK, the table and tree are rebuilt,
		/// which reselects the root, so the edited group is then searched for and reselected by
		/// code.
		/// </summary>
		private void edit_Execute(ToolBase tool)
		{
			FormEditGroup eg = new FormEditGroup();
			if (ultraTree1.ActiveNode == null) return;
			eg.IsEdit = true;
			eg.IsCopy = false;
			eg.GroupName = ultraTree1.SelectedNodes[0].Text;
			eg.GroupCode = Convert.ToInt64(ultraTree1.SelectedNodes[0].Key);
			if (eg.ShowDialog() == DialogResult.OK)
			{
				RefreshGroupInUsers();
				FillTree();

				SetActiveGrp(eg.GroupCode, ultraTree1.Nodes[0]);
			}
		}

		/// <summary>
		/// Compares only the children of the given node, recursing depth-first, so the node itself
		/// is never matched. A match is made active and selected through Utils.SetTreeSelection.
		/// The return ends only the current level of recursion.
		/// </summary>
		private void SetActiveGrp(Int64 grpcode, UltraTreeNode node)
		{
			if (node.Nodes == null) return;
			foreach (UltraTreeNode child in node.Nodes)
			{
				if (Convert.ToInt64(child.Key) == grpcode)
				{
					ultraTree1.ActiveNode = child;
					ZvitClientInterface.Utils.SetTreeSelection(ultraTree1, child);
					return;
				}
				else if (child.Nodes != null && child.Nodes.Count > 0)
				{
					SetActiveGrp(grpcode, child);
				}
			}
		}

		/// <summary>
		/// Deletes the selected rows, not the active row, so nothing is deleted if no row is
		/// selected. rcd 0 is refused with a message, and each deletion is logged by login. The
		/// grid is then reloaded for the active tree node's group.
		/// </summary>
		private void del_rec_Execute(ToolBase tool) //Удаление Пользователя
		{
			if (gridUsers.Focused && gridUsers.ActiveRow != null && gridUsers.ActiveRow.IsDataRow)
			{
				var Rse = MsgBox.Show("Ви дійсно бажаєте видалити користувачів?", AdmResource.Msgcaption, MessageBoxButtons.YesNo);
				if (Rse == DialogResult.Yes)
				{
					foreach (UltraGridRow row in gridUsers.Selected.Rows)
					{
						long iduser = Convert.ToInt64(row.Cells["rcd"].Text);
						if (iduser != 0)
						{
							ObjHelper.GetManageUsersData.DeleteUser(iduser);
							//запис в лог
							AddLogUserEvent(LogEnum.EditDelete, Convert.ToString(row.Cells["name"].Text));
						}
						else
						{
							MsgBox.Show("Неможливо видалити користувача " + Convert.ToString(row.Cells["name"].Text), AdmResource.Msgcaption, MessageBoxButtons.OK);
						}
					}
					if (ultraTree1.ActiveNode != null)
					{
						_groupIdInUsers = Convert.ToInt64(ultraTree1.ActiveNode.Key);
					}

					RefreshUsersInUsers();
				}
			}
		}

		private void edit_rec_Execute(ToolBase tool) //Редактирование профиля пользователя
		{
			EditUserCard();
		}

		/// <summary>
		/// Needs an active tree node and an active data row. For rcd 0, only a session with UserID
		/// 0 may change that user's password, and everyone else gets a cannot-edit message. Any
		/// other user opens in UCAdminRoles in edit mode with group 0.
		/// </summary>
		private void EditUserCard()
		{
			if (ultraTree1.ActiveNode == null || gridUsers.ActiveRow == null || !gridUsers.ActiveRow.IsDataRow) return;
			long iduser = Convert.ToInt64(gridUsers.ActiveRow.Cells["rcd"].Text);
			string nm = Convert.ToString(gridUsers.ActiveRow.Cells["name"].Text);
			if (iduser == 0) // для системного ліцензійного користувача можна тілько змінювати пароль
			{
				if (Globals.UserID == 0)
				{
					string msg;
					var res = FormChgPass.ShowForm(nm, Globals.MainWindow.Win32Window, out msg);
					if (res != DialogResult.OK) return;
					else
					{
						MsgBox.Show("Пароль користувача " + nm + " змінено", MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					MsgBox.Show(string.Format(AdmResource.CanNotEditUser, nm), AdmResource.Msgcaption, MessageBoxButtons.OK);
				}
			}
			else
			{
				UCAdminRoles.Run(_MainWindow, iduser, nm, true, 0);
			}
		}

		/// <summary>
		/// Logs one created-card event per inserted row, by login.
		/// </summary>
		private void AddInsertLogUserSEvent(DataRowCollection Rows)
		{
			foreach (ManageUsersDS.IUserRow row in Rows)
			{
				AddLogUserEvent(LogEnum.EditCreate, row.name);
			}
		}

		/// <summary>
		/// The new user's group is the selected node's key; with the root selected this is -1000.
		/// Without Active Directory mode, or when the user picks manual entry, the UCAdminRoles
		/// card opens with GetMaxUserCode() as the new id. The Active Directory path imports the
		/// checked rows instead.
		/// </summary>
		private void add_rec_Execute(ToolBase tool) //Добавление Пользователя
		{
			if (ultraTree1.ActiveNode == null) return;
			var idwg = (long)0;
			if (ultraTree1.SelectedNodes != null && ultraTree1.SelectedNodes.Count > 0)
			{
				idwg = Convert.ToInt64(ultraTree1.SelectedNodes[0].Key);
			}

			var secureParams = ObjHelper.GetUser.GetSecureParams();
			if (secureParams.IsActiveDirectory)
			{
				var form = new FormSelectAddUserType();
				DialogResult result = form.ShowDialog();
				if (result == DialogResult.Cancel)
				{
					return;
				}
				if (!form.AddFromActiveDirectory)
				{
					UCAdminRoles.Run(_MainWindow, ObjHelper.GetManageRolesData.GetMaxUserCode(), string.Empty, false, idwg);
				}
				else
				{
					if (string.IsNullOrEmpty(secureParams.DomenActiveDirectory))
					{
						MsgBox.Show("Відсутнє налаштування імені домену.\nДля можливості додавання користувачів необхідно заповнити поле \"Домен\"\nу вкладці Авторизація у Параметрах системи");
						return;
					}

					var foradduser = new FormAddFromAD();
					foradduser.DomenActiveDirectory = secureParams.DomenActiveDirectory;
					var resultadduser = foradduser.ShowDialog();
					if (resultadduser != DialogResult.OK)
					{
						return;
					}
					// Checked rows that are not yet users get consecutive rcd values from this
					// code. Existing ones, if confirmed, have FIO, JOB, PHONES and EMAIL
					// overwritten, unlike the group import, which fills only blanks.
					var masterrcd = ObjHelper.GetManageRolesData.GetMaxUserCode();
					var data = new ManageUsersDS();
					foreach (DataRow row in foradduser.dt.Rows)
					{
						if (row["CHECK"] != DBNull.Value && Convert.ToBoolean(row["CHECK"]))
						{
							if (!ObjHelper.GetManageUsersData.CheckUserIsExist(row["NAME"].ToString()))
							{
								var iUserRow = data.IUser.NewIUserRow();
								iUserRow.rcd = masterrcd++;
								iUserRow.cd = 0;
								iUserRow.cdst = 0;
								iUserRow.partcode = 0;
								iUserRow.fio = row["FIO"].ToString();
								iUserRow.name = row["NAME"].ToString();
								iUserRow.job = row["JOB"].ToString();
								iUserRow.phones = row["PHONES"].ToString();
								iUserRow.email = row["EMAIL"].ToString();
								iUserRow.idwg = idwg;
								data.IUser.AddIUserRow(iUserRow);
							}
							else
							{
								if (MsgBox.Show($"Користувач '{row["NAME"].ToString()}' вже є. Оновити дані?", "Повідомлення", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
								{
									var username = row["NAME"].ToString();
									var userid = ObjHelper.GetManageUsersData.GetUserIdByUserLogin(username.ToString());
									var data2 = ObjHelper.GetManageUsersData.GetUserData(userid);
									data2[0]["FIO"] = row["FIO"];
									data2[0]["JOB"] = row["JOB"];
									data2[0]["PHONES"] = row["PHONES"];
									data2[0]["EMAIL"] = row["EMAIL"];
									ObjHelper.GetManageUsersData.UpdateUser(data2, userid);
									//Log
									AddLogUserEvent(LogEnum.EditEdit, row["NAME"].ToString());
								}
							}
						}
					}
					if (data.IUser.Rows.Count > 0)
					{
						data.AcceptChanges();
						ObjHelper.GetManageUsersData.InsertUser(data.IUser);
						AddInsertLogUserSEvent(data.IUser.Rows);
					}
					// The grid is reloaded here and the method returns, so flagAddedUser is not
					// set on the Active Directory path.
					RefreshView();
					return;
				}
			}
			else
			{
				UCAdminRoles.Run(_MainWindow, ObjHelper.GetManageRolesData.GetMaxUserCode(), string.Empty, false, idwg);
			}
			// Set only on the manual-card paths, so the next RefreshView selects the new user.
			flagAddedUser = true;
		}

		private void selgroup_rec_Execute(ToolBase tool)
		{
			// Reloads workgroups for the selection dialog.
			ManageUsersDS.WorkgroupsDataTable dt = ObjHelper.GetManageUsersData.GetTableWorkGroups();
			object Wind = null;
			manageUsersDS1.Workgroups.Clear();
			manageUsersDS1.Workgroups.Merge(dt, true);

			long grpId = -1;
			// The dialog starts on the active row's group only when fewer than two rows are
			// selected and idwg has a value; otherwise it gets -1.
			if (gridUsers.ActiveRow != null
				&& gridUsers.Selected.Rows.Count < 2
				&& gridUsers.ActiveRow.Cells["idwg"].Value != null && gridUsers.ActiveRow.Cells["idwg"].Value != DBNull.Value)
			{
				grpId = Convert.ToInt64(gridUsers.ActiveRow.Cells["idwg"].Value);
			}
			using (FormSelectUserGrp eg = new FormSelectUserGrp(manageUsersDS1.Workgroups, grpId))
			{
				try
				{
					System.Windows.Forms.Application.DoEvents();
					// A wait screen is shown while the dialog is up and is hidden in finally, even
					// if an exception is thrown.
					Wind = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitScreen();
					if (eg.ShowDialog(this) == DialogResult.OK)
					{
						//for actiev row
						if (gridUsers.ActiveRow != null && gridUsers.Selected.Rows.Count == 0)
						{
							ObjHelper.GetManageUsersData.MoveUserToGrp(Convert.ToInt64(gridUsers.ActiveRow.Cells["rcd"].Text), eg.grpId);
						}

						foreach (UltraGridRow row in gridUsers.Selected.Rows)
						{
							// Selected rows are moved and logged only when rcd is not 0 and their
							// group differs from the chosen one or is empty.
							if (Convert.ToInt64(row.Cells["rcd"].Value) != 0
								&& (row.Cells["idwg"].Value == null || row.Cells["idwg"].Value == DBNull.Value || Convert.ToInt64(row.Cells["idwg"].Value) != eg.grpId)) // якщо користувач не системний користувач
							{ //  + .. и выбрал для переноса другую группу
								ObjHelper.GetManageUsersData.MoveUserToGrp(Convert.ToInt64(row.Cells["rcd"].Text), eg.grpId);
								AddLogUserEvent(LogEnum.EditChgGrp, row.Cells["name"].Text, eg.grpName);
							}
						}

						if (ultraTree1.ActiveNode != null)
						{
							_groupIdInUsers = Convert.ToInt64(ultraTree1.ActiveNode.Key);
						}
						RefreshUsersInUsers();
					}
				}
				finally
				{
					if (Wind != null)
					{
						ZvitClientInterface.Client.Globals.MainWindow.HideWait(Wind);
					}
				}
			}
		}

		/// <summary>
		/// Clicks change focus and selection, so the menu states are recomputed.
		/// </summary>
		private void gridUsers_Click(object sender, EventArgs e)
		{
			UpdateMenu();
		}
		private void ultraTree1_Click(object sender, EventArgs e)
		{
			UpdateMenu();
		}

		private void gridUsers_DoubleClick(object sender, EventArgs e)
		{
			EditUserCard();
		}

		#region ITabUserPopUp Members

		public void BeforeDropDownPopup()
		{
			UpdateMenu();
		}

		/// <summary>
		/// UpdateMenu may have disabled group "add" while the grid had focus; it is turned back on
		/// once the popup closes.
		/// </summary>
		public void AfterCloseUpPopup()
		{
			Globals.MainWindow.GetMenuItemByName("add").SharedProps.Enabled = true;
		}

		#endregion

		#region Форма дизайнера

		#region Члени, що генеруються конструктором компонентів
		/// <summary>
		/// Holds the Workgroups table that feeds the tree and the group dialogs. The grid's binding
		/// source is pointed at server data by RefreshUsersInUsers.
		/// </summary>
		private ManageUsersDS manageUsersDS1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridUsers;
		private System.ComponentModel.IContainer components;

		private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
		private ZvitClientInterface.ZvitColorLabel ultraLabel1;
		private ZvitClientInterface.ZvitColorLabel ultraLabel2;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCDepartments_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCDepartments_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCDepartments_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCDepartments_Toolbars_Dock_Area_Top;
		private System.Windows.Forms.BindingSource bsUsersInUsers;
		private System.Windows.Forms.BindingSource bsGroupInUsers;
		private ManageUsersDS manageUsersDS2;
		private ZvitClientInterface.ZvitColorPanel zvitClrPnlLeft;
		private Panel panelRight;
		#endregion

		#region Очистка форми
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Конструктор компонентів
		/// <summary>
		/// Maps this control's toolbar tool keys to image names that the constructor passes to
		/// MenuUtils.ChangeImagesForToolBar.
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
						{{"btnDel", "del"},
						{"btnAdd", "create"},
						{"btnEdit", "open"},
						{"ButtonTool9", "open"},
						{"ButtonTool10", "open"}
						};

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("IUser", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn rcd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rcd");
			Infragistics.Win.UltraWinGrid.UltraGridColumn cd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cd");
			Infragistics.Win.UltraWinGrid.UltraGridColumn name = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn Column2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fio");
			Infragistics.Win.UltraWinGrid.UltraGridColumn cdst = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cdst");
			Infragistics.Win.UltraWinGrid.UltraGridColumn Column3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("passwd");
			Infragistics.Win.UltraWinGrid.UltraGridColumn job = new Infragistics.Win.UltraWinGrid.UltraGridColumn("job");
			Infragistics.Win.UltraWinGrid.UltraGridColumn phones = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phones");
			Infragistics.Win.UltraWinGrid.UltraGridColumn partcode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("partcode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn limitorg = new Infragistics.Win.UltraWinGrid.UltraGridColumn("limitorg");
			Infragistics.Win.UltraWinGrid.UltraGridColumn certid = new Infragistics.Win.UltraWinGrid.UltraGridColumn("certid");
			Infragistics.Win.UltraWinGrid.UltraGridColumn idwg = new Infragistics.Win.UltraWinGrid.UltraGridColumn("idwg");
			Infragistics.Win.UltraWinGrid.UltraGridColumn email = new Infragistics.Win.UltraWinGrid.UltraGridColumn("email");
			Infragistics.Win.UltraWinGrid.UltraGridColumn securitystamp = new Infragistics.Win.UltraWinGrid.UltraGridColumn("securitystamp");
			Infragistics.Win.UltraWinGrid.UltraGridColumn phonesconfirmed = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phonesconfirmed");
			Infragistics.Win.UltraWinGrid.UltraGridColumn emailconfirmed = new Infragistics.Win.UltraWinGrid.UltraGridColumn("emailconfirmed");
			Infragistics.Win.UltraWinGrid.UltraGridColumn blocked = new Infragistics.Win.UltraWinGrid.UltraGridColumn("blocked");
			Infragistics.Win.UltraWinGrid.UltraGridColumn wgname = new Infragistics.Win.UltraWinGrid.UltraGridColumn("wgname", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn isPasswd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("isPasswd", 1);
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool9");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool11");
			Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEdit");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnDel = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnAddChild = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddChild");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnAddCurr = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddCurr");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool btnAddGrp = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("btnAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnEdit1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEdit");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnDel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("btnAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnAddCurr1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddCurr");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnAddChild1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddChild");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool2");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool3");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ComboBoxTool ComboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
			Infragistics.Win.ValueList ValueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool4");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool5");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool6");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool7");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool8");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnSelGroup = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool9");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool10");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnUserEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool11");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			gridUsers = new Infragistics.Win.UltraWinGrid.UltraGrid();
			bsUsersInUsers = new System.Windows.Forms.BindingSource(components);
			manageUsersDS2 = new ManageUsersDS();
			manageUsersDS1 = new ManageUsersDS();
			bsGroupInUsers = new System.Windows.Forms.BindingSource(components);
			ultraLabel2 = new ZvitClientInterface.ZvitColorLabel();
			zvitClrPnlLeft = new ZvitClientInterface.ZvitColorPanel();
			ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
			ultraLabel1 = new ZvitClientInterface.ZvitColorLabel();
			utManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
			_UCDepartments_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_UCDepartments_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_UCDepartments_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_UCDepartments_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			panelRight = new Panel();
			((System.ComponentModel.ISupportInitialize)gridUsers).BeginInit();
			((System.ComponentModel.ISupportInitialize)bsUsersInUsers).BeginInit();
			((System.ComponentModel.ISupportInitialize)manageUsersDS2).BeginInit();
			((System.ComponentModel.ISupportInitialize)manageUsersDS1).BeginInit();
			((System.ComponentModel.ISupportInitialize)bsGroupInUsers).BeginInit();
			zvitClrPnlLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ultraTree1).BeginInit();
			((System.ComponentModel.ISupportInitialize)utManager).BeginInit();
			panelRight.SuspendLayout();
			SuspendLayout();
			// 
			// gridUsers
			// 
			gridUsers.DataSource = bsUsersInUsers;
			appearance29.BackColor = System.Drawing.SystemColors.Window;
			appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			gridUsers.DisplayLayout.Appearance = appearance29;
			gridUsers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			rcd.Header.VisiblePosition = 0;
			rcd.Hidden = true;
			cd.Header.Caption = "код";
			cd.Header.VisiblePosition = 1;
			cd.Hidden = true;
			name.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			name.Header.Caption = "Логін";
			name.Header.VisiblePosition = 2;
			name.Width = 48;
			Column2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			Column2.Header.Caption = "Прізвище Ім'я По батькові ";
			Column2.Header.VisiblePosition = 3;
			Column2.Width = 169;
			cdst.Header.VisiblePosition = 5;
			cdst.Hidden = true;
			Column3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			Column3.Header.Caption = "Пароль";
			Column3.Header.VisiblePosition = 6;
			Column3.Hidden = true;
			job.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			job.Header.Caption = "Посада";
			job.Header.VisiblePosition = 4;
			job.Width = 106;
			phones.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			phones.Header.Caption = "Телефони";
			phones.Header.VisiblePosition = 7;
			phones.Width = 93;
			partcode.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			partcode.Header.Caption = "Группа";
			partcode.Header.VisiblePosition = 8;
			partcode.Hidden = true;
			limitorg.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			limitorg.Header.Caption = "Организация";
			limitorg.Header.VisiblePosition = 9;
			limitorg.Hidden = true;
			certid.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			certid.Header.Caption = "Сертификат";
			certid.Header.VisiblePosition = 10;
			certid.Hidden = true;
			certid.Width = 143;
			idwg.Header.VisiblePosition = 11;
			idwg.Hidden = true;
			email.Header.VisiblePosition = 12;
			email.Width = 62;
			securitystamp.Header.VisiblePosition = 14;
			securitystamp.Width = 57;
			phonesconfirmed.Header.VisiblePosition = 15;
			phonesconfirmed.Width = 64;
			emailconfirmed.Header.VisiblePosition = 16;
			emailconfirmed.Width = 49;
			blocked.Header.Caption = "Заблокований";
			blocked.Header.VisiblePosition = 17;
			blocked.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			blocked.Width = 58;
			wgname.Header.Caption = "Група";
			wgname.Header.VisiblePosition = 13;
			wgname.Width = 70;
			isPasswd.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			isPasswd.Header.Caption = "Пароль";
			isPasswd.Header.VisiblePosition = 18;
			isPasswd.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			isPasswd.Width = 45;
			ultraGridBand1.Columns.AddRange(new object[] {
            rcd,
            cd,
            name,
            Column2,
            cdst,
            Column3,
            job,
            phones,
            partcode,
            limitorg,
            certid,
            idwg,
            email,
            securitystamp,
            phonesconfirmed,
            emailconfirmed,
            blocked,
            wgname,
            isPasswd});
			ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			gridUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			gridUsers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance31.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance31.BorderColor = System.Drawing.SystemColors.Window;
			gridUsers.DisplayLayout.GroupByBox.Appearance = appearance31;
			appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
			gridUsers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance32;
			gridUsers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			gridUsers.DisplayLayout.GroupByBox.Hidden = true;
			appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance33.BackColor2 = System.Drawing.SystemColors.Control;
			appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
			gridUsers.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
			gridUsers.DisplayLayout.MaxColScrollRegions = 1;
			gridUsers.DisplayLayout.MaxRowScrollRegions = 1;
			appearance34.BackColor = System.Drawing.SystemColors.Window;
			appearance34.ForeColor = System.Drawing.SystemColors.ControlText;
			gridUsers.DisplayLayout.Override.ActiveCellAppearance = appearance34;
			appearance35.BackColor = System.Drawing.SystemColors.Highlight;
			appearance35.ForeColor = System.Drawing.SystemColors.HighlightText;
			gridUsers.DisplayLayout.Override.ActiveRowAppearance = appearance35;
			gridUsers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			gridUsers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			gridUsers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance36.BackColor = System.Drawing.SystemColors.Window;
			gridUsers.DisplayLayout.Override.CardAreaAppearance = appearance36;
			appearance37.BorderColor = System.Drawing.Color.Silver;
			appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			gridUsers.DisplayLayout.Override.CellAppearance = appearance37;
			gridUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			gridUsers.DisplayLayout.Override.CellPadding = 0;
			gridUsers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance38.BackColor = System.Drawing.SystemColors.Control;
			appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance38.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			appearance38.BorderColor = System.Drawing.SystemColors.Window;
			gridUsers.DisplayLayout.Override.GroupByRowAppearance = appearance38;
			appearance39.TextHAlignAsString = "Left";
			gridUsers.DisplayLayout.Override.HeaderAppearance = appearance39;
			gridUsers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			gridUsers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance40.BackColor = System.Drawing.SystemColors.Window;
			appearance40.BorderColor = System.Drawing.Color.Silver;
			gridUsers.DisplayLayout.Override.RowAppearance = appearance40;
			gridUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			gridUsers.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			gridUsers.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			gridUsers.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
			gridUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
			gridUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			gridUsers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			gridUsers.Dock = DockStyle.Fill;
			gridUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			gridUsers.Location = new System.Drawing.Point(6, 23);
			gridUsers.Margin = new Padding(0);
			gridUsers.Name = "gridUsers";
			gridUsers.Size = new System.Drawing.Size(823, 265);
			gridUsers.TabIndex = 1;
			gridUsers.Text = "ultraGrid1";
			gridUsers.Click += new EventHandler(gridUsers_Click);
			gridUsers.DoubleClick += new EventHandler(gridUsers_DoubleClick);
			// 
			// bsUsersInUsers
			// 
			bsUsersInUsers.DataMember = "IUser";
			bsUsersInUsers.DataSource = manageUsersDS2;
			// 
			// manageUsersDS2
			// 
			manageUsersDS2.DataSetName = "ManageUsersDS";
			manageUsersDS2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// manageUsersDS1
			// 
			manageUsersDS1.DataSetName = "ManageUsersDS";
			manageUsersDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// bsGroupInUsers
			// 
			bsGroupInUsers.DataMember = "Workgroups";
			bsGroupInUsers.DataSource = manageUsersDS1;
			// 
			// ultraLabel2
			// 
			appearance30.TextVAlignAsString = "Middle";
			ultraLabel2.Appearance = appearance30;
			ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
			ultraLabel2.Dock = DockStyle.Top;
			ultraLabel2.Location = new System.Drawing.Point(6, 0);
			ultraLabel2.Name = "ultraLabel2";
			ultraLabel2.Size = new System.Drawing.Size(823, 23);
			ultraLabel2.TabIndex = 15;
			ultraLabel2.Text = "Користувачі";
			// 
			// zvitClrPnlLeft
			// 
			zvitClrPnlLeft.Controls.Add(ultraTree1);
			zvitClrPnlLeft.Controls.Add(ultraLabel1);
			zvitClrPnlLeft.Dock = DockStyle.Left;
			zvitClrPnlLeft.Location = new System.Drawing.Point(0, 48);
			zvitClrPnlLeft.Name = "zvitClrPnlLeft";
			zvitClrPnlLeft.Padding = new Padding(6);
			zvitClrPnlLeft.Size = new System.Drawing.Size(151, 288);
			zvitClrPnlLeft.TabIndex = 17;
			// 
			// ultraTree1
			// 
			ultraTree1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			ultraTree1.Dock = DockStyle.Fill;
			ultraTree1.FullRowSelect = true;
			ultraTree1.HideSelection = false;
			ultraTree1.Location = new System.Drawing.Point(6, 29);
			ultraTree1.Name = "ultraTree1";
			ultraTree1.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			ultraTree1.Size = new System.Drawing.Size(139, 253);
			ultraTree1.TabIndex = 16;
			ultraTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(ultraTree1_AfterSelect);
			ultraTree1.Click += new EventHandler(ultraTree1_Click);
			// 
			// ultraLabel1
			// 
			appearance42.TextVAlignAsString = "Middle";
			ultraLabel1.Appearance = appearance42;
			ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
			ultraLabel1.Dock = DockStyle.Top;
			ultraLabel1.Location = new System.Drawing.Point(6, 6);
			ultraLabel1.Name = "ultraLabel1";
			ultraLabel1.Size = new System.Drawing.Size(139, 23);
			ultraLabel1.TabIndex = 14;
			ultraLabel1.Text = "Групи";
			// 
			// utManager
			// 
			utManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
			utManager.DesignerFlags = 1;
			utManager.DockWithinContainer = this;
			utManager.LockToolbars = true;
			utManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			utManager.ShowFullMenusDelay = 500;
			utManager.ShowQuickCustomizeButton = false;
			UltraToolbar1.DockedColumn = 0;
			UltraToolbar1.DockedRow = 1;
			UltraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool9,
            ButtonTool11});
			UltraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar1.Text = "UltraToolbar1";
			UltraToolbar2.DockedColumn = 0;
			UltraToolbar2.DockedRow = 0;
			UltraToolbar2.IsMainMenuBar = true;
			UltraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupFile});
			UltraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar2.Text = "UltraToolbar2";
			utManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar1,
            UltraToolbar2});
			btnEdit.SharedPropsInternal.Caption = "Відкрити";
			btnDel.SharedPropsInternal.Caption = "Видалити";
			btnAddChild.SharedPropsInternal.Caption = "Підлеглого рівня";
			btnAddCurr.SharedPropsInternal.Caption = "Поточного рівня";
			PopupMenuTool1.SharedPropsInternal.Caption = "Файл";
			PopupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnAddGrp,
            btnEdit1,
            btnDel1});
			PopupMenuTool2.SharedPropsInternal.Caption = "Створити";
			PopupMenuTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			PopupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnAddCurr1,
            btnAddChild1});
			ButtonTool1.SharedPropsInternal.Caption = "ButtonTool1";
			ButtonTool2.SharedPropsInternal.Caption = "ButtonTool2";
			ButtonTool2.SharedPropsInternal.CustomizerCaption = "4";
			appearance9.Image = EvreTix.Properties.Resources.item2;
			ButtonTool3.SharedProps.AppearancesSmall.Appearance = appearance9;
			ButtonTool3.SharedPropsInternal.Caption = "ButtonTool3";
			ButtonTool3.SharedPropsInternal.CustomizerCaption = "5";
			ComboBoxTool1.SharedPropsInternal.Caption = "ComboBoxTool1";
			ComboBoxTool1.ValueList = ValueList1;
			appearance10.Image = EvreTix.Properties.Resources.item2;
			ButtonTool4.SharedProps.AppearancesSmall.Appearance = appearance10;
			ButtonTool4.SharedPropsInternal.Caption = "ButtonTool4";
			ButtonTool5.SharedPropsInternal.Caption = "ButtonTool5";
			ButtonTool6.SharedPropsInternal.Caption = "ButtonTool6";
			ButtonTool7.SharedPropsInternal.Caption = "ButtonTool7";
			ButtonTool8.SharedPropsInternal.Caption = "ButtonTool8";
			btnSelGroup.SharedPropsInternal.Caption = "Призначити групу";
			btnSelGroup.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			ButtonTool10.SharedPropsInternal.Caption = "ButtonTool10";
			appearance8.Image = EvreTix.Properties.Resources.item2;
			btnUserEdit.SharedProps.AppearancesSmall.Appearance = appearance8;
			btnUserEdit.SharedPropsInternal.Caption = AdmResource.UserEdit;
			btnUserEdit.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			utManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnEdit,
            btnDel,
            btnAddChild,
            btnAddCurr,
            PopupMenuTool1,
            PopupMenuTool2,
            ButtonTool1,
            ButtonTool2,
            ButtonTool3,
            ComboBoxTool1,
            ButtonTool4,
            ButtonTool5,
            ButtonTool6,
            ButtonTool7,
            ButtonTool8,
            btnSelGroup,
            ButtonTool10,
            btnUserEdit});
			((Infragistics.Win.UltraComponentControlManagerBase)utManager).Visible = false;
			// 
			// _UCDepartments_Toolbars_Dock_Area_Top
			// 
			_UCDepartments_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_UCDepartments_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
			_UCDepartments_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			_UCDepartments_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			_UCDepartments_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			_UCDepartments_Toolbars_Dock_Area_Top.Name = "_UCDepartments_Toolbars_Dock_Area_Top";
			_UCDepartments_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(980, 48);
			_UCDepartments_Toolbars_Dock_Area_Top.ToolbarsManager = utManager;
			// 
			// _UCDepartments_Toolbars_Dock_Area_Bottom
			// 
			_UCDepartments_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_UCDepartments_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
			_UCDepartments_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			_UCDepartments_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			_UCDepartments_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 336);
			_UCDepartments_Toolbars_Dock_Area_Bottom.Name = "_UCDepartments_Toolbars_Dock_Area_Bottom";
			_UCDepartments_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(980, 0);
			_UCDepartments_Toolbars_Dock_Area_Bottom.ToolbarsManager = utManager;
			// 
			// _UCDepartments_Toolbars_Dock_Area_Left
			// 
			_UCDepartments_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_UCDepartments_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
			_UCDepartments_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			_UCDepartments_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			_UCDepartments_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 48);
			_UCDepartments_Toolbars_Dock_Area_Left.Name = "_UCDepartments_Toolbars_Dock_Area_Left";
			_UCDepartments_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 288);
			_UCDepartments_Toolbars_Dock_Area_Left.ToolbarsManager = utManager;
			// 
			// _UCDepartments_Toolbars_Dock_Area_Right
			// 
			_UCDepartments_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_UCDepartments_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
			_UCDepartments_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			_UCDepartments_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			_UCDepartments_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(980, 48);
			_UCDepartments_Toolbars_Dock_Area_Right.Name = "_UCDepartments_Toolbars_Dock_Area_Right";
			_UCDepartments_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 288);
			_UCDepartments_Toolbars_Dock_Area_Right.ToolbarsManager = utManager;
			// 
			// panelRight
			// 
			panelRight.Controls.Add(gridUsers);
			panelRight.Controls.Add(ultraLabel2);
			panelRight.Dock = DockStyle.Fill;
			panelRight.Location = new System.Drawing.Point(151, 48);
			panelRight.Name = "panelRight";
			panelRight.Padding = new Padding(6, 0, 0, 0);
			panelRight.Size = new System.Drawing.Size(829, 288);
			panelRight.TabIndex = 22;
			// 
			// UCAdminUsers
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Transparent;
			Controls.Add(panelRight);
			Controls.Add(zvitClrPnlLeft);
			Controls.Add(_UCDepartments_Toolbars_Dock_Area_Left);
			Controls.Add(_UCDepartments_Toolbars_Dock_Area_Right);
			Controls.Add(_UCDepartments_Toolbars_Dock_Area_Bottom);
			Controls.Add(_UCDepartments_Toolbars_Dock_Area_Top);
			Name = "UCAdminUsers";
			Size = new System.Drawing.Size(980, 336);
			((System.ComponentModel.ISupportInitialize)gridUsers).EndInit();
			((System.ComponentModel.ISupportInitialize)bsUsersInUsers).EndInit();
			((System.ComponentModel.ISupportInitialize)manageUsersDS2).EndInit();
			((System.ComponentModel.ISupportInitialize)manageUsersDS1).EndInit();
			((System.ComponentModel.ISupportInitialize)bsGroupInUsers).EndInit();
			zvitClrPnlLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)ultraTree1).EndInit();
			((System.ComponentModel.ISupportInitialize)utManager).EndInit();
			panelRight.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		#endregion
	}
}

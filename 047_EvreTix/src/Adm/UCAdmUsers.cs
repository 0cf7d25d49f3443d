/*
 * Hosts two administration views in one tab: a user list (UCAdmUser) and a role list
 * (UCAdmUserRole), switched from the left-hand list view ulvNav. Run reuses an existing instance
 * from the main window's tabs or creates and links a new one, then activates it. Load creates both
 * child controls and stores them in _uc in the same order as the UC enum values and the list item
 * keys, so one index selects the same view everywhere. The visible child counts as the active one.
 * Refresh and toolbar handlers find it through NumVisibleControl and forward the call to it, and
 * CloseQuery saves the grid layouts of both.
 */
namespace EvreTix.Adm
{
	using Infragistics.Win.UltraWinExplorerBar;
	using Infragistics.Win.UltraWinListView;
	using System;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinToolbars;
	using System.Collections.Generic;
	using Infragistics.Win.Misc;
	using ZvitClientInterface;
    using System.ComponentModel;

    /// <summary>
	/// Опис роботи з таблицею Users.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	public class UCAdmUsers : UserControl, ITabUserControl2, ITabUserControl
	{
		/// <summary>
		/// Вид доступних  котролів.
		/// </summary>
		private enum UC
		{
			/// <summary>Користувачі</summary>
			User = 0,
			/// <summary>Ролі користувачів</summary>
			UserRole
		}

		/// <summary>
		/// The two child views are created in UCAdmUsers_Load, not in the constructor, so they are
		/// null until the control has loaded.
		/// </summary>
		private UCAdmUser _ucUser;
		private UCAdmUserRole _ucUserRole;
		private IMainWindow _mainWindow;
		/// <summary>
		/// Holds the child views in UC enum order: index 0 is the user list and index 1 is the role
		/// list.
		/// </summary>
		private readonly IList<UserControl> _uc;

		/// <summary> 
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private UltraListView ulvNav;
		private Infragistics.Win.Misc.UltraPanel upUsers;
		private Infragistics.Win.Misc.UltraPanel upLeft;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private UltraSplitter ultraSplitter1;
		private System.Windows.Forms.BindingSource UCAdmUsersBS;

		/// <summary>
		/// Представлення списку користувачів.
		/// </summary>
		/// <param name="w">Основне вікно програми.</param>
		public UCAdmUsers(IMainWindow w)
		{
			this.InitializeComponent();
			this._mainWindow = w;

			// Items were added in InitializeComponent with keys "0" and "1", so casting the enum
			// to int picks the matching item and replaces its designer text with the resource
			// string.
			this.ulvNav.Items[(int)UC.User].Value = AdmResource.Users;
			this.ulvNav.Items[(int)UC.UserRole].Value = AdmResource.Roles;
			this._uc = new List<UserControl>();
		}

		/// <summary>
		/// "Точка входу" для запуску форми.
		/// </summary>
		/// <param name="w">Основне вікно програми.</param>
		public static void Run(IMainWindow w)
		{
			UserControl ucA = null;

			// Searches the open tabs first, so repeated calls activate the one existing instance
			// instead of opening a second tab.
			foreach (UserControl uc in w.TabUserControls)
			{
				if (uc is UCAdmUsers)
				{
					ucA = uc; break;
				}
			}

			if (ucA == null)
			{
				ucA = new UCAdmUsers(w);
				w.LinkControl(ucA);
			}

			w.ActivateControl(ucA);
		}


		/// <summary>
		/// Очищує ресурси, занятые в основном ресурсами.
		/// </summary>
		/// <param name="disposing"><see langword="true"/>, если ресурсы, выделенные в управлении, должны быть удалены, <see langword="false"/>, если нет.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			if (disposing)
			{
				foreach (UserControl uc in this._uc)
				{
					// A child detached by lvNav_ItemActivated is no longer in any Controls
					// collection, so base.Dispose would not reach it and it is disposed here; the
					// attached child is disposed with this control's own children.
					if (uc.Parent == null) uc.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Визуальный контрол компонентов

		/// <summary>
		/// Необходимый метод для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAdmUsers));
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Користувачі", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Ролі", null, null);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ulvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.UCAdmUsersBS = new System.Windows.Forms.BindingSource(this.components);
            this.upUsers = new Infragistics.Win.Misc.UltraPanel();
            this.upLeft = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCAdmUsersBS)).BeginInit();
            this.upUsers.SuspendLayout();
            this.upLeft.ClientArea.SuspendLayout();
            this.upLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulvNav
            // 
            this.ulvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.ulvNav, "ulvNav");
            ultraListViewItem1.Key = "0";
            ultraListViewItem2.Key = "1";
            this.ulvNav.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2});
            this.ulvNav.ImageTransparentColor = System.Drawing.Color.White;
            this.ulvNav.ItemSettings.DefaultImage = global::EvreTix.Properties.Resources.empty16x16;
            this.ulvNav.ItemSettings.HideSelection = false;
            this.ulvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvNav.Name = "ulvNav";
            this.ulvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvNav.ViewSettingsList.MultiColumn = false;
            this.ulvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvNav_ItemActivated);
            // 
            // upUsers
            // 
            resources.ApplyResources(this.upUsers, "upUsers");
            this.upUsers.Name = "upUsers";
            // 
            // upLeft
            // 
            this.upLeft.ClientArea.Controls.Add(this.ulvNav);
            this.upLeft.ClientArea.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.upLeft, "upLeft");
            this.upLeft.Name = "upLeft";
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.Control;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.CollapseUIType = Infragistics.Win.Misc.CollapseUIType.None;
            resources.ApplyResources(this.ultraSplitter1, "ultraSplitter1");
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 0;
            // 
            // UCAdmUsers
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upUsers);
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.upLeft);
            this.Name = "UCAdmUsers";
            this.Load += new System.EventHandler(this.UCAdmUsers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCAdmUsersBS)).EndInit();
            this.upUsers.ResumeLayout(false);
            this.upLeft.ClientArea.ResumeLayout(false);
            this.upLeft.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Controls handlers

		/// <summary>
		/// Закриття активного списку. 
		/// </summary>
		/// <returns></returns>
		public bool CloseQuery()
		{
			// Saves the layout of both grids, not only the visible one, and always returns true,
			// so closing is never vetoed.
			this._ucUser.SaveViewUser();
			this._ucUserRole.SaveViewUserRole();
			return true;
		}

		/// <summary>
		/// Закладка
		/// </summary>
		public string Caption
		{
			get { return AdmResource.Users; }
			// The caption always comes from resources; assigned values are ignored.
			set { }
		}


		/// <summary>
		/// Оновлює гріди, встановлює дозвіл на додавання/видалення
		/// </summary>
		void ITabUserControl.RefreshView()
		{
			// NumVisibleControl yields -1 before Load, and then neither case matches and nothing
			// is refreshed.
			switch (this.NumVisibleControl)
			{
				case (int)UC.User: this._ucUser.RefreshView(); break;
				case (int)UC.UserRole: this._ucUserRole.RefreshView(); break;
			}
		}

		/// <summary>
		/// Оновлення кнопок режиму для форми.
		/// </summary>
		void ITabUserControl2.UpdateMenu()
		{
			// відображення кнопок у залежності від того, чи є користувач адміністратором
			AdmHelper.SetRecButton(ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID));
			// кнопки для роботи з фільтрами
			AdmHelper.SetFilter(true);
		}

		/// <summary>
		/// Левое меню
		/// </summary>
		private void lvNav_ItemActivated(object sender, ItemActivatedEventArgs e)
		{
			// The item Key ("0" or "1") is the index into _uc.
			int index = Convert.ToInt32(e.Item.Key);

			for (int i = 0; i < this._uc.Count; i++)
			{
				if (i == index)
				{
					this._uc[i].Parent = this.upUsers.ClientArea;
					this._uc[i].Visible = true;
					continue;
				}

				// Visible is cleared before the child is detached, so NumVisibleControl afterwards
				// finds only the selected child.
				this._uc[i].Visible = false;
				this._uc[i].Parent = null;
			}

			// This uses the item position while the loop above uses the key; the two agree because
			// the keys equal the positions.
			switch (e.Item.Index)	
			{
				case (int)UC.User: this._ucUser.RefreshView(); break;
				case (int)UC.UserRole: this._ucUserRole.RefreshView(); break;
			}
		}

		private void UCAdmUsers_Load(object sender, EventArgs e)
		{
			if (this.ulvNav.Items.Count > 0)
			{
				// Both children below are attached with Visible left at its default, so
				// NumVisibleControl reports 0 (users) until an item is activated.
				this.ulvNav.SelectedItems.Add(this.ulvNav.Items[0]);
			}

			this._ucUser = new UCAdmUser(null)
				{
					Dock = DockStyle.Fill,
					Parent =  this.upUsers.ClientArea
				};

			this._uc.Add(this._ucUser);

			this._ucUserRole = new UCAdmUserRole
				{
					Dock = DockStyle.Fill,
					Parent = this.upUsers.ClientArea
				};

			this._uc.Add(this._ucUserRole);
			// Enables the record buttons at load; UpdateMenu later sets them from the
			// administrator check.
			AdmHelper.SetRecButton(true);
		}

		#endregion

		#region Обработка событий Toolbar
		/// <summary>
		/// Each toolbar handler forwards to the same-named action of whichever child is visible;
		/// with no visible child it does nothing.
		/// </summary>
		private void add_rec_Execute(ToolBase tool)
		{
			switch (this.NumVisibleControl)
			{
				case (int)UC.User: this._ucUser.tsbtnAdd_Click(); break;
				case (int)UC.UserRole: this._ucUserRole.tsbtnAdd_Click(); break;
			}
		}

		private void edit_rec_Execute(ToolBase tool)
		{
			switch (this.NumVisibleControl)
			{
				case (int)UC.User: this._ucUser.tsbtnEdit_Click(); break;
				case (int)UC.UserRole: this._ucUserRole.tsbtnEdit_Click(); break;
			}
		}

		private void del_rec_Execute(ToolBase tool)
		{
			switch (this.NumVisibleControl)
			{
				case (int)UC.User: this._ucUser.tsbtnDelete_Click(); break;
				case (int)UC.UserRole: this._ucUserRole.tsbtnDelete_Click(); break;
			}
		}

		private void filter_on_Execute(ToolBase tool)
		{
			switch (this.NumVisibleControl)
			{
				case (int)UC.User: this._ucUser.SetFilterOn(); break;
				case (int)UC.UserRole: this._ucUserRole.SetFilterOn(); break;
			}
		}

		private void filter_off_Execute(ToolBase tool)
		{
			switch (this.NumVisibleControl)
			{
				case (int)UC.User: this._ucUser.SetFilterOff(); break;
				case (int)UC.UserRole: this._ucUserRole.SetFilterOff(); break;
			}
		}
		#endregion

		/// <summary>Визначення номера активного контрола.</summary>
		private int NumVisibleControl
		{
			get
			{
				// Returns the index of the first visible child in _uc, which is the active view,
				// or -1 when none is visible.
				for (int i = 0; i < this._uc.Count; i++)
				{
					if (this._uc[i].Visible) return i;
				}
				return -1;
			}
		}
	}
}

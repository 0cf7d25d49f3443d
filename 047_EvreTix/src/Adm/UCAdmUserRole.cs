// ReSharper disable CommentTypo
namespace EvreTix.Adm
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinGrid;
	using ZvitClientInterface;
	using ZvitInterface;
    using System.ComponentModel;
    using ZvitShared;
	using System.Data;

    /// <summary>
    /// Опис роботи з таблицею для список ролей кіристувачів.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
	public class UCAdmUserRole : UserControl, IMoveRowBet2GridUC
	{
		#region Поля

		/// <summary>
		/// Зв'язок з таблицею.
		/// </summary>
		private readonly BindingSource _bs;
		/// <summary>
		/// Wraps ugRole to switch filtering on and off and to load and save the grid's saved view
		/// layout.
		/// </summary>
		private readonly GridController _gridCtrl;

		/// <summary>
		/// Вибраний користувач не визначено
		/// </summary>
		private readonly int? _user;

		/// <summary>
		/// ознака інверсії - користувачеві призначено роль(ОК) або формування короткого списку ролей, для призначення користувачеві (Invers)
		/// </summary>
		private readonly bool _invers;

		#endregion

		private System.ComponentModel.IContainer components;

		private Infragistics.Win.UltraWinGrid.UltraGrid ugRole;

		/// <summary>
		/// Конструктор
		/// </summary>
		public UCAdmUserRole()
		{
			// Must come first: it creates ugRole, which the following lines subscribe to and wrap.
			this.InitializeComponent();

			this._bs = new BindingSource();
			// Every row is passed to grid_InitializeRow as it is bound, so protected roles are
			// coloured at once.
			this.ugRole.InitializeRow += this.grid_InitializeRow;	// Определяем запись таблиц только для чтения
			this._gridCtrl = new GridController(this.ugRole);
			this.ugRole.DrawFilter = new GridSelectionDrawFilter();
		}

		/// <summary>
		/// конструктор для MoveBet2LookupForm
		/// </summary>
		/// <param name="user">вибраний користувач</param>
		/// <param name="invers">ознака інверсії</param>
		public UCAdmUserRole(int? user, bool invers)
			: this()
		{
			// this() has already built the grid, and these two values are read only when
			// RefreshRole runs at Load. The parameterless constructor leaves them null and false.
			this._user = user;
			this._invers = invers;
		}

		/// <summary>
		/// Инициализация формы.
		/// </summary>
		private void UCAdmUserRole_Load(object sender, EventArgs e)
		{
			// Binding must happen before the band is read, because the CODE, NAME and COMMENT
			// columns exist only once the role table is bound.
			this.RefreshRole();

			UltraGridBand band = this.ugRole.DisplayLayout.Bands[0];

			band.Columns["CODE"].Hidden = true;

			band.Columns["NAME"].Header.Caption = AdmResource.Name;
			band.Columns["COMMENT"].Header.Caption = AdmResource.Comment;

			// Restores the saved layout after captions are set; SaveViewUserRole writes it back.
			this._gridCtrl.LoadView();

			// якщо це режим visibility (вибраний користувач визначено та його не призначено роль ColumnData.ROLE_ADMIN)
			// DoubleClickRow - не потрібен
			// або якщо не вибраний користувач у такому випадку  DoubleClickRow - теж  не потрібен
			if (!ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) || this._user.HasValue)
			{
				// Double-click editing is wired in InitializeComponent and removed here unless the
				// current user is an administrator and no user was passed, that is, in the plain
				// full role list.
				this.ugRole.DoubleClickRow -= this.ugRole_DoubleClickRow;
			}
		}

		/// <summary>
		/// Заповнення таблиці.
		/// </summary>
		private void RefreshRole()
		{                
            // Each call replaces the data source with a freshly loaded table, so rows added or
            // edited locally are dropped in favour of the stored data.
            this._bs.DataSource = ObjHelper.GetUser.GetRoleInfo(this._user, this._invers);
			this.ugRole.DataSource = this._bs;
		}
		#region Обработка кнопок добавления, удаления, длбавления папки и фильтрации

		/// <summary>
		/// Добавление записи.
		/// </summary>
		internal void tsbtnAdd_Click()
		{
            // AddNew appends a pending row to the bound view; CODE -1 marks it as new for the edit
            // dialog.
            DataRow row = ((DataRowView)this._bs.AddNew()).Row;
			row["CODE"] = -1;

			// On confirm the table is reloaded; on cancel the pending row, still current, is
			// deleted, which removes it.
			if (FormEditUserRole.Edit(row, AdmResource.WorkGroupAdd, "add"))
			{
				this.RefreshRole();
			}
			else
			{
				((DataRowView)this._bs.Current).Delete();
			}

            // Clears pending row states so a later GetChanges in tsbtnDelete_Click returns only
            // the deletion, not leftovers from this add.
            row.Table.AcceptChanges();
		}

		/// <summary>
		/// Изменение записи.
		/// </summary>
		internal void tsbtnEdit_Click()
		{
			if (this._bs.Current != null)
			{
				DataRow row = ((DataRowView)this._bs.Current).Row;
				// The dialog result is ignored: the row is edited in place, and its state is
				// accepted either way so a later delete does not resend it.
				FormEditUserRole.Edit(row, AdmResource.RoleEdit, "edit");
                row.Table.AcceptChanges();
			}
		}

		/// <summary>
		/// Удаление записи.
		/// </summary>
		internal void tsbtnDelete_Click()
		{
			DataRow row;

			if (this._bs.Current != null)
			{
				// The administrator role cannot be deleted; see NotEditableRole.
				if (this.NotEditableRole(Convert.ToInt32(((DataRowView)this._bs.Current).Row["CODE"])))
				{
					MsgBox.Show(AdmResource.ProhibitedRemove, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				if (MsgBox.Show(AdmResource.QuDeleteRow, Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
				{
					row = (this._bs.Current as DataRowView).Row;
					// Marks the row Deleted. Since other edits were accepted earlier, GetChanges
					// below holds just this one row.
					row.Delete();

					var groups = new List<int>();
                    // The deletion is sent with an empty code list and the flag true, then
                    // accepted locally and the list reloaded.
                    ObjHelper.GetUser.UpdateUserRole(row.Table.GetChanges(), groups, true);
                    row.Table.AcceptChanges();
					this.RefreshRole();
				}
			}
		}

		/// <summary>
		/// Включение фильтра.
		/// </summary>
		internal void SetFilterOn()
		{
			this._gridCtrl.FilterOn();
		}

		/// <summary>
		/// Отключение фильтра.
		/// </summary>
		internal void SetFilterOff()
		{
			this._gridCtrl.FilterOff();
		}
		#endregion

		private void ugRole_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			this.tsbtnEdit_Click();
		}

		internal void SaveViewUserRole()
		{
			this._gridCtrl.SaveView();
		}

		/// <summary>
		/// Ініціалізація кожного рядка гріда. Визначення записів доступних для запису.
		/// </summary>
		private void grid_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// A new row's placeholder code -1 never matches, so only the stored administrator role
			// is greyed.
			if (this.NotEditableRole(Convert.ToInt32(e.Row.Cells["CODE"].Value)))
			{
				e.Row.Appearance.ForeColor = ZvitColors.RecSysRecord;
				e.Row.ToolTipText = AdmResource.RoleSys;
			}
		}

		/// <summary>
		/// Системні записи - їх не можна змінювати
		/// </summary>
		/// <param name="code">Код ролі</param>
		/// <returns></returns>
		private bool NotEditableRole(int code)
		{
			// Only one role, AdmHelper.CodeRoleAdmin, is protected, both from deletion and in the
			// grid colouring.
			return (code == AdmHelper.CodeRoleAdmin);
		}

		/// <summary>
		/// для інтерфейса IMoveRowBet2GridUC
		/// </summary>
		/// <returns></returns>
		public int RowCount()
		{
			return this.ugRole.Rows.Count;
		}

		/// <summary>
		/// для інтерфейса IMoveRowBet2GridUC
		/// </summary>
		/// <returns></returns>
		public UltraGridRow GetSelectedRow()
		{
			return MoveRowBet2GridUC.GetSelectedRow(this.ugRole);
		}

		/// <summary>
		/// для інтерфейса IMoveRowBet2GridUC
		/// </summary>
		public void DeleteSelectedRow()
		{
			MoveRowBet2GridUC.DeleteSelectedRow(this.ugRole);
		}

		/// <summary>
		/// для інтерфейса IMoveRowBet2GridUC
		/// </summary>
		/// <param name="ultraGridRow"></param>
		// ReSharper disable once InconsistentNaming
		public void SetItem(UltraGridRow ultraGridRow)
		{
			MoveRowBet2GridUC.SetItem(ultraGridRow, this._bs);
		}

		/// <summary>
		/// для інтерфейса IMoveRowBet2GridUC
		/// </summary>
		/// <returns></returns>
		public UltraGridRow GetTopRow()
		{
			return MoveRowBet2GridUC.GetTopRow(this.ugRole);
		}

		/// <summary>
		/// для інтерфейса IMoveRowBet2GridUC
		/// </summary>
		public void DeleteTopRow()
		{
			MoveRowBet2GridUC.DeleteTopRow(this.ugRole);
		}

		/// <summary>
		/// для інтерфейса IMoveRowBet2GridUC
		/// </summary>
		/// <returns>Коди призначених елементів</returns>
		public List<int> GetCodes()
		{
			var codes = new List<int>();

			// Reads the top-level grid rows in display order, so the codes match the names from
			// GetNames index by index.
			foreach (UltraGridRow row in this.ugRole.Rows)
			{
				codes.Add(Convert.ToInt32(row.Cells["CODE"].Value));
			}

			return codes;
		}

		/// <summary>
		/// для інтерфейса IMoveRowBet2GridUC
		/// </summary>
		/// <returns>Найменування призначених елементів</returns>
		public List<string> GetNames()
		{
			var names = new List<string>();

			foreach (UltraGridRow row in this.ugRole.Rows)
			{
				names.Add((row.Cells["NAME"].Value).ToString());
			}

			return names;
		}

		internal void RefreshView()
		{
			// Called by UCAdmUsers when this view becomes active, so the filter buttons and the
			// shared toolbar captions switch to the role list.
			this._gridCtrl.ActualizeFilterState();
			this.ChangeToolsCaption();
		}

		/// <summary>
		/// Встановлення заголовків для кнопок toolStrip
		/// </summary>
		public void ChangeToolsCaption()
		{
			// The keys add_rec, edit_rec and del_rec are the shared main-window tools that
			// UCAdmUsers forwards to this view.
			IMainWindow mw = Client.Globals.MainWindow;

			mw.SetMenuItemCaption("add_rec", AdmResource.RoleAdd);		// роль
			mw.SetMenuItemCaption("edit_rec", AdmResource.RoleEdit);	// роль
			mw.SetMenuItemCaption("del_rec", AdmResource.RoleDel);		// роль
		}

		/// <summary>
		/// Очищує ресурси.
		/// </summary>
		/// <param name="disposing"><see langword="true"/>, якщо ресурси мають бути звільнені.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Визуальный контрол компонентов

		/// <summary>
		/// The grid itself forbids adding, updating and deleting, so changes go only through
		/// FormEditUserRole and the toolbar methods above.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ugRole = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ugRole)).BeginInit();
            this.SuspendLayout();
            // 
            // ugRole
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugRole.DisplayLayout.Appearance = appearance1;
            this.ugRole.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugRole.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRole.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRole.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRole.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugRole.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRole.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRole.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugRole.DisplayLayout.MaxColScrollRegions = 1;
            this.ugRole.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugRole.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugRole.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugRole.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugRole.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugRole.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugRole.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugRole.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugRole.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugRole.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugRole.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugRole.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRole.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugRole.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugRole.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugRole.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugRole.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugRole.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugRole.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugRole.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugRole.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugRole.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugRole.Location = new System.Drawing.Point(0, 0);
            this.ugRole.Name = "ugRole";
            this.ugRole.Size = new System.Drawing.Size(405, 296);
            this.ugRole.TabIndex = 1;
            this.ugRole.Text = "ultraGrid1";
            this.ugRole.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugRole_DoubleClickRow);
            // 
            // UCAdmUserRole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugRole);
            this.Name = "UCAdmUserRole";
            this.Size = new System.Drawing.Size(405, 296);
            this.Load += new System.EventHandler(this.UCAdmUserRole_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ugRole)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * Edits one filter in a dialog: a name plus a grid of conditions, each row a system field with an
 * operation, a value and an and/or link. The constructor wires events and loads the scheme parts.
 * The Load handler builds one explorer-bar group per part, each holding a list view of fields, and
 * binds the grid through dtbind to the filter's field table. It then shows only the groups that
 * fit the filter's scheme type. Fields move into the grid with AddFld and out with DelFld, each
 * row's status kept in ISCHANGE; OK runs validData, and the caller reads the result back with
 * GetFilter.
 */
namespace PayGUI.PayTools.Filter
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ComponentModel;
	
	using System.Windows.Forms;
	using DevExpress.LookAndFeel;
	using ZvitInterface;
	using PayData;
	using PayGUI.PayTools;
	using PayInterface;
	using EvreTix.Utl;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinExplorerBar;
	using Infragistics.Win.UltraWinListView;
	using PayInterface.Envr;
	using static PayData.LicSchet;
	using static PayData.View;
	using PayGUI.PayLicSchet;
	using ZvitClientInterface;
	using ZvitClientInterface.Client;
	using Common.UI;
	using DevExpress.XtraEditors;
	using MELVILIA.Config;

	public class FilterEdit : ZvitClientInterface.FormZBase
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		private DevExpress.XtraEditors.SimpleButton btOk;
		private System.Windows.Forms.Panel pBackGround;
		private System.Windows.Forms.Panel pCondition;
		private System.Windows.Forms.Panel pName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteName;
		private Infragistics.Win.Misc.UltraGroupBox ugbGroupFld;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebFldGrp;
		private System.Windows.Forms.Splitter splitter1;
		private Infragistics.Win.Misc.UltraPanel upFldTools;
		private Infragistics.Win.Misc.UltraButton ubDelFld;
		private Infragistics.Win.Misc.UltraButton ubAddFld;
		private Infragistics.Win.Misc.UltraPanel upUpDown;
		private Infragistics.Win.Misc.UltraButton ubMoveUp;
		private Infragistics.Win.Misc.UltraButton ubMoveDown;
		private Infragistics.Win.Misc.UltraGroupBox ugbCondition;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugFilterFld;




        /// <summary>
        /// Sits between the grid and the filter's FILTERFLD table. SetGrid sets its DataSource, and
        /// AddFld, DelFld, validData and GetFilter all reach the table through it.
        /// </summary>
        private BindingSource dtbind = new BindingSource();

        /// <summary>
        /// The filter passed in; its field table is bound and edited in place, and GetFilter writes
        /// the name back into this same object.
        /// </summary>
        private PayInterface.Envr.FilterItem _Filter;
        /// <summary>
        /// Scheme parts with captions; each becomes one explorer-bar group whose key is the part's
        /// integer value as text, which setSysGroup parses back.
        /// </summary>
        private Dictionary<SchemeParts, string> lstPart;

		/// <summary>
		/// Supplies the system fields: it fills the group lists, sets which are shown for a scheme
		/// type, and returns a field by number in AddFld.
		/// </summary>
		private PayGUI.PayTools.View.ViewEdit viewEdit;

		/// <summary>
		/// Stores the filter and prepares shared helpers; nothing is bound to the grid until the
		/// Load handler runs.
		/// </summary>
		public FilterEdit(PayInterface.Envr.FilterItem filter)
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Outside desktop interop mode the cancel button gets the shared custom style.
            if (Client.Globals.InteropMode != PrgInteropMode.Desktop)
            {
                CustomControls.SetButtonsStyle(btCancel);
            }

            _Filter = filter;
			
			// Built and initialised here so its field lists exist before Load calls
			// BuildSysFields.
			viewEdit = new PayGUI.PayTools.View.ViewEdit();
			viewEdit.InitView();

			lstPart = PayEnv.Env.Instance().Unit.GetSchemeParts();

			// обработчики событий
			this.Load += new EventHandler(this.FilterFld_Load);
			// Escape closes the dialog with Cancel through FilterFld_KeyDown.
			this.KeyDown += new KeyEventHandler(this.FilterFld_KeyDown);

			this.uebFldGrp.CreationFilter = new ExplorerBarCrtFltr(0);
			this.uebFldGrp.ActiveGroupChanged += new ActiveGroupChangedEventHandler(this.uebFldGrp_ActiveGroupChanged);
			

			// The OK button closes only through btOk_Click, which validates first.
			this.btOk.Click += new EventHandler(btOk_Click);

			this.ubAddFld.Click += new EventHandler(ubAddFld_Click);
			this.ubDelFld.Click += new EventHandler(ubDelFld_Click);

			// The cell handlers keep the OPERATION and COND codes and the ISCHANGE status in step
			// with what the user edits.
			this.ugFilterFld.ClickCellButton += new CellEventHandler(ugFilterFld_ClickCellButton);
			this.ugFilterFld.AfterCellListCloseUp += new CellEventHandler(ugFilterFld_AfterCellListCloseUp);
			this.ugFilterFld.AfterCellUpdate += new CellEventHandler(ugFilterFld_AfterCellUpdate);
			


			// оформление
			this.ubMoveUp.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_up", 36);
            this.ubMoveUp.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_up_Fill", 36);
            this.ubMoveDown.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_down", 36);
            this.ubMoveDown.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_down_Fill", 36);

            this.ubAddFld.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right", 36);
            this.ubAddFld.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right_Fill", 36);
            this.ubDelFld.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left", 36);
            this.ubDelFld.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left_Fill", 36);

            // Lays out each button pair after its images are set.
            PayUi.UpdateFldToolsLayout(this.upUpDown, this.ubMoveUp, this.ubMoveDown);
            PayUi.UpdateFldToolsLayout(this.upFldTools, this.ubAddFld, this.ubDelFld);
        }

		/// <summary>
		/// подготавливаем форму для работы
		/// </summary>
		private void FilterFld_Load(object sender, EventArgs e)
		{
			// группы системных полей фильтра
			UltraExplorerBarGroup group = new UltraExplorerBarGroup();

            // Groups are rebuilt from lstPart on each load. Each gets a list view as its first
            // container control, and every later lookup reads it back as Controls[0].
            uebFldGrp.Groups.Clear();
			foreach (KeyValuePair<PayInterface.Envr.SchemeParts, string> kvp in lstPart)
			{
				// The key is the numeric SchemeParts value as text, e.g. a part whose value is 3
				// gets key "3", so setSysGroup can cast it back to the enum.
				group = uebFldGrp.Groups.Add(((int)kvp.Key).ToString(), kvp.Value);
                UltraListView ulvFld = new UltraListView
				{
					Name = "ulvFld" + kvp.Key.ToString(),
					Dock = DockStyle.Fill,
					View = UltraListViewStyle.List,
					ItemSettings =
					{
						SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended,
						HideSelection = false
					}
				};

				ulvFld.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvFld_ItemActivated);
				ulvFld.KeyDown += new KeyEventHandler(this.ulvFld_KeyDown);

				ulvFld.ViewSettingsList.ImageSize = new Size(0, 0);
				ulvFld.ViewSettingsList.MultiColumn = false;

				ulvFld.SubItemColumns.Add("MainCol");
				ulvFld.SubItemColumns[0].Sorting = Sorting.Ascending;

				group.Container.Controls.Add(ulvFld);
			}
			// отображаем список полей
			viewEdit.BuildSysFields(this.uebFldGrp);
			// Activates the first group before the grid is set up; ItemActivated later hides the
			// groups the filter's scheme type does not use.
			setActiveGroup(this.uebFldGrp, 0);

			// конструируем грид для редактирования фильтра
			this.ugFilterFld.DataSource = this.dtbind;
			// Set before SetGrid gives dtbind its DataSource; rows whose ISCHANGE is 3 or more
			// stay in the table but are not shown.
			this.dtbind.Filter = "ISCHANGE < 3"; // отображаем только активные записи

			PayGUI.PayEnv.Env.Instance().EnvView.SetPropGrid(this.ugFilterFld, true, false, true);
			// создаем грид
			this.SetGrid();

			// отображаем по фильтру
			this.ItemActivated(_Filter);
		}

		private void FilterFld_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		private void uebFldGrp_ActiveGroupChanged(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
		{
			// Reacts only when the group's list has items: with no active item the first one is
			// activated and selected, otherwise the active item is passed to ItemActivatedFld.
			if ((e.Group.Container.Controls[0] as UltraListView).Items.Count > 0)
			{
				if ((e.Group.Container.Controls[0] as UltraListView).ActiveItem == null)
				{
					this.setAltActiveItem(e.Group);
				}
				else
				{
					this.ItemActivatedFld((e.Group.Container.Controls[0] as UltraListView).ActiveItem);
				}
			}
		}

		/// <summary>
		/// Activates and selects the item at index only when the list has more than index items and
		/// nothing is active or selected yet, so an existing choice is never replaced. It returns
		/// the activated item or null; with 3 items, index 3 returns null.
		/// </summary>
		private UltraListViewItem setAltActiveItem(UltraExplorerBarGroup group, Int32 index)
		{
			// задание активного элемента списка системного поля по альтернативному индексу
			if ((group.Container.Controls[0] as UltraListView).Items.Count > index
				&& (group.Container.Controls[0] as UltraListView).ActiveItem == null
				&& (group.Container.Controls[0] as UltraListView).SelectedItems.Count == 0)
			{
				(group.Container.Controls[0] as UltraListView).ActiveItem = (group.Container.Controls[0] as UltraListView).Items[index];
				(group.Container.Controls[0] as UltraListView).SelectedItems.Add((group.Container.Controls[0] as UltraListView).Items[index], true);
				return (group.Container.Controls[0] as UltraListView).ActiveItem;
			}
			return null;
		}
		//
		private UltraListViewItem setAltActiveItem(UltraExplorerBarGroup group)
		{
			// задание активного элемента списка системного поля
			return this.setAltActiveItem(group, 0);
		}

		private void ItemActivatedFld(UltraListViewItem item)
		{
		}


		private void ulvFld_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
		{
			// активный элемент в списке системных полей группы полей
			ItemActivatedFld(e.Item);
		}

		/// <summary>
		/// Ctrl with key value 45 adds the selected fields, and Ctrl+Delete removes the grid's
		/// current row; a key press can match only one of the two tests.
		/// </summary>
		private void ulvFld_KeyDown(object sender, KeyEventArgs e)
		{
			// добавить системное поле в фильтр
			if (e.Control && e.KeyValue == 45)
			{
				this.AddFld();
			}
			// исключить системное поле из фильтра
			if (e.Control && e.KeyCode == Keys.Delete)
			{
				this.DelFld();
			}
		}

		/// <summary>
		/// On failure the dialog stays open, and validData has already shown the message.
		/// </summary>
		private void btOk_Click(object sender, EventArgs e)
		{
			// проверяем данные на корректность
			if (this.validData())
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void ubAddFld_Click(object sender, EventArgs e)
		{
			AddFld();
		}

		private void ubDelFld_Click(object sender, EventArgs e)
		{
			DelFld();
		}

		/// <summary>
		/// Only the VAL column's button opens a lookup, and only when the row has a COL_GROUP below
		/// 500. A null group, a group from 500 up, or an empty choice leaves the cell unchanged.
		/// </summary>
		private void ugFilterFld_ClickCellButton(object sender, CellEventArgs e)
		{
			FILTERFLDDataTable table = this.dtbind.DataSource as FILTERFLDDataTable;
			// выбор значения фильтра из соответствующего справочника
			if (e.Cell.Column.Key == "VAL")
			{
				if (e.Cell.Row.Cells[table.COL_GROUPColumn.ColumnName].Value != System.DBNull.Value)
				{
					// e.g. COL_GROUP 12 fills the lookup from HBDEPART names, while 600 skips the
					// lookup.
					Int16 col_group = Convert.ToInt16(e.Cell.Row.Cells[table.COL_GROUPColumn.ColumnName].Value);
					if (col_group < 500)
					{
						string retValChoice = this.ValueChoice(col_group);
						if (!String.IsNullOrEmpty(retValChoice))
						{
							e.Cell.Row.Cells[table.VALColumn.ColumnName].Value = retValChoice;
						}
					}
				}
            }
        }

		/// <summary>
		/// The grid shows names from the drop-down lists. After a list closes, the matching code is
		/// copied from the selected item's DataValue into OPERATION or COND, which validData
		/// checks. A selected index outside the list leaves the code as it was.
		/// </summary>
		private void ugFilterFld_AfterCellListCloseUp(object sender, CellEventArgs e)
		{
			// выбор операции для поля фильтра
			if (e.Cell.Column.Key == this._Filter._TabFld.OPERATION_NAMEColumn.ColumnName)
			{
				ValueList vlOperation = this.ugFilterFld.DisplayLayout.ValueLists[this._Filter._TabFld.OPERATION_NAMEColumn.ColumnName];
				if (vlOperation.SelectedIndex >= 0 && vlOperation.SelectedIndex < vlOperation.ValueListItems.Count)
				{
					e.Cell.Row.Cells[this._Filter._TabFld.OPERATIONColumn.ColumnName].Value = vlOperation.ValueListItems[vlOperation.SelectedIndex].DataValue;
				}
			}
			// выбор условия (и/или) для поля фильтра
			else if (e.Cell.Column.Key == this._Filter._TabFld.COND_NAMEColumn.ColumnName)
			{
				ValueList vlCond = this.ugFilterFld.DisplayLayout.ValueLists[this._Filter._TabFld.COND_NAMEColumn.ColumnName];
				if (vlCond.SelectedIndex >= 0 && vlCond.SelectedIndex < vlCond.ValueListItems.Count)
				{
					e.Cell.Row.Cells[this._Filter._TabFld.CONDColumn.ColumnName].Value = vlCond.ValueListItems[vlCond.SelectedIndex].DataValue;
				}
			}
		}

		/// <summary>
		/// Any cell edit turns an unchanged saved row into a changed one; new and removed rows keep
		/// their status, so a row added in this dialog stays new after edits.
		/// </summary>
		private void ugFilterFld_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if (short.Parse(e.Cell.Row.Cells["ISCHANGE"].Value.ToString()) == (int)Ch_Status.OldRow)
			{
				e.Cell.Row.Cells["ISCHANGE"].Value = (int)Ch_Status.ChangeRow;
			}
		}


		/// <summary>
		/// Flags hidden and read-only columns through ExtendedProperties before the table goes to
		/// SetViewGrid. Then the operation and condition columns become drop-down lists, and the
		/// value column gets an edit button. PropertyCollection.Add throws on a key already
		/// present, so this runs once per table instance.
		/// </summary>
		private void SetGrid()
		{
			FILTERFLDDataTable table = this._Filter._TabFld;

			// скрываем колонки
			table.CODEColumn.ExtendedProperties.Add("invisible", 1);
			table.FILTER_IDColumn.ExtendedProperties.Add("invisible", 1);
			table.NUMColumn.ExtendedProperties.Add("invisible", 1);
			table.COL_SRCColumn.ExtendedProperties.Add("invisible", 1);
			table.COL_TYPEColumn.ExtendedProperties.Add("invisible", 1);
			table.COL_GROUPColumn.ExtendedProperties.Add("invisible", 1);
			table.OPERATIONColumn.ExtendedProperties.Add("invisible", 1);
			table.CONDColumn.ExtendedProperties.Add("invisible", 1);
			table.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);

			//устанавливаем статус - только для чтения
			table.CODEColumn.ExtendedProperties.Add("readonly", 1);
			table.FILTER_IDColumn.ExtendedProperties.Add("readonly", 1);
			table.NUMColumn.ExtendedProperties.Add("readonly", 1);
			table.NAMEColumn.ExtendedProperties.Add("readonly", 1);
			table.COL_SRCColumn.ExtendedProperties.Add("readonly", 1);
			table.COL_TYPEColumn.ExtendedProperties.Add("readonly", 1);
			table.COL_GROUPColumn.ExtendedProperties.Add("readonly", 1);

			// Bound after the flags are set and before SetViewGrid is called with the grid and
			// table; the column checks below run on band 0 afterwards.
			this.dtbind.DataSource = table;
			PayGUI.PayEnv.Env.Instance().EnvView.SetViewGrid(
				this.ugFilterFld
				, table as DataTable
				, 0
				, 1
				);

			//задание списка операций
			if (this.ugFilterFld.DisplayLayout.Bands[0].Columns.Exists(table.OPERATION_NAMEColumn.ColumnName))
			{
				// setOperationItem creates the value list named after the column, so it must run
				// before the next lines look that list up and assign it.
				this.setOperationItem(table.OPERATION_NAMEColumn.ColumnName);
				this.ugFilterFld.DisplayLayout.Bands[0].Columns[table.OPERATION_NAMEColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
				this.ugFilterFld.DisplayLayout.Bands[0].Columns[table.OPERATION_NAMEColumn.ColumnName].ValueList = this.ugFilterFld.DisplayLayout.ValueLists[table.OPERATION_NAMEColumn.ColumnName];
			}
			//задание списка условий соединения полей
			if (this.ugFilterFld.DisplayLayout.Bands[0].Columns.Exists(table.COND_NAMEColumn.ColumnName))
			{
				// The condition list holds codes 0 and 1 with their captions; AfterCellListCloseUp
				// copies the chosen code into COND.
				this.ugFilterFld.DisplayLayout.ValueLists.Add(table.COND_NAMEColumn.ColumnName);

				this.ugFilterFld.DisplayLayout.ValueLists[table.COND_NAMEColumn.ColumnName].ValueListItems.Add(0, "І");
				this.ugFilterFld.DisplayLayout.ValueLists[table.COND_NAMEColumn.ColumnName].ValueListItems.Add(1, "АБО");

				this.ugFilterFld.DisplayLayout.Bands[0].Columns[table.COND_NAMEColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
				this.ugFilterFld.DisplayLayout.Bands[0].Columns[table.COND_NAMEColumn.ColumnName].ValueList = this.ugFilterFld.DisplayLayout.ValueLists[table.COND_NAMEColumn.ColumnName];
			}
			// задание клавиши вызова справочника с вариантами значений
			if (this.ugFilterFld.DisplayLayout.Bands[0].Columns.Exists(table.VALColumn.ColumnName))
			{
				// The button on VAL opens ValueChoice through ugFilterFld_ClickCellButton.
				this.ugFilterFld.DisplayLayout.Bands[0].Columns[table.VALColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
				this.ugFilterFld.DisplayLayout.Bands[0].Columns[table.VALColumn.ColumnName].CellButtonAppearance.ImageBackground = ResourceLS.Dots;
			}
		}

		// активный элемент в группе
		private void setActiveGroup(UltraExplorerBar bar, Int32 index)
		{
			//
			if (bar == null)
			{
				return;
			}
			//
			if (index < 0 || index >= bar.Groups.Count)
			{
				return;
			}
			//
			bar.ActiveGroup = bar.Groups[index];
			bar.SelectedGroup = bar.Groups[index];
			// активируем первый элемент списка
			if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0)
			{
				(bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Clear();
				(bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem = (bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0];
				(bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Add((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0], true);
			}
		}

		/// <summary>
		/// Fills the name box and shows only the field groups for the filter's scheme type. It then
		/// lets viewEdit show the matching fields and activates group 0. An unknown scheme type
		/// returns early with the name filled and the groups untouched. Any exception is swallowed,
		/// so the form stays as far as it got.
		/// </summary>
		private void ItemActivated(PayInterface.Envr.FilterItem item)
		{
			try
			{
				// заполняем анкету по активному элементу списка			
				this.uteName.Text = item._Name;
				this.uteName.SelectAll();
				// Each scheme type maps to a fixed list of parts: UNI and PLAT share the widest
				// list of five, and LS gets S_MAIN alone.
				switch ((SchemeGroups)item._ScType)
				{
					// общий
					case SchemeGroups.UNI:
						this.setSysGroup(this.uebFldGrp, new List<SchemeParts>{
							SchemeParts.S_MAIN, SchemeParts.S_LICSCHET, SchemeParts.S_SCHET, SchemeParts.S_OBJSERV, SchemeParts.S_DEPART});
						break;
					// Особовий рахунок
					case SchemeGroups.LS:
						this.setSysGroup(this.uebFldGrp, new List<SchemeParts>{
							SchemeParts.S_MAIN});
						break;
					// Група особових рахунків
					case SchemeGroups.LSGRP:
						this.setSysGroup(this.uebFldGrp, new List<SchemeParts>{
							SchemeParts.S_MAIN, SchemeParts.S_OBJSERV});
						break;
					// Платник
					case SchemeGroups.PLAT:
						this.setSysGroup(this.uebFldGrp, new List<SchemeParts>{
							SchemeParts.S_MAIN, SchemeParts.S_LICSCHET, SchemeParts.S_SCHET, SchemeParts.S_OBJSERV, SchemeParts.S_DEPART});
						break;
					// Група платників
					case SchemeGroups.PLATGRP:
						this.setSysGroup(this.uebFldGrp, new List<SchemeParts>{
							SchemeParts.S_MAIN, SchemeParts.S_LICSCHET});
						break;
					// Платіжна Дата
					case SchemeGroups.PLATEZ:
						this.setSysGroup(this.uebFldGrp, new List<SchemeParts>{
							SchemeParts.S_MAIN, SchemeParts.S_PLATEZ, SchemeParts.S_OBJSERV});
						break;
					default:
						return;
				}
				this.viewEdit.SetViewSysFields(this.uebFldGrp, item._ScType);
				this.setActiveGroup(this.uebFldGrp, 0);
				this.setArrow();
			}
			catch
			{
			}
		}

		// отображение системных групп полей
		private void setSysGroup(UltraExplorerBar bar, List<SchemeParts> part)
		{
			//
			if (bar == null)
			{
				return;
			}
			// управляем видимостью групп полей
			int i;
			// Each group is shown or hidden by whether its parsed key is in part; keys come from
			// the Load handler as integer text, so Int32.Parse succeeds for them.
			foreach (UltraExplorerBarGroup group in bar.Groups)
			{
				i = Int32.Parse(group.Key);
				if (part.Contains((SchemeParts)i))
				{
					group.Visible = true;
				}
				else
				{
					group.Visible = false;
				}
			}
			// активная группа
			if (bar.Groups.Count <= 0)
			{
				return;
			}
			// Group 0 becomes active even when it was just hidden; ItemActivated then calls
			// setActiveGroup, which also selects it.
			bar.ActiveGroup = bar.Groups[0];
			// активируем первый элемент списка
			if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0)
			{
				(bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Clear();
				(bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem = (bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0];
				(bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Add((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0], true);
			}
		}

		private void setArrow()
		{
			// Both move buttons are hidden on every call; AddFld calls this again after adding
			// rows.
			this.ubMoveUp.Visible = false;
			this.ubMoveDown.Visible = false;
		}

		/// <summary>
		/// Fills the operation drop-down from a reference book. The schema of book 465 gives the
		/// table and column names, and then GetHB reads the NUM and NAME of rows whose PART is "7".
		/// </summary>
		private void setOperationItem(String col)
		{
			if (this.ugFilterFld.DisplayLayout.Bands[0].Columns.Exists(col))
			{
				this.ugFilterFld.DisplayLayout.ValueLists.Add(col);

				DataTable HB = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetSprTableSchema(465);
				List<string> cols = new List<string> { HB.Columns["NUM"].ColumnName.ToString(), HB.Columns["NAME"].ColumnName.ToString() };
				Dictionary<string, string> criter = new Dictionary<string, string>();
				criter.Add(HB.Columns["PART"].ColumnName.ToString(), "7");
				DataTable dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit).GetHB(HB.TableName.ToString(), cols, criter);

				if (HB.Columns.Contains("NUM") && HB.Columns.Contains("NAME"))
				{
					foreach (DataRow dr in dt.Rows)
					{
						// A NUM of "12" adds item 12 with its name; a null NUM becomes 0, and that
						// row is dropped.
						Int32 num = dr["NUM"] == System.DBNull.Value ? 0 : Int32.Parse(dr["NUM"].ToString());
						String name = dr["NAME"] == System.DBNull.Value ? String.Empty : dr["NAME"].ToString();
						if (num != 0)
						{
							this.ugFilterFld.DisplayLayout.ValueLists[col].ValueListItems.Add(num, name);
						}
					}
				}
			}
		}

		// сформировать строку со значением выбранным в соответствующем справочнике
		private String ValueChoice(Int32 col_group)
		{
			// Builds a two-column CODE/NAME table, lets FillLS fill it for the group, and hands it
			// to HandBookEdit.GetRecord. It returns the chosen row's NAME as text, or its CODE for
			// group 51.
			String retVal = String.Empty;

			// таблица с общим содержимым для всех выборок
			DataTable table = new DataTable();

            PayEnv.Env.Instance().Unit.AddColumn(
                table
                , "CODE"
                , Type.GetType("System.Int64")
                , "Код"
                , (Int64)0, true, true, false, false
                );
            PayEnv.Env.Instance().Unit.AddColumn(
                table
                , "NAME"
                , Type.GetType("System.String")
                , "Значення"
                , String.Empty, true, false, false, false
                );


			// заполнение дополнительные справочников
			FillLS(table, col_group);
			// если в таблице нет строк, то возвращаем пустую строку
			if (table.Rows.Count == 0)
			{
				// With no rows there is nothing to pick, and the empty string tells the caller to
				// keep the old value.
				return retVal;
			}
			// получаем выбраную строку
			Dictionary<string, object> dictRow = new Dictionary<string, object>();
			dictRow = PayGUI.PayTools.HandBook.HandBookEdit.GetRecord(table, 0, "Значення", true, false);
			// A result with one entry or none also yields the empty string.
			if (dictRow.Count > 1)
			{
				object val = new object();
				// e.g. for group 51 a chosen CODE of 1005 returns "1005"; every other group
				// returns the NAME text.
				if (col_group != 51)
				{
					if (!dictRow.TryGetValue("NAME", out val))
					{
						return retVal;
					}
				}
				else
				{
					if (!dictRow.TryGetValue("CODE", out val))
					{
						return retVal;
					}
				}
				// переводим выбраное значение в строку
				retVal = val.ToString();
			}

			return retVal;
		}

		// заполнение доп.справочника таблицы
		private void FillLS(DataTable tab, Int32 col_group)
		{
			// Rows from a prior call are cleared first. Groups 2, 3, 4 and 46 take account rows,
			// with CODE and TN, NUM, NAME or RNSTRAX, and null shown as empty. Groups 6 and 26 get
			// fixed lists, and 34 and 35 get VO items. The rest set a reference table read below,
			// and any other group leaves the table empty.
			tab.Rows.Clear();

			// заполняем нужный справочник пользователя
			Boolean firm = false;
			Boolean org = false;
			VoList Voo;

			string table = string.Empty;
			string col_code = string.Empty;
			string col_name = string.Empty;
			IPayEnvr payEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

			switch (col_group)
			{
				// 2 - IDEPLIC - Код особового рахунка
				case 2:
					{
						foreach (LICSCHETRow rowLic in PayEnv.Env.Instance().Unit.ZrpLicSchet.Rows)
						{
							addValRow(tab, rowLic.CODE
								, (rowLic[PayEnv.Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName] == System.DBNull.Value ? string.Empty : rowLic.TN.ToString())
								);
						}
					} break;
				// 3 - NUM - Номер рахунка
				case 3:
					{
						foreach (LICSCHETRow rowLic in PayEnv.Env.Instance().Unit.ZrpLicSchet.Rows)
						{
							addValRow(tab, rowLic.CODE
								, (rowLic[PayEnv.Env.Instance().Unit.ZrpLicSchet.NUMColumn.ColumnName] == System.DBNull.Value ? string.Empty : rowLic.NUM)
								);
						}
					} break;
				// 4 - NAME - Назва для одержувача послуг
				case 4:
					{
						foreach (LICSCHETRow rowLic in PayEnv.Env.Instance().Unit.ZrpLicSchet.Rows)
						{
							addValRow(tab, rowLic.CODE
								, (rowLic[PayEnv.Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName] == System.DBNull.Value ? string.Empty : rowLic.NAME)
								);
						}
					} break;
				// 6 - PPOL - Стать
				case 6:
					addValRow(tab, 0, ResourceLS.SexMen);
					addValRow(tab, 1, ResourceLS.SexWomen);
					break;
				// 11 - IDDEPART - Код структурного підрозділу організації
				case 11:
					org = true;
					table = "HBDEPART";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 12 - NAMEDEPART - Структурний підрозділ організації
				case 12:
					org = true;
					table = "HBDEPART";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 16 - IDPOSTSP - Код службової спеціальності
				case 16:
					firm = true;
					table = "ZRPHBSPSOST";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 17 - IDPOSTSP - Службова спеціальність
				case 17:
					firm = true;
					table = "ZRPHBSPSOST";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 19 - IDPOST - Код службової посади
				case 19:
					firm = true;
					table = "ZRPHBPOST";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 20 - IDPOST - Службова посада
				case 20:
					firm = true;
					table = "ZRPHBPOST";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 22 - IDPOSTGRAPH - Код графіка роботи
				case 22:
					firm = true;
					table = "ZRPHBGRAPHIC";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 23 - IDPOSTGRAPH - Графік роботи
				case 23:
					firm = true;
					table = "ZRPHBGRAPHIC";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 25 - IDPOSTCHEV - Код категорії працівника
				case 25:
					firm = true;
					table = "ZRPHBCHEV";
					col_code = "NUM";
					col_name = "NAME";
					break;
				// 26 - CATEGORY - Категорія посадової особи
				case 26:
					// Categories 1 to 9, with the code and the text equal.
					for (int i = 1; i <= 9; i++)
					{
						addValRow(tab, i, i.ToString());
					}
					break;
				// 28 - IDPOSTRANK - Код класного чину
				case 28:
					table = "ZRPHBRANK";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 29 - IDPOSTRANK - Класний чин
				case 29:
					table = "ZRPHBRANK";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 30 - IDPOSTTITLE - Код кваліфікаційної категорії
				case 30:
					table = "ZRPHBTITLE";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 31 - IDPOSTTITLE - Кваліфікаційна категорія
				case 31:
					table = "ZRPHBTITLE";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 46 - RNSTRAX - Код страхової медицинської організації
				case 46:
					foreach (LICSCHETRow rowLic in PayEnv.Env.Instance().Unit.ZrpLicSchet.Rows)
					{
						addValRow(tab, rowLic.CODE
							, (rowLic[PayEnv.Env.Instance().Unit.ZrpLicSchet.RNSTRAXColumn.ColumnName] == System.DBNull.Value ? string.Empty : rowLic.RNSTRAX)
							);
					}
					break;
				// 51 - IDSCHET - Код рахунку бухобліку
				case 51:
					firm = true;
					table = "ZRPHBSCHET";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 52 - IDSCHET - Номер рахунку бухобліку
				case 52:
					firm = true;
					table = "ZRPHBSCHET";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 53 - IDSCHET - Рахунок бухобліку
				case 53:
					firm = true;
					table = "ZRPHBSCHET";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 55 - QUALIE - Код категорії якісної виконуваної роботи
				case 55:
					table = "ZRPHBQUALIF";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 56 - QUALIE - Категорія якісної виконуваної роботи
				case 56:
					table = "ZRPHBQUALIF";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 58 - IDPROFY - Код професії
				case 58:
					table = "ZRPHBPROFY";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 59 - IDPROFY - Професія
				case 59:
					table = "ZRPHBPROFY";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 61 - IDDIFFIC - Код складності
				case 61:
					table = "ZRPHBDIFF";
					col_code = "CODE";
					col_name = "NUM";
					break;
				// 62 - IDDIFFIC - Складність
				case 62:
					table = "ZRPHBDIFF";
					col_code = "CODE";
					col_name = "NAME";
					break;
				// 34 - IDSTAFFORG - Код типу штату організації
				case 34:
					// Both 34 and 35 list the VO items returned by GetVoByParam(300, 1), skipping
					// null items; 34 shows each item's Charcode and 35 its Name.
					Voo = payEnvr.GetEnvr(Client.Globals.CurrentFirm)._Vo;
					foreach (Int32 num in Voo.GetVoByParam(300, 1))
					{
						VoItem vo = Voo.GetVo(num);
						if (vo != null)
						{
							addValRow(tab, vo.Code, vo.Charcode);
						}
					}
					break;

				// 35 - IDSTAFFORG - Тип штату організації
				case 35:
					Voo = payEnvr.GetEnvr(Client.Globals.CurrentFirm)._Vo;
					foreach (Int32 num in Voo.GetVoByParam(300, 1))
					{
						VoItem vo = Voo.GetVo(num);
						if (vo != null)
						{
							addValRow(tab, vo.Code, vo.Name);
						}
					}
					break;
			}
			// Runs only for groups that set a table and both column names. firm adds a FIRM
			// criterion and org an IDORG criterion, both the current firm. e.g. group 12 reads
			// HBDEPART's CODE and NAME with IDORG set to the current firm, while groups 28 to 31
			// and 55 to 62 pass no criterion.
			if (!String.IsNullOrEmpty(table)
				&& !String.IsNullOrEmpty(col_code)
				&& !String.IsNullOrEmpty(col_name))
			{
				IZrpInit Tfunc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;

				Dictionary<string, string> criteryMap = new Dictionary<string, string>();
				if (firm)
				{
					criteryMap.Add("FIRM", Client.Globals.CurrentFirm.ToString());
				}
				if (org)
				{
					criteryMap.Add("IDORG", Client.Globals.CurrentFirm.ToString());
				}
				DataTable HB = Tfunc.GetHB(table, new List<string> { col_code, col_name }, criteryMap);
				foreach (DataRow dr in HB.Rows)
				{
					// Rows with a null code or name are skipped; the code must parse as Int64,
					// e.g. "17" becomes 17.
					if (dr[col_code] != System.DBNull.Value && dr[col_name] != System.DBNull.Value)
					{
						addValRow(tab, Int64.Parse(dr[col_code].ToString())
							, dr[col_name].ToString());
					}
				}
			}
		}

		/// <summary>
		/// Appends one CODE/NAME row and accepts changes at once, so each row stays in the
		/// Unchanged state.
		/// </summary>
		private void addValRow(DataTable tab, Int64 code, String name)
		{
			DataRow rw = tab.NewRow();
			rw["CODE"] = code;
			rw["NAME"] = name;
			rw.Table.Rows.Add(rw);
			rw.Table.AcceptChanges();
		}


		/// <summary>
		/// Adds one grid row per selected item in the active group's list. The item key is parsed
		/// as the system-field number, and numbers GetSysField does not know are skipped. Nothing
		/// happens when no group is active.
		/// </summary>
		private void AddFld()
		{
			if (this.uebFldGrp.ActiveGroup == null)
			{
				return;
			}
            foreach (UltraListViewItem item in (this.uebFldGrp.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems)
            {
                PayInterface.Envr.FieldItem fld = this.viewEdit.GetSysField(Int32.Parse(item.Key));
                if (fld != null)
                {
                    // The row comes from dtbind.AddNew so it has the bound table's schema; CODE
                    // and FILTER_ID start at 0, and the field data is copied from the system
                    // field.
                    FILTERFLDRow rowFld = (this.dtbind.AddNew() as DataRowView).Row as FILTERFLDRow;
                    rowFld.CODE = 0;
                    rowFld.FILTER_ID = 0;
                    // данные системного поля
                    rowFld.NUM = fld.Num;
                    rowFld.NAME = fld.Name;
                    rowFld.COL_SRC = fld.Col_src;
                    rowFld.COL_TYPE = fld.Col_type;
                    rowFld.COL_GROUP = (short)fld.Col_group;
                    // Only when the table already has rows does the new one get COND 0 with its
                    // caption; the first row keeps COND empty until validData sets a null COND to
                    // 0.
                    if (rowFld.Table.Rows.Count > 0)
                    {
                        rowFld.COND = 0;
                        rowFld.COND_NAME = "I";
                    }
                    // The new status lets DelFld drop this row outright instead of marking it.
                    rowFld.ISCHANGE = (int)Ch_Status.NewRow;
                    // Inserted at the binding's current position, or appended when that is -1.
                    // AcceptChanges then clears the DataRowState, so ISCHANGE is the only record
                    // that the row is new.
                    if (this.dtbind.Position == -1)
                    {
                        rowFld.Table.Rows.Add(rowFld);
                    }
                    else
                    {
                        rowFld.Table.Rows.InsertAt(rowFld, dtbind.Position);
                    }
                    rowFld.Table.AcceptChanges();
                }
            }
            setArrow();
		}


		/// <summary>
		/// Acts on the grid's current row only. Saved rows, OldRow or ChangeRow, are marked TmpRow
		/// and kept in the table, so GetFilter still returns them with that status. Rows added in
		/// this dialog are deleted and accepted, so they vanish, and other statuses are left alone.
		/// Grid updating is paused and resumed even if this throws.
		/// </summary>
		private void DelFld()
		{
			if (this.dtbind.Current == null)
			{
				return;
			}
			FILTERFLDRow rowFld = (this.dtbind.Current as DataRowView).Row as FILTERFLDRow;
			if (rowFld == null)
			{
				return;
			}
			FILTERFLDDataTable tableFld = this.dtbind.DataSource as FILTERFLDDataTable;
			this.ugFilterFld.BeginUpdate();
			try
			{
				if (rowFld.ISCHANGE == (int)Ch_Status.OldRow 
					|| rowFld.ISCHANGE == (int)Ch_Status.ChangeRow)
				{
                    rowFld.ISCHANGE = (int)Ch_Status.TmpRow;
				}
				else if (rowFld.ISCHANGE == (int)Ch_Status.NewRow)
				{
					rowFld.Delete();
					tableFld.AcceptChanges();
				}
			}
			finally
			{
				this.ugFilterFld.EndUpdate();
			}
		}


		//  проверка данных на корректность
		private Boolean validData()
		{
			// Checks stop at the first problem and show a message: the name must not be blank
			// after trimming, and every row in the table needs a non-zero OPERATION.
			if (String.IsNullOrEmpty(this.uteName.Text.Trim()))
			{
				MsgBox.Show("Не задане найменування фільтру", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			Int32 col_op, col_type;
			String val, name;

			FILTERFLDDataTable table = this.dtbind.DataSource as FILTERFLDDataTable;

			foreach (FILTERFLDRow row in table.Rows)
			{
				name = row[table.NAMEColumn] == System.DBNull.Value ? string.Empty : row.NAME;
				col_op = row[table.OPERATIONColumn] == System.DBNull.Value ? 0 : row.OPERATION;
				col_type = row[table.COL_TYPEColumn] == System.DBNull.Value ? 0 : row.COL_TYPE;

				// операция не заполнена
				if (col_op == 0)
				{
					MsgBox.Show("Не задана операція на поле " + name, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// значение не задано
				val = row[table.VALColumn] == System.DBNull.Value ? string.Empty : row.VAL.Trim();

                // нельзя пропускать пустую строку
				if (String.IsNullOrEmpty(val))
				{
					// An empty value passes only for operations 73, 75, 76 and 77; any other
					// operation needs a value.
					if (col_op != 76 &&
						col_op != 77 &&
						col_op != 75 &&
						col_op != 73)
					{
						MsgBox.Show("Не задане значення для поля " + name, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				else
				{
					// A non-empty value must parse for the field's COL_TYPE; a null COL_TYPE
					// counts as 0 and fails there.
					if (!this.validVal(val, col_type))
					{
						MsgBox.Show("Неправильно задане значення для поля " + name, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				// Validation also writes: a null COND becomes 0, which is how the first added row
				// gets its condition.
				if (row[table.CONDColumn] == System.DBNull.Value)
				{
					row[table.CONDColumn] = 0;
				}
			}
			return true;
		}

		// проверка значения на соответствие типу данных
		private Boolean validVal(String val, Int32 col_type)
		{
			// Returns true only when val parses as the type col_type selects: 1 as Int32, 5 and 6
			// as Int16, 2 as Double, 4 as DateTime, and 3 accepts any text. Any other col_type
			// returns false, as does a parse exception. e.g. "40000" fails with type 6 because it
			// overflows Int16, but passes with type 1.
			Boolean rezult = false;
			if (String.IsNullOrEmpty(val))
			{
				return rezult;
			}
			try
			{
				switch (col_type)
				{
					case 1://числове
						Int32.Parse(val);
						rezult = true;
						break;
					case 5:
					case 6://коротке числове
						Int16.Parse(val);
						rezult = true;
						break;
					case 2://число з плаваючою точкою
						Double.Parse(val);
						rezult = true;
						break;
					case 3://рядок
						rezult = true;
						break;
					case 4://дата
						DateTime.Parse(val);
						rezult = true;
						break;
				}
			}
			catch
			{
			}
			return rezult;
		}

		/// <summary>
		/// Writes the trimmed name and the bound table into the same FilterItem given to the
		/// constructor and returns it. It does not validate; validation happens only in btOk_Click.
		/// </summary>
		public PayInterface.Envr.FilterItem GetFilter()
		{
			this._Filter._Name = this.uteName.Text.Trim();
			// The table handed back is the one dtbind is bound to, and it still holds any rows
			// DelFld marked TmpRow.
			this._Filter._TabFld = this.dtbind.DataSource as FILTERFLDDataTable;
			return this._Filter;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on explicit disposal; the base form then releases its
			// own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterEdit));
			this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btOk = new DevExpress.XtraEditors.SimpleButton();
			this.pBackGround = new System.Windows.Forms.Panel();
			this.pCondition = new System.Windows.Forms.Panel();
			this.ugbCondition = new Infragistics.Win.Misc.UltraGroupBox();
			this.ugFilterFld = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.upUpDown = new Infragistics.Win.Misc.UltraPanel();
			this.ubMoveUp = new Infragistics.Win.Misc.UltraButton();
			this.ubMoveDown = new Infragistics.Win.Misc.UltraButton();
			this.upFldTools = new Infragistics.Win.Misc.UltraPanel();
			this.ubDelFld = new Infragistics.Win.Misc.UltraButton();
			this.ubAddFld = new Infragistics.Win.Misc.UltraButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.ugbGroupFld = new Infragistics.Win.Misc.UltraGroupBox();
			this.uebFldGrp = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.pName = new System.Windows.Forms.Panel();
			this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelOper.ClientArea.SuspendLayout();
			this.ultraPanelOper.SuspendLayout();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.pBackGround.SuspendLayout();
			this.pCondition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbCondition)).BeginInit();
			this.ugbCondition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugFilterFld)).BeginInit();
			this.upUpDown.ClientArea.SuspendLayout();
			this.upUpDown.SuspendLayout();
			this.upFldTools.ClientArea.SuspendLayout();
			this.upFldTools.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbGroupFld)).BeginInit();
			this.ugbGroupFld.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uebFldGrp)).BeginInit();
			this.pName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPanelOper
			// 
			this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			// 
			// ultraPanelOper.ClientArea
			// 
			this.ultraPanelOper.ClientArea.Controls.Add(this.ultraPanel1);
			this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraPanelOper.Location = new System.Drawing.Point(0, 397);
			this.ultraPanelOper.Name = "ultraPanelOper";
			this.ultraPanelOper.Size = new System.Drawing.Size(758, 34);
			this.ultraPanelOper.TabIndex = 135;
			this.ultraPanelOper.TabStop = false;
			// 
			// ultraPanel1
			// 
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.btCancel);
			this.ultraPanel1.ClientArea.Controls.Add(this.btOk);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.ultraPanel1.Location = new System.Drawing.Point(506, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(250, 32);
			this.ultraPanel1.TabIndex = 0;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btCancel.Appearance.Options.UseFont = true;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btCancel.Location = new System.Drawing.Point(138, 5);
			this.btCancel.Name = "btCancel";
			this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btCancel.Size = new System.Drawing.Size(100, 23);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Скасувати";
			// 
			// btOk
			// 
			this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btOk.Appearance.Options.UseFont = true;
			this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btOk.Location = new System.Drawing.Point(28, 5);
			this.btOk.Name = "btOk";
			this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btOk.Size = new System.Drawing.Size(100, 23);
			this.btOk.TabIndex = 0;
			this.btOk.Text = "Зберегти";
			// 
			// pBackGround
			// 
			this.pBackGround.Controls.Add(this.pCondition);
			this.pBackGround.Controls.Add(this.pName);
			this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pBackGround.Location = new System.Drawing.Point(0, 0);
			this.pBackGround.Name = "pBackGround";
			this.pBackGround.Size = new System.Drawing.Size(758, 397);
			this.pBackGround.TabIndex = 145;
			// 
			// pCondition
			// 
			this.pCondition.Controls.Add(this.ugbCondition);
			this.pCondition.Controls.Add(this.upUpDown);
			this.pCondition.Controls.Add(this.upFldTools);
			this.pCondition.Controls.Add(this.splitter1);
			this.pCondition.Controls.Add(this.ugbGroupFld);
			this.pCondition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pCondition.Location = new System.Drawing.Point(0, 39);
			this.pCondition.Name = "pCondition";
			this.pCondition.Size = new System.Drawing.Size(758, 358);
			this.pCondition.TabIndex = 1;
			// 
			// ugbCondition
			// 
			this.ugbCondition.Controls.Add(this.ugFilterFld);
			this.ugbCondition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugbCondition.Location = new System.Drawing.Point(199, 0);
			this.ugbCondition.Name = "ugbCondition";
			this.ugbCondition.Size = new System.Drawing.Size(525, 358);
			this.ugbCondition.TabIndex = 143;
			this.ugbCondition.Text = "Умови фільтра";
			// 
			// ugFilterFld
			// 
			appearance17.BackColor = System.Drawing.SystemColors.Window;
			appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugFilterFld.DisplayLayout.Appearance = appearance17;
			this.ugFilterFld.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
			this.ugFilterFld.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance18.BorderColor = System.Drawing.SystemColors.Window;
			this.ugFilterFld.DisplayLayout.GroupByBox.Appearance = appearance18;
			appearance1.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugFilterFld.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1;
			this.ugFilterFld.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugFilterFld.DisplayLayout.GroupByBox.Hidden = true;
			appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance2.BackColor2 = System.Drawing.SystemColors.Control;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugFilterFld.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
			this.ugFilterFld.DisplayLayout.MaxColScrollRegions = 1;
			this.ugFilterFld.DisplayLayout.MaxRowScrollRegions = 1;
			appearance3.BackColor = System.Drawing.SystemColors.Window;
			appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugFilterFld.DisplayLayout.Override.ActiveCellAppearance = appearance3;
			appearance4.BackColor = System.Drawing.SystemColors.Highlight;
			appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugFilterFld.DisplayLayout.Override.ActiveRowAppearance = appearance4;
			this.ugFilterFld.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugFilterFld.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			this.ugFilterFld.DisplayLayout.Override.CardAreaAppearance = appearance5;
			appearance6.BorderColor = System.Drawing.Color.Silver;
			appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugFilterFld.DisplayLayout.Override.CellAppearance = appearance6;
			this.ugFilterFld.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugFilterFld.DisplayLayout.Override.CellPadding = 0;
			appearance7.BackColor = System.Drawing.SystemColors.Control;
			appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance7.BorderColor = System.Drawing.SystemColors.Window;
			this.ugFilterFld.DisplayLayout.Override.GroupByRowAppearance = appearance7;
			appearance8.TextHAlignAsString = "Left";
			this.ugFilterFld.DisplayLayout.Override.HeaderAppearance = appearance8;
			this.ugFilterFld.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugFilterFld.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance9.BackColor = System.Drawing.SystemColors.Window;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			this.ugFilterFld.DisplayLayout.Override.RowAppearance = appearance9;
			this.ugFilterFld.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugFilterFld.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
			this.ugFilterFld.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugFilterFld.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugFilterFld.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugFilterFld.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugFilterFld.Location = new System.Drawing.Point(3, 16);
			this.ugFilterFld.Name = "ugFilterFld";
			this.ugFilterFld.Size = new System.Drawing.Size(519, 339);
			this.ugFilterFld.TabIndex = 142;
			this.ugFilterFld.Text = "ultraGrid1";
			this.ugFilterFld.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugFilterFld_AfterCellListCloseUp);
			// 
			// upUpDown
			// 
			// 
			// upUpDown.ClientArea
			// 
			this.upUpDown.ClientArea.Controls.Add(this.ubMoveUp);
			this.upUpDown.ClientArea.Controls.Add(this.ubMoveDown);
			this.upUpDown.Dock = System.Windows.Forms.DockStyle.Right;
			this.upUpDown.Location = new System.Drawing.Point(724, 0);
			this.upUpDown.MinimumSize = new System.Drawing.Size(34, 0);
			this.upUpDown.Name = "upUpDown";
			this.upUpDown.Size = new System.Drawing.Size(34, 358);
			this.upUpDown.TabIndex = 142;
			// 
			// ubMoveUp
			// 
			appearance19.BackColor = System.Drawing.Color.Transparent;
			appearance19.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance19.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubMoveUp.Appearance = appearance19;
			this.ubMoveUp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
			appearance20.BackColor = System.Drawing.Color.Transparent;
			appearance20.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance20.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubMoveUp.HotTrackAppearance = appearance20;
			this.ubMoveUp.ImageSize = new System.Drawing.Size(24, 24);
			this.ubMoveUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubMoveUp.Location = new System.Drawing.Point(1, 6);
			this.ubMoveUp.Name = "ubMoveUp";
			appearance21.BackColor = System.Drawing.Color.Transparent;
			appearance21.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance21.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubMoveUp.PressedAppearance = appearance21;
			this.ubMoveUp.Size = new System.Drawing.Size(32, 32);
			this.ubMoveUp.TabIndex = 35;
			this.ubMoveUp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ubMoveDown
			// 
			appearance22.BackColor = System.Drawing.Color.Transparent;
			appearance22.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance22.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubMoveDown.Appearance = appearance22;
			this.ubMoveDown.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
			appearance39.BackColor = System.Drawing.Color.Transparent;
			appearance39.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance39.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubMoveDown.HotTrackAppearance = appearance39;
			this.ubMoveDown.ImageSize = new System.Drawing.Size(24, 24);
			this.ubMoveDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubMoveDown.Location = new System.Drawing.Point(1, 44);
			this.ubMoveDown.Name = "ubMoveDown";
			appearance40.BackColor = System.Drawing.Color.Transparent;
			appearance40.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance40.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubMoveDown.PressedAppearance = appearance40;
			this.ubMoveDown.Size = new System.Drawing.Size(32, 32);
			this.ubMoveDown.TabIndex = 36;
			this.ubMoveDown.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// upFldTools
			// 
			// 
			// upFldTools.ClientArea
			// 
			this.upFldTools.ClientArea.Controls.Add(this.ubDelFld);
			this.upFldTools.ClientArea.Controls.Add(this.ubAddFld);
			this.upFldTools.Dock = System.Windows.Forms.DockStyle.Left;
			this.upFldTools.Location = new System.Drawing.Point(165, 0);
			this.upFldTools.MinimumSize = new System.Drawing.Size(34, 0);
			this.upFldTools.Name = "upFldTools";
			this.upFldTools.Size = new System.Drawing.Size(34, 358);
			this.upFldTools.TabIndex = 139;
			// 
			// ubDelFld
			// 
			appearance23.BackColor = System.Drawing.Color.Transparent;
			appearance23.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance23.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubDelFld.Appearance = appearance23;
			this.ubDelFld.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
			appearance24.BackColor = System.Drawing.Color.Transparent;
			appearance24.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance24.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubDelFld.HotTrackAppearance = appearance24;
			this.ubDelFld.ImageSize = new System.Drawing.Size(24, 24);
			this.ubDelFld.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubDelFld.Location = new System.Drawing.Point(1, 44);
			this.ubDelFld.Name = "ubDelFld";
			appearance25.BackColor = System.Drawing.Color.Transparent;
			appearance25.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance25.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubDelFld.PressedAppearance = appearance25;
			this.ubDelFld.Size = new System.Drawing.Size(32, 32);
			this.ubDelFld.TabIndex = 34;
			this.ubDelFld.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ubAddFld
			// 
			appearance26.BackColor = System.Drawing.Color.Transparent;
			appearance26.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance26.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubAddFld.Appearance = appearance26;
			this.ubAddFld.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
			appearance27.BackColor = System.Drawing.Color.Transparent;
			appearance27.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance27.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubAddFld.HotTrackAppearance = appearance27;
			this.ubAddFld.ImageSize = new System.Drawing.Size(24, 24);
			this.ubAddFld.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubAddFld.Location = new System.Drawing.Point(1, 6);
			this.ubAddFld.Name = "ubAddFld";
			appearance28.BackColor = System.Drawing.Color.Transparent;
			appearance28.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance28.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.ubAddFld.PressedAppearance = appearance28;
			this.ubAddFld.Size = new System.Drawing.Size(32, 32);
			this.ubAddFld.TabIndex = 33;
			this.ubAddFld.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(162, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 358);
			this.splitter1.TabIndex = 138;
			this.splitter1.TabStop = false;
			// 
			// ugbGroupFld
			// 
			this.ugbGroupFld.Controls.Add(this.uebFldGrp);
			this.ugbGroupFld.Dock = System.Windows.Forms.DockStyle.Left;
			this.ugbGroupFld.Location = new System.Drawing.Point(0, 0);
			this.ugbGroupFld.Name = "ugbGroupFld";
			this.ugbGroupFld.Size = new System.Drawing.Size(162, 358);
			this.ugbGroupFld.TabIndex = 137;
			this.ugbGroupFld.Text = "Поля для фільтрації";
			// 
			// uebFldGrp
			// 
			this.uebFldGrp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uebFldGrp.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookView;
			this.uebFldGrp.Location = new System.Drawing.Point(3, 16);
			this.uebFldGrp.Name = "uebFldGrp";
			this.uebFldGrp.ShowDefaultContextMenu = false;
			this.uebFldGrp.Size = new System.Drawing.Size(156, 339);
			this.uebFldGrp.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigator;
			this.uebFldGrp.TabIndex = 4;
			this.uebFldGrp.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;

			// 
			// pName
			// 
			this.pName.Controls.Add(this.uteName);
			this.pName.Controls.Add(this.ultraLabel1);
			this.pName.Dock = System.Windows.Forms.DockStyle.Top;
			this.pName.Location = new System.Drawing.Point(0, 0);
			this.pName.Name = "pName";
			this.pName.Size = new System.Drawing.Size(758, 39);
			this.pName.TabIndex = 0;
			// 
			// uteName
			// 
			this.uteName.Location = new System.Drawing.Point(107, 8);
			this.uteName.MaxLength = 200;
			this.uteName.Name = "uteName";
			this.uteName.Size = new System.Drawing.Size(473, 21);
			this.uteName.TabIndex = 8;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(89, 16);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Найменування :";
			// 
			// FilterEdit
			// 
			this.AcceptButton = this.btOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(758, 431);
			this.Controls.Add(this.pBackGround);
			this.Controls.Add(this.ultraPanelOper);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(580, 360);
			this.Name = "FilterEdit";
			this.Text = "Редагування фільтра";
			this.ultraPanelOper.ClientArea.ResumeLayout(false);
			this.ultraPanelOper.ResumeLayout(false);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			this.pBackGround.ResumeLayout(false);
			this.pCondition.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbCondition)).EndInit();
			this.ugbCondition.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugFilterFld)).EndInit();
			this.upUpDown.ClientArea.ResumeLayout(false);
			this.upUpDown.ResumeLayout(false);
			this.upFldTools.ClientArea.ResumeLayout(false);
			this.upFldTools.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbGroupFld)).EndInit();
			this.ugbGroupFld.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uebFldGrp)).EndInit();
			this.pName.ResumeLayout(false);
			this.pName.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

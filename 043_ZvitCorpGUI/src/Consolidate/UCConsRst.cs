/*
 * Shows consolidation definitions for a chosen period in an upper grid and, below it, the
 * consolidated documents and their source reports for the selected definition in a two-level lower
 * grid. The period type and date are read from per-user settings at construction, kept by a period
 * combo helper and written back when the tab closes. A full refresh reloads the upper grid from
 * the reports service, reselects the previous row by CODE, then reloads the lower grid for the
 * active row; activating another upper row reloads only the lower grid. Toolbar commands act on
 * the active row of either grid, and main-window menu items are enabled, disabled or hidden by
 * which grid has focus and which rights the user lacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using ZvitInterface;
using ZvitInterface.Adm;
using EvreTix;
using ZvitClientInterface;

using ZvitCorpGUI.Properties;
using Resources = ZvitCorpGUI.Properties.Resources;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

using MELVILIA.Config;

namespace ZvitCorpGUI.Consolidate
{
	[DesignTimeVisible(false)]
	public class UCConsRst : System.Windows.Forms.UserControl, ITabUserControl, ITabUserControl2, ITabUserControlSubSystem
	{
        /// <summary>
        /// Parameterless delegate used to marshal RefreshView through Control.Invoke in Run.
        /// </summary>
        private delegate void InvokeDelegate();

        /// <summary>
        /// Both controllers are assigned only by the refresh methods, so CloseQuery needs at least
        /// one refresh to have run before it saves their layouts.
        /// </summary>
        private GridController _GridCtrlRst;
        private GridController _GridCtrlReps;

        /// <summary>
        /// Counter rather than flag: while it is above zero, RefreshView, RefreshConsGrid and
        /// RefreshRepsGrid return at once, so combo change events raised during setup trigger no
        /// service query.
        /// </summary>
        private int _LockRefresh = 0;

		/// <summary>
		/// Keys under which period type and date are stored in the per-user config section named
		/// after this class.
		/// </summary>
		private static readonly string SETK_PERTYPE = "pertype";
		private static readonly string SETK_PERDATE = "perdate";
		/// <summary>
		/// Source of the period type and date used by every query, by new definitions and by the
		/// edited definition.
		/// </summary>
		private PerCombo perCombo = new PerCombo();
		/// <summary>
		/// Keys of main-window buttons the user has no right for; stays null when all four rights
		/// are granted, and UpdateButtonsAccess then does nothing.
		/// </summary>
		private List<string> AccListDisabledButton;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel UCConsRst_Fill_Panel;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugRst;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugReps;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox tsComboPeriod;
		private System.Windows.Forms.ToolStripComboBox tsComboDate;

		/// <summary>
		/// InitializeComponent must run first so the combos exist; the combos are then filled from
		/// saved settings under the refresh lock. No data is loaded here; the first load comes from
		/// Run.
		/// </summary>
		public UCConsRst()
		{
			InitializeComponent();

			try
			{
				_LockRefresh++;
				EPeriodType pt;
				DateTime pd;
				this.LoadSettings(out pt, out pd);
				this.perCombo.InitCombos(pd, pt, tsComboPeriod, tsComboDate, false, 0, null);
			}
			finally
			{
				_LockRefresh--;
			}
			this.FillListAccessDisabledButton();
		}

		/// <summary>
		/// Walks each tab control and its parent chain to find an existing instance, since the
		/// instance may sit nested inside a tab's control. If none is found a new one is created
		/// and linked. DoEvents lets the activation and colouring be processed before the reload,
		/// which Invoke runs synchronously; the wait indicator is hidden in finally even if the
		/// reload throws.
		/// </summary>
		public static void Run(IMainWindow w)
		{
			UCConsRst ctl = null;
			foreach (UserControl c in w.TabUserControls)
			{
				Control p = c;
				while (p != null)
				{
					if (p is UCConsRst)
					{
						ctl = p as UCConsRst;
						break;
					}
					p = p.Parent;
				}
				
				// The break above leaves only the parent walk; this one stops scanning further
				// tabs once a match is found.
				if (ctl != null) break;
			}
			
			object wait = Client.Globals.MainWindow.ShowWait("Зачекайте...");
			try
			{
				if (ctl == null)
				{
					ctl = new UCConsRst();
					w.LinkControl(ctl);
				}
				
				w.ActivateControl(ctl);
				
                w.ApplySubSysSubColor(SubSystems.ConsProp, ctl);
				Application.DoEvents();
				ctl.Invoke(new InvokeDelegate(ctl.RefreshView));
			}
			finally
			{
				Client.Globals.MainWindow.HideWait(wait);
			}
		}


		#region Public

		/// <summary>
		/// Saves both grids' layouts and the current period, then always returns true, so closing
		/// is never refused.
		/// </summary>
		public bool CloseQuery()
		{
			_GridCtrlReps.SaveView();
			_GridCtrlRst.SaveView();
			
			this.SaveSettings();
			
			return true;
		}

		/// <summary>
		/// The setter ignores its value; the caption always comes from resources.
		/// </summary>
		public string Caption
		{
			get { return Resources.UCConsRst; }
			set { }
		}

		public void RefreshView()
		{
			if (_LockRefresh > 0) return;

			this.RefreshConsGrid();
		}

		/// <summary>
		/// Colours the main-window combo tool that carries the same name as the local period combo.
		/// </summary>
		public void UpdateMenu()
		{
			this.perCombo.ColorPerCombo(Client.Globals.MainWindow.GetComboBoxToolByName(tsComboPeriod.Name));
		}

		public SubSystems GetSubSystem()
		{
            return SubSystems.ConsProp;
		}

		public bool UsedFRTmpl()
		{
			return true;
		}

		#endregion

		#region Private

		#region Refresh

		/// <summary>
		/// The active data row is captured before rebinding because the new DataSource replaces
		/// every grid row. After binding, the row with the same CODE, compared as Int64, is
		/// activated and selected; if that CODE is gone, nothing is reselected. The lower grid is
		/// reloaded afterwards for whatever row is then active.
		/// </summary>
		private void RefreshConsGrid()
		{
			if (_LockRefresh > 0) return;
			
			// обновляем грид
			DataTable tbl;
			DataRow row = this.GetActiveDataRow(this.ugRst);

			// The period type is passed to the service as its integer value together with the
			// period date.
			tbl = MELVILIAEnvironment.GetObject<IReps>().GetConsRst((int)perCombo.PerType, perCombo.PerDate);

			this.ugRst.DataSource = tbl;
			if (row != null)
			{
				foreach (UltraGridRow r in this.ugRst.Rows.GetAllNonGroupByRows())
				{
					if (Convert.ToInt64(r.Cells["CODE"].Value) == Convert.ToInt64(row["CODE"]))
					{
						ugRst.ActiveRow = r;
						ugRst.Selected.Rows.Add(r);
						break;
					}
				}
			}


			RefreshRepsGrid();

			// The controller is rebuilt after binding so the saved column layout applies to the
			// freshly created bands.
			_GridCtrlRst = new GridController(ugRst);
			_GridCtrlRst.LoadView();
			
			this.UpdateMenuItems();
		}

		/// <summary>
		/// Both tables come from the same service call for the same definition: consolidated
		/// documents as PARENT and source reports as CHILD, linked by CODE to IDPARENT so the grid
		/// shows a second band. With no active upper row GetValue yields 0, and that 0 is sent as
		/// the definition id.
		/// </summary>
		private void RefreshRepsGrid()
		{
			// обновляем грид
			DataSet dsReps = new DataSet();

			if (_LockRefresh > 0) return;

			DataTable tblParent, tblChild;
            long idProp = GetValue(this.ugRst, "CODE");
			IReps repsMgr = MELVILIAEnvironment.GetObject<IReps>();
            tblParent = repsMgr.GetConsDocs(idProp, PacketFormType.Consolidation);
			tblParent.TableName = "PARENT";
			dsReps.Tables.Add(tblParent);
            tblChild = repsMgr.GetConsDocs(idProp, PacketFormType.Reports);
			tblChild.TableName = "CHILD";
			dsReps.Tables.Add(tblChild);

			// If the relation cannot be added the exception is ignored and the data set is bound
			// without it, so the band count check below decides whether the child band gets
			// styled.
			try
			{
				dsReps.Relations.Add("PARENT_CHILD", tblParent.Columns["CODE"], tblChild.Columns["IDPARENT"]);
			}
			catch { }
			
			this.ugReps.DataSource = dsReps;


			// Each child column takes caption, visibility, width limits and format from the band-0
			// column with the same key, which requires every CHILD column key to exist in PARENT
			// too. Then the technical columns are hidden and every row is expanded.
			if (this.ugReps.DisplayLayout.Bands.Count > 1)
			{
				foreach (UltraGridColumn col in ugReps.DisplayLayout.Bands[1].Columns)
				{
					col.Header.Caption = ugReps.DisplayLayout.Bands[0].Columns[col.Key].Header.Caption;
					col.Hidden = ugReps.DisplayLayout.Bands[0].Columns[col.Key].Hidden;
					col.MinWidth = ugReps.DisplayLayout.Bands[0].Columns[col.Key].MinWidth;
					col.MaxWidth = ugReps.DisplayLayout.Bands[0].Columns[col.Key].MaxWidth;
					col.Format = ugReps.DisplayLayout.Bands[0].Columns[col.Key].Format;
                }

                ugReps.DisplayLayout.Bands[1].Columns["CODE"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["FORMCODE"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["PERTYPE"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["PERDATE"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["ORG"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["SENDSTT"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["STATUS"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["CONSOLED"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["UREAD"].Hidden = true;
                ugReps.DisplayLayout.Bands[1].Columns["IDCLASSIF"].Hidden = true;

                ugReps.Rows.ExpandAll(true);
            }

			_GridCtrlReps = new GridController(ugReps);
			_GridCtrlReps.LoadView();
			
			this.UpdateMenuItems();
		}

		#endregion

		#region Horse_work

		/// <summary>
		/// Each value falls back on its own: a type that Enum.Parse rejects becomes Year while a
		/// valid stored date is still used, and an unparsable date becomes today. Any failure
		/// reading the config resets both.
		/// </summary>
		private void LoadSettings(out EPeriodType perType, out DateTime perDate)
		{
			try
			{
				Dictionary<string, string> confg = UserConfig.GetConfig(this.GetType().Name);
				string s;
				if (UserConfig.GetParam(confg, SETK_PERTYPE, out s))
				{
					try 
					{
						perType = (EPeriodType)Enum.Parse(typeof(EPeriodType), s);
					}
					catch 
					{
						perType = EPeriodType.Year;
					}
				}
				else perType = EPeriodType.Year;
				
				if (UserConfig.GetParam(confg, SETK_PERDATE, out s))
				{
					if (!DateTime.TryParse(s, out perDate))
					{
						perDate = DateTime.Now.Date;
					}
				}
				else perDate = DateTime.Now.Date;
			}
			catch { perType = EPeriodType.Year; perDate = DateTime.Now.Date; }
		}

        /// <summary>
        /// The type is stored as its enum name so Enum.Parse can read it back; the date uses
        /// DateTime.ToString and is read back with DateTime.TryParse, both in the current culture.
        /// Any failure is ignored.
        /// </summary>
        private void SaveSettings()
		{
			try
			{
				Dictionary<string, string> confg = UserConfig.GetConfig(this.GetType().Name);
				UserConfig.SetParam(confg, SETK_PERTYPE, this.perCombo.PerType.ToString());
				UserConfig.SetParam(confg, SETK_PERDATE, this.perCombo.PerDate.ToString());
				UserConfig.SaveConfig(this.GetType().Name, confg);
			}
			catch { }
		}

		/// <summary>
		/// Reacts only to the period type and period date tools; other tools are ignored.
		/// </summary>
		private void tbMgr_ToolValueChanged(object sender, ToolEventArgs e)
		{
			if (e.Tool.Key == "cbPerType" || e.Tool.Key == "cbPerDate")
			{
                this.RefreshView();
			}
		}

		#endregion

		#region Commands

		/// <summary>
		/// A new definition is seeded with the current period and handed to the property editor;
		/// nothing is reloaded here.
		/// </summary>
		private void add_Execute(ToolBase tool)
		{
            if (!SubSystemAccess.IsAccess(SubSystems.ConsProp, SettingsType.Load, true)) return;
			ConsolidationProperty prop = new ConsolidationProperty();
			prop.PerType = this.perCombo.PerType;
			prop.PerDate = this.perCombo.PerDate;
			UCConsProp.Run(Client.Globals.MainWindow, prop);
		}

		/// <summary>
		/// The stored definition of the active row is loaded, then its period and organisation are
		/// overwritten with the current period and current firm before the editor opens. With no
		/// active row the id is 0.
		/// </summary>
		private void edit_Execute(ToolBase tool)
		{
            if (!SubSystemAccess.IsAccess(SubSystems.ConsProp, SettingsType.Edit, true)) return;
			long idProp = GetValue(this.ugRst, "CODE");
			ConsolidationProperty prop = MELVILIAEnvironment.GetObject<IReps>().GetConsProp(idProp);
            prop.PerType = this.perCombo.PerType;
            prop.PerDate = this.perCombo.PerDate;
            prop.IdOrg = Client.Globals.CurrentFirm;
            UCConsProp.Run(Client.Globals.MainWindow, prop);
		}

		/// <summary>
		/// Deletes the active definition on behalf of the current user, then reloads both grids.
		/// </summary>
		private void del_Execute(ToolBase tool)
		{
            if (!SubSystemAccess.IsAccess(SubSystems.ConsProp, SettingsType.Delete, true)) return;
			long idProp = GetValue(this.ugRst, "CODE");
			MELVILIAEnvironment.GetObject<IReps>().DelConsProp(idProp, Client.Globals.UserID);
			this.RefreshConsGrid();
		}

		private void edit_rec_Execute(ToolBase tool)
		{
			this.OpenDoc();
		}

		/// <summary>
		/// Works on the active lower-grid row of either band, since both carry CODE, and reloads
		/// only the lower grid.
		/// </summary>
		private void del_rec_Execute(ToolBase tool)
		{
			long idRep = GetValue(this.ugReps, "CODE");
			MELVILIAEnvironment.GetObject<IReps>().DelConsDoc(idRep);
			this.RefreshRepsGrid();
		}

		private void exportExcel_Execute(ToolBase tool)
		{
			new ExportUltraGridToExcel(this.ugReps).Export();
		}

		/// <summary>
		/// Runs consolidation for the active definition, then reloads both grids unless a refresh
		/// lock is held.
		/// </summary>
		private void consexec_Execute(ToolBase tool)
		{
            if (!SubSystemAccess.IsAccess(SubSystems.ConsProp, SettingsType.Change, true)) return;
            Consolidate.Exec(GetValue(this.ugRst, "CODE"));
			this.RefreshView();
		}

		#endregion

		#region Event_work

		/// <summary>
		/// Returns 0 when there is no active row, the row has no list object, or the field is null
		/// or DBNull; otherwise the field converted to Int64, so CODE 15 yields 15.
		/// </summary>
		private static long GetValue(UltraGrid grid, string fieldName)
		{
			long value = 0;
			if (grid.ActiveRow == null) return value;
			if (grid.ActiveRow.ListObject == null) return value;
			DataRow row = (grid.ActiveRow.ListObject as DataRowView).Row;
			if (row == null) return value;

			object val = row[fieldName];
			if (val == null || val == System.DBNull.Value) return value;
			value = Convert.ToInt64(val);
			
			return value;
		}

		/// <summary>
		/// Keeps only data rows and returns null rather than an empty list when none remain.
		/// </summary>
		private static List<UltraGridRow> GetSelectedRows(UltraGrid grid)
		{
			object[] rows = GridController.GetSelectedRows(grid, false);
			List<UltraGridRow> ret_rows = new List<UltraGridRow>();
			foreach (object o in rows)
			{
				UltraGridRow row = o as UltraGridRow;
				if (o != null && row.IsDataRow) ret_rows.Add(row);
			}
			
			if (ret_rows.Count > 0) return ret_rows;

			return null;
		}
		
		/// <summary>
		/// Keeps the lower grid in step with the upper one on each row activation.
		/// </summary>
		private void ugRst_AfterRowActivate(object sender, EventArgs e)
		{
            this.RefreshRepsGrid();
		}

		/// <summary>
		/// Passes null as the tool; the command handlers never read it.
		/// </summary>
		private void ugRst_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			this.edit_Execute(null);
		}

		private void ugReps_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			this.edit_rec_Execute(null);
		}

		/// <summary>
		/// The inner catch rethrows the innermost exception so the outer handlers see the root
		/// cause. A DocOperationException shows its own message; any other error prefers its
		/// InnerException message. Both paths reload the lower grid, and the cursor is restored in
		/// finally.
		/// </summary>
		private void OpenDocView(long CardCode, long FormCode, int IDClassif, long idRepCode)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				try
				{
					EvreTix.galsarix.GalsaRixEng.OpenDocViewDirect(CardCode, FormCode, IDClassif, idRepCode, null);
				}
				catch (Exception ex)
				{
					throw ex.GetBaseException();
				}
			}
			catch (DocOperationException err)
			{
				MsgBox.Show(err.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.RefreshRepsGrid();
				return;
			}
			catch (Exception err)
			{
				string msg = err.Message;
				if (err.InnerException != null) msg = err.InnerException.Message;
				MsgBox.Show(msg, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.RefreshRepsGrid();
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Uses the first selected row reported by GridController rather than grid.ActiveRow; null
		/// when nothing is selected.
		/// </summary>
		private UltraGridRow GetActiveRow(UltraGrid grid)
		{
			object[] objActRows = GridController.GetSelectedRows(grid, false);
			if (objActRows == null || objActRows.Length == 0) return null;
			return objActRows[0] as UltraGridRow;
		}

		/// <summary>
		/// Returns null for non-data rows such as group-by rows, so callers never read fields from
		/// them.
		/// </summary>
		private DataRow GetActiveDataRow(UltraGrid grid)
		{
			UltraGridRow row = this.GetActiveRow(grid);
			if (row == null || !row.IsDataRow) return null;
			return (row.ListObject as DataRowView).Row;
		}

		/// <summary>
		/// Both bands carry CODE, FORMCODE and IDCLASSIF, so either a consolidated document or a
		/// source report opens. A DBNull classifier is passed as -1, and the last argument is
		/// always 0.
		/// </summary>
		private void OpenDoc()
		{
			long CardCode, FormCode;
			DataRow row = this.GetActiveDataRow(this.ugReps);
			int IDClassif = -1;

			if (row == null) return;

			CardCode = Convert.ToInt64(row["CODE"]);
			FormCode = Convert.ToInt64(row["FORMCODE"]);
			
			if (!(row["IDCLASSIF"] == DBNull.Value))
				IDClassif = Convert.ToInt32(row["IDCLASSIF"]);

            this.OpenDocView(CardCode, FormCode, IDClassif, 0);
		}

		/// <summary>
		/// Upper grid focused: record items are disabled and add_rec hidden, while definition items
		/// depend on the upper grid having rows. Lower grid focused: the reverse. Neither focused:
		/// same as upper. Export is always shown and enabled, and access rules are applied last so
		/// they override what was just enabled.
		/// </summary>
		private void UpdateMenuItems()
		{
			ToolBase itm;
			if (this.ugRst.Focused)
			{
				itm = Client.Globals.MainWindow.GetMenuItemByName("edit_rec");
				if (itm != null) itm.SharedProps.Enabled = false;
				itm = Client.Globals.MainWindow.GetMenuItemByName("del_rec");
				if (itm != null) itm.SharedProps.Enabled = false;
				itm = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
				if (itm != null) itm.SharedProps.Visible = false;

				itm = Client.Globals.MainWindow.GetMenuItemByName("add");
				if (itm != null) itm.SharedProps.Enabled = true;
				itm = Client.Globals.MainWindow.GetMenuItemByName("edit");
				if (itm != null) itm.SharedProps.Enabled = (ugRst.Rows.Count != 0);
				itm = Client.Globals.MainWindow.GetMenuItemByName("del");
				if (itm != null) itm.SharedProps.Enabled = (ugRst.Rows.Count != 0);
				itm = Client.Globals.MainWindow.GetMenuItemByName("consexec");
				if (itm != null) itm.SharedProps.Enabled = (ugRst.Rows.Count != 0);
			}
			else if (this.ugReps.Focused)
			{
				itm = Client.Globals.MainWindow.GetMenuItemByName("edit_rec");
				if (itm != null) itm.SharedProps.Enabled = (ugReps.Rows.Count != 0);
				itm = Client.Globals.MainWindow.GetMenuItemByName("del_rec");
				if (itm != null) itm.SharedProps.Enabled = (ugReps.Rows.Count != 0);
                itm = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
                if (itm != null) itm.SharedProps.Visible = true;

                itm = Client.Globals.MainWindow.GetMenuItemByName("add");
                if (itm != null) itm.SharedProps.Enabled = false;
                itm = Client.Globals.MainWindow.GetMenuItemByName("edit");
                if (itm != null) itm.SharedProps.Enabled = false;
                itm = Client.Globals.MainWindow.GetMenuItemByName("del");
                if (itm != null) itm.SharedProps.Enabled = false;
                itm = Client.Globals.MainWindow.GetMenuItemByName("consexec");
                if (itm != null) itm.SharedProps.Enabled = false;
            }
			else
			{
				itm = Client.Globals.MainWindow.GetMenuItemByName("edit_rec");
				if (itm != null) itm.SharedProps.Enabled = false;
				itm = Client.Globals.MainWindow.GetMenuItemByName("del_rec");
				if (itm != null) itm.SharedProps.Enabled = false;
				itm = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
				if (itm != null) itm.SharedProps.Visible = false;

                itm = Client.Globals.MainWindow.GetMenuItemByName("add");
				if (itm != null) itm.SharedProps.Enabled = true;
                itm = Client.Globals.MainWindow.GetMenuItemByName("edit");
                if (itm != null) itm.SharedProps.Enabled = (ugRst.Rows.Count != 0);
                itm = Client.Globals.MainWindow.GetMenuItemByName("del");
                if (itm != null) itm.SharedProps.Enabled = (ugRst.Rows.Count != 0);
                itm = Client.Globals.MainWindow.GetMenuItemByName("consexec");
                if (itm != null) itm.SharedProps.Enabled = (ugRst.Rows.Count != 0);
            }

            // экспорт
            itm = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
			// The chained assignment sets Enabled to true, then Visible to that same value.
			if (itm != null) itm.SharedProps.Visible = itm.SharedProps.Enabled = true;

			this.UpdateButtonsAccess();
		}

		/// <summary>
		/// Only buttons that are currently enabled are disabled and hidden; a denied button already
		/// disabled stays visible.
		/// </summary>
		private void UpdateButtonsAccess()
		{
			if (this.AccListDisabledButton == null) return;
			
			ButtonTool btn = null;
			foreach (string key in this.AccListDisabledButton)
			{
				btn = Client.Globals.MainWindow.GetButtonToolByName(key);
				if (btn != null && btn.SharedProps.Enabled)
				{
					btn.SharedProps.Enabled = false;
					btn.SharedProps.Visible = false;
				}
			}
		}

		/// <summary>
		/// Computed once at construction; the field is replaced only when at least one of the four
		/// rights is missing.
		/// </summary>
		private void FillListAccessDisabledButton()
		{
			List<string> buttons = new List<string>();
            if (!SubSystemAccess.IsAccess(SubSystems.ConsProp, SettingsType.Load, false))
				buttons.Add("add");
            if (!SubSystemAccess.IsAccess(SubSystems.ConsProp, SettingsType.Edit, false))
				buttons.Add("edit");
            if (!SubSystemAccess.IsAccess(SubSystems.ConsProp, SettingsType.Delete, false))
				buttons.Add("del");
            if (!SubSystemAccess.IsAccess(SubSystems.ConsProp, SettingsType.Change, false))
                buttons.Add("consexec");

            if (buttons.Count > 0)
            {
                if (this.AccListDisabledButton == null) this.AccListDisabledButton = new List<string>();
                this.AccListDisabledButton = buttons;
            }

		}

		/// <summary>
		/// Shared by Enter and Leave of both grids, so the menu state follows focus.
		/// </summary>
		private void Enter_LeaveGrid(object sender, EventArgs e)
		{
            this.UpdateMenuItems();
		}

		/// <summary>
		/// Both period combos use this handler; any selection change reloads both grids unless a
		/// refresh lock is held.
		/// </summary>
		private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshView();
		}

		#endregion

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Column keys declared here must match the service's field names, since the code reads
		/// CODE, FORMCODE and IDCLASSIF by key; the grid and combo event handlers are wired at the
		/// end of each section.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 203430251, 0, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 203430251, 1, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPDATE", -1, null, 203430251, 2, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPNAME", -1, null, 203430251, 3, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STANNAME", -1, null, 203430251, 4, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KIND");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KINDNAME", -1, null, 203430251, 5, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGEDRPOU", -1, null, 203430266, 0, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGNAME", -1, null, 203430266, 1, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREADMARK", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATA_R", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOM_R", 2);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 203430251);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("org", 203430266);
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 1", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STANNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KIND");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KINDNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGEDRPOU");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGNAME");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CPID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TMPL", -1, null, 878964172, 0, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GROUPNAME", -1, null, 878964172, 2, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 878964172, 3, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE", -1, null, 878964172, 1, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTCONSDATE", -1, null, 878964172, 4, 0);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 878964172);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.UCConsRst_Fill_Panel = new System.Windows.Forms.Panel();
			this.ugReps = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.ugRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
			this.tsComboDate = new System.Windows.Forms.ToolStripComboBox();
			this.UCConsRst_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugReps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugRst)).BeginInit();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// UCConsRst_Fill_Panel
			// 
			this.UCConsRst_Fill_Panel.Controls.Add(this.ugReps);
			this.UCConsRst_Fill_Panel.Controls.Add(this.splitter1);
			this.UCConsRst_Fill_Panel.Controls.Add(this.ugRst);
			this.UCConsRst_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.UCConsRst_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UCConsRst_Fill_Panel.Location = new System.Drawing.Point(0, 34);
			this.UCConsRst_Fill_Panel.Name = "UCConsRst_Fill_Panel";
			this.UCConsRst_Fill_Panel.Size = new System.Drawing.Size(865, 594);
			this.UCConsRst_Fill_Panel.TabIndex = 8;
			// 
			// ugReps
			// 
			this.ugReps.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.Header.Caption = "Код";
			ultraGridColumn2.MaxWidth = 80;
			ultraGridColumn2.MinWidth = 80;
			ultraGridColumn2.Width = 80;
			ultraGridColumn3.Header.Caption = "Найменування";
			ultraGridColumn3.MinWidth = 120;
			ultraGridColumn3.Width = 179;
			ultraGridColumn4.Format = "dd.MM.yyyy HH:mm:ss";
			ultraGridColumn4.Header.Caption = "Дата";
			ultraGridColumn4.MaxWidth = 115;
			ultraGridColumn4.MinWidth = 75;
			ultraGridColumn4.Width = 79;
			ultraGridColumn5.Header.Caption = "Група";
			ultraGridColumn5.MaxWidth = 120;
			ultraGridColumn5.MinWidth = 90;
			ultraGridColumn5.Width = 90;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.MaxWidth = 80;
			ultraGridColumn7.Header.Caption = "Стан";
			ultraGridColumn7.MaxWidth = 90;
			ultraGridColumn7.MinWidth = 90;
			ultraGridColumn7.Width = 90;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn9.Header.Caption = "Розділ";
			ultraGridColumn9.MaxWidth = 90;
			ultraGridColumn9.MinWidth = 90;
			ultraGridColumn9.Width = 90;
			ultraGridColumn10.Header.VisiblePosition = 9;
			ultraGridColumn11.Header.Caption = "ЄДРПОУ";
			ultraGridColumn11.MaxWidth = 80;
			ultraGridColumn11.MinWidth = 80;
			ultraGridColumn11.Width = 80;
			ultraGridColumn12.Header.Caption = "Найменування";
			ultraGridColumn12.MinWidth = 120;
			ultraGridColumn12.Width = 158;
			ultraGridColumn13.Header.VisiblePosition = 15;
			ultraGridColumn14.Header.Caption = Resources.UCConsRst;
			ultraGridColumn14.Header.VisiblePosition = 12;
			ultraGridColumn14.MaxWidth = 16;
			ultraGridColumn14.MinWidth = 16;
			ultraGridColumn14.Width = 16;
			ultraGridColumn15.Format = "dd.MM.yyyy";
			ultraGridColumn15.Header.Caption = "Дата реєстра";
			ultraGridColumn15.Header.VisiblePosition = 13;
			ultraGridColumn15.MaxWidth = 110;
			ultraGridColumn15.MinWidth = 110;
			ultraGridColumn16.Header.Caption = "Номер реєстра";
			ultraGridColumn16.Header.VisiblePosition = 14;
			ultraGridColumn16.MaxWidth = 110;
			ultraGridColumn16.MinWidth = 110;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
			ultraGridGroup1.Key = "Звіт";
			ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
			ultraGridGroup2.Header.Caption = "Установа";
			ultraGridGroup2.Key = "org";
			ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
			ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
			ultraGridBand1.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
			ultraGridColumn17.Header.VisiblePosition = 0;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn17.Width = 354;
			ultraGridColumn18.Header.Caption = "Код";
			ultraGridColumn18.Header.VisiblePosition = 1;
			ultraGridColumn18.MaxWidth = 80;
			ultraGridColumn18.MinWidth = 80;
			ultraGridColumn18.Width = 80;
			ultraGridColumn19.Header.Caption = "Найменування";
			ultraGridColumn19.Header.VisiblePosition = 2;
			ultraGridColumn19.MinWidth = 120;
			ultraGridColumn19.Width = 126;
			ultraGridColumn20.Format = "dd.MM.yyyy HH:mm:ss";
			ultraGridColumn20.Header.Caption = "Дата";
			ultraGridColumn20.Header.VisiblePosition = 3;
			ultraGridColumn20.MaxWidth = 115;
			ultraGridColumn20.Width = 81;
			ultraGridColumn21.Header.Caption = "Група";
			ultraGridColumn21.Header.VisiblePosition = 4;
			ultraGridColumn21.Width = 113;
			ultraGridColumn22.Header.VisiblePosition = 5;
			ultraGridColumn22.Hidden = true;
			ultraGridColumn22.Width = 75;
			ultraGridColumn23.Header.Caption = "Стан";
			ultraGridColumn23.Header.VisiblePosition = 6;
			ultraGridColumn23.Width = 110;
			ultraGridColumn24.Header.VisiblePosition = 7;
			ultraGridColumn24.Hidden = true;
			ultraGridColumn24.Width = 82;
			ultraGridColumn25.Header.Caption = "Розділ";
			ultraGridColumn25.Header.VisiblePosition = 8;
			ultraGridColumn25.Width = 103;
			ultraGridColumn26.Header.VisiblePosition = 9;
			ultraGridColumn26.Hidden = true;
			ultraGridColumn26.Width = 91;
			ultraGridColumn27.Header.Caption = "ЄДРПОУ";
			ultraGridColumn27.Header.VisiblePosition = 10;
			ultraGridColumn27.Width = 107;
			ultraGridColumn28.Header.Caption = "Найменування";
			ultraGridColumn28.Header.VisiblePosition = 11;
			ultraGridColumn28.Width = 107;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28});
			ultraGridBand2.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
			this.ugReps.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugReps.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ugReps.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ugReps.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugReps.DisplayLayout.MaxRowScrollRegions = 1;
			this.ugReps.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugReps.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugReps.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugReps.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ugReps.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			appearance1.BorderColor = System.Drawing.Color.Silver;
			this.ugReps.DisplayLayout.Override.RowAppearance = appearance1;
			this.ugReps.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugReps.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ugReps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugReps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugReps.Location = new System.Drawing.Point(0, 237);
			this.ugReps.Name = "ugReps";
			this.ugReps.Size = new System.Drawing.Size(865, 357);
			this.ugReps.TabIndex = 7;
			this.ugReps.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugReps_DoubleClickRow);
			this.ugReps.Enter += new System.EventHandler(this.Enter_LeaveGrid);
			this.ugReps.Leave += new System.EventHandler(this.Enter_LeaveGrid);
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 234);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(865, 3);
			this.splitter1.TabIndex = 17;
			this.splitter1.TabStop = false;
			// 
			// ugRst
			// 
			this.ugRst.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn29.Header.VisiblePosition = 0;
			ultraGridColumn29.Hidden = true;
			ultraGridColumn30.Header.VisiblePosition = 1;
			ultraGridColumn30.Hidden = true;
			ultraGridColumn31.Header.Caption = "Шаблон";
			ultraGridColumn31.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn31.Width = 52;
			ultraGridColumn32.Header.Caption = "Код групи";
			ultraGridColumn32.Width = 75;
			ultraGridColumn33.Header.Caption = "Найменування";
			ultraGridColumn33.MinWidth = 120;
			ultraGridColumn33.Width = 580;
			ultraGridColumn34.Header.Caption = "Дата";
			ultraGridColumn34.Width = 83;
			ultraGridColumn35.Header.Caption = "Дата консолідації";
			ultraGridColumn35.Width = 200;
			ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35});
			ultraGridGroup3.Header.Caption = "Консолідація";
			ultraGridGroup3.Key = "Звіт";
			ultraGridGroup3.RowLayoutGroupInfo.LabelSpan = 1;
			ultraGridBand3.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup3});
			this.ugRst.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.ugRst.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ugRst.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugRst.DisplayLayout.GroupByBox.Prompt = " Перетягніть заголовок сюди, щоб згрупувати";
			this.ugRst.DisplayLayout.GroupByBox.Hidden = true;
			this.ugRst.DisplayLayout.MaxRowScrollRegions = 1;
			this.ugRst.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugRst.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugRst.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugRst.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ugRst.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			appearance2.BorderColor = System.Drawing.Color.Silver;
			this.ugRst.DisplayLayout.Override.RowAppearance = appearance2;
			this.ugRst.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugRst.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ugRst.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugRst.Dock = System.Windows.Forms.DockStyle.Top;
			this.ugRst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugRst.Location = new System.Drawing.Point(0, 0);
			this.ugRst.Name = "ugRst";
			this.ugRst.Size = new System.Drawing.Size(865, 234);
			this.ugRst.TabIndex = 6;
			this.ugRst.Text = "ultraGrid1";
			this.ugRst.AfterRowActivate += new System.EventHandler(this.ugRst_AfterRowActivate);
			this.ugRst.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugRst_DoubleClickRow);
			this.ugRst.Enter += new System.EventHandler(this.Enter_LeaveGrid);
			this.ugRst.Leave += new System.EventHandler(this.Enter_LeaveGrid);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(865, 34);
			this.panel1.TabIndex = 18;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tsComboPeriod,
            this.tsComboDate});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(865, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(41, 22);
			this.toolStripLabel1.Text = "Період";
			// 
			// tsComboPeriod
			// 
			this.tsComboPeriod.Name = "tsComboPeriod";
			this.tsComboPeriod.Size = new System.Drawing.Size(121, 25);
			this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
			// 
			// tsComboDate
			// 
			this.tsComboDate.Name = "tsComboDate";
			this.tsComboDate.Size = new System.Drawing.Size(121, 25);
			this.tsComboDate.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
			// 
			// UCConsRst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.UCConsRst_Fill_Panel);
			this.Controls.Add(this.panel1);
			this.Name = "UCConsRst";
			this.Size = new System.Drawing.Size(865, 628);
			this.UCConsRst_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugReps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugRst)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}

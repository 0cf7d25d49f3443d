/*
 * A tab control lists FastReport templates from IFRTmpl in a grid and works on the active row:
 * add, copy, delete, export, import, design, show, print and PDF export. The static Run and
 * RunFromMain first pass a licence check, then reuse an open register for the same subsystem owner
 * (or for ALL) or create one, link it to the main window and activate it. Most *_Execute handlers
 * read the row's "system" and "CODE", call IFRTmpl, then RefreshView and SetGridPosition to select
 * the affected row again. The fields currentIDTmpl and currentsystem carry that row between
 * ReportExecute, import, CellChange and the reselect. The grid layout is restored on open and
 * saved in CloseQuery.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using EvreTix;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using System.Collections.Generic;
using Common.UI;
using MELVILIA.Config;

namespace ZvitFR
{
	[DesignTimeVisible(false)]
	public class UCFRRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControlSubSystem
	{
		#region private
		
		/// <summary>
		/// Owner given to the subsystem constructor and null with the parameterless one; Run
		/// compares it by reference to find a register that is already open.
		/// </summary>
		private ITabUserControlSubSystem _TabUserControlSubSystem;

		/// <summary>
		/// Subsystem this register serves; ALL with the parameterless constructor, which is what
		/// RunFromMain looks for. It is passed to FormNewSystemFRTmpl and AddSystemTmpl.
		/// </summary>
		private SubSystems _SubSys;
		private IFRTmpl _FRTmpl;

		/// <summary>
		/// Code and system flag of the row last acted on; edit and import read them after a refresh
		/// to select that row again.
		/// </summary>
		private int currentIDTmpl;
		private int currentsystem;

        private GridController gridController;

        /// <summary>
        /// Any IProtect result other than Ok shows the licence warning and returns false, and the
        /// caller then opens nothing.
        /// </summary>
        private static bool CanProcess()
        {
            if (MELVILIAEnvironment.GetObject<IProtect>().CanProcess(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization) != KeyChkResult.Ok)
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

		/// <summary>
		/// Resolved from the environment on first use, then cached for the life of the control.
		/// </summary>
		private IFRTmpl FRTmpl
		{
			get
			{
				if (_FRTmpl == null)
				{
					_FRTmpl = MELVILIAEnvironment.GetObject<IFRTmpl>();
				}
				return _FRTmpl;
			}
		}

		#endregion

		#region public

		public ITabUserControlSubSystem TabUserControlSubSystem
		{
			get
			{
				return _TabUserControlSubSystem;
			}
		}

		/// <summary>
		/// InitializeComponent has to run before LoadStartView, which wraps the ugReps grid created
		/// there.
		/// </summary>
		public UCFRRst(ITabUserControlSubSystem tabSubSystem)
		{
			_TabUserControlSubSystem = tabSubSystem;
			_SubSys = tabSubSystem.GetSubSystem();
			InitializeComponent();
			LoadStartView();
		}

		public UCFRRst()
		{
			_SubSys = SubSystems.ALL;
			InitializeComponent();
			LoadStartView();
		}

		#endregion

		private void LoadStartView()
		{
			gridController = new GridController(ugReps, new []{"MODDATE"});
			// Hides the panel with the subsystem tree, so only the grid is shown.
			splitContainer1.Panel1Collapsed = true;
			LoadSettings();
			// The register lists the templates as it opens (nothing else fills it then).
			RefreshGrid();
		}

		private void LoadSettings()
		{
			// Restores the grid layout that SaveSettings stores when the tab closes.
			gridController.LoadView();
		}

		private void SaveSettings()
		{
			gridController.SaveView();
		}

		///<summary> Обновляет данные в гриде </summary>
		private void RefreshGrid()
		{
			// Each call re-reads the whole list and rebinds it, so the active row is lost; callers
			// that need a row selected call SetGridPosition afterwards.
			DataTable tmpl = FRTmpl.GetRst(false);

            ugReps.DataSource = tmpl;

			// The creation date is shown only to users who may edit FastReport templates. The
			// state column is shown, and the code and subsystem name are hidden after every bind.
			ugReps.DisplayLayout.Bands[0].Columns["CRTDATE"].Hidden = !ZvitClientInterface.Client.Globals.EditFastReport;
			ugReps.DisplayLayout.Bands[0].Columns["CHARCODE"].Hidden = true;
			ugReps.DisplayLayout.Bands[0].Columns["STAN"].Hidden = false;
			ugReps.DisplayLayout.Bands[0].Columns["SUBSYSTEMNAME"].Hidden = true;

			ugReps.DataBind();
		}

		/// <summary>
		/// Walks each open tab control and its parents looking for a UCFRRst whose owner is this
		/// same tabSubSystem object. The first match is activated; otherwise a new register is
		/// created, linked and activated.
		/// </summary>
		public static void Run(ITabUserControlSubSystem tabSubSystem)
		{
			IMainWindow mw = ZvitClientInterface.Client.Globals.MainWindow;

			UCFRRst ucrst = null;

			if (!CanProcess())
			{
				return;
			}

			foreach (UserControl uc in mw.TabUserControls)
			{
				var ctrl = uc as Control;

				while (ctrl != null)
				{
					if (ctrl is UCFRRst)
					{
						ucrst = ctrl as UCFRRst;

						if (ucrst.TabUserControlSubSystem == tabSubSystem)
						{
							// This break only leaves the parent walk; the check below then leaves
							// the outer loop.
							break;
						}

						// A register owned by another subsystem is dropped so the search goes on.
						ucrst = null;
					}

					ctrl = ctrl.Parent;
				}

				if (ucrst != null)
				{
					break;
				}
			}

			if (ucrst == null)
			{
				ucrst = new UCFRRst(tabSubSystem);
				mw.LinkControl(ucrst);
			}

			mw.ActivateControl(ucrst);
			
		}

		/// <summary>
		/// Same search as Run, but it matches a register whose subsystem is ALL, so the main-window
		/// register stays separate from subsystem ones.
		/// </summary>
		public static void RunFromMain(IMainWindow w)
		{
            UCFRRst ucrst = null;

            if (!CanProcess())
            {
                return;
            }

			foreach (UserControl uc in w.TabUserControls)
			{
				var ctrl = uc as Control;

				while (ctrl != null)
				{
					if (ctrl is UCFRRst)
					{
						ucrst = ctrl as UCFRRst;

						if (ucrst._SubSys == SubSystems.ALL)
						{
							break;
						}

						ucrst = null;
					}

					ctrl = ctrl.Parent;
				}

				if (ucrst != null)
				{
					break;
				}
			}

			if (ucrst == null)
			{
				ucrst = new UCFRRst();
				w.LinkControl(ucrst);
			}

			w.ActivateControl(ucrst);
		}

		#region ITabUserControl Members

		/// <summary>
		/// Each menu item is changed only if the main window has it. Editing rights decide whether
		/// add and edit are enabled and whether addsystem is shown; filter_off and runexec are
		/// always hidden.
		/// </summary>
		public void UpdateMenu()
		{
			ToolBase tool;

			tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addsystem");
			if (tool != null)
			{
				tool.SharedProps.Visible = ZvitClientInterface.Client.Globals.EditFastReport;
			}

			tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("filter_off");
			if (tool != null)
			{
				tool.SharedProps.Visible = false;
			}

			tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("runexec");
			if (tool != null)
			{
				tool.SharedProps.Visible = false;
			}

			tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add");
			if (tool != null)
			{
				tool.SharedProps.Enabled = ZvitClientInterface.Client.Globals.EditFastReport;
			}

			tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("edit");
			if (tool != null)
			{
				tool.SharedProps.Enabled = ZvitClientInterface.Client.Globals.EditFastReport;
			}
		}

		public bool CloseQuery()
		{
			// Saves the grid layout and never blocks closing.
			SaveSettings();
			return true;
		}

		public string Caption
		{
			get 
			{
				return Resource.FRTmplRstCaption;
			}
			// Ignores assigned values; the caption always comes from the resource.
			set
			{
			}
		}
		#endregion

		#region ITabUserControl2 Members

		public void RefreshView()
		{
			RefreshGrid();
		}

		#endregion

		#region ITabUserControlSubSystem Members

		public SubSystems GetSubSystem()
		{
			return _SubSys;
		}

		#endregion

		public bool UsedFRTmpl()
		{
			return false;
		}

		private void add_Execute(ToolBase tool)
		{
			// GetRst(true) gives the list to pick from; the filter keeps rows with system = 1 and
			// ToTable copies just those into the selection form.
			DataTable tmpl = FRTmpl.GetRst(true);
			if (tmpl != null)
			{
				DataView view = tmpl.DefaultView;
				view.RowFilter = "system = 1";

				DataRow additionRow = FormSelectFRTmpl.Run(view.ToTable(), false);
				if (additionRow != null)
				{
					int idTmpl = Convert.ToInt32(additionRow["CODE"]);
					string charCode = additionRow["CHARCODE"].ToString();
					string name = additionRow["NAME"].ToString();

					int id = FRTmpl.AddTmpl(idTmpl, charCode, name);

					RefreshView();
					// The new template is found again as a non-system row (system 0) under the id
					// AddTmpl returned.
					SetGridPosition(id, 0);
				}
			}
		}


		private void addsystem_Execute(ToolBase tool)
		{
			// Only a positive id counts as created; the grid is then refreshed and the new row
			// selected as a system row (system 1).
			int id = FormNewSystemFRTmpl.Run(_SubSys);
			if (id > 0)
			{
				RefreshView();
				SetGridPosition(id, 1);
			}
		}

		/// <summary>
		/// Does nothing without an active data row; otherwise it records the row's system and CODE
		/// in the shared fields before running FRExec, so edit_Execute can select it again.
		/// </summary>
		private void ReportExecute(FRExec.ExecType execType)
		{
            if (this.ugReps.ActiveRow != null)
            {
                var r = this.ugReps.ActiveRow.ListObject as DataRowView;
                if (r != null)
                {
                    DataRow dr = r.Row;

                    currentsystem = Convert.ToInt16(dr["system"]);
                    currentIDTmpl = Convert.ToInt32(dr["CODE"]);

                    FRExec.Run(currentIDTmpl, currentsystem, execType);
                }
            }
		}

		private void edit_Execute(ToolBase tool)
		{
			ReportExecute(FRExec.ExecType.Design);

			// Refreshes after the designer returns so that changes show, then selects the row
			// ReportExecute stored.
			RefreshView();
			SetGridPosition(currentIDTmpl, currentsystem);
		}


		private void runexec_Execute(ToolBase tool)
		{
			ReportExecute(FRExec.ExecType.Show);
		}


		private void print_Execute(ToolBase tool)
		{
			ReportExecute(FRExec.ExecType.Print);
		}

		private void exportPDF_Execute(ToolBase tool)
		{
			ReportExecute(FRExec.ExecType.ExportPDF);
		}


		private void del_Execute(ToolBase tool)
		{
			if (ugReps.ActiveRow != null)
			{
				var r = ugReps.ActiveRow.ListObject as DataRowView;
				if (r != null)
				{
					DataRow dr = r.Row;

					// Rows with system = 1 are never deleted.
					if (Convert.ToInt16(dr["system"]) == 1)
						return; // не удаляем системные

					if (MsgBox.Show("Видалити шаблон?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
						return;

					// Users with editing rights get a second confirmation.
					if (ZvitClientInterface.Client.Globals.EditFastReport)
						if (MsgBox.Show("Ви достеменно впевнені, що бажаєте видалити шаблон?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
							return;

					int idTmpl = Convert.ToInt32(dr["CODE"]);

					FRTmpl.DelTmpl(idTmpl);
					// Removes the row from the bound view without reloading the list.
					r.Delete();
				}
			}
		}

		private void copy_Execute(ToolBase tool)
		{
			if (ugReps.ActiveRow != null)
			{
				var r = ugReps.ActiveRow.ListObject as DataRowView;
				if (r != null)
				{
					DataRow dr = r.Row;

					int system = Convert.ToInt16(dr["system"]);
					int idTmpl = Convert.ToInt32(dr["CODE"]);

					// CopyTmpl returns the copy's id; the copy is selected using the source row's
					// system value.
					int id = FRTmpl.CopyTmpl(idTmpl, system);

					RefreshView();
					SetGridPosition(id, system);
				}
			}
		}


		private void export_Execute(ToolBase tool)
		{
			if (ugReps.ActiveRow != null)
			{
				var r = ugReps.ActiveRow.ListObject as DataRowView;
				if (r != null)
				{
					DataRow dr = r.Row;

					int system = Convert.ToInt16(dr["system"]);
					int idTmpl = Convert.ToInt32(dr["CODE"]);

					string fn = "";

					using (SaveFileDialog sd = new SaveFileDialog())
					{
						sd.Filter = "Шаблон FR (*.mfrx)|*.mfrx";
						// Offers the template code as the file name, e.g. code 15 gives "15.mfrx";
						// OverwritePrompt is off, so the user is not asked before an existing file
						// is chosen.
						sd.FileName = idTmpl.ToString() + ".mfrx";
						sd.OverwritePrompt = false;

						if (sd.ShowDialog() == DialogResult.OK)
						{
							fn = sd.FileName;
						}
						else
						{
							return;
						}
					}

					DataTable tmpl = FRTmpl.GetTmpl(idTmpl, system);

					DataSet ds = new DataSet("FRTMPL_EXPORT");
					ds.Tables.Add(tmpl);

					// WriteSchema stores the column types together with the data, so import can
					// read the file back into a typed table.
					ds.WriteXml(fn, XmlWriteMode.WriteSchema);
				}
			}
		}


		private void import_Execute(ToolBase tool)
		{
			string fn = "";

			using (OpenFileDialog od = new OpenFileDialog())
			{
				od.Multiselect = false;
				od.Filter = "Шаблон FR (*.mfrx)|*.mfrx";

				if (od.ShowDialog(this) == DialogResult.OK)
				{
					fn = od.FileName;
				}
				else
				{
					return;
				}
			}

			DataSet ds = new DataSet();
			ds.ReadXml(fn);

			// Only the first table and its first row are used.
			DataTable tmpl = ds.Tables[0];

			if (Convert.ToInt16(tmpl.Rows[0]["SYSTEM"]) == 1)
			{

				// A system template is registered under this register's subsystem with the file's
				// CHARCODE, NAME and CODE; a result of -1 shows the duplicate message and stops
				// before anything is saved.
				if (FRTmpl.AddSystemTmpl(_SubSys, tmpl.Rows[0]["CHARCODE"].ToString(), tmpl.Rows[0]["NAME"].ToString(), Convert.ToInt32(tmpl.Rows[0]["CODE"])) == -1)
				{
					MsgBox.Show(Resource.DuplicateValue);
					return;
				}
			}
			else
			{
				tmpl.Rows[0]["CODE"] = -1;
			}

			FRTmpl.SaveTmpl(tmpl);

            // Records the row that was active before the import so it can be selected again after
            // the refresh.
            if (this.ugReps.ActiveRow != null)
            {
                var r = this.ugReps.ActiveRow.ListObject as DataRowView;
                if (r != null)
                {
                    DataRow dr = r.Row;

                    currentsystem = Convert.ToInt16(dr["system"]);
                    currentIDTmpl = Convert.ToInt32(dr["CODE"]);
                }
            }

			RefreshView();
			SetGridPosition(currentIDTmpl, currentsystem);
		}

		
		private void show_grid_controller_Execute(ToolBase tool)
		{
			gridController.Show();
		}


		private void filter_on_Execute(ToolBase tool)
		{
			gridController.FilterOn();
		}


		private void filter_off_Execute(ToolBase tool)
		{
			gridController.FilterOff();
		}

        /// <summary>
        /// Clears the selection and activates the first grid row whose system and CODE both match,
        /// e.g. (42, 0) picks the row with system 0 and CODE 42. If nothing matches, no row is
        /// selected.
        /// </summary>
        private void SetGridPosition(int IdTmpl, int system)
		{
			ugReps.Selected.Rows.Clear();

            foreach (UltraGridRow r in ugReps.Rows)
			{
				if (Convert.ToInt32(r.Cells["system"].Value) == system)
					if (Convert.ToInt32(r.Cells["CODE"].Value) == IdTmpl)
					{
                        r.Activate();
						return;
					}
			}
		}

		private void ugReps_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// Non-system rows are drawn in blue; system rows get a bold name instead.
			if (e.Row.Cells.Exists("SYSTEM"))
			{
				if (Convert.ToInt32(e.Row.Cells["SYSTEM"].Value) != 1)
					e.Row.Appearance.ForeColor = Color.Blue;
				else
					e.Row.Cells["NAME"].Appearance.FontData.Bold = DefaultableBoolean.True;
			}
		}


        private void ugReps_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Double-clicking a row opens it in Show mode.
            runexec_Execute(null);
        }
        

        private void ugReps_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own prompt before rows are deleted.
            e.DisplayPromptMsg = false;
        }


		private void ugReps_CellChange(object sender, CellEventArgs e)
		{
            // Rows that are not data rows, such as group-by rows, are ignored.
            if (!this.ugReps.ActiveRow.IsDataRow)
                return;

			var r = this.ugReps.ActiveRow.ListObject as DataRowView;
			if (r != null)
			{
				DataRow dr = r.Row;

				currentsystem = Convert.ToInt16(dr["system"]);
				currentIDTmpl = Convert.ToInt32(dr["CODE"]);
   			}
			
			// STAN is the only editable column. While the check box is being toggled, Value still
			// holds the state before the click, so the negation is the new state; the last
			// argument tells IFRTmpl whether this is a system template.
			FRTmpl.SaveTmplStan(currentIDTmpl, !Convert.ToBoolean(ugReps.ActiveRow.Cells["STAN"].Value), currentsystem == 1);
		}

		private void ulSubSys_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
		{
			// Both the list view and the tree simply reload the full list.
			RefreshGrid();
		}

		private void ultraTree1_AfterActivate(object sender, NodeEventArgs e)
		{
			RefreshGrid();
		}


		#region Дизайнер

		private IContainer components;

		private UltraGrid ugReps;
		private SplitContainer splitContainer1;
		private UltraLabel ultraLabel9;
		private Panel panel1;
		private UltraTree ultraTree1;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the STAN check box can be edited. The grid allows no add or delete and selects one
		/// row at a time, and the tree's AfterActivate reloads the grid.
		/// </summary>
		private void InitializeComponent() {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SYSTEM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 27759907, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 27759907, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE", 0, null, 27759907, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE", 1, null, 27759907, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUBSYSTEM", 2, null, 27759907, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN", 3, null, 27759907, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUBSYSTEMNAME", 4, null, 27759907, 6, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 27759907);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ugReps = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.ugReps)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // ugReps
            // 
            this.ugReps.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Код";
            ultraGridColumn3.MaxWidth = 80;
            ultraGridColumn3.MinWidth = 80;
            ultraGridColumn3.Width = 80;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Найменування";
            ultraGridColumn4.MinWidth = 120;
            ultraGridColumn4.Width = 210;
            ultraGridColumn5.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn5.Header.Caption = "Дата створення";
            ultraGridColumn5.MaxWidth = 110;
            ultraGridColumn5.MinWidth = 110;
            ultraGridColumn5.Width = 110;
            ultraGridColumn6.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn6.Header.Caption = "Дата модифікації";
            ultraGridColumn6.MaxWidth = 110;
            ultraGridColumn6.MinWidth = 110;
            ultraGridColumn6.Width = 110;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "Підсистеми";
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 8;
            ultraGridColumn8.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn8.Header.Caption = "Стан";
            ultraGridColumn8.MaxWidth = 50;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn8.Width = 46;
            ultraGridColumn9.Header.Caption = "Підсистема";
            ultraGridColumn9.Width = 34;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            ultraGridGroup1.Header.Caption = "Шаблон звіту";
            ultraGridGroup1.Key = "Звіт";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1});
            this.ugReps.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugReps.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugReps.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugReps.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugReps.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugReps.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugReps.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugReps.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugReps.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.ugReps.DisplayLayout.Override.RowAppearance = appearance1;
            this.ugReps.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugReps.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugReps.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugReps.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugReps.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugReps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugReps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugReps.Location = new System.Drawing.Point(0, 0);
            this.ugReps.Name = "ugReps";
            this.ugReps.Size = new System.Drawing.Size(590, 495);
            this.ugReps.TabIndex = 9;
            this.ugReps.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugReps_InitializeRow);
            this.ugReps.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugReps_CellChange);
            this.ugReps.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugReps_BeforeRowsDeleted);
            this.ugReps.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugReps_DoubleClickRow);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.ultraLabel9);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ugReps);
            this.splitContainer1.Size = new System.Drawing.Size(739, 495);
            this.splitContainer1.SplitterDistance = 145;
            this.splitContainer1.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraTree1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(145, 474);
            this.panel1.TabIndex = 19;
            // 
            // ultraLabel9
            // 
            appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance2.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.TextHAlignAsString = "Left";
            this.ultraLabel9.Appearance = appearance2;
            this.ultraLabel9.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel9.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel9.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(145, 21);
            this.ultraLabel9.TabIndex = 17;
            this.ultraLabel9.Text = "Підсистеми";
            this.ultraLabel9.UseAppStyling = false;
            // 
            // ultraTree1
            // 
            this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree1.Location = new System.Drawing.Point(0, 0);
            this.ultraTree1.Name = "ultraTree1";
            this.ultraTree1.Size = new System.Drawing.Size(145, 474);
            this.ultraTree1.TabIndex = 19;
            this.ultraTree1.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTree1_AfterActivate);
            // 
            // UCFRRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCFRRst";
            this.Size = new System.Drawing.Size(739, 495);
            ((System.ComponentModel.ISupportInitialize)(this.ugReps)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}

/*
 * Hosts the tab where field-transfer settings are edited: the user picks a main template on the
 * left, sees the child templates configured for it in ugDocs (RDFLDTRANSFER rows), and sees the
 * field-to-field mappings for the active child in ugFields (RDFLDTRANSFERF rows). RefreshView
 * fills the template tree once, then activating a row cascades: ShowMainTmplSettings reloads the
 * children and calls ShowChildTmplSettings, which reloads the mappings. Both right-hand grids
 * share one RdFldTransferDS in _Ds, and edits stay pending there until Save asks the user, which
 * happens on row deactivation, on close and on the save command. Opened templates are cached in
 * MainTmpl and ChildTmpl and disposed when replaced.
 */
#region Using directives
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using ICSharpCode.SharpZipLib.Zip;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using System.Collections.Generic;
using ZvitData;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using Infragistics.Win.UltraWinTree;
using System.ComponentModel;
using System.Data;
using static ZvitInterface.ObjHelper;
using static ZvitInterface.RTFDoc.RTFDocPart;
using System.Security.Cryptography;
using System.Linq;
using CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction;
using SelectType = Infragistics.Win.UltraWinGrid.SelectType;
using ShowExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator;

#endregion

namespace EvreTix.RTFDoc
{
	public class UCRtfFromDocSettings : UserControl, ITabUserControl5, ICustomToolCaption
	{
		#region Constructor

		/// <summary>
		/// Binds the two right-hand grids straight to the tables of one RdFldTransferDS, so later
		/// Clear and Merge calls on _Ds show up in the grids at once; the left grid stays empty
		/// until RefreshView.
		/// </summary>
		public UCRtfFromDocSettings()
		{
			InitializeComponent();

			// False until RefreshView finishes, so the first RefreshView loads the templates and
			// any later call returns at once.
			_DataLoaded = false;

			_Ds = new RdFldTransferDS();
			ugDocs.DataSource = _Ds.RDFLDTRANSFER;
			ugFields.DataSource = _Ds.RDFLDTRANSFERF;

			pnlLeft.Width = Client.Globals.MainWindow.GetLeftPartWidth();

			pnlLeft.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.FormOnTheBasis);
			lblNav.Appearance.BackColor = pnlLeft.BackColor;
			ultraLabel1.Appearance.BackColor = pnlLeft.BackColor;
			ultraLabel2.Appearance.BackColor = pnlLeft.BackColor;

			// The controller wraps gridTemplates and serves the filter_on and filter_off commands
			// and ActualizeFilterState in UpdateMenu.
			gridController = new GridController(gridTemplates);

			// Runs after InitializeComponent so its settings override the designer's, for example
			// CellClickAction goes from EditAndSelectText to RowSelect.
			InitGrid();
		}

		#endregion

		#region Fields

		private bool _DataLoaded;
		/// <summary>
		/// Holds only the children of the current main template and the mappings of the current
		/// child; Save can replace the whole instance with the one returned by the server.
		/// </summary>
		private RdFldTransferDS _Ds;
		/// <summary>
		/// While nonzero, Save returns true without prompting; add_Execute raises it around
		/// selecting its new row so the row switch does not ask to save that unsaved row.
		/// </summary>
		private int _SaveLock;
		private GridController gridController;
		/// <summary>
		/// Backing fields of MainTmpl and ChildTmpl; GetMainTemplate and GetChildTemplate fill them
		/// and reuse them while the template key stays the same.
		/// </summary>
		private VisualDocument _MainTmpl;
		private VisualDocument _ChildTmpl;

		private System.ComponentModel.IContainer components;
		private ZvitColorPanel pnlLeft;
		private Infragistics.Win.Misc.UltraLabel lblNav;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridTemplates;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugFields;
		private System.Windows.Forms.BindingSource bsFields;
		private System.Windows.Forms.BindingSource bsDocs;

		#endregion

		#region Properties

		/// <summary>
		/// The setter disposes the previous document before storing the new one, so assigning null,
		/// as CloseQuery does, releases the cached template.
		/// </summary>
		private VisualDocument MainTmpl
		{
			get { return _MainTmpl; }
			set
			{
				if (_MainTmpl != null)
					_MainTmpl.Dispose();
				_MainTmpl = value;
			}
		}

		private VisualDocument ChildTmpl
		{
			get { return _ChildTmpl; }
			set
			{
				if (_ChildTmpl != null)
					_ChildTmpl.Dispose();
				_ChildTmpl = value;
			}
		}

		/// <summary>
		/// Resolves the active grid row through its DataRowView to the typed row; yields null when
		/// there is no active row or no DataRowView behind it.
		/// </summary>
		private ZvitData.RTFTmplDS.RDTEMPLATERSTRow TmplRow
		{
			get { return (gridTemplates.ActiveRow?.ListObject as DataRowView)?.Row as ZvitData.RTFTmplDS.RDTEMPLATERSTRow; }
		}

		/// <summary>
		/// Повертає CharCode обраного документа
		/// </summary>
		public string CharCodeRtfDocTmpl
		{
			// Empty when nothing is selected or CHARCODE is null, which is the case for the group
			// rows RefreshView inserts.
			get
			{
				if (gridTemplates.ActiveRow != null && TmplRow != null && !TmplRow.IsCHARCODENull())
					return TmplRow.CHARCODE;
				return String.Empty;
			}
		}

		/// <summary>
		/// Повертає GUID обраного документа
		/// </summary>
		public string GUIDRtfDocTmpl
		{
			get
			{
				if (gridTemplates.ActiveRow != null && TmplRow != null && !TmplRow.IsGUIDNull())
					return TmplRow.GUID;
				return String.Empty;
			}
		}

		/// <summary>
		/// Same lookup as TmplRow, but on ugDocs; null when no child row is active.
		/// </summary>
		private RdFldTransferDS.RDFLDTRANSFERRow ChildRow
		{
			get { return (ugDocs.ActiveRow?.ListObject as DataRowView)?.Row as ZvitData.RdFldTransferDS.RDFLDTRANSFERRow; }
		}

		/// <summary>
		/// Same lookup on ugFields; edit_rec and del_rec read it each time, so it tracks the
		/// currently active mapping row.
		/// </summary>
		private RdFldTransferDS.RDFLDTRANSFERFRow FieldRow
		{
			get { return (ugFields.ActiveRow?.ListObject as DataRowView)?.Row as ZvitData.RdFldTransferDS.RDFLDTRANSFERFRow; }
		}

		#endregion

		#region Interfaces

        public string Caption
        {
			// Fixed tab caption; the setter accepts and ignores any value.
			get { return "Налаштування переносу полів для функції створити на основі"; }
			set { }
        }

		#endregion

		/// <summary>
		/// Key of the template now cached in MainTmpl (and of ChildTmpl below), compared against
		/// the active row to decide whether the cache is still valid.
		/// </summary>
		private string _MainCharCode = String.Empty;
		private string _MainOwnerEDRPOU = String.Empty;
		private string _ChildCharCode = String.Empty;
		private string _ChildOwnerEDRPOU = String.Empty;

		/// <summary>
		/// Keeps at most one tab of this control: an existing instance among the window's tabs is
		/// reused, and a new one is created and linked only when none is found.
		/// </summary>
		public static void Run(IMainWindow w)
		{
			UCRtfFromDocSettings uc = null;
			foreach (UserControl ctl in w.TabUserControls)
			{
				uc = ctl as UCRtfFromDocSettings;
				if (uc != null)
					break;
			}
			if (uc == null)
			{
				uc = new UCRtfFromDocSettings();
				w.LinkControl(uc);
			}

			w.ActivateControl(uc);
		}
		/// <summary>
		/// Returns false only when the user picks Cancel in the save prompt, which keeps the tab
		/// open; otherwise the cached templates are disposed before closing.
		/// </summary>
		public bool CloseQuery()
		{
			if (!Save())
				return false;

			MainTmpl = null;
            ChildTmpl = null;

            return true;
		}

		/// <summary>
		/// Handlers for the shared filter commands, passed on to the grid controller.
		/// </summary>
		private void filter_on_Execute(ToolBase tool)
		{
			gridController.FilterOn();
		}

		private void filter_off_Execute(ToolBase tool)
		{
			gridController.FilterOff();
		}

		/// <summary>
		/// Shows gridTemplates as a band hierarchy of up to 8 levels with single-row selection and
		/// no group-by box, and wires the filter events so a filter set on band 0 also applies to
		/// nested bands.
		/// </summary>
		private void InitGrid()
        {
			gridTemplates.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;

			gridTemplates.DisplayLayout.MaxBandDepth = 8;
			gridTemplates.DisplayLayout.Override.HeaderPlacement = HeaderPlacement.OncePerRowIsland;
			gridTemplates.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
			gridTemplates.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

			gridTemplates.DisplayLayout.GroupByBox.Hidden = true;

			gridTemplates.AfterRowFilterChanged += gridTemplates_AfterRowFilterChanged;
			gridTemplates.BeforeRowFilterChanged += gridTemplates_BeforeRowFilterChanged;
			gridTemplates.AfterRowFilterDropDownPopulate += gridTemplates_AfterRowFilterDropDownPopulate;
			gridTemplates.FilterRow += gridTemplates_FilterRow;
			gridTemplates.BeforeCustomRowFilterDialog += gridTemplates_BeforeCustomRowFilterDialog;
		}

		/// <summary>
		/// Removes before adding so a dialog grid never carries the handler twice; the column key
		/// goes into Tag because the drop-down event only reports the dialog's own cell.
		/// </summary>
		private void gridTemplates_BeforeCustomRowFilterDialog(object sender, BeforeCustomRowFilterDialogEventArgs e)
		{
			e.CustomRowFiltersDialog.Grid.BeforeCellListDropDown -= Grid_BeforeCellListDropDown;
			e.CustomRowFiltersDialog.Grid.Tag = e.Column.Key;
			e.CustomRowFiltersDialog.Grid.BeforeCellListDropDown += Grid_BeforeCellListDropDown;
		}

		/// <summary>
		/// Fills the custom filter dialog's value list with the distinct values of the column
		/// stored in Tag, collected from every band of gridTemplates.
		/// </summary>
		private void Grid_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
		{
			ValueList valList = e.Cell.ValueListResolved as ValueList;

			if (valList == null)
				return;

			string column = (sender as UltraGrid).Tag.ToString();
			R_FillFilter(gridTemplates.Rows, column, valList.ValueListItems);
		}
		/// <summary>
		/// Keeps a parent row visible when at least one row of its first child band is still
		/// filtered in, so a group whose own NAME fails the filter stays shown if one of its
		/// children matches.
		/// </summary>
		private void gridTemplates_FilterRow(object sender, FilterRowEventArgs e)
		{
			if (gridTemplates.DisplayLayout.Bands.Count == 0 || !e.Row.HasChild())
				return;
			if (e.Row.ChildBands == null)
				return;

			var rows = e.Row.ChildBands[0].Rows.GetFilteredInNonGroupByRows();
			if (rows.Length > 0)
				e.RowFilteredOut = false;
		}
		private void gridTemplates_AfterRowFilterDropDownPopulate(object sender, AfterRowFilterDropDownPopulateEventArgs e)
		{
			R_FillFilter(gridTemplates.Rows, e.Column.Key, e.ValueList.ValueListItems);
		}

		/// <summary>
		/// Walks the rows depth-first and adds each non-null value once, using FindByDataValue to
		/// skip ones already listed; it descends only into child bands that have the column, so a
		/// band without it does not throw. Example: band 0 values A, A, B and band 1 values B, C
		/// give the list A, B, C.
		/// </summary>
		private void R_FillFilter(RowsCollection rows, string column, ValueListItemsCollection items)
		{
			foreach (UltraGridRow row in rows)
			{
				object v = row.Cells[column].Value;
				if (v != DBNull.Value && items.ValueList.FindByDataValue(v) == null)
					items.Add(v);

				if (row.ChildBands != null)
				{
					foreach (UltraGridChildBand childBand in row.ChildBands)
					{
						if (childBand.Band.Columns.Exists(column))
							R_FillFilter(childBand.Rows, column, items);
					}
				}
			}
		}

		/// <summary>
		/// Compares only the date part, so a filter value at midnight matches cells with any time
		/// on that day; a DBNull cell never matches, and a compare value that is not a DateTime
		/// falls back to the base comparison.
		/// </summary>
		internal class DateFilterCondition : FilterCondition
		{
			public DateFilterCondition(FilterCondition originalFilterCondition) : base(originalFilterCondition.Column, originalFilterCondition.ComparisionOperator, originalFilterCondition.CompareValue) { }

			public override bool MeetsCriteria(UltraGridRow row)
			{
				DateTime date;
				if (!(CompareValue is DateTime))
					return base.MeetsCriteria(row);
				else
					date = (DateTime)CompareValue;

				if (row.Cells[Column].Value != DBNull.Value)
				{
					return date.Date == ((DateTime)row.Cells[Column].Value).Date;
				}
				else return false;
			}
		}

		/// <summary>
		/// For DateTime columns the new conditions are rewritten as DateFilterCondition, then the
		/// same conditions are copied into every band below band 0 with RowFilterMode
		/// AllRowsInBand, so nested rows are filtered as well.
		/// </summary>
		private void gridTemplates_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
		{
			e.ProcessMode = ProcessMode.Lazy;

			if (e.NewColumnFilter.Column.DataType == typeof(DateTime))
			{
				// The conditions are taken as an array before Clear, since Clear empties the
				// collection that is being rebuilt.
				var fcArr = e.NewColumnFilter.FilterConditions.All;
				e.NewColumnFilter.FilterConditions.Clear();
				for (int i = 0; i < fcArr.Length; i++)
				{
					FilterCondition fc = (FilterCondition)fcArr[i];
					e.NewColumnFilter.FilterConditions.Add(new DateFilterCondition(fc));
				}
			}

			foreach (UltraGridBand band in gridTemplates.DisplayLayout.Bands)
			{
				if (band.Index > 0)
				{
					band.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
					band.ColumnFilters[e.NewColumnFilter.Column].FilterConditions.Clear();
					foreach (FilterCondition fc in e.NewColumnFilter.FilterConditions)
					{
						if (e.NewColumnFilter.Column.DataType == typeof(DateTime))
						{
							band.ColumnFilters[e.NewColumnFilter.Column].FilterConditions.Add(new DateFilterCondition(fc));
						}
						else band.ColumnFilters[e.NewColumnFilter.Column].FilterConditions.Add(fc);
					}
				}
			}
		}

		/// <summary>
		/// The handler is detached while the band-0 filters are copied into the other bands and
		/// reattached afterwards, so any filter-change event raised by the copy is not handled
		/// recursively.
		/// </summary>
		private void gridTemplates_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
		{
			gridTemplates.AfterRowFilterChanged -= gridTemplates_AfterRowFilterChanged;
			foreach (UltraGridBand band in gridTemplates.DisplayLayout.Bands)
				if (band.Index > 0)
				{
					band.ColumnFilters.ClearAllFilters();
					band.ColumnFilters.CopyFrom(gridTemplates.DisplayLayout.Bands[0].ColumnFilters);
				}
			gridTemplates.AfterRowFilterChanged += gridTemplates_AfterRowFilterChanged;
		}

		/// <summary>
		/// Runs once per instance: it remembers the selected template's CHARCODE and GUID, fetches
		/// the template groups, prepends fixed rows, rebinds, sets up the columns, restores the
		/// selection and loads the settings of that template.
		/// </summary>
		public void RefreshView()
		{
			if (_DataLoaded)
				return;

            IRTFTmpl tmpl = ObjHelper.GetRTFTmpl;

            string charCode = String.Empty;
            string guid = String.Empty;
            if (TmplRow != null)
            {
                charCode = CharCodeRtfDocTmpl;
                guid = GUIDRtfDocTmpl;
            }

			ZvitData.RTFTmplDS ds = tmpl.GetTmplGroups2(Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU, RTFDocPart.ALL, RtfRstFilter.ONLY_NOT_SHOW, null);

			// Ten fixed rows go in at positions 0 to 9 ahead of the fetched ones: two group rows
			// with no CHARCODE (GRPCODE 90 and 93) and eight entries whose GRPPARENT points at one
			// of them.
			ZvitData.RTFTmplDS.RDTEMPLATERSTRow newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "ПН/Дод.2";
			newDocsRow.GRPCODE = 90;
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 0);

			newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "Податкова накладна";
			newDocsRow.GRPCODE = 91;
			newDocsRow.GRPPARENT = 90;
			// CHARCODE is the one returned as actual for today's date, so the entry can change
			// from one day to the next; the bool argument picks the second variant.
			newDocsRow.CHARCODE = ObjHelper.GetNakl.GetActualNaklForm(DateTime.Today, false, Client.Globals.IsCurrFirmJur).CharCode;
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 1);

			newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "Додаток 2";
			newDocsRow.GRPCODE = 92;
			newDocsRow.GRPPARENT = 90;
			newDocsRow.CHARCODE = ObjHelper.GetNakl.GetActualNaklForm(DateTime.Today, true, Client.Globals.IsCurrFirmJur).CharCode;
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 2);

			newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "Податкова накладна з експортним забезпеченням";
			newDocsRow.GRPCODE = 94;
			newDocsRow.GRPPARENT = 90;
			newDocsRow.CHARCODE = ObjHelper.GetNakl.GetActualNakl22Form(DateTime.Today, false, Client.Globals.IsCurrFirmJur).CharCode;
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 3);

			newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "Додаток 2 з експортним забезпеченням";
			newDocsRow.GRPCODE = 95;
			newDocsRow.GRPPARENT = 90;
			newDocsRow.CHARCODE = ObjHelper.GetNakl.GetActualNakl22Form(DateTime.Today, true, Client.Globals.IsCurrFirmJur).CharCode;
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 4);

			newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "АН/РК";
			newDocsRow.GRPCODE = 93;
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 5);

			newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "Акцизна накладна форми П";
			newDocsRow.GRPCODE = 96;
			newDocsRow.GRPPARENT = 93;
			// The code prefix depends on IsCurrFirmJur, so the same entry gets a different
			// CHARCODE for the two kinds of firm.
			newDocsRow.CHARCODE = Client.Globals.IsCurrFirmJur ? "J1203203" : "F1203203";
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 6);

			newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "Розрахунок коригування форми П";
			newDocsRow.GRPCODE = 97;
			newDocsRow.GRPPARENT = 93;
			newDocsRow.CHARCODE = Client.Globals.IsCurrFirmJur ? "J1203303" : "F1203303";
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 7);

			newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "Акцизна накладна форми С";
			newDocsRow.GRPCODE = 98;
			newDocsRow.GRPPARENT = 93;
			newDocsRow.CHARCODE = Client.Globals.IsCurrFirmJur ? "J1203403" : "F1203403";
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 8);

			newDocsRow = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
			newDocsRow.NAME = "Розрахунок коригування форми С";
			newDocsRow.GRPCODE = 99;
			newDocsRow.GRPPARENT = 93;
			newDocsRow.CHARCODE = Client.Globals.IsCurrFirmJur ? "J1203503" : "F1203503";
			ds.RDTEMPLATERST.Rows.InsertAt(newDocsRow, 9);

			gridTemplates.SetDataBinding(ds.RDTEMPLATERST, null);
            // Only these three columns are visible in any band, and only band 0 shows headers.
            List<string> showCol = new List<string> { "NAME", "CHARCODE", "MODDATE" };

            gridTemplates.DisplayLayout.Bands[0].Indentation = 0;
			foreach (UltraGridBand band in gridTemplates.DisplayLayout.Bands)
			{
				band.ColHeadersVisible = band.Index == 0;
				foreach (UltraGridColumn c in band.Columns)
				{
					c.Hidden = !showCol.Contains(c.Key);
					
					// Every band must have a MODDATE column, or the indexer throws; the date is
					// shown read-only in dd.MM.yyyy form.
					band.Columns["MODDATE"].CellActivation = Activation.Disabled;
					band.Columns["MODDATE"].Format = band.Columns["MODDATE"].MaskInput = "dd.MM.yyyy";
					band.Columns["MODDATE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
				}
			}

			// GUID is preferred because several rows can share a CHARCODE, and FindRowByCharCode
			// only matches rows without a GUID; with neither found, the first visible row is
			// taken.
			UltraGridRow row = null;
            if (!String.IsNullOrEmpty(guid))
			    row = FindRowByGUID(guid, false);
            else
                row = FindRowByCharCode(charCode, false);

			if (row != null)
				ActivateRow(row);
			else
			{
                if (gridTemplates.Rows.Count > 0)
                    ActivateRow(GetFirstRow());
            }

            // Called directly so the right-hand grids are refreshed even when no activation event
            // fires, as with an empty grid.
            ShowMainTmplSettings();
			// Set only at the end, so an exception earlier leaves it false and the next call loads
			// again.
			_DataLoaded = true;
		}

		/// <summary>
		/// Enables commands by state: add needs a main template with a CHARCODE, del and add_rec
		/// need a child row, edit_rec and del_rec need a field row, and save needs pending changes
		/// in either table; copy and print stay off while import and export are shown and on.
		/// </summary>
		public void UpdateMenu()
		{
			ToolBase menu;

			menu = Client.Globals.MainWindow.GetMenuItemByName("add");
			if (menu != null)
				menu.SharedProps.Enabled = (TmplRow != null && !TmplRow.IsCHARCODENull());

			menu = Client.Globals.MainWindow.GetMenuItemByName("del");
			if (menu != null)
				menu.SharedProps.Enabled = (ChildRow != null);

			menu = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
			if (menu != null)
				menu.SharedProps.Enabled = (ChildRow != null);

			menu = Client.Globals.MainWindow.GetMenuItemByName("edit_rec");
			if (menu != null)
				menu.SharedProps.Enabled = (FieldRow != null);

			menu = Client.Globals.MainWindow.GetMenuItemByName("del_rec");
			if (menu != null)
				menu.SharedProps.Enabled = (FieldRow != null);

			menu = Client.Globals.MainWindow.GetMenuItemByName("save");
			if (menu != null)
				menu.SharedProps.Enabled = (_Ds != null && (_Ds.RDFLDTRANSFER.GetChanges() != null || _Ds.RDFLDTRANSFERF.GetChanges() != null));

			menu = Client.Globals.MainWindow.GetMenuItemByName("copy");
			if (menu != null)
				menu.SharedProps.Enabled = false;

			menu = Client.Globals.MainWindow.GetMenuItemByName("print");
			if (menu != null)
				menu.SharedProps.Enabled = false;

			menu = Client.Globals.MainWindow.GetMenuItemByName("importAll");
			if (menu != null)
				menu.SharedProps.Enabled = menu.SharedProps.Visible = true;

			menu = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
			if (menu != null)
				menu.SharedProps.Enabled = menu.SharedProps.Visible = true;

			menu = Client.Globals.MainWindow.GetMenuItemByName("import");
			if (menu != null)
				menu.SharedProps.Enabled = menu.SharedProps.Visible = true;

			menu = Client.Globals.MainWindow.GetMenuItemByName("export");
			if (menu != null)
				menu.SharedProps.Enabled = menu.SharedProps.Visible = true;


			gridController.ActualizeFilterState();
		}

		/// <summary>
		/// Writes every stored transfer setting, not just the current template's, as DataSet XML
		/// into the chosen .fts file; the settings are fetched before the dialog opens.
		/// </summary>
		public void export_Execute(ToolBase tool)
		{
			string fileName;
			ZvitData.RdFldTransferDS _dsfld = ObjHelper.GetRTFTmpl.GetFldTransferSettinsgAll();

			using (SaveFileDialog sfd = new SaveFileDialog())
			{
				sfd.FileName = "fldtransfer" + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".fts";
				sfd.Filter = "(FTS files)|*.fts";
				if (sfd.ShowDialog() != DialogResult.OK)
					return;
				fileName = sfd.FileName;
			}
			_dsfld.WriteXml(fileName);
			MsgBox.Show("Налаштування сбережено у файл: \n" + fileName);
		}

		/// <summary>
		/// Reads a .fts file into a fresh dataset and saves only the settings whose main and child
		/// key pair does not yet exist on the server; the displayed settings are then reloaded.
		/// </summary>
		public void import_Execute(ToolBase tool)
		{
			ZvitData.RdFldTransferDS _dsfld = new ZvitData.RdFldTransferDS();

			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = "(FTS files)|*.fts";
				if (ofd.ShowDialog() != DialogResult.OK)
					return;
				_dsfld.ReadXml(ofd.FileName);
			}

			int countAdd = 0;
			// Matching rows are collected and deleted after the loop, since deleting while
			// enumerating Rows would break the enumeration.
			List<ZvitData.RdFldTransferDS.RDFLDTRANSFERRow> listDelChild = new List<ZvitData.RdFldTransferDS.RDFLDTRANSFERRow>();

			foreach (ZvitData.RdFldTransferDS.RDFLDTRANSFERRow row in _dsfld.RDFLDTRANSFER.Rows)
				if (ObjHelper.GetRTFTmpl.ExistFldTransferSettinsg(row.MAINCHARCODE,
					row.IsMAINOWNEDRPOUNull() ? null : row.MAINOWNEDRPOU,
					row.CHILDCHARCODE,
					row.IsCHILDOWNEDRPOUNull() ? null : row.CHILDOWNEDRPOU))
				{
					// Mapping rows of an existing setting are matched by PARENTID equal to CODE
					// and marked unchanged, so the save does not insert them.
					foreach (ZvitData.RdFldTransferDS.RDFLDTRANSFERFRow row2 in _dsfld.RDFLDTRANSFERF.Rows)
						if (row2.PARENTID == row.CODE)
							row2.AcceptChanges();

					listDelChild.Add(row);
				}
				else
					countAdd++;

			// Rows read from XML are in the Added state, so Delete removes them from the table
			// entirely instead of marking them for deletion.
			foreach (ZvitData.RdFldTransferDS.RDFLDTRANSFERRow row in listDelChild)
				row.Delete();

			// The message counts setting rows, not mapping rows; with none new, nothing is sent to
			// the server.
			if (countAdd > 0)
			{
				ObjHelper.GetRTFTmpl.SaveFldTransferSettinsg(_dsfld);
				MsgBox.Show("Імпортовано налаштувань: " + countAdd.ToString());
			}
			else 
				MsgBox.Show("Налаштування вже присутні");

			ShowMainTmplSettings();
		}

		/// <summary>
		/// Replaces the selection with the row as well as activating it, so the highlighted row is
		/// the one TmplRow reads.
		/// </summary>
		private void ActivateRow(UltraGridRow row)
		{
			gridTemplates.ActiveRow = row;
			gridTemplates.Selected.Rows.Clear();
			gridTemplates.Selected.Rows.Add(row);
		}

		private void ActivateChildRow(UltraGridRow row)
		{
			ugDocs.ActiveRow = row;
			ugDocs.Selected.Rows.Clear();
			ugDocs.Selected.Rows.Add(row);
		}

		/// <summary>
		/// With NeedClear true the found row is also activated; RefreshView passes false and
		/// activates the row itself.
		/// </summary>
		private UltraGridRow FindRowByCharCode(string CharCode, bool NeedClear)
		{
			UltraGridRow result = null;

			result = R_FindRow(gridTemplates.Rows, "CHARCODE", CharCode);

			if (result != null & NeedClear)
				ActivateRow(result);

			return result;
		}

		private UltraGridRow FindRowByGUID(string guid, bool NeedClear)
		{
			UltraGridRow result = null;

			result = R_FindRow(gridTemplates.Rows, "GUID", guid);

			if (result != null & NeedClear)
				ActivateRow(result);

			return result;
		}

		/// <summary>
		/// Depth-first search comparing values as strings; a hidden row is never returned, but its
		/// children are still searched. For CHARCODE only rows without a GUID match, so with two
		/// rows of CHARCODE X, one with GUID g, a search for X returns the row without a GUID and a
		/// search for g returns the other.
		/// </summary>
		private UltraGridRow R_FindRow(RowsCollection rowsCollection, string column, object val)
		{
			UltraGridRow result = null;

			foreach (UltraGridRow row in rowsCollection)
			{
				if (!row.Hidden)
                {
					if (row.Cells[column].Value != DBNull.Value && row.Cells[column].Value.ToString() == val.ToString())
                    {
						if (column == "CHARCODE" && row.Cells["GUID"].Value == DBNull.Value || column != "CHARCODE")
						    return row;
					}
				}
				if (row.ChildBands != null)
				{
					foreach (UltraGridChildBand childBand in row.ChildBands)
					{
						result = R_FindRow(childBand.Rows, column, val);
						if (result != null)
							return result;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// First non-hidden top-level row, or Rows[0] if all are hidden; the caller checks that the
		/// grid has rows.
		/// </summary>
		private UltraGridRow GetFirstRow()
        {
            foreach (UltraGridRow row in gridTemplates.Rows)
            {
                if (!row.Hidden)
                    return row;
            }
			return gridTemplates.Rows[0];
		}

        /// <summary>
        /// Activates the found row in ugDocs, which fires ugDocs_AfterRowActivate and so reloads
        /// the mappings.
        /// </summary>
        private UltraGridRow SelectChildRowByCode(int code)
		{
			UltraGridRow result = FindChildRowByCode(code);

			if (result != null)
				ActivateChildRow(result);

			return result;
		}

		/// <summary>
		/// Linear scan over the top-level rows of ugDocs; a row added by add_Execute has CODE -1
		/// until it is saved.
		/// </summary>
		private UltraGridRow FindChildRowByCode(int code)
		{
			UltraGridRow result = null;

			foreach (UltraGridRow row in ugDocs.Rows)
			{
				if (row.Cells["CODE"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CODE"].Value) == code)
				{
					result = row;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Opens a template from one of two sources: for NotUseRtf the form code is looked up from
		/// CHARCODE and opened as a report form, otherwise the RTF template is opened with the GUID
		/// resolved from CHARCODE and owner; callers dispose the returned data and keep only the
		/// VisualDocument.
		/// </summary>
		private ZTemplateImplData GetTemplate(string charCode, string ownerEdrpou, short tgr, out VisualDocument visualDocument)
        {
            ZTemplateImplData zTemplateData;

            if (tgr == (short)TypeGroupRtf.NotUseRtf)
            {
				int formCode = (int)ObjHelper.GetReps.GetFormCodeByCHARCODE(charCode);
				ObjHelper.GetReps.OpenTemplate(formCode, out zTemplateData, out visualDocument);
			}
            else
            {
                IRTFTmpl tmpl = ObjHelper.GetRTFTmpl;
                var zTemplDocData = tmpl.OpenRTFTemplate(charCode, Client.Globals.CurrentFirm, tmpl.GetGUIDByCharcodeAndOwnerEDRPOU(charCode, ownerEdrpou), Client.Globals.UserID, ownerEdrpou);
                zTemplateData = zTemplDocData;
                visualDocument = zTemplDocData.RtfDocTmpl;
            }

            return zTemplateData;
        }

        /// <summary>
        /// Returns the cached main template when CHARCODE and owner still match, treating null and
        /// empty owners as equal: a cached null owner against an empty one is kept, while a cached
        /// "123" against null forces a reload.
        /// </summary>
        private VisualDocument GetMainTemplate()
        {
            if (TmplRow == null || TmplRow.IsCHARCODENull())
                return null;

            string ownerEdrpou = TmplRow.IsOWNEREDRPOUNull() ? null : TmplRow.OWNEREDRPOU;
            if (MainTmpl != null)
            {
                if (_MainCharCode != TmplRow.CHARCODE)
                    MainTmpl = null;
                else if (!String.IsNullOrEmpty(_MainOwnerEDRPOU) || !String.IsNullOrEmpty(ownerEdrpou))
                {
                    if (_MainOwnerEDRPOU != ownerEdrpou)
                        MainTmpl = null;
                }
            }

            if (MainTmpl == null)
            {
                _MainCharCode = TmplRow.CHARCODE;
                _MainOwnerEDRPOU = ownerEdrpou;

                // CHARCODE prefixes from this list open through the report-form path in
                // GetTemplate; any other code opens as an RTF template.
                short tgr = (_MainCharCode.StartsWith("J1201") || _MainCharCode.StartsWith("F1201") ||
        			        _MainCharCode.StartsWith("J1203") || _MainCharCode.StartsWith("F1203") ||
                            _MainCharCode.StartsWith("J1211") || _MainCharCode.StartsWith("F1211") ||
                            _MainCharCode.StartsWith("J1211") || _MainCharCode.StartsWith("F1211")) ?
                                (short)TypeGroupRtf.NotUseRtf : (short)TypeGroupRtf.UseRtf;

                VisualDocument visualDocument;
                var zTemplateData = GetTemplate(TmplRow.CHARCODE, ownerEdrpou, tgr, out visualDocument);
                MainTmpl = visualDocument;
                zTemplateData.Dispose();
            }
			
            return MainTmpl;
        }

		/// <summary>
		/// Same caching as GetMainTemplate for the active child, except the template type comes
		/// from the stored CHILDTGR instead of a prefix check.
		/// </summary>
		private VisualDocument GetChildTemplate()
		{
			if (ChildRow == null || ChildRow.IsCHILDCHARCODENull())
				return null;

            string ownerEdrpou = ChildRow.IsCHILDOWNEDRPOUNull() ? null : ChildRow.CHILDOWNEDRPOU;
            if (ChildTmpl != null)
            {
                if (_ChildCharCode != ChildRow.CHILDCHARCODE)
                    ChildTmpl = null;
                else if (!String.IsNullOrEmpty(_ChildOwnerEDRPOU) || !String.IsNullOrEmpty(ownerEdrpou))
                {
                    if (_ChildOwnerEDRPOU != ownerEdrpou)
                        ChildTmpl = null;
                }
            }
			
            if (ChildTmpl == null)
            {
                _ChildCharCode = ChildRow.CHILDCHARCODE;
                _ChildOwnerEDRPOU = ownerEdrpou;

                VisualDocument visualDocument;
                var zTemplateData = GetTemplate(ChildRow.CHILDCHARCODE, ownerEdrpou, ChildRow.CHILDTGR, out visualDocument);
                ChildTmpl = visualDocument;
                zTemplateData.Dispose();
            }
            return ChildTmpl;
		}

		/// <summary>
		/// Returns false only when the user cancels; it returns true without saving when locked,
		/// when nothing changed, or on No, in which case the edits stay in _Ds until the next
		/// reload clears them. On Yes the server's dataset replaces _Ds and both grids are rebound,
		/// so earlier row references no longer belong to _Ds.
		/// </summary>
		private bool Save()
		{
			if (_SaveLock != 0)
				return true;

			if (_Ds.RDFLDTRANSFER.GetChanges() == null && _Ds.RDFLDTRANSFERF.GetChanges() == null)
				return true;

			DialogResult res = MsgBox.Show(
				"Зберегти зміни у налаштуванні?",
				MessageBoxButtons.YesNoCancel);

			if (res == DialogResult.Cancel)
				return false;

			if (res != DialogResult.Yes)
				return true;

			_Ds = ObjHelper.GetRFTmpl.SaveFldTransferSettinsg(_Ds);

			ugDocs.DataSource = _Ds.RDFLDTRANSFER;
			ugFields.DataSource = _Ds.RDFLDTRANSFERF;
			return true;
		}

		/// <summary>
		/// Saves or discards pending edits, lets the user pick a child template and adds an unsaved
		/// setting row for it, after checking that both templates are published, that the pair is
		/// not already configured, and after confirming when child and main are the same.
		/// </summary>
		public void add_Execute(ToolBase t)
		{
			if (TmplRow == null || TmplRow.IsCHARCODENull())
				return;

			if (!Save())
				return;

            // Templates with these CHARCODE prefixes do not need an OWNEREDRPOU; any other main
            // template must have one.
            bool rtfDoc = !(TmplRow.CHARCODE.StartsWith("J1201") || TmplRow.CHARCODE.StartsWith("F1201") ||
                            TmplRow.CHARCODE.StartsWith("J1203") || TmplRow.CHARCODE.StartsWith("F1203") ||
                            TmplRow.CHARCODE.StartsWith("J1211") || TmplRow.CHARCODE.StartsWith("F1211") ||
                            TmplRow.CHARCODE.StartsWith("J1211") || TmplRow.CHARCODE.StartsWith("F1211"));
            if (rtfDoc && TmplRow.IsOWNEREDRPOUNull())
            {
                MsgBox.Show("Для налаштування перенесення полів спочатку необхідно опублікувати шаблон");
                return;
            }
			
            using (FormRtfDocTemplate formRtf = FormRtfDocTemplate.GetRtfDocTmplForm(true))
			{
				if (formRtf != null)
				{
					// A null owner becomes empty so it compares equal to the picker's empty owner
					// string.
					string ownerEdrpou = TmplRow.IsOWNEREDRPOUNull() ? String.Empty : TmplRow.OWNEREDRPOU.ToString();
					if (CharCodeRtfDocTmpl == formRtf.CharCodeRtfDocTmpl && ownerEdrpou.Equals(formRtf.OwnerEDRPOURtfDocTmpl))
                    {
						if (MsgBox.Show("Вибраний дочірній шаблон є таким самим, як головний шаблон.\nВи впевнені, що бажаєте продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
							return;
					}

					// An existing child counts as a duplicate when CHILDCHARCODE matches and the
					// owners match, with a null stored owner matching an empty picked one.
					foreach (RdFldTransferDS.RDFLDTRANSFERRow row in _Ds.RDFLDTRANSFER)
						if (row.CHILDCHARCODE == formRtf.CharCodeRtfDocTmpl)
							if ((row.IsCHILDOWNEDRPOUNull() && string.IsNullOrEmpty(formRtf.OwnerEDRPOURtfDocTmpl) || !row.IsCHILDOWNEDRPOUNull() && row.CHILDOWNEDRPOU == formRtf.OwnerEDRPOURtfDocTmpl))
							{
								MsgBox.Show("Цей шаблон уже має налаштування!");
								UpdateMenu();
								return;
							}

					if (formRtf.IsTGR != (short)TypeGroupRtf.NotUseRtf && String.IsNullOrEmpty(formRtf.OwnerEDRPOURtfDocTmpl))
                    {
						MsgBox.Show("Для налаштування перенесення полів спочатку необхідно опублікувати шаблон");
						return;
					}

					// The new child starts with no mappings, so the mapping grid is emptied before
					// its row is added.
					_Ds.RDFLDTRANSFERF.Clear();

					RdFldTransferDS.RDFLDTRANSFERRow newRow;
					newRow = _Ds.RDFLDTRANSFER.NewRDFLDTRANSFERRow();
					newRow.CODE = -1;
					newRow.MAINCHARCODE = TmplRow.CHARCODE;
					if (!TmplRow.IsOWNEREDRPOUNull())
						newRow.MAINOWNEDRPOU = TmplRow.OWNEREDRPOU;
					// Entries under group row 90 of RefreshView are stored as NotUseRtf; every
					// other main template is stored as UseRtf.
					newRow.MAINTGR = (!TmplRow.IsGRPPARENTNull() && TmplRow.GRPPARENT == 90) ?
                            (short)TypeGroupRtf.NotUseRtf : (short)TypeGroupRtf.UseRtf;
					newRow.CHILDCHARCODE = formRtf.CharCodeRtfDocTmpl;
					if (!String.IsNullOrEmpty(formRtf.OwnerEDRPOURtfDocTmpl))
						newRow.CHILDOWNEDRPOU = formRtf.OwnerEDRPOURtfDocTmpl;
					newRow.CHILDNAME = formRtf.NameRtfDocTmpl;
					newRow.CHILDTGR = formRtf.IsTGR;
					_Ds.RDFLDTRANSFER.AddRDFLDTRANSFERRow(newRow);

					// Locked so the row switch inside SelectChildRowByCode does not prompt to save
					// the row just added; the finally block releases the lock even on an
					// exception.
					_SaveLock++;
					try
					{
						SelectChildRowByCode(newRow.CODE);
					}
					finally { _SaveLock--; }
				}
			}

			UpdateMenu();
		}

		/// <summary>
		/// Deletes the setting on the server at once by CODE, then removes it locally;
		/// AcceptChanges also drops any other pending local edits, and the first remaining child is
		/// then selected.
		/// </summary>
		public void del_Execute(ToolBase t)
		{
			RdFldTransferDS.RDFLDTRANSFERRow row = ChildRow;
			if (row == null)
				return;

			if (MsgBox.Show("Видалити налаштування для документа " + row.CHILDCHARCODE + " " + (row.IsCHILDNAMENull() ? "" : row.CHILDNAME), MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;

			ObjHelper.GetRTFTmpl.DelFldTransferSettinsg(row.CODE);
			_Ds.RDFLDTRANSFER.RemoveRDFLDTRANSFERRow(row);
			_Ds.RDFLDTRANSFERF.Clear();
			_Ds.AcceptChanges();
			if (_Ds.RDFLDTRANSFER.Count > 0)
				SelectChildRowByCode(_Ds.RDFLDTRANSFER[0].CODE);
			else
				UpdateMenu();
		}

		/// <summary>
		/// True only when neither the child nor the main template is one of the form kinds tested
		/// through NaklFunction; for those kinds the auto-fill offer is skipped.
		/// </summary>
		private bool AutoFillFields()
        {
			return !NaklFunction.IsPNForm(ChildRow.CHILDCHARCODE) && !NaklFunction.IsPNForm(TmplRow.CHARCODE) &&
                   !NaklFunction.IsD2Form(ChildRow.CHILDCHARCODE) && !NaklFunction.IsD2Form(TmplRow.CHARCODE) &&
                   !NaklFunction.IsFuelExciseInvoice(ChildRow.CHILDCHARCODE) && !NaklFunction.IsFuelExciseInvoice(TmplRow.CHARCODE) &&
                   !NaklFunction.IsFuelExciseUpdate(ChildRow.CHILDCHARCODE) && !NaklFunction.IsFuelExciseUpdate(TmplRow.CHARCODE) &&
                   !NaklFunction.IsAlcoExciseInvoice(ChildRow.CHILDCHARCODE) && !NaklFunction.IsAlcoExciseInvoice(TmplRow.CHARCODE) &&
                   !NaklFunction.IsAlcoExciseUpdate(ChildRow.CHILDCHARCODE) && !NaklFunction.IsAlcoExciseUpdate(TmplRow.CHARCODE);
        }

		/// <summary>
		/// With no mappings yet and auto-fill allowed, it offers to map each main-template property
		/// to a child field of the same name; otherwise, or on No, it opens the mapping dialog and
		/// appends the chosen pair.
		/// </summary>
		public void add_rec_Execute(ToolBase t)
		{
			// These locals hide the MainTmpl and ChildTmpl properties; the getters cache the
			// documents, so they must not be disposed here.
			VisualDocument MainTmpl = GetMainTemplate();
			VisualDocument ChildTmpl = GetChildTemplate();

			if (MainTmpl == null || ChildTmpl == null)
			{
				MsgBox.Show("Оберіть налаштування!");
				return;
			}

			if (_Ds.RDFLDTRANSFERF == null || _Ds.RDFLDTRANSFERF.Count == 0)
            {
                if (AutoFillFields() && MsgBox.Show("Заповнити шаблон " + ChildRow.CHILDCHARCODE + " - " + ChildRow.CHILDNAME + " полями шаблону " + TmplRow.CHARCODE + " - " + TmplRow.NAME + "?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
				{
					// New rows take negative codes below the smallest existing one, so they never
					// clash with saved codes: existing codes -1 and -3 give id -3, and the next
					// new rows get -4 and -5; with only non-negative codes the first gets -1.
					int id = 0;
					foreach (RdFldTransferDS.RDFLDTRANSFERFRow row in _Ds.RDFLDTRANSFERF)
						if (row.RowState != System.Data.DataRowState.Deleted
							&& row.CODE < id)
						{
							id = row.CODE;
						}

					foreach (PropertyInfo prop in MainTmpl.Properties)
					{
						// A PERSONAL_DATA property is expanded into one mapping per entry of its
						// PropertyTable instead of one for the property itself.
						if (prop.Type == TypeProperty.PERSONAL_DATA)
						{
							foreach (PropertyInfo personalProp in prop.PropertyTable)
							{
								RdFldTransferDS.RDFLDTRANSFERFRow row = _Ds.RDFLDTRANSFERF.NewRDFLDTRANSFERFRow();
								row.CODE = --id;
								row.PARENTID = ChildRow.CODE;
								row.MAINFLD = personalProp.Name;
								row.MAINFLDDESC = personalProp.Description;
								row.CHILDFLD = personalProp.Name;
								row.CHILDFLDDESC = personalProp.Description;
								_Ds.RDFLDTRANSFERF.AddRDFLDTRANSFERFRow(row);
							}
						}
						else
						{
							RdFldTransferDS.RDFLDTRANSFERFRow row = _Ds.RDFLDTRANSFERF.NewRDFLDTRANSFERFRow();
							row.CODE = --id;
							row.PARENTID = ChildRow.CODE;
							row.MAINFLD = prop.Name;
							row.MAINFLDDESC = prop.Description;
							row.CHILDFLD = prop.Name;
							row.CHILDFLDDESC = prop.Description;
							_Ds.RDFLDTRANSFERF.AddRDFLDTRANSFERFRow(row);
						}
					}
					UpdateMenu();
					return;
				}
			}

			using (FormRtfFromDocSetting frm = new FormRtfFromDocSetting(
				MainTmpl,
				null,
				null,
				ChildTmpl,
				null,
				null,
				_Ds.RDFLDTRANSFERF))
			{
				object waitObj = null;
				try
				{
					// Pending UI messages are processed before the wait screen shows, and the
					// finally block hides it even if the dialog throws.
					Application.DoEvents();
					waitObj = Client.Globals.MainWindow.ShowWaitScreen();

					if (frm.ShowDialog(this) == DialogResult.OK)
					{
						int id = 0;
						foreach (RdFldTransferDS.RDFLDTRANSFERFRow row in _Ds.RDFLDTRANSFERF)
							if (row.RowState != System.Data.DataRowState.Deleted
								&& row.CODE < id)
							{
								id = row.CODE;
							}
						{
							RdFldTransferDS.RDFLDTRANSFERFRow row = _Ds.RDFLDTRANSFERF.NewRDFLDTRANSFERFRow();
							// Same negative numbering as the auto-fill branch: one below the
							// smallest existing code, or -1 if none is negative.
							row.CODE = id - 1;
							row.PARENTID = ChildRow.CODE;
							row.MAINFLD = frm.MainFld;
							row.MAINFLDDESC = frm.MainFldDesc;
							row.CHILDFLD = frm.ChildFld;
							row.CHILDFLDDESC = frm.ChildFldDesc;
							_Ds.RDFLDTRANSFERF.AddRDFLDTRANSFERFRow(row);
							UpdateMenu();
						}
					}
				}
				finally
				{
					if (waitObj != null)
						Client.Globals.MainWindow.HideWait(waitObj);
				}
			}
		}

		/// <summary>
		/// Opens the mapping dialog prefilled with the active pair and writes the result back into
		/// that row; the change stays pending until Save.
		/// </summary>
		public void edit_rec_Execute(ToolBase t)
		{
			VisualDocument MainTmpl = GetMainTemplate();
			VisualDocument ChildTmpl = GetChildTemplate();

			object waitObj = null;

			if (MainTmpl == null || ChildTmpl == null || FieldRow == null)
			{
				MsgBox.Show("Оберіть налаштування!");
				return;
			}

			using (FormRtfFromDocSetting frm = new FormRtfFromDocSetting(
				MainTmpl,
				FieldRow.MAINFLD,
				FieldRow.MAINFLDDESC,
				ChildTmpl,
				FieldRow.CHILDFLD,
				FieldRow.CHILDFLDDESC,
				_Ds.RDFLDTRANSFERF))
			{
				try
				{
					Application.DoEvents();
					waitObj = Client.Globals.MainWindow.ShowWaitScreen();

					if (frm.ShowDialog(this) == DialogResult.OK)
					{
						FieldRow.MAINFLD = frm.MainFld;
						FieldRow.MAINFLDDESC = frm.MainFldDesc;
						FieldRow.CHILDFLD = frm.ChildFld;
						FieldRow.CHILDFLDDESC = frm.ChildFldDesc;
						UpdateMenu();
					}
				}
				finally
				{
					if (waitObj != null)
						Client.Globals.MainWindow.HideWait(waitObj);
				}
			}
		}

		/// <summary>
		/// After confirmation the row is marked deleted in _Ds, or dropped outright if it was never
		/// saved; the server is updated only by Save.
		/// </summary>
		public void del_rec_Execute(ToolBase t)
		{
			if (FieldRow != null)
			{
				if (MsgBox.Show("Видалити налаштування для полів " + FieldRow.MAINFLD + " -> " + FieldRow.CHILDFLD,
					MessageBoxButtons.YesNo) != DialogResult.Yes)
					return;

				FieldRow.Delete();
				UpdateMenu();
			}
		}

		/// <summary>
		/// Save still asks for confirmation; UpdateMenu then refreshes the save command's state.
		/// </summary>
		public void save_Execute(ToolBase t)
		{
			if (_Ds != null)
			{
				Save();
				UpdateMenu();
			}
		}

		/// <summary>
		/// Returning Cancel from the prompt keeps the current template active; Yes or No lets the
		/// switch go ahead, and the reload that follows drops any edits not saved.
		/// </summary>
		private void gridTemplates_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			e.Cancel = !Save();
		}

		private void ugDocs_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			e.Cancel = !Save();
		}

		private void ugFields_AfterRowActivate(object sender, EventArgs e)
		{
			UpdateMenu();
		}

		#region ITabUserControl2 Members

		/// <summary>
		/// While a menu is open, commands of a grid without focus are disabled, as are save, import
		/// and export; AfterCloseUpPopup restores them through UpdateMenu.
		/// </summary>
		public void BeforeDropDownPopup()
		{
			IMainWindow wnd = Client.Globals.MainWindow;

			if (!ugDocs.Focused)
			{
				wnd.GetMenuItemByName("add").SharedProps.Enabled = false;
				wnd.GetMenuItemByName("del").SharedProps.Enabled = false;
			}
			if (!ugFields.Focused)
			{
				wnd.GetMenuItemByName("add_rec").SharedProps.Enabled = false;
				wnd.GetMenuItemByName("edit_rec").SharedProps.Enabled = false;
				wnd.GetMenuItemByName("del_rec").SharedProps.Enabled = false;
			}
			wnd.GetMenuItemByName("save").SharedProps.Enabled = false;
			wnd.GetMenuItemByName("import").SharedProps.Enabled = false;
			wnd.GetMenuItemByName("export").SharedProps.Enabled = false;
		}

		public void AfterCloseUpPopup()
		{
			UpdateMenu();
		}

		#endregion
		#region ICustomToolCaption Members

		/// <summary>
		/// Relabels the window's shared toolbar commands with this tab's meanings.
		/// </summary>
		public void ChangeToolsCaption()
		{
			IMainWindow wnd = Client.Globals.MainWindow;

			wnd.SetMenuItemCaption("add", "Додати дочірній шаблон");
			wnd.SetMenuItemCaption("del", "Видалити дочірній шаблон");
			wnd.SetMenuItemCaption("add_rec", "Додати відповідність полів");
			wnd.SetMenuItemCaption("edit_rec", "Редагувати відповідність полів");
			wnd.SetMenuItemCaption("del_rec", "Видалити відповідність полів");
			wnd.SetMenuItemCaption("import", "Імпорт налаштувань");
			wnd.SetMenuItemCaption("export", "Експорт налаштувань");
		}
		#endregion

		private void ugDocs_Enter(object sender, EventArgs e)
		{
			UpdateMenu();
		}

		private void ugFields_Enter(object sender, EventArgs e)
		{
			UpdateMenu();
		}

        /// <summary>
        /// Rows with children are expanded and others lose the expansion indicator; rows without a
        /// CHARCODE are bolded, and band-0 rows with GRPPARENT set are hidden so these entries show
        /// only inside their group.
        /// </summary>
        private void gridTemplates_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.HasChild())
                e.Row.ExpandAll();
            else
                e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;

			if (e.Row.Cells["CHARCODE"].Value == DBNull.Value)
				e.Row.Cells["NAME"].Appearance.FontData.Bold = DefaultableBoolean.True;

			if (e.Row.Band.Index == 0 && e.Row.Cells["GRPPARENT"].Value != DBNull.Value)
				e.Row.Hidden = true;
        }

        private void gridTemplates_AfterRowActivate(object sender, EventArgs e)
        {
            ShowMainTmplSettings();
        }

		private void ugDocs_AfterRowActivate(object sender, EventArgs e)
		{
			ShowChildTmplSettings();
		}

		/// <summary>
		/// With no usable main template it empties both tables; otherwise it replaces the child
		/// list with the server's settings for CHARCODE and owner, then loads the mappings of the
		/// active child. AcceptChanges keeps the loaded rows from counting as pending changes.
		/// </summary>
		private void ShowMainTmplSettings()
		{
			IRTFTmpl tmpl = ObjHelper.GetRTFTmpl;

			ZvitData.RTFTmplDS.RDTEMPLATERSTRow templateRow = TmplRow;
			if (templateRow == null || templateRow.IsCHARCODENull())
			{
				_Ds.RDFLDTRANSFER.Clear();
				_Ds.RDFLDTRANSFERF.Clear();
				_Ds.AcceptChanges();
				UpdateMenu();
				return;
			}

			ZvitData.RdFldTransferDS dsRtfDocsInFlds = tmpl.GetFldTransferSettinsgChilds(templateRow.CHARCODE, templateRow.IsOWNEREDRPOUNull() ? null : templateRow.OWNEREDRPOU);
			_Ds.RDFLDTRANSFER.Clear();
			_Ds.RDFLDTRANSFERF.Clear();
			_Ds.RDFLDTRANSFER.Merge(dsRtfDocsInFlds.RDFLDTRANSFER);
			_Ds.AcceptChanges();
			ShowChildTmplSettings();
		}

		/// <summary>
		/// Clears the mappings first so those of another child are never shown, then loads those
		/// for the main and child key pair and activates the first row.
		/// </summary>
		private void ShowChildTmplSettings()
		{
			IRTFTmpl tmpl = ObjHelper.GetRTFTmpl;

			ZvitData.RTFTmplDS.RDTEMPLATERSTRow templateRow = TmplRow;
			ZvitData.RdFldTransferDS.RDFLDTRANSFERRow childRow = ChildRow;

			_Ds.RDFLDTRANSFERF.Clear();

			if (templateRow == null || childRow == null || templateRow.IsCHARCODENull() || childRow.IsCHILDCHARCODENull())
			{
				UpdateMenu();
				return;
			}

			ZvitData.RdFldTransferDS dsRtfDocsInFlds = tmpl.GetFldTransferSettinsg(
				templateRow.CHARCODE, templateRow.IsOWNEREDRPOUNull() ? null : templateRow.OWNEREDRPOU, childRow.CHILDCHARCODE, childRow.IsCHILDOWNEDRPOUNull() ? null : childRow.CHILDOWNEDRPOU);
			_Ds.RDFLDTRANSFERF.Merge(dsRtfDocsInFlds.RDFLDTRANSFERF);
			_Ds.RDFLDTRANSFERF.AcceptChanges();
			if (ugFields.Rows.Count > 0)
			{
				ugFields.Rows[0].Selected = true;
				ugFields.Rows[0].Activate();
			}

			UpdateMenu();
		}

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: ugDocs and ugFields disallow adding, deleting and editing, so every
		/// change goes through the command handlers; their design-time binding sources are replaced
		/// in the constructor by the _Ds tables.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDFLDTRANSFERF", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARENTID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MAINFLD", -1, null, 1142693766, 0, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MAINFLDDESC", -1, null, 1142693766, 1, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHILDFLD", -1, null, 1142693767, 0, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHILDFLDDESC", -1, null, 1142693767, 1, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Гловний документ", 1142693766);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Дочірній документ", 1142693767);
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
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDFLDTRANSFER", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MAINCHARCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MAINOWNEDRPOU");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHILDCHARCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHILDOWNEDRPOU");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHILDNAME");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.ugFields = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bsFields = new System.Windows.Forms.BindingSource(this.components);
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
			this.pnlLeft = new ZvitClientInterface.ZvitColorPanel();
			this.gridTemplates = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.lblNav = new Infragistics.Win.Misc.UltraLabel();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugFields)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsFields)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
			this.pnlLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
			this.tableLayoutPanel1.Controls.Add(this.ugFields, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.ultraLabel2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.ultraLabel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.ugDocs, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(200, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(717, 694);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// ugFields
			// 
			this.ugFields.DataSource = this.bsFields;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugFields.DisplayLayout.Appearance = appearance1;
			this.ugFields.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 68;
			ultraGridColumn2.Header.Caption = "Назва поля";
			ultraGridColumn2.Width = 127;
			ultraGridColumn3.Header.Caption = "Опис";
			ultraGridColumn3.Width = 103;
			ultraGridColumn4.Header.Caption = "Назва поля";
			ultraGridColumn4.Width = 148;
			ultraGridColumn5.Header.Caption = "Опис";
			ultraGridColumn5.Width = 116;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.Width = 48;
			ultraGridBand1.Columns.AddRange(new object[] {
			ultraGridColumn1,
			ultraGridColumn2,
			ultraGridColumn3,
			ultraGridColumn4,
			ultraGridColumn5,
			ultraGridColumn6});
			ultraGridGroup1.Header.Caption = "Поля головного шаблону";
			ultraGridGroup1.Key = "Гловний документ";
			ultraGridGroup2.Header.Caption = "Поля дочірнього шаблону";
			ultraGridGroup2.Key = "Дочірній документ";
			ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
			ultraGridGroup1,
			ultraGridGroup2});
			this.ugFields.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugFields.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugFields.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ugFields.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugFields.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ugFields.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugFields.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ugFields.DisplayLayout.MaxColScrollRegions = 1;
			this.ugFields.DisplayLayout.MaxRowScrollRegions = 1;
			this.ugFields.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.ugFields.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugFields.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugFields.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ugFields.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugFields.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugFields.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugFields.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugFields.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ugFields.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugFields.DisplayLayout.Override.CellAppearance = appearance8;
			this.ugFields.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugFields.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ugFields.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.ugFields.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ugFields.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugFields.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ugFields.DisplayLayout.Override.RowAppearance = appearance11;
			this.ugFields.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugFields.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugFields.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugFields.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugFields.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ugFields.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugFields.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugFields.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ugFields.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugFields.Location = new System.Drawing.Point(218, 33);
			this.ugFields.Name = "ugFields";
			this.ugFields.Size = new System.Drawing.Size(496, 658);
			this.ugFields.TabIndex = 4;
			this.ugFields.Text = "ultraGrid2";
			this.ugFields.AfterRowActivate += new System.EventHandler(this.ugFields_AfterRowActivate);
			this.ugFields.Enter += new System.EventHandler(this.ugFields_Enter);
			// 
			// bsFields
			// 
			this.bsFields.DataMember = "RDFLDTRANSFERF";
			this.bsFields.DataSource = typeof(ZvitData.RdFldTransferDS);
			// 
			// ultraLabel2
			// 
			appearance13.TextVAlignAsString = "Middle";
			this.ultraLabel2.Appearance = appearance13;
			this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraLabel2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraLabel2.Location = new System.Drawing.Point(218, 9);
			this.ultraLabel2.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(496, 18);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Відповідність налаштувань переносу полів";
			this.ultraLabel2.UseAppStyling = false;
			// 
			// ultraLabel1
			// 
			appearance14.TextVAlignAsString = "Middle";
			this.ultraLabel1.Appearance = appearance14;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraLabel1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraLabel1.Location = new System.Drawing.Point(3, 9);
			this.ultraLabel1.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(209, 18);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Перелік дочірніх шаблонів";
			this.ultraLabel1.UseAppStyling = false;
			// 
			// ugDocs
			// 
			this.ugDocs.DataSource = this.bsDocs;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugDocs.DisplayLayout.Appearance = appearance15;
			this.ugDocs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn7.Header.VisiblePosition = 0;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn8.Header.VisiblePosition = 2;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn9.Header.VisiblePosition = 4;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.Header.Caption = "Код";
			ultraGridColumn10.Header.VisiblePosition = 1;
			ultraGridColumn10.Width = 98;
			ultraGridColumn11.Header.Caption = "Власник";
			ultraGridColumn11.Header.VisiblePosition = 3;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn11.Width = 72;
			ultraGridColumn12.Header.Caption = "Найменування";
			ultraGridColumn12.Header.VisiblePosition = 5;
			ultraGridColumn12.Width = 109;
			ultraGridBand2.Columns.AddRange(new object[] {
			ultraGridColumn7,
			ultraGridColumn8,
			ultraGridColumn9,
			ultraGridColumn10,
			ultraGridColumn11,
			ultraGridColumn12});
			this.ugDocs.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ugDocs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugDocs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance16.BorderColor = System.Drawing.SystemColors.Window;
			this.ugDocs.DisplayLayout.GroupByBox.Appearance = appearance16;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugDocs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
			this.ugDocs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance18.BackColor2 = System.Drawing.SystemColors.Control;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugDocs.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
			this.ugDocs.DisplayLayout.MaxColScrollRegions = 1;
			this.ugDocs.DisplayLayout.MaxRowScrollRegions = 1;
			this.ugDocs.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.ugDocs.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			appearance19.BackColor = System.Drawing.SystemColors.Window;
			appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugDocs.DisplayLayout.Override.ActiveCellAppearance = appearance19;
			appearance20.BackColor = System.Drawing.SystemColors.Highlight;
			appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugDocs.DisplayLayout.Override.ActiveRowAppearance = appearance20;
			this.ugDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugDocs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance21.BackColor = System.Drawing.SystemColors.Window;
			this.ugDocs.DisplayLayout.Override.CardAreaAppearance = appearance21;
			appearance22.BorderColor = System.Drawing.Color.Silver;
			appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugDocs.DisplayLayout.Override.CellAppearance = appearance22;
			this.ugDocs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugDocs.DisplayLayout.Override.CellPadding = 0;
			appearance23.BackColor = System.Drawing.SystemColors.Control;
			appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance23.BorderColor = System.Drawing.SystemColors.Window;
			this.ugDocs.DisplayLayout.Override.GroupByRowAppearance = appearance23;
			appearance24.TextHAlignAsString = "Left";
			this.ugDocs.DisplayLayout.Override.HeaderAppearance = appearance24;
			this.ugDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugDocs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance25.BackColor = System.Drawing.SystemColors.Window;
			appearance25.BorderColor = System.Drawing.Color.Silver;
			this.ugDocs.DisplayLayout.Override.RowAppearance = appearance25;
			this.ugDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocs.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugDocs.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugDocs.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugDocs.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
			this.ugDocs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugDocs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugDocs.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugDocs.Location = new System.Drawing.Point(3, 33);
			this.ugDocs.Name = "ugDocs";
			this.ugDocs.Size = new System.Drawing.Size(209, 658);
			this.ugDocs.TabIndex = 3;
			this.ugDocs.Text = "ultraGrid2";
			this.ugDocs.AfterRowActivate += new System.EventHandler(this.ugDocs_AfterRowActivate);
			this.ugDocs.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugDocs_BeforeRowDeactivate);
			this.ugDocs.Enter += new System.EventHandler(this.ugDocs_Enter);
			// 
			// bsDocs
			// 
			this.bsDocs.DataMember = "RDFLDTRANSFER";
			this.bsDocs.DataSource = typeof(ZvitData.RdFldTransferDS);
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.gridTemplates);
			this.pnlLeft.Controls.Add(this.lblNav);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Padding = new System.Windows.Forms.Padding(6);
			this.pnlLeft.Size = new System.Drawing.Size(200, 694);
			this.pnlLeft.TabIndex = 0;
			// 
			// gridTemplates
			// 
			appearance27.BackColor = System.Drawing.SystemColors.Window;
			appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gridTemplates.DisplayLayout.Appearance = appearance27;
			this.gridTemplates.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridTemplates.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance28.BorderColor = System.Drawing.SystemColors.Window;
			this.gridTemplates.DisplayLayout.GroupByBox.Appearance = appearance28;
			appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridTemplates.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
			this.gridTemplates.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance30.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance30.BackColor2 = System.Drawing.SystemColors.Control;
			appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridTemplates.DisplayLayout.GroupByBox.PromptAppearance = appearance30;
			this.gridTemplates.DisplayLayout.MaxColScrollRegions = 1;
			this.gridTemplates.DisplayLayout.MaxRowScrollRegions = 1;
			appearance31.BackColor = System.Drawing.SystemColors.Window;
			appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridTemplates.DisplayLayout.Override.ActiveCellAppearance = appearance31;
			appearance32.BackColor = System.Drawing.SystemColors.Highlight;
			appearance32.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridTemplates.DisplayLayout.Override.ActiveRowAppearance = appearance32;
			this.gridTemplates.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridTemplates.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridTemplates.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance33.BackColor = System.Drawing.SystemColors.Window;
			this.gridTemplates.DisplayLayout.Override.CardAreaAppearance = appearance33;
			appearance34.BorderColor = System.Drawing.Color.Silver;
			appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gridTemplates.DisplayLayout.Override.CellAppearance = appearance34;
			this.gridTemplates.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridTemplates.DisplayLayout.Override.CellPadding = 0;
			appearance35.BackColor = System.Drawing.SystemColors.Control;
			appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance35.BorderColor = System.Drawing.SystemColors.Window;
			this.gridTemplates.DisplayLayout.Override.GroupByRowAppearance = appearance35;
			appearance36.TextHAlignAsString = "Left";
			this.gridTemplates.DisplayLayout.Override.HeaderAppearance = appearance36;
			this.gridTemplates.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridTemplates.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance37.BackColor = System.Drawing.SystemColors.Window;
			appearance37.BorderColor = System.Drawing.Color.Silver;
			this.gridTemplates.DisplayLayout.Override.RowAppearance = appearance37;
			this.gridTemplates.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridTemplates.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
			this.gridTemplates.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridTemplates.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridTemplates.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.gridTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridTemplates.Location = new System.Drawing.Point(6, 34);
			this.gridTemplates.Name = "gridTemplates";
			this.gridTemplates.Size = new System.Drawing.Size(188, 654);
			this.gridTemplates.TabIndex = 9;
			this.gridTemplates.Text = "ultraGrid1";
			this.gridTemplates.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridTemplates_InitializeRow);
			this.gridTemplates.AfterRowActivate += new System.EventHandler(this.gridTemplates_AfterRowActivate);
			this.gridTemplates.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.gridTemplates_BeforeRowDeactivate);
			// 
			// lblNav
			// 
			appearance39.TextVAlignAsString = "Middle";
			this.lblNav.Appearance = appearance39;
			this.lblNav.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblNav.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblNav.Location = new System.Drawing.Point(6, 6);
			this.lblNav.Name = "lblNav";
			this.lblNav.Size = new System.Drawing.Size(188, 28);
			this.lblNav.TabIndex = 8;
			this.lblNav.Text = "Головний шаблон";
			this.lblNav.UseAppStyling = false;
			// 
			// UCRtfFromDocSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.pnlLeft);
			this.Name = "UCRtfFromDocSettings";
			this.Size = new System.Drawing.Size(917, 694);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugFields)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsFields)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
			this.pnlLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}

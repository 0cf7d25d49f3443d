/*
 * Lets the user edit, for the current firm, which report forms each department submits and by what
 * deadlines, using two grids that a navigation list switches between. Run finds or creates the one
 * instance in the main window, and RefreshView loads data only on first display; after that,
 * activating a list item reloads the chosen view through InternalRefreshView. Cell edits, adding
 * and deleting all set a shared modified flag. CloseQuery and the list's activating handler check
 * that flag to offer a save before the user leaves or switches view. Saving sends the visible
 * grid's bound table to the department service and clears the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using ZvitData;
using MELVILIA.Config;
using ZvitClientInterface;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;

namespace EvreTix.Corp
{
    public class UCDeptTermSet : UserControl, ITabUserControl
    {

        /// <summary>
        /// The values match the list item keys "1" and "2", which CurNavFilter turns into this enum
        /// with Enum.Parse.
        /// </summary>
        enum NavFilter { Reps = 1, Dates=2}

        /// <summary>
        /// While this counter is nonzero, InternalRefreshView does nothing; the constructor holds
        /// it so that selecting the first list item during setup loads no data.
        /// </summary>
        int _LockRefresh = 0;
        /// <summary>
        /// Set until the first RefreshView, so data is loaded from there only once.
        /// </summary>
        bool _FirstStart = true;
        /// <summary>
        /// Set by cell edits and by add or delete, and cleared by save or by a "No" answer in
        /// CloseQuery.
        /// </summary>
        bool _Modified = false;
        Color _BackColor;

        private Infragistics.Win.UltraWinGrid.UltraGrid grReps;
        private Infragistics.Win.UltraWinListView.UltraListView lvNav;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grTerm;
        private System.Windows.Forms.Panel panelClient;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel;
        private ZvitClientInterface.ZvitColorPanel pnlNav;
        private System.ComponentModel.IContainer components;

        public UCDeptTermSet()
        {
            _LockRefresh++;
            InitializeComponent();
            _BackColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(SubSystems.NONE);
            zvitColorLabel.Appearance.BackColor = _BackColor;
            ultraLabel1.Appearance.BackColor = _BackColor;
            pnlNav.BackColor = _BackColor;
            pnlNav.Width = ZvitClientInterface.Client.Globals.MainWindow.GetLeftPartWidth();

            // One mapping object is added to both grids so that Return enters edit mode, except
            // while Ctrl, Alt or Shift is held.
            GridKeyActionMapping mapping = new GridKeyActionMapping(System.Windows.Forms.Keys.Return, UltraGridAction.EnterEditMode, 0, UltraGridState.AddRow, SpecialKeys.Control | SpecialKeys.Alt | SpecialKeys.Shift, SpecialKeys.None);
            grTerm.KeyActionMappings.Add(mapping);
            grReps.KeyActionMappings.Add(mapping);

            // Makes the reports view (key "1") the starting view; any activation event raised here
            // is ignored because the refresh lock is still held.
            lvNav.SelectedItems.Add(lvNav.Items[0]);
            lvNav.ActiveItem = lvNav.Items[0];
            _LockRefresh--;
        }

        /// <summary>
        /// Opens the single settings tab, reusing an existing instance when there is one; otherwise
        /// it creates, links, activates and colours a new one.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UCDeptTermSet ctrl = null;
            foreach (UserControl cc in w.TabUserControls)
            {
                Control c = cc;
                // Checks the control itself and then each parent, so an instance hosted inside a
                // wrapper control is still found.
                do
                {
                    if (c is UCDeptTermSet)
                    {
                        ctrl = c as UCDeptTermSet;
                        break;
                    }
                    c = c.Parent;
                }
                while (c != null);
                if (ctrl != null)
                    break;
            }
            if (ctrl == null)
            {
                ctrl = new UCDeptTermSet();
                w.LinkControl(ctrl);
            }
            w.ActivateControl(ctrl);
            w.ApplySubSysSubColor(SubSystems.NONE, ctrl);
        }

        /// <summary>
        /// Returns false only on Cancel. "Yes" saves whichever view is visible, and "No" clears the
        /// flag without reloading, so the edited data stays in the grid.
        /// </summary>
        public bool CloseQuery()
        {
            // Commits a pending term edit first; its CellChange can set the modified flag before
            // that flag is checked.
            grTerm.PerformAction(UltraGridAction.ExitEditMode);
            if (_Modified)
            {
                DialogResult res = MsgBox.Show("Налаштування було змінено. Зберегти зміни?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return false;
                if (res == DialogResult.Yes)
                    save_Execute(null);
                else
                    _Modified = false;
            }
            return true;
        }

        /// <summary>
        /// The setter ignores its value; the caption is fixed.
        /// </summary>
        public string Caption { get { return "Налаштування звітності філій"; } set { } }

        /// <summary>
        /// Only the first call loads data; later loads come from activating items in the navigation
        /// list.
        /// </summary>
        public void RefreshView()
        {
            if (_FirstStart)
            {
                InternalRefreshView();
                _FirstStart = false;
            }
        }

        /// <summary>
        /// Loads the current firm's table for the selected view, fills the client area with that
        /// grid, hides the other grid and applies the view's column setup. The add and delete menu
        /// items are enabled only in the reports view, because add_Execute and del_Execute act only
        /// there.
        /// </summary>
        void InternalRefreshView()
        {
            if (_LockRefresh != 0)
                return;
            DataTable dt;
            ICorpDept corpDept = MELVILIAEnvironment.GetObject<ICorpDept>();
            ToolBase tbtn;
            if (CurNavFilter == NavFilter.Reps)
            {
                dt = corpDept.GetDeptsForms(Client.Globals.CurrentFirm);
                grReps.Visible = true;
                grTerm.Visible = false;
                grReps.Dock = DockStyle.Fill;
                grReps.BringToFront();
                grReps.DataSource = dt;
                SetupGridReportToDept();
                tbtn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add");
                if (tbtn != null)
                    tbtn.SharedProps.Enabled = true;
                tbtn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del");
                if (tbtn != null)
                    tbtn.SharedProps.Enabled = true;
            }
            else
            {
                dt = corpDept.GetDeptsTerm(Client.Globals.CurrentFirm);
                grTerm.Visible = true;
                grReps.Visible = false;
                grTerm.Dock = DockStyle.Fill;
                grTerm.BringToFront();
                grTerm.DataSource = dt;
                SetupGridReportTerm();
                tbtn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add");
                if (tbtn != null)
                    tbtn.SharedProps.Enabled = false;
                tbtn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del");
                if (tbtn != null)
                    tbtn.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the template picker at 1 January of the current year with no period type, limited
        /// to the reports and corp-pack subsystems; only the chosen form code is used.
        /// </summary>
        bool SelectTemplate(out int formCode)
        {
            DateTime date = new DateTime(DateTime.Now.Year, 1, 1);
            EPeriodType perType = EPeriodType.None;
            if (FormSelectReport.CallFormSelectTemplate(-1, ref date, ref perType, out formCode, SubSystems.REPORTS|SubSystems.CORPPACK, false))
                return true;
            return false;
        }

        /// <summary>
        /// Sets each form column's header and cell tooltips to its form name, with names cached by
        /// form code. A key such as "D_12" or "CC12" gives code 12, and columns with any other key
        /// shape are skipped. A missing form or an empty NAME gives an empty tooltip.
        /// </summary>
        void SetupCellsTooltip(UltraGrid grid)
        {
            Dictionary<int, string> reportFormNames = new Dictionary<int,string>();
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            string[] spl;
            int FormCode;
            string sFormName;
            DataTable dtInfo;
            int i, k;
            foreach (UltraGridColumn c in grid.DisplayLayout.Bands[0].Columns)
            {
                spl = c.Key.Split('_');
                if (spl.Length != 2 || spl[0].Length != 1 || !int.TryParse(spl[1], out FormCode))
                {
                    spl = c.Key.Split(new string[] { "CC" }, StringSplitOptions.None);
                    if (spl.Length != 2 || spl[0].Length != 0 || !int.TryParse(spl[1], out FormCode))
                        continue;
                }
                if (!reportFormNames.TryGetValue(FormCode, out sFormName))
                {
                    dtInfo = reps.GetFormByCODE(FormCode);
                    if (dtInfo != null && dtInfo.Rows.Count > 0 && !dtInfo.Rows[0].IsNull("NAME"))
                        sFormName = dtInfo.Rows[0]["NAME"].ToString();
                    else
                        sFormName = String.Empty;
                    // Removes each "$" token together with the space after it, or up to the end of
                    // the text. For "Form $x1 total", k stops at the space and the result is "Form
                    // total". For "Form $x1", k reaches the length, steps back to the last index,
                    // and the result is "Form ".
                    i = sFormName.IndexOf('$');
                    while ( i >= 0)
                    {
                        k = i;
                        while (k < sFormName.Length && sFormName[k] != ' ')
                        {
                          k++;
                          if (k == sFormName.Length)
                          {
                            k--;
                            break;
                          }
                        }
                        sFormName = sFormName.Remove(i, k - i + 1);
                        i = sFormName.IndexOf('$');
                    }
                    reportFormNames.Add(FormCode, sFormName);
                }
                c.Header.ToolTipText = sFormName;
                foreach (UltraGridRow r in grid.Rows)
                {
                    // Guards against rows that lack this column key.
                    if (r.Cells.IndexOf(c.Key) >= 0)
                        r.Cells[c.Key].ToolTipText = sFormName;
                }
            }
        }

        /// <summary>
        /// Puts every ungrouped column, which includes report columns that came from the data, into
        /// the "reps" group. The "depts" header is fixed so that the department code and name stay
        /// in view while scrolling sideways.
        /// </summary>
        void SetupGridReportToDept()
        {
            UltraGridGroup gr = grReps.DisplayLayout.Bands[0].Groups["reps"];
            foreach (UltraGridColumn c  in grReps.DisplayLayout.Bands[0].Columns)
            {
                if (c.Group == null)
                    c.Group = gr;
            }
            gr = grReps.DisplayLayout.Bands[0].Groups["depts"];
            gr.Header.Fixed = true;
            SetupCellsTooltip(grReps);
        }

        /// <summary>
        /// Adds a boolean column "CC" plus the form code (form 45 gives "CC45"), captioned with the
        /// form's CHARCODE and set to true for every department. It does nothing if the picker is
        /// cancelled, the form is not found, or the column already exists.
        /// </summary>
        void AddReportToDept()
        {
            int FormCode;
            ZvitData.CorpDept.DEPTFORMDataTable dt = grReps.DataSource as ZvitData.CorpDept.DEPTFORMDataTable;
            if (dt == null)
                return;
            if (!SelectTemplate(out FormCode))
                return;
            DataTable formInfo = MELVILIAEnvironment.GetObject<IReps>().GetFormByCODE(FormCode);
            if (formInfo == null || formInfo.Rows.Count == 0)
                return;
            string sFormCode = formInfo.Rows[0]["CHARCODE"].ToString();
            string sColName = "CC" + FormCode.ToString();
            DataColumn colFind = null;
            foreach(DataColumn col in dt.Columns)
                if (col.ColumnName == sColName)
                {
                    colFind = col;
                    break;
                }
            if (colFind != null)
                return;
            colFind = dt.Columns.Add(sColName, typeof(bool));
            colFind.Caption = sFormCode;
            foreach (ZvitData.CorpDept.DEPTFORMRow r in dt)
                r[sColName] = true;
            // Reapplies grouping and tooltips so the new column joins "reps".
            SetupGridReportToDept();
        }

        /// <summary>
        /// Removes the active cell's column only when its key starts with "CC", so the department
        /// code and name columns cannot be removed; with no active cell it does nothing.
        /// </summary>
        void DelReportToDept()
        {
            UltraGridColumn c;
            if (grReps.ActiveCell != null)
                c = grReps.ActiveCell.Column;
            else
                return;
            if (!c.Key.StartsWith("CC"))
                return;
            ZvitData.CorpDept.DEPTFORMDataTable dt = grReps.DataSource as ZvitData.CorpDept.DEPTFORMDataTable;
            if (dt == null)
                return;
            dt.Columns.Remove(c.Key);
        }

        void SaveReportToDept()
        {
            ZvitData.CorpDept.DEPTFORMDataTable dt = grReps.DataSource as ZvitData.CorpDept.DEPTFORMDataTable;
            if (dt == null)
                return;
            // Commits a cell that is still being edited so its value is part of the saved table.
            grReps.PerformAction(UltraGridAction.ExitEditMode);
            MELVILIAEnvironment.GetObject<ICorpDept>().SaveDeptsForms(Client.Globals.CurrentFirm, dt);
        }

        /// <summary>
        /// Rebuilds the column groups of the terms grid. Each column keyed as a letter, '_' and a
        /// form code starts a new group whenever its code differs from the previous such column's
        /// code; the group takes that column's key and caption. The null check also starts a group
        /// when the first code happens to equal the initial FormCodeOld of 0.
        /// </summary>
        void SetupGridReportTerm()
        {
            UltraGridGroup grper = null;
            int FormCode, FormCodeOld = 0;
            string[] spl;
            UltraGridBand b = grTerm.DisplayLayout.Bands[0];
            int i;
            // Removes one non-"per" group on each pass until a single group is left.
            while (b.Groups.Count>1)
            {
                for (i = 0; i < b.Groups.Count; i++)
                    if (b.Groups[i].Key != "per")
                    {
                        b.Groups.RemoveAt(i);
                        break;
                    }
            }
            foreach (UltraGridColumn col in grTerm.DisplayLayout.Bands[0].Columns)
            {
                spl = col.Key.Split('_');
                if (spl.Length != 2 || spl[0].Length != 1 || !int.TryParse(spl[1], out FormCode))
                   continue;
                if (grper == null || FormCodeOld != FormCode)
                {
                    grper = b.Groups.Add(col.Key, col.Header.Caption);
                    FormCodeOld = FormCode;
                }
                // "F" and "E" columns still start a group above but are not placed in one.
                if (spl[0][0] == 'F' || spl[0][0] == 'E')
                    continue;
                switch (spl[0][0])
                {
                    case 'D':
                        col.Group = grper;
                        col.MinValue = 1;
                        col.MaxValue = 31;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    case 'M':
                        col.Group = grper;
                        col.MinValue = 1;
                        col.MaxValue = 12;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        // Shows months with two digits, so 3 appears as "03".
                        col.Format = "00";
                        break;
                }
            }
            // Each form cell in a row follows that row's "E_" plus code flag. When the flag is not
            // true, the cell is locked and shows the dash image, and its day or month value is
            // cleared; for example, E_12 false locks D_12 and M_12 and empties them.
            foreach (UltraGridRow r in grTerm.Rows)
            {
                if (!r.IsDataRow)
                    continue;
                foreach (UltraGridCell c in r.Cells)
                {
                    string[] s = c.Column.Key.Split('_');
                    int formCOde;
                    if (s.Length == 2 && s[0].Length == 1 && int.TryParse(s[1], out formCOde))
                    {
                        bool val;
                        // A DBNull value becomes "", which fails to parse and so counts as false.
                        if (!bool.TryParse(r.Cells["E_" + s[1]].Value.ToString(), out val))
                            val = false;
                        if (!val)
                        {
                            c.Activation = Activation.NoEdit;
                            c.Appearance.ImageBackground = EvreTix.Properties.Resources.dash; 
                            if (s[0]=="M" || s[0]=="D")
                                c.Value = DBNull.Value;
                        }
                    }
                }
            }
            SetupCellsTooltip(grTerm);
        }

        void SaveReportTerm()
        {
            ZvitData.CorpDept.DEPTTERMDataTable dt = grTerm.DataSource as ZvitData.CorpDept.DEPTTERMDataTable;
            if (dt == null)
                return;
            grTerm.PerformAction(UltraGridAction.ExitEditMode);
            MELVILIAEnvironment.GetObject<ICorpDept>().SaveDeptsTerm(Client.Globals.CurrentFirm, dt);
        }

        /// <summary>
        /// Uses the active item, then the first selected item, and falls back to the reports view
        /// when neither exists.
        /// </summary>
        NavFilter CurNavFilter
        {
            get
            {
                UltraListViewItem selItem = lvNav.ActiveItem;
                if (selItem == null && lvNav.SelectedItems.Count > 0)
                    selItem = lvNav.SelectedItems[0];
                if (selItem == null)
                    return NavFilter.Reps;
                return (NavFilter)Enum.Parse(typeof(NavFilter), selItem.Key);
            }
        }

        /// <summary>
        /// Acts only in the reports view; the flag is set after the call whether or not a column
        /// was added.
        /// </summary>
        void add_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (CurNavFilter == NavFilter.Reps)
            {
                AddReportToDept();
                _Modified = true;
            }
        }

        void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (CurNavFilter == NavFilter.Reps)
            {
                DelReportToDept();
                _Modified = true;
            }
        }

        /// <summary>
        /// Saves only the visible view, then clears the flag for both views.
        /// </summary>
        void save_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (CurNavFilter == NavFilter.Reps)
            {
                SaveReportToDept();
            }
            else
            {
                SaveReportTerm();
            }
            _Modified = false;

        }

        private void lvNav_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            InternalRefreshView();
        }

        private void grTerm_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            _Modified = true;
        }

        private void grReps_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            _Modified = true;
        }

        /// <summary>
        /// Runs before the list changes item, while the old view is still current, so a "Yes" in
        /// CloseQuery saves the view being left. Cancel keeps the current item.
        /// </summary>
        private void lvNav_ItemActivating(object sender, Infragistics.Win.UltraWinListView.ItemActivatingEventArgs e)
        {
            if (_Modified  && !CloseQuery())
                e.Cancel = true;
        }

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPTNUM", -1, null, 21183095, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPTNAME", -1, null, 21183095, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("depts", 21183095);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("reps", 21183096);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERNAME", -1, null, 26946974, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("per", 26946974);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Звіти", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Термін подання", null, null);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.grReps = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grTerm = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelClient = new System.Windows.Forms.Panel();
            this.zvitColorLabel = new ZvitClientInterface.ZvitColorLabel();
            this.pnlNav = new ZvitClientInterface.ZvitColorPanel();
            this.lvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grReps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grTerm)).BeginInit();
            this.panelClient.SuspendLayout();
            this.pnlNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).BeginInit();
            this.SuspendLayout();
            // 
            // grReps
            // 
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn1.Header.Caption = "Код";
            ultraGridColumn1.Header.Fixed = true;
            ultraGridColumn1.Width = 74;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn2.Header.Caption = "Найменування";
            ultraGridColumn2.Header.Fixed = true;
            ultraGridColumn2.Width = 137;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridGroup1.Header.Caption = "Підрозділ";
            ultraGridGroup1.Key = "depts";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.Header.Caption = "Звіти";
            ultraGridGroup2.Key = "reps";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
            this.grReps.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grReps.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grReps.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grReps.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grReps.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grReps.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grReps.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            appearance6.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.grReps.DisplayLayout.Override.RowAppearance = appearance6;
            this.grReps.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grReps.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grReps.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grReps.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grReps.DisplayLayout.UseFixedHeaders = true;
            this.grReps.Dock = System.Windows.Forms.DockStyle.Top;
            this.grReps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grReps.Location = new System.Drawing.Point(6, 6);
            this.grReps.Name = "grReps";
            this.grReps.Size = new System.Drawing.Size(545, 159);
            this.grReps.TabIndex = 1;
            this.grReps.Text = "ultraGrid1";
            this.grReps.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grReps_CellChange);
            // 
            // grTerm
            // 
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn7.Header.Caption = "Період";
            ultraGridColumn7.TabStop = false;
            ultraGridColumn7.Width = 101;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridGroup3.Header.Caption = "";
            ultraGridGroup3.Key = "per";
            ultraGridBand2.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup3});
            this.grTerm.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grTerm.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grTerm.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grTerm.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grTerm.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grTerm.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grTerm.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            appearance8.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.grTerm.DisplayLayout.Override.RowAppearance = appearance8;
            this.grTerm.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grTerm.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grTerm.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grTerm.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grTerm.DisplayLayout.UseFixedHeaders = true;
            this.grTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grTerm.Location = new System.Drawing.Point(6, 6);
            this.grTerm.Name = "grTerm";
            this.grTerm.Size = new System.Drawing.Size(545, 507);
            this.grTerm.TabIndex = 5;
            this.grTerm.Text = "ultraGrid1";
            this.grTerm.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grTerm_CellChange);
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.grReps);
            this.panelClient.Controls.Add(this.grTerm);
            this.panelClient.Controls.Add(this.zvitColorLabel);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(200, 0);
            this.panelClient.Margin = new System.Windows.Forms.Padding(0);
            this.panelClient.Name = "panelClient";
            this.panelClient.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panelClient.Size = new System.Drawing.Size(551, 513);
            this.panelClient.TabIndex = 6;
            // 
            // zvitColorLabel
            // 
            appearance9.TextVAlignAsString = "Middle";
            this.zvitColorLabel.Appearance = appearance9;
            this.zvitColorLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel.Name = "zvitColorLabel";
            this.zvitColorLabel.Size = new System.Drawing.Size(545, 6);
            this.zvitColorLabel.TabIndex = 6;
            // 
            // pnlNav
            // 
            this.pnlNav.Controls.Add(this.lvNav);
            this.pnlNav.Controls.Add(this.ultraLabel1);
            this.pnlNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNav.Location = new System.Drawing.Point(0, 0);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Padding = new System.Windows.Forms.Padding(6);
            this.pnlNav.Size = new System.Drawing.Size(200, 513);
            this.pnlNav.TabIndex = 2;
            // 
            // lvNav
            // 
            this.lvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lvNav.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraListViewItem1.Key = "1";
            ultraListViewItem2.Key = "2";
            this.lvNav.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2});
            this.lvNav.Location = new System.Drawing.Point(6, 28);
            this.lvNav.Name = "lvNav";
            this.lvNav.Size = new System.Drawing.Size(188, 479);
            this.lvNav.TabIndex = 1;
            this.lvNav.Text = "ultraListView1";
            this.lvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.lvNav.ViewSettingsList.MultiColumn = false;
            this.lvNav.ItemActivating += new Infragistics.Win.UltraWinListView.ItemActivatingEventHandler(this.lvNav_ItemActivating);
            this.lvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvNav_ItemActivated);
            // 
            // ultraLabel1
            // 
            appearance7.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance7.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance7.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(188, 22);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Розділ";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // UCDeptTermSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.pnlNav);
            this.Name = "UCDeptTermSet";
            this.Size = new System.Drawing.Size(751, 513);
            ((System.ComponentModel.ISupportInitialize)(this.grReps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grTerm)).EndInit();
            this.panelClient.ResumeLayout(false);
            this.pnlNav.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

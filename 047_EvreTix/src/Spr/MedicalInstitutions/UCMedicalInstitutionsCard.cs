/*
 * Shows the medical-institution card as a main-window tab: departments in the left grid, with the
 * bed profiles and staff of the selected department in two grids on the right. Init loads one
 * DataSet for the current firm and chains three binding sources so the detail grids follow the
 * selected department through dataset relations. The toolbar handlers add or delete rows only in
 * that local DataSet, and each change calls UpdateMenu to recompute which commands are enabled.
 * Nothing reaches the server until save_Execute sends the pending changes and rebinds to the
 * returned DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitShared;

using MELVILIA.Config;

namespace EvreTix.Spr.MedicalInstitutions
{
    public partial class UCMedicalInstitutionsCard : UserControl, ITabUserControl2, ICustomToolCaption
    {
        /// <summary>
        /// Single local copy of the card data, shared by every handler; tables 0, 1 and 2 are
        /// written to as departments, bed profiles and staff respectively.
        /// </summary>
        private DataSet _ds;
        private GridController gridControllerSect;
        private GridController gridControllerBed;
        private GridController gridControllerPerson;
        private string _Caption = "Картка ЛПУ";


        public UCMedicalInstitutionsCard()
        {
            InitializeComponent();
            // Matches the department panel's width to the left part of the main window.
            zvitClrPnlLeft.Width = Globals.MainWindow.GetLeftPartWidth();
        }

        /// <summary>
        /// Keeps at most one card tab open: an existing instance is reused as is, and only a newly
        /// created one is initialized and linked before activation.
        /// </summary>
        public static void Run()
        {
            UserControl uc = null;
            foreach (UserControl item in Globals.MainWindow.TabUserControls)
                if (item is UCMedicalInstitutionsCard)
                {
                    uc = item;
                    break;
                }
            if (uc == null)
            {
                uc = new UCMedicalInstitutionsCard();
                (uc as UCMedicalInstitutionsCard).Init();
                Globals.MainWindow.LinkControl(uc);
            }
            Globals.MainWindow.ActivateControl(uc);
            Globals.MainWindow.ApplySubSysSubColor(SubSystems.Spr, uc);
        }

        /// <summary>
        /// Disposes any previously loaded DataSet before fetching a new one for the current firm.
        /// </summary>
        private void Init()
        {
            IRefBook s = MELVILIAEnvironment.GetObject<IRefBook>();
            if (_ds != null)
            {
                _ds.Dispose();
                _ds = null;
            }
            _ds = s.GetMedicalInstitutionsCard(Globals.CurrentFirm);

            masterBindingSource.DataSource = _ds;
            masterBindingSource.DataMember = "LPU_SECT";
            // Binding the details to masterBindingSource rather than to the DataSet makes them
            // expose only the child rows of the current department, so moving the department
            // selection refilters both right-hand grids.
            details1BindingSource.DataSource = masterBindingSource;
            details1BindingSource.DataMember = "Relations_LPU_SECT_BED";
            details2BindingSource.DataSource = masterBindingSource;
            details2BindingSource.DataMember = "Relations_LPU_SECT_PERSONS";

            gridSect.DataSource = masterBindingSource; 
            gridBed.DataSource = details1BindingSource;
            gridPersons.DataSource = details2BindingSource;


            // Captions are set after the DataSource assignments, because the bands and columns
            // come from the bound tables.
            gridSect.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";
            gridBed.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption = "Код";
            gridBed.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";
            gridPersons.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption = "ІПН";
            gridPersons.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Прізвище, ім'я та по батькові";
            gridPersons.DisplayLayout.Bands[0].Columns["NAME_SPECIALTY"].Header.Caption = "Спеціальність";

            // Controllers are created only once the grids are bound, and later calls to UpdateMenu
            // and the filter handlers use them.
            gridControllerSect = new GridController(gridSect);
            gridControllerBed = new GridController(gridBed);
            gridControllerPerson = new GridController(gridPersons);

            gridControllerBed.ActualizeFilterState();
            gridControllerBed.HideLatinCaptions();
            gridControllerPerson.HideLatinCaptions();
        }

        public void ChangeToolsCaption()
        {
            IMainWindow mw = Globals.MainWindow;
            mw.SetMenuItemCaption("add", "Додати відділення");
            mw.SetMenuItemCaption("del", "Видалити відділення");

            mw.SetMenuItemCaption("add_rec", "Додати профіль ліжок");
            mw.SetMenuItemCaption("del_rec", "Видалити профіль ліжок");

            mw.SetMenuItemCaption("add_org", "Додати співробітника");
            mw.SetMenuItemCaption("del_org", "Видалити співробітника");
        }
        public void UpdateMenu()
        {
            IMainWindow mw = Globals.MainWindow;
            ToolBase mi;
            bool enabled;

            // For example, with a department selected but no staff rows under it, staff can be
            // added but the staff delete command stays disabled.
            enabled = masterBindingSource.DataSource != null && masterBindingSource.Current != null;
            bool enabled1 = details1BindingSource.DataSource != null && details1BindingSource.Current != null;
            bool enabled2 = details2BindingSource.DataSource != null && details2BindingSource.Current != null;

            mi = mw.GetMenuItemByName("add");
            // Adding a department needs no selection, so it is the only command enabled
            // unconditionally.
            if (mi != null) mi.SharedProps.Enabled = true;
            mi = mw.GetMenuItemByName("del");
            if (mi != null) mi.SharedProps.Enabled = enabled;

            mi = mw.GetMenuItemByName("add_rec");
            if (mi != null) mi.SharedProps.Enabled = enabled;
            mi = mw.GetMenuItemByName("del_rec");
            if (mi != null) mi.SharedProps.Enabled = enabled1; 

            mi = mw.GetMenuItemByName("add_org");
            if (mi != null) mi.SharedProps.Enabled = enabled;
            mi = mw.GetMenuItemByName("del_org");
            if (mi != null) mi.SharedProps.Enabled = enabled2;

            mi = mw.GetMenuItemByName("save");
            // Save is enabled exactly while the DataSet holds added, deleted or modified rows.
            if (mi != null) mi.SharedProps.Enabled = isChange(_ds);

            gridControllerBed.ActualizeFilterState();
        }

        public Boolean CloseQuery()
        {
            // Yes saves and closes, No closes and drops the unsaved edits, Cancel returns false to
            // keep the tab open.
            if (isChange(_ds))
            {
                DialogResult rs = MsgBox.Show("Зберегти дані?", Globals.PrgName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (rs == DialogResult.Yes)
                {
                    save_Execute(null);
                }
                else if (rs == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        public String Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }
        public void RefreshView()
        {
        }


        /// <summary>
        /// Filtering affects only the bed and staff grids; the department grid is left unfiltered.
        /// </summary>
        void filter_on_Execute(ToolBase tool)
        {
            gridControllerBed.FilterOn();
            gridControllerPerson.FilterOn();
        }
        void filter_off_Execute(ToolBase tool)
        {
            gridControllerBed.FilterOff();
            gridControllerPerson.FilterOff();
        }

        void add_Execute(ToolBase t)
        {
            using (FormEditLpuSect f = new FormEditLpuSect())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The new department is tied to the current firm; until save it exists only in
                    // the local DataSet.
                    DataRow dr = _ds.Tables[0].NewRow();
                    dr["IDORG"] = Globals.CurrentFirm;
                    dr["NAME"] = f.Sect_NAME;
                    dr["TYPE_NUM"] = f.Sect_TYPE_NUM;
                    dr["TYPE_NAME"] = f.Sect_TYPE_NAME;
                    _ds.Tables[0].Rows.Add(dr);
                    UpdateMenu();
                }
            }
        }
        void del_Execute(ToolBase t)
        {
            if (masterBindingSource.DataSource != null && masterBindingSource.Current != null)
            {
                ((DataRowView)masterBindingSource.Current).Delete();
                UpdateMenu();
            }
        }

        void add_rec_Execute(ToolBase t)
        {
            if (masterBindingSource.DataSource == null || masterBindingSource.Current == null) return;
            // The selected department's CODE becomes the parent key of the new bed-profile row,
            // which places it in the relation shown by gridBed.
            Int64 idpar = Convert.ToInt64(((DataRowView)masterBindingSource.Current).Row["CODE"]);
            Dictionary<string, object> d = FormZvitSpr.GetRecord(2017);
            // A returned dictionary with one entry or none is treated as no selection, and nothing
            // is added.
            if (d.Count > 1)
            {
                DataRow dr = _ds.Tables[1].NewRow();
                dr["IDLPU_SECT"] = idpar;
                // NUM is trimmed before it is stored in the row.
                dr["NUM"] = d["NUM"].ToString().Trim();
                dr["NAME"] = d["NAME"];
                _ds.Tables[1].Rows.Add(dr);
                UpdateMenu();
            }
        }
        void del_rec_Execute(ToolBase t)
        {
            if (details1BindingSource.DataSource != null && details1BindingSource.Current != null)
            {
                ((DataRowView)details1BindingSource.Current).Delete();
                UpdateMenu();
            }
        }

        void add_org_Execute(ToolBase t) 
        {
            if (masterBindingSource.DataSource == null || masterBindingSource.Current == null) return;
            Int64 idpar = Convert.ToInt64(((DataRowView)masterBindingSource.Current).Row["CODE"]);
            Dictionary<string, object> sotr = FormZvitSpr.GetRecord(250);
            // Both pickers must return a record; cancelling the second one discards the employee
            // chosen in the first.
            if (sotr.Count > 1)
            {
                Dictionary<string, object> spl = FormZvitSpr.GetRecord(2034);
                if (spl.Count > 1)
                {
                    DataRow dr = _ds.Tables[2].NewRow();
                    dr["IDORG"] = Globals.CurrentFirm;
                    dr["IDLPU_SECT"] = idpar;
                    dr["NUM"] = sotr["NUM"].ToString().Trim();
                    dr["NAME"] = sotr["NAME"];

                    // The specialty name is shown in the staff grid; its code is stored alongside
                    // it.
                    dr["NAME_SPECIALTY"] = spl["NAME"];
                    dr["NUM_SPECIALTY"] = spl["NUM"];

                    _ds.Tables[2].Rows.Add(dr);
                    UpdateMenu();
                }
            }
        }
        void del_org_Execute(ToolBase t)
        {
            if (details2BindingSource.DataSource != null && details2BindingSource.Current != null)
            {
                ((DataRowView)details2BindingSource.Current).Delete();
                UpdateMenu();
            }
        }

        void save_Execute(ToolBase t)
        {
            if (isChange(_ds))
            {
                IRefBook s = MELVILIAEnvironment.GetObject<IRefBook>();
                // The server returns a new DataSet that replaces the local one.
                _ds = s.SaveMedicalInstitutionsCard(_ds);

                // Only the master source is rebound; both detail sources are bound to it and so
                // move to the new DataSet as well.
                masterBindingSource.DataSource = _ds;

                UpdateMenu();
            }
        }

        private bool isChange(DataSet ds)
        {
            // A null DataSet counts as unchanged; GetChanges returns null when there are no
            // pending row changes.
            return ds == null ? false : ds.GetChanges() != null;
        }
    }
}

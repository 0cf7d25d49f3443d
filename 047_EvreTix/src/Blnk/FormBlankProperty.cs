/*
 * Runs a modal dialog that edits one blank's stored properties: its general settings, which
 * reporting periods apply, the main and added forms, per-period counter ranges and, where enabled,
 * part flags. Edit creates or opens the record and shows the dialog. The constructor fills the
 * lookup lists and calls Init, which copies the property row into tmplDS1 and rebuilds the period
 * and counter tables. Bound controls write into the current row of BSFormProperty, and change
 * events raise IsChanged. Apply (or OK) copies grid state back into that row, sends it and the
 * period, counter and part data to IReps, then reloads. Init must run before any period refresh,
 * because RefreshPeriod reads FormProperty[0].
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ZvitInterface;
using ZvitData;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Blnk
{
    public class FormBlankProperty : FormZBase
    {
        /// <summary>
        /// Key of the blank being edited. Every IReps load and save in this dialog is keyed by it.
        /// </summary>
        private long code;
        /// <summary>
        /// Backing flag for IsChanged. Apply reads it directly to decide whether to confirm and
        /// log.
        /// </summary>
        private bool isChanged; 

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Binds the editors to tmplDS1.FormProperty. Its Current row is the one Apply edits and
        /// saves.
        /// </summary>
        private System.Windows.Forms.BindingSource BSFormProperty;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbEmail;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbCanDuplicate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbNotUse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTxtFile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtWinFile;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbKlasif;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceEmptyField;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceUM;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtReason;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// Bound to tmplDS1.FORMPERIOD. Its hidden PRNAME column names the FormProperty column that
        /// each row's check box maps to on Apply.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPeriods;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceYear;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugAddList;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtMainForm;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        /// <summary>
        /// Holds the three tables the dialog shares: FormProperty (one row), FORMPERIOD (the period
        /// list) and FORMCNT (the counter ranges).
        /// </summary>
        private ZvitData.TmplDS tmplDS1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceEmptyFieldForAll;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAllowInputNegatVals;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtDataBeg;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtDataEnd;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// Shows the default view of FORMCNT, which RefreshCntTable filters to the selected counter
        /// year.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid uGCntTable;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCntYear;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNmEdTo;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNmEdFrom;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        /// <summary>
        /// The five period-type check boxes carry their period type code in Tag; GetSelectedPeriod
        /// parses it for Generate.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucb9MonthType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbhalfyearType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbQuarterType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbMonthType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbYearType;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAllType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbTest;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceGroups;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceParts;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxGrpCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uce_PartBudjet;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uce_PartFiz;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uce_PartEdin;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uce_HZ;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uce_Part_xnpborg;
        /// <summary>
        /// OK has DialogResult.OK and shares ubtnApply_Click with Apply, so OK saves and then
        /// closes unless the handler sets DialogResult to None.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton ubtnOK;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private DevExpress.XtraEditors.SimpleButton ubtnApply;
        private DevExpress.XtraEditors.SimpleButton ubtnDefaultProp;
        private DevExpress.XtraEditors.SimpleButton ubtnGenerate;
        private DevExpress.XtraEditors.SimpleButton uBtGen;

        /// <summary>
        /// Year used to build the period table: the selected uceYear item parsed as an integer, or
        /// the current year when nothing is selected.
        /// </summary>
        private int Year
        {
            get
            {
                int ret = DateTime.Now.Year;
                if (uceYear.SelectedIndex >= 0)
                {
                    int.TryParse(uceYear.Text, out ret);
                }
                return ret;
            }
        }

        /// <summary>
        /// Year used for the counter tab. It works like Year but reads uceCntYear.
        /// </summary>
        private int CntYear
        {
            get
            {
                int ret = DateTime.Now.Year;
                if (uceCntYear.SelectedIndex >= 0)
                {
                    int.TryParse(uceCntYear.Text, out ret);
                }
                return ret;
            }
        }

        /// <summary>
        /// Setting it also enables Apply, but only when the user has edit access. Without access
        /// Apply stays disabled even after a change.
        /// </summary>
        private bool IsChanged
        {
            get { return isChanged; }
            set
            {
                ubtnApply.Enabled = value && IsAccess;
                isChanged = value;
            }
        }
        /// <summary>
        /// Cached IReps; the property resolves it from the environment's provider on first use.
        /// </summary>
        private IReps reps;
        /// <summary>
        /// Resolved lazily. A null lookup is not cached, so the next access tries the provider
        /// again.
        /// </summary>
        private IReps Reps
        {
            get
            {
                if (reps == null)
                {
                    reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                }
                return reps;
            }
        }

        private ICldr cldr;
        /// <summary>
        /// Resolved lazily from the provider, in the same way as Reps.
        /// </summary>
        private ICldr Cldr
        {
            get
            {
                if (cldr == null)
                {
                    cldr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICldr)) as ICldr;
                }
                return cldr;
            }
        }

        /// <summary>
        /// Appends each row of from to to, copying only the columns both tables share by name;
        /// source columns the target lacks are dropped. AcceptChanges then marks every row as
        /// Unchanged, so the loaded data does not count as an edit.
        /// </summary>
        private void DataTableMerge(DataTable from, DataTable to)
        {
            foreach(DataRow row in from.Rows)
            {
                DataRow newRow = to.NewRow();
                foreach (DataColumn column in from.Columns)
                {
                    if(to.Columns.Contains(column.ColumnName))
                        newRow[column.ColumnName] = row[column.ColumnName];
                }
                to.Rows.Add(newRow);
            }
            // Without this, the merged rows would stay in the Added state.
            to.AcceptChanges();
        }
     
        /// <summary>
        /// Evaluated once, before the constructor body runs, so the IsChanged setter can use it
        /// during Init.
        /// </summary>
        private bool IsAccess = SubSystemAccess.IsAccess(SubSystems.EditFormCanDulicate,  ZvitInterface.Adm.SettingsType.Edit, false);
        /// <summary>
        /// Shared by every check editor wired to ucbNotUse_Enter and ucbNotUse_CheckedChanged:
        /// NotUse, Test, Email, CanDuplicate and AllowInputNegatVals.
        /// </summary>
        private int ucbNotUseChanged = 3;//изначальное значение должно не входить доступные значения ucbNotUse.Checked
        /// <summary>
        /// Cleared after the warning is first shown, so it appears at most once per dialog
        /// instance.
        /// </summary>
        private bool firstShow = true; //перше відображення повідомлення "Увага! При формуванні імені файлу в 'C_DOC_CNT' - не буде враховуватись значення код філії з Картки підприємства"

        /// <summary>
        /// Private; callers go through Edit. Controls are built first, then access rules and lookup
        /// lists are applied, and Init loads the data last, so bindings find their lists already
        /// filled.
        /// </summary>
        private FormBlankProperty(long formCode)
        {
            InitializeComponent();
            // Outside client interop mode, the dialog buttons get the shared style.
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Client)
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubtnOK, ubtnCancel, ubtnDefaultProp, ubtnGenerate, uBtGen });
            code = formCode;
            // Without the global edit-form right, the identity, file-name and date fields are
            // read-only and the flag boxes are disabled.
            utxtCode.ReadOnly = !Client.Globals.EditForm;
            utxtName.ReadOnly = !Client.Globals.EditForm;
            utxtReason.ReadOnly = !Client.Globals.EditForm;
            udtDataBeg.ReadOnly = !Client.Globals.EditForm;
            udtDataEnd.ReadOnly = !Client.Globals.EditForm;
            utxtWinFile.ReadOnly = !Client.Globals.EditForm;
            utxtTxtFile.ReadOnly = !Client.Globals.EditForm;
            ucbNotUse.Enabled = Client.Globals.EditForm;
            ucbAllowInputNegatVals.Enabled = Client.Globals.EditForm;
            ucbCanDuplicate.Enabled = Client.Globals.EditForm;
            ucbEmail.Enabled = Client.Globals.EditForm;
            // The test flag box is hidden entirely, not just disabled, when editing is not
            // allowed.
            cbTest.Visible = Client.Globals.EditForm;            

            // The blank's part decides which fields stay usable when the edit right is missing.
            // The Count part locks most of them.
            ZFormPart currPart = (ZFormPart)Reps.GetFormPart(code);
            uceEmptyField.Enabled = Client.Globals.EditForm || (currPart != ZFormPart.Count);
            uceEmptyFieldForAll.Enabled = Client.Globals.EditForm || (currPart != ZFormPart.Count);

            // Units are enabled with the edit right or when the part is neither Count nor Confirm.
            // They are disabled in every case for the j0402003 and OtherReport parts.
            uceUM.Enabled = (Client.Globals.EditForm || (currPart != ZFormPart.Count && currPart != ZFormPart.Confirm)) && currPart != ZFormPart.j0402003
                && currPart != ZFormPart.OtherReport;
            ucbKlasif.Enabled = Client.Globals.EditForm || (currPart != ZFormPart.Count);
            // Unlike the other fields, the deadline day is locked only when both the edit right is
            // missing and the part is Count.
            utxtDay.ReadOnly = !Client.Globals.EditForm && currPart == ZFormPart.Count;
            ugPeriods.Enabled = Client.Globals.EditForm || (currPart != ZFormPart.Count);
            utxtMainForm.Enabled = Client.Globals.EditForm || (currPart != ZFormPart.Count);
           
            uceUM.DataSource = Reps.GetUMSpr();
            uceUM.DisplayMember = "NAME";
            uceUM.ValueMember = "CODE";

            // Item values 0 to 4 are what the bound EMPTYTYPE and EMPTYTYPEALL columns store.
            uceEmptyField.Items.Add(0, "-");
            uceEmptyField.Items.Add(1, "(пусто)");
            uceEmptyField.Items.Add(2, "0");
            uceEmptyField.Items.Add(3, "Н/Д");
            uceEmptyField.Items.Add(4, "0,00");

            uceEmptyFieldForAll.Items.Add(0, "-");
            uceEmptyFieldForAll.Items.Add(1, "(пусто)");
            uceEmptyFieldForAll.Items.Add(2, "0");
            uceEmptyFieldForAll.Items.Add(3, "Н/Д");
            uceEmptyFieldForAll.Items.Add(4, "0,00");

            // A "not set" row with code 0 is inserted at index 0 so it appears first.
            DataTable klasif = Reps.GetCLASSIFTable();
            DataRow dr = klasif.NewRow();
            dr["CODE"] = 0;
            dr["NAME"] = "Не задано";
            klasif.Rows.InsertAt(dr, 0);
            foreach (DataRow row in klasif.Rows)
            {
                int kls = Convert.ToInt32(row["CODE"]);
                // Codes 5, 6 and 7 are left out of the list. For example, classifier codes 0 to 9
                // give items 0, 1, 2, 3, 4, 8 and 9.
                if (kls <= 4 || kls >= 8)
                {
                    ucbKlasif.Items.Add(row["CODE"], row["NAME"].ToString());
                }
                
            }
            DataTable table = Reps.GetParts();
            uceParts.DataSource = table;
            uceParts.DisplayMember = "NAME";
            uceParts.ValueMember = "CODE";
            DataTable table1 = Reps.GetGroups(-1);
            uceGroups.DataSource = table1;
            uceGroups.DisplayMember = "NAME";
            uceGroups.ValueMember = "CODE";

            // Tab drawing is delegated to TabDrawFilter.
            ultraTabControl1.DrawFilter = new TabDrawFilter();

            // The tab keyed "parts" appears only in InZvit mode, matching the InZvit checks in
            // Init and Apply.
            ultraTabControl1.Tabs["parts"].Visible = Client.Globals.InZvit;
            // Loads the stored (not default) properties. The constructor argument is the record
            // key, which Edit has already created when needed.
            Init(code, false);
            
        }

        /// <summary>
        /// Rebuilds FORMPERIOD as 20 fixed rows: 12 months, 4 quarters, 2 halves, nine months and
        /// the year. It then lets IReps fill the remaining columns for the blank. Each row takes
        /// its check value from the FormProperty column named in PRNAME.
        /// </summary>
        private void RefreshPeriod(long code)
        {                     
            // FormProperty must already hold a row, or the [0] lookups below throw.
            tmplDS1.FORMPERIOD.Clear();

            // PDATE is the first day of the period's last month, so the date for the first quarter
            // is March 1 of Year. PTYPE codes: month 0, quarter 10, half year 20, nine months 25,
            // year 30.
            DataRow newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Jan"];
            newRow["PERIODNAME"]="Січень";
            newRow["PDATE"] = new DateTime(Year,1,1);
            newRow["PRNAME"] = "JAN";
            newRow["PTYPE"] = 0;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Feb"];
            newRow["PERIODNAME"]="Лютий";
            newRow["PDATE"] = new DateTime(Year,2,1);
            newRow["PRNAME"] = "FEB";
            newRow["PTYPE"] = 0;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Mar"];
            newRow["PERIODNAME"]="Березень";
            newRow["PDATE"] = new DateTime(Year,3,1);
            newRow["PRNAME"] = "MAR";
            newRow["PTYPE"] = 0;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            // Quarter rows follow their third month, so the grid order runs month, month, month,
            // quarter.
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Quart1"];
            newRow["PERIODNAME"]="І Квартал";
            newRow["PDATE"] = new DateTime(Year,3,1);
            newRow["PRNAME"] = "QUART1";
            newRow["PTYPE"] = 10; 
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Apr"];
            newRow["PERIODNAME"]="Квітень";
            newRow["PDATE"] = new DateTime(Year,4,1);
            newRow["PRNAME"] = "APR";
            newRow["PTYPE"] = 0;            
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["May"];
            newRow["PERIODNAME"]="Травень";
            newRow["PDATE"] = new DateTime(Year,5,1);
            newRow["PRNAME"] = "MAY";
            newRow["PTYPE"] = 0;            
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow();
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Jun"];
            newRow["PERIODNAME"]="Червень";
            newRow["PDATE"] = new DateTime(Year,6,1);
            newRow["PRNAME"] = "JUN";
            newRow["PTYPE"] = 0;            
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["QUART2"];
            newRow["PERIODNAME"] = "ІІ Квартал"; 
            newRow["PDATE"] = new DateTime(Year, 6, 1);
            newRow["PRNAME"] = "QUART2";
            newRow["PTYPE"] = 10;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            // The first half-year row shares June with QUART2 and follows it, keeping the shorter
            // period first.
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Half1"];
            newRow["PERIODNAME"]="І Півріччя";
            newRow["PDATE"] = new DateTime(Year,6,1);
            newRow["PRNAME"] = "HALF1";
            newRow["PTYPE"] = 20;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Jul"];
            newRow["PDATE"] = new DateTime(Year,7,1);
            newRow["PERIODNAME"]="Липень";
            newRow["PRNAME"] = "JUL";
            newRow["PTYPE"] = 0;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Aug"];
            newRow["PERIODNAME"]="Серпень";
            newRow["PDATE"] = new DateTime(Year,8,1);
            newRow["PRNAME"] = "AUG";
            newRow["PTYPE"] = 0;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Sep"];
            newRow["PERIODNAME"]="Вересень";
            newRow["PDATE"] = new DateTime(Year,9,1);
            newRow["PRNAME"] = "SEP";
            newRow["PTYPE"] = 0;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Quart3"];
            newRow["PDATE"] = new DateTime(Year,9,1);
            newRow["PERIODNAME"]="ІІІ Квартал";
            newRow["PRNAME"] = "QUART3";
            newRow["PTYPE"] = 10;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow();
            // The nine-month row (PTYPE 25) comes after QUART3 and shares its September date.
            newRow["PERIODCHECK"] = ((DataRow)tmplDS1.FormProperty[0])["Month9"];
            newRow["PERIODNAME"] = "9 Місяців";
            newRow["PDATE"] = new DateTime(Year, 9, 1);
            newRow["PRNAME"] = "MONTH9";
            newRow["PTYPE"] = 25;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Okt"];
            newRow["PERIODNAME"]="Жовтень";
            newRow["PDATE"] = new DateTime(Year, 10, 1);
            newRow["PRNAME"] = "OKT";
            newRow["PTYPE"] = 0;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Nov"];
            newRow["PERIODNAME"]="Листопад";
            newRow["PDATE"] = new DateTime(Year, 11, 1);
            newRow["PRNAME"] = "NOV";
            newRow["PTYPE"] = 0;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Decemb"];
            newRow["PERIODNAME"]="Грудень";
            newRow["PDATE"] = new DateTime(Year, 12, 1);
            newRow["PRNAME"] = "DECEMB";
            newRow["PTYPE"] = 0;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow();
            newRow["PERIODCHECK"] = ((DataRow)tmplDS1.FormProperty[0])["QUART4"];
            newRow["PERIODNAME"] = "ІV Квартал"; 
            newRow["PDATE"] = new DateTime(Year, 12, 1);
            newRow["PRNAME"] = "QUART4";
            newRow["PTYPE"] = 10;
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["Half2"];
            newRow["PERIODNAME"]="ІІ Півріччя";
            newRow["PDATE"] = new DateTime(Year, 12, 1);
            newRow["PRNAME"] = "HALF2";
            newRow["PTYPE"] = 20; 
            tmplDS1.FORMPERIOD.Rows.Add(newRow);

            newRow = tmplDS1.FORMPERIOD.NewRow(); 
            // The year row comes last, with a December date and PTYPE 30.
            newRow["PERIODCHECK"]=((DataRow)tmplDS1.FormProperty[0])["IsYear"];
            newRow["PERIODNAME"]="Рік";
            newRow["PDATE"] = new DateTime(Year, 12, 1);
            newRow["PRNAME"] = "ISYEAR";
            newRow["PTYPE"] = 30; 
            tmplDS1.FORMPERIOD.Rows.Add(newRow);
            // The rows are accepted before the clone, so IReps receives a table with no pending
            // changes.
            tmplDS1.FORMPERIOD.AcceptChanges();

            // IReps gets a copy, not the live table, and its result replaces the rows. The grid
            // keeps its binding to the same FORMPERIOD object.
            DataTable clone = tmplDS1.FORMPERIOD.Clone();
            clone.Merge(tmplDS1.FORMPERIOD, false);
            DataTable table = Reps.GetPeriodTable(clone, code);
            tmplDS1.FORMPERIOD.Clear();
            tmplDS1.FORMPERIOD.Merge(table, false);
            tmplDS1.FORMPERIOD.AcceptChanges();
        }
        /// <summary>
        /// Makes sure every period row with a positive PERIODCHECK has a FORMCNT row in CntYear
        /// with the same month, day and period type, adding one with fixed starting values if not.
        /// It then limits the grid's view to that year.
        /// </summary>
        private void RefreshCntTable()
        {
            int year = CntYear;
            foreach (TmplDS.FORMPERIODRow period in tmplDS1.FORMPERIOD)
            {
                int iPerType = period.PTYPE;
                DateTime tmpPDate = period.PDATE;

                // A null check value counts as 0, so that period gets no counter row.
                int nn = (period.IsPERIODCHECKNull()) ? 0 : period.PERIODCHECK;

                // The match is on date and type, so the 20 period rows can add at most 20 counter
                // rows per year, and repeat calls add no duplicates.
                if (nn > 0 && tmplDS1.FORMCNT.Select(string.Format("PERDATE = '{0}'  AND PERTYPE = {1}", new DateTime(year, tmpPDate.Month, tmpPDate.Day), iPerType)).Length == 0)
                {
                    tmplDS1.FORMCNT.AddFORMCNTRow(false, new DateTime(year, tmpPDate.Month, tmpPDate.Day), (short)iPerType, 0, 0, 1000);
                }
            }

            // A half-open range: for year Y the filter keeps Jan 1 of Y up to but not including
            // Jan 1 of Y+1, sorted by date.
            DateTime dateBeg = new DateTime(year, 1, 1);
            DateTime dateEnd = new DateTime(year + 1, 1, 1);
            tmplDS1.FORMCNT.DefaultView.RowFilter = string.Format("PERDATE >= '{0}' AND PERDATE < '{1}'", dateBeg, dateEnd);
            tmplDS1.FORMCNT.DefaultView.Sort = "PERDATE ASC";
        }


        /// <summary>
        /// заполняет выбор года
        /// </summary>
        private void FillComboYear()
        {
            int iThisYear = DateTime.Now.Year;
            // Items run from the year before the work start date to next year. A work start in
            // year Y-2 with the current year Y gives Y-3 through Y+1.
            for (int iYear = Client.Globals.WorkDateBeg.Year - 1; iYear <= iThisYear + 1; iYear++)
            {
                uceYear.Items.Add(iYear);
                uceCntYear.Items.Add(iYear);
            }
            // Both combos start on the current year.
            uceYear.Text = DateTime.Now.Year.ToString();
            uceCntYear.Text = DateTime.Now.Year.ToString();
        }

        /// <summary>
        /// Entry point. A negative code means a new blank: IReps creates its record for the current
        /// firm, and the dialog edits that record.
        /// </summary>
        public static void Edit(long code)
        {
            long addedCode = code;
            IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            if (code < 0)
                addedCode = reps.AddForm(Client.Globals.CurrentFirm);
            FormBlankProperty form = new FormBlankProperty(addedCode);
            form.code = addedCode;
            // Modal. Apply may already have written to storage before this call returns.
            form.ShowDialog();
            // Cancel also covers closing after defaults are restored. For a new blank the record
            // is deleted even if Apply saved to it before.
            if (form.DialogResult == DialogResult.Cancel)
            {
                // Drops any uncommitted edit on the bound row before the form is disposed.
                form.BSFormProperty.CancelEdit();                
                form.Dispose();
                //Удаляем если это не изменение а вставка
                if (code < 0)
                    reps.DeleteForm(addedCode);
            }
            else
                form.Dispose();

        }

        /// <summary>
        /// Zeroes all 20 period columns of the current row. Apply calls it before setting 1 for
        /// each checked grid row, so unchecked periods end up at 0.
        /// </summary>
        private void SetPeriodZero()
        {
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["JAN"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["FEB"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["MAR"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["QUART1"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["APR"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["MAY"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["JUN"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["QUART2"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["HALF1"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["JUL"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["AUG"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["SEP"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["QUART3"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["MONTH9"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["OKT"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["NOV"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["DECEMB"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["QUART4"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["HALF2"]) = 0;
            (((BSFormProperty.Current as DataRowView).Row as DataRow)["ISYEAR"]) = 0;
        }

        /// <summary>
        /// Shared with the text editors' change logic, through the call at the end.
        /// </summary>
        private void utxtDay_TextChanged(object sender, EventArgs e)
        {
            UltraTextEditor txt = sender as UltraTextEditor;
            // Non-digits are stripped, so only digits remain. With MaxLength 3, the day holds at
            // most three digits.
            if (!String.IsNullOrEmpty(txt.Text))
                txt.Text = Regex.Replace(txt.Text, @"[^0-9]", "");

            // Generate needs a deadline day, so it is enabled only when one is present.
            if (!String.IsNullOrEmpty(txt.Text)) ubtnGenerate.Enabled = true;
            else ubtnGenerate.Enabled = false;

            // Lets the day field take part in the shared txtStr comparison that raises IsChanged.
            utxtCode_TextChanged(sender, e);
        }

        /// <summary>
        /// Button key "0" picks the main form from a tree. Any other button clears it after
        /// confirmation, and only when a main form is set.
        /// </summary>
        private void utxtMainForm_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "0")
            {
                // A null CMPL is passed to the picker as 0.
                long oldValue = (BSFormProperty.DataSource as TmplDS).FormProperty[0].IsCMPLNull() ? 0 : (BSFormProperty.DataSource as TmplDS).FormProperty[0].CMPL;
                object form;
                string text;
                FormTreeBlank.CallFormTreeBlank((BSFormProperty.DataSource as TmplDS).FormProperty[0].PARTCMPL, (BSFormProperty.DataSource as TmplDS).FormProperty[0].GROUPCMPL, oldValue, out form, out text);
                // A null form means the picker was closed without a choice, so the row is left
                // unchanged.
                if (form != null)
                {
                    (((BSFormProperty.Current as DataRowView).Row as DataRow)["CMPLNAME"]) = text;
                    (((BSFormProperty.Current as DataRowView).Row as DataRow)["CMPL"]) = form;
                    // Commits the new values to the bound row.
                    BSFormProperty.EndEdit();
                }
            }
            else if (!String.IsNullOrEmpty(utxtMainForm.Text) && MsgBox.Show("Вилучити головну форму", "Підтвердження", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                (((BSFormProperty.Current as DataRowView).Row as DataRow)["CMPLNAME"]) = "";
                (((BSFormProperty.Current as DataRowView).Row as DataRow)["CMPL"]) = 0;
                // Clearing stores an empty name and 0 for the form.
                BSFormProperty.EndEdit();
            }
        }
        
        /// <summary>
        /// Shared SelectionChangeCommitted handler for the classifier, units and both empty-value
        /// combos. It fires only on a user choice, not on binding updates.
        /// </summary>
        private void ucbKlasif_SelectionChangeCommitted(object sender, EventArgs e)
        {          
            IsChanged = true;
        }

        /// <summary>
        /// Stores the focused box's state as 0 or 1 when it gets focus. Until some box is focused,
        /// the field keeps the sentinel 3.
        /// </summary>
        private void ucbNotUse_Enter(object sender, EventArgs e)
        {
            ucbNotUseChanged = Convert.ToInt32((sender as UltraCheckEditor).Checked);
        }

        /// <summary>
        /// Marks a change only when the state differs from the state at focus. Entering unchecked
        /// (0) and clicking gives 1, so the form is marked changed. A second click returns to 0 but
        /// does not clear IsChanged.
        /// </summary>
        private void ucbNotUse_CheckedChanged(object sender, EventArgs e)
        {
            if (ucbNotUseChanged < 3 && ucbNotUseChanged != Convert.ToInt32((sender as UltraCheckEditor).Checked))//если ucbNotUse.Checked входить в доступные значения
                IsChanged = true;
        }

        /// <summary>
        /// Compares the editor's text with txtStr, the text captured when an editor last got focus.
        /// txtStr is null until one is focused, so text set by binding during load never counts as
        /// a change.
        /// </summary>
        private void utxtCode_TextChanged(object sender, EventArgs e)
        {
            string str = (sender as UltraTextEditor).Text;
            if (txtStr != null && txtStr != str)
            {
                IsChanged = true;
                // Fills an empty group code from the text. For example, "abcdefgh" gives "ABCDEF".
                // Text of six characters or fewer is ignored.
                if (str.Length > 6 && utxGrpCode.Text.Length == 0)
                    utxGrpCode.Text = str.Substring(0, 6).ToUpper();
            }
        }
        /// <summary>
        /// One baseline shared by every text and date editor that has an Enter handler. Each focus
        /// overwrites it.
        /// </summary>
        private string txtStr;
        private void utxtCode_Enter(object sender, EventArgs e)
        {
            txtStr = (sender as UltraTextEditor).Text;
        }

        /// <summary>
        /// Handles both Apply and OK. The steps run in order: confirm, commit the bindings, rebuild
        /// the period flags, save the property row, reload periods, then save counters and parts.
        /// </summary>
        private void ubtnApply_Click(object sender, EventArgs e)
        {
            // Rechecks access at click time. Without it, nothing is saved.
            if (!SubSystemAccess.IsAccess(SubSystems.EditFormCanDulicate, ZvitInterface.Adm.SettingsType.Edit, true)) return;
            // A No answer on OK sets DialogResult to None, which keeps the dialog open with the
            // edits in place.
            if (isChanged &&
                   MsgBox.Show(@"Увага, зміна властивостей бланку може вплинути на результат реєстрації звіту або відображення даних в ньому. Ви дійсно бажаєте змінити властивості для цього звіту?",
                        @"Підтвердження",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.Yes)
            {
                DialogResult = DialogResult.None;
                return;
            }

            // Pushes pending control values into the current row before that row is changed
            // further and saved.
            BSFormProperty.EndEdit();

            // Logs the blank by its character code, and only when something changed.
            if (isChanged)
                Client.Globals.CurrentEvent(LogEnum.FormProperty, "Бланк " + Reps.GetCHARCODEByFormCode(code));

            SetPeriodZero();
            // A row counts as selected only when its check cell's text is "1". PRNAME names the
            // matching FormProperty column.
            foreach (UltraGridRow row in ugPeriods.Rows)
            {
                if (row.Cells["PERIODCHECK"].Text.Equals("1"))
                    (((BSFormProperty.Current as DataRowView).Row as DataRow)[row.Cells["PRNAME"].Value.ToString()]) = 1;
            }
            // A null FLG counts as 0 before bit 8 is set or cleared.
            int flg = (((BSFormProperty.Current as DataRowView).Row as DataRow)["FLG"] == DBNull.Value) ? 0 : Convert.ToInt32((((BSFormProperty.Current as DataRowView).Row as DataRow)["FLG"]));
            // Negative input is stored as bit value 8 of FLG. For example, FLG 5 becomes 13 when
            // checked, and 13 becomes 5 when unchecked. Init reads the same bit back.
            if (ucbAllowInputNegatVals.Checked)
                (((BSFormProperty.Current as DataRowView).Row as DataRow))["FLG"] = flg | 8;
            else
                (((BSFormProperty.Current as DataRowView).Row as DataRow))["FLG"] = flg & ~8;

            // A test value of 0 is stored as DBNull, so only a set flag is kept.
            if (((BSFormProperty.Current as DataRowView).Row as DataRow)["TEST"] != DBNull.Value && Convert.ToInt32(((BSFormProperty.Current as DataRowView).Row as DataRow)["TEST"]) == 0)
                ((BSFormProperty.Current as DataRowView).Row as DataRow)["TEST"] = DBNull.Value;

            // Saves the whole FormProperty table, together with the edit right, the selected year
            // and the current period table.
            Reps.UpdateFormProperty(((BSFormProperty.Current as DataRowView).Row as DataRow).Table, Client.Globals.EditForm, Year, tmplDS1.FORMPERIOD);

            // Reloads the periods from storage so the grid shows what was saved.
            RefreshPeriod(code);
            // Drops the cached template for the FORM value, so the next load reads the new
            // properties.
            Reps.UnloadTemplateByCode(Convert.ToInt32((((BSFormProperty.Current as DataRowView).Row as DataRow)["FORM"])));
            IsChanged = false;

            // Tab index 3 is the counter tab. Init hides it for parts that have no counters, and
            // then this block is skipped.
            if (ultraTabControl1.Tabs[3].Visible)
            {
                // Commits a cell still being edited in the grid, so its value reaches FORMCNT
                // before the save.
                uGCntTable.PerformAction(UltraGridAction.CommitRow);
                if (uGCntTable.ActiveRow != null)
                    uGCntTable.ActiveRow.Update();
                Reps.UpdateFormCnt(tmplDS1.FORMCNT, Client.Globals.CurrentFirm, code);

                // Replaces the counter rows with the stored ones for this blank and firm.
                tmplDS1.FORMCNT.Clear();
                tmplDS1.FORMCNT.Merge(Reps.GetFormCntTable(code, Client.Globals.CurrentFirm));
            }

            // Part flags are saved only in InZvit mode, matching where Init loads them and where
            // the parts tab is shown.
            if(Client.Globals.InZvit)
            {
                Reps.SetBlankParts(code, uce_PartBudjet.Checked, uce_PartFiz.Checked, uce_PartEdin.Checked, uce_Part_xnpborg.Checked);
                Reps.SetBlankHZ(code, uce_HZ.Checked);
            }

            // Access rules are applied again, since the access state may differ from the one at
            // open.
            AccessDisableControls();
            uGCntTable.Refresh();
        }

        /// <summary>
        /// Runs after the constructor. The year combos are filled here, not in Init.
        /// </summary>
        private void FormBlankProperty_Load(System.Object sender, System.EventArgs e)
        {
            ugAddList.DisplayLayout.Bands[0].ColHeadersVisible = false;
            FillComboYear();
            // Cleared last, so the load steps alone leave Apply disabled.
            IsChanged = false;
        }


        /// <summary>
        /// Switching the year rebuilds the period rows, so their dates and the IReps values match
        /// the new year.
        /// </summary>
        private void uceYear_ValueChanged(object sender, EventArgs e)
        {
            tmplDS1.FORMPERIOD.Clear();
            RefreshPeriod(code);
        }

        /// <summary>
        /// The grid's cell-update handlers are detached while the counter rows are rebuilt, so the
        /// rebuild does not run validation or the warning. The finally block reattaches them even
        /// if the refresh throws.
        /// </summary>
        private void uceCntYear_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                uGCntTable.BeforeCellUpdate -= uGCntTable_BeforeCellUpdate;
                uGCntTable.AfterCellUpdate -= uGCntTable_AfterCellUpdate;
                RefreshCntTable();
            }
            finally
            {
                uGCntTable.BeforeCellUpdate += uGCntTable_BeforeCellUpdate;
                uGCntTable.AfterCellUpdate += uGCntTable_AfterCellUpdate;
            }
        }

        /// <summary>
        /// Parses a check box's Tag into a period type. A missing or non-numeric tag gives the
        /// sentinel -1, which callers skip.
        /// </summary>
        private ZvitInterface.EPeriodType GetSelectedPeriod(UltraCheckEditor uce)
        {
            EPeriodType retVal = (EPeriodType)(-1);
            int tagValue;
            if (uce != null && uce.Tag != null && int.TryParse(uce.Tag.ToString(), out tagValue))
            {
                retVal = (EPeriodType)tagValue;
            }
            return retVal;
        }

        /// <summary>
        /// Collects the period types of the checked boxes, without duplicates, then asks IReps to
        /// recalculate the period table for them. For example, checking Month and Year sends [0,
        /// 30].
        /// </summary>
        private void ubtnGenerate_Click(object sender, EventArgs e)
        {
            List<EPeriodType> periodTypes = new List<EPeriodType>();

            if (ucbMonthType.Checked)
            {
                EPeriodType periodType = GetSelectedPeriod(ucbMonthType);
                if (periodType != (EPeriodType)(-1) && !periodTypes.Contains(periodType))
                {
                    periodTypes.Add(periodType);
                }
            }
            if (ucbQuarterType.Checked)
            {
                EPeriodType periodType = GetSelectedPeriod(ucbQuarterType);
                if (periodType != (EPeriodType)(-1) && !periodTypes.Contains(periodType))
                {
                    periodTypes.Add(periodType);
                }
            }
            if (ucbhalfyearType.Checked)
            {
                EPeriodType periodType = GetSelectedPeriod(ucbhalfyearType);
                if (periodType != (EPeriodType)(-1) && !periodTypes.Contains(periodType))
                {
                    periodTypes.Add(periodType);
                }
            }
            if (ucb9MonthType.Checked)
            {
                EPeriodType periodType = GetSelectedPeriod(ucb9MonthType);
                if (periodType != (EPeriodType)(-1) && !periodTypes.Contains(periodType))
                {
                    periodTypes.Add(periodType);
                }
            }
            if (ucbYearType.Checked)
            {
                EPeriodType periodType = GetSelectedPeriod(ucbYearType);
                if (periodType != (EPeriodType)(-1) && !periodTypes.Contains(periodType))
                {
                    periodTypes.Add(periodType);
                }
            }

            int deadlineDay = 0;
            // An empty or non-numeric day gives 0.
            int.TryParse(utxtDay.Text, out deadlineDay);
            // Commits the bound fields before IReps reads the current periods.
            BSFormProperty.EndEdit();
            // The current period table is passed in, and the result replaces FORMPERIOD's rows.
            TmplDS.FORMPERIODDataTable periods = Reps.RecalculationCalForms(code, Year, deadlineDay, periodTypes, tmplDS1.FORMPERIOD);
            tmplDS1.FORMPERIOD.Clear();
            tmplDS1.FORMPERIOD.Merge(periods, false);
            // The regenerated periods are unsaved, so Apply becomes available.
            IsChanged = true;
        }

        /// <summary>
        /// Keeps the user in the bad cell and shows this dialog's own message instead of the
        /// grid's.
        /// </summary>
        private void ugPeriods_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;
                string mesage = "Неправильний формат даних.";
                // Date columns get a date-specific message. All other columns get the general
                // format message.
                if (ugPeriods.ActiveCell.Column.DataType ==  typeof(DateTime))
                {
                    mesage = "Неправильний формат дати."; 
                }
                MsgBox.Show(mesage, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // On a forced exit the grid's default error is still suppressed, but no message is
                // shown.
                e.RaiseErrorEvent = false;
            }
        }


        /// <summary>
        /// Shared by both date editors. It uses the same txtStr baseline as the text editors, so a
        /// date counts as changed only after its editor has had focus.
        /// </summary>
        private void udtDataBeg_TextChanged(object sender, EventArgs e)
        {
            if (txtStr != null && txtStr != (sender as UltraDateTimeEditor).Text)
            {
                IsChanged = true;
            }
        }

        /// <summary>
        /// Stores the date editor's text as the baseline for the change check.
        /// </summary>
        private void udtDataBeg_Enter(object sender, EventArgs e)
        {
            txtStr = (sender as UltraDateTimeEditor).Text;
        }

        /// <summary>
        /// For each counter row, fills the display name from the period date and type. It unlocks
        /// the range cells only for rows with the custom flag set.
        /// </summary>
        private void uGCntTable_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row != null)
            {
                // Rows not backed by a FORMCNT row are left as they are.
                DataRowView rowView = e.Row.ListObject as DataRowView;
                if (rowView == null) return;
                TmplDS.FORMCNTRow cntRow = rowView.Row as TmplDS.FORMCNTRow;
                if (cntRow == null) return;
                DateTime pDate = cntRow.PERDATE;
                short pType = cntRow.PERTYPE;

                string periodAnsiName = PeriodInfo.GetPeriodAnsiName(pDate, (EPeriodType)pType, false);
                e.Row.Cells["PERIODNAME"].Value = periodAnsiName;

                // A null custom flag counts as false, so the range cells stay disabled.
                if (!cntRow.IsISCUSTOMCNTNull() && cntRow.ISCUSTOMCNT) 
                {
                    e.Row.Cells["FROMCNT"].Activation = Activation.AllowEdit; 
                    e.Row.Cells["TOCNT"].Activation = Activation.AllowEdit;
                }
                else
                {
                    e.Row.Cells["FROMCNT"].Activation = Activation.Disabled;
                    e.Row.Cells["TOCNT"].Activation = Activation.Disabled;
                }
            }
        }
        /// <summary>
        /// When the custom flag is toggled, the range cells' edit state follows it, matching
        /// InitializeRow.
        /// </summary>
        private void uGCntTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "ISCUSTOMCNT")
            {
                bool val = Convert.ToBoolean(e.Cell.Value);
                if (val)
                {
                    //якщо є код філії
                    if (firstShow && !String.IsNullOrEmpty(Client.Globals.CurrentFirmDept)) 
                    {
                        // Shown only when the firm has a department code, and at most once per
                        // dialog, guarded by firstShow.
                        MsgBox.Show("Увага! При формуванні імені файлу в 'C_DOC_CNT' - не буде враховуватись значення код філії з Картки підприємства");
                        firstShow = false;
                    }
                    e.Cell.Row.Cells["FROMCNT"].Activation = Activation.AllowEdit;
                    e.Cell.Row.Cells["TOCNT"].Activation = Activation.AllowEdit;
                }
                else
                {
                    e.Cell.Row.Cells["FROMCNT"].Activation = Activation.Disabled;
                    e.Cell.Row.Cells["TOCNT"].Activation = Activation.Disabled;
                }
            }
        }

        /// <summary>
        /// Rejects a FROMCNT or TOCNT edit that would put the end below the start. Null counts as
        /// 0. With FROMCNT 10, a new TOCNT of 5 is rejected, while 10 is accepted.
        /// </summary>
        private void uGCntTable_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "FROMCNT" || e.Cell.Column.Key == "TOCNT")
            {
                int fromValue = 0;
                int toValue = 0;
                if (e.Cell.Column.Key == "FROMCNT")
                {
                    // The new value comes from the event, and the other bound comes from the row's
                    // current cell.
                    fromValue = e.NewValue == DBNull.Value ? 0 : Convert.ToInt32(e.NewValue);
                    toValue = e.Cell.Row.Cells["TOCNT"].Value == DBNull.Value ? 0 : Convert.ToInt32((e.Cell.Row.Cells["TOCNT"].Value));
                }
                else
                {
                    toValue = e.NewValue == DBNull.Value ? 0 : Convert.ToInt32(e.NewValue);
                    fromValue = e.Cell.Row.Cells["FROMCNT"].Value == DBNull.Value ? 0 : Convert.ToInt32(e.Cell.Row.Cells["FROMCNT"].Value);
                }
                // Cancelling keeps the old cell value.
                if (toValue < fromValue) e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets one range on every custom row of the selected counter year. Rows without the custom
        /// flag and rows of other years are left unchanged.
        /// </summary>
        private void uBtGen_Click(object sender, EventArgs e)
        {
            // An empty numeric editor counts as 0.
            int fromCnt = (uNmEdFrom.Value == null) ? 0 : Convert.ToInt32(uNmEdFrom.Value);
            int toCnt = (uNmEdTo.Value == null) ? 0 : Convert.ToInt32(uNmEdTo.Value);

            // Equal bounds are allowed; only a start above the end is refused.
            if (fromCnt > toCnt)
            {
                MsgBox.Show("Значення кінця інтервалу повинно бути більше за початок інтервалу");
                return; 
            }

            foreach (TmplDS.FORMCNTRow row in tmplDS1.FORMCNT)
            {
                if (row.PERDATE.Year == CntYear && !row.IsISCUSTOMCNTNull() && row.ISCUSTOMCNT) 
                {
                    row.FROMCNT = fromCnt;
                    row.TOCNT = toCnt;
                }
            }
            // The rows are changed directly in FORMCNT, so the grid is refreshed by hand.
            IsChanged = true;
            uGCntTable.Refresh();
        }

        /// <summary>
        /// Without edit access, the general tab and most actions become read-only. With access, the
        /// only change is that the defaults button follows a repository check on this blank.
        /// </summary>
        private void AccessDisableControls()
        {
            if (!SubSystemAccess.IsAccess(SubSystems.EditFormCanDulicate,  ZvitInterface.Adm.SettingsType.Edit, false))
            {
                // Only direct children of the first tab page are affected. Controls on other tabs
                // are handled one by one below.
                foreach (Control ctrl in ultraTabPageControl1.Controls)
                {
                    // Текст
                    UltraTextEditor utxt = ctrl as UltraTextEditor;
                    if (utxt != null)
                        utxt.ReadOnly = true;

                    // Выбор из списков 
                    UltraComboEditor ucb = ctrl as UltraComboEditor;
                    if (ucb != null)
                        ucb.ReadOnly = true;

                    // Даты
                    UltraDateTimeEditor udt = ctrl as UltraDateTimeEditor;
                    if (udt != null)
                        udt.ReadOnly = true;

                    // Свитчи
                    UltraCheckEditor uch = ctrl as UltraCheckEditor;
                    if (uch != null)
                        uch.Enabled = false;
                }
                // Ячейки нулевых значений в периодах
                ubtnGenerate.Enabled = false;
                // Locks the period check boxes in the grid.
                ugPeriods.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

                // Главная форма
                utxtMainForm.Enabled = false;

                // Both save paths are disabled. The IsChanged setter also keeps Apply off, since
                // IsAccess was computed with the same check.
                ubtnOK.Enabled = ubtnApply.Enabled = false;

                ubtnDefaultProp.Enabled = false;
            }
            else 
                ubtnDefaultProp.Enabled = ObjHelper.GetReps.CheckExistsFormUS(code);
        }

        /// <summary>
        /// The "all" box copies its state to the five period-type boxes. Unchecking it also clears
        /// them all.
        /// </summary>
        private void ucbAllType_CheckedChanged(object sender, EventArgs e)
        {
            ucbMonthType.Checked = ucbAllType.Checked;
            ucbQuarterType.Checked = ucbAllType.Checked;
            ucbhalfyearType.Checked = ucbAllType.Checked;
            ucb9MonthType.Checked = ucbAllType.Checked;
            ucbYearType.Checked = ucbAllType.Checked;
        }

        /// <summary>
        /// The ADD button creates a group named by the user, reloads the list and selects the new
        /// group on the bound row.
        /// </summary>
        private void uceGroups_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "ADD")
            {
                string newGrpName = FormInputTextBox.Run("Cтворення групи", "Введіть найменування нової групи.");
                // An empty or cancelled entry creates nothing.
                if (String.IsNullOrEmpty(newGrpName)) return;
                // Names are cut to 80 characters. A 100-character name keeps its first 80.
                if (newGrpName.Length > 80) newGrpName = newGrpName.Substring(0, 80);
                int newGroup = Reps.AddGroup(newGrpName);
                // The list is reloaded so it includes the new group before GRP points to it.
                DataTable table = Reps.GetGroups(-1);
                uceGroups.DataSource = table;
                (((BSFormProperty.Current as DataRowView).Row as DataRow)["GRP"]) = newGroup;
            }
        }

        /// <summary>
        /// Loads the property row (stored, or default when defaultProp is true), then the periods,
        /// counters, added forms and part flags, and finally resets the change state. The
        /// constructor calls it, and so does btnDefaultProp_Click.
        /// </summary>
        private void Init(long code, bool defaultProp)
        {
            DataTable table;
            if (defaultProp)
                table = Reps.GetDefaultFormProperty(code);
            else
                table = Reps.GetFormProperty(code);
            // The table is cleared first, so FormProperty holds only the loaded row.
            if (tmplDS1.FormProperty.Rows.Count > 0)
                tmplDS1.FormProperty.Rows.Clear();
            DataTableMerge(table, tmplDS1.FormProperty);
            // Needs the merged row, because it reads FormProperty[0].
            RefreshPeriod(code);
            // Accepts all tables in the dataset, so none of the loaded data counts as pending.
            tmplDS1.AcceptChanges();

            table.Dispose();

            // Parts 0 and C_DOC_CNT use counters. For any other part, tab index 3 is hidden, and
            // Apply checks that tab's visibility before saving counters.
            int part = Reps.GetFormPart(code);
            if (part == 0 || part == (int)ZFormPart.C_DOC_CNT)
            {
                try
                {
                    // Detached here for the same reason as in uceCntYear_ValueChanged: loading
                    // rows should not trigger validation or the warning.
                    uGCntTable.BeforeCellUpdate -= uGCntTable_BeforeCellUpdate;
                    uGCntTable.AfterCellUpdate -= uGCntTable_AfterCellUpdate;
                    TmplDS.FORMCNTDataTable formCnt = Reps.GetFormCntTable(code, Client.Globals.CurrentFirm);
                    tmplDS1.FORMCNT.Merge(formCnt);
                    RefreshCntTable();
                    formCnt.Dispose();
                    // Bound to the default view, so the year filter and sort set by
                    // RefreshCntTable apply.
                    uGCntTable.DataSource = tmplDS1.FORMCNT.DefaultView;
                }
                finally
                {
                    uGCntTable.BeforeCellUpdate += uGCntTable_BeforeCellUpdate;
                    uGCntTable.AfterCellUpdate += uGCntTable_AfterCellUpdate;
                }
            }
            else
                ultraTabControl1.Tabs[3].Visible = false;
            ugAddList.DataSource = Reps.GetCMPL(code);

            // Same rule as utxtDay_TextChanged, applied to the loaded day text.
            if (!String.IsNullOrEmpty(utxtDay.Text)) ubtnGenerate.Enabled = true;
            else ubtnGenerate.Enabled = false;

            // The check box follows bit value 8 of FLG. A null FLG leaves the box unchanged.
            if (!tmplDS1.FormProperty[0].IsFLGNull())
            {
                if ((Convert.ToInt32(tmplDS1.FormProperty[0].FLG) & (int)8) == 8)
                    ucbAllowInputNegatVals.Checked = true;
                else
                    ucbAllowInputNegatVals.Checked = false;
            }

            // Part flags are loaded only in InZvit mode, where the parts tab is visible.
            if (Client.Globals.InZvit)
            {
                bool budj, fiz, edin, byorg;
                Reps.GetBlankParts(code, out budj, out fiz, out edin, out byorg);
                uce_PartBudjet.Checked = budj;
                uce_PartFiz.Checked = fiz;
                uce_PartEdin.Checked = edin;
                uce_Part_xnpborg.Checked = byorg;
                // The handlers are attached after the loaded values are set, so loading does not
                // mark the form changed.
                uce_PartBudjet.CheckedChanged += CheckedChanged;
                uce_PartFiz.CheckedChanged += CheckedChanged;
                uce_PartEdin.CheckedChanged += CheckedChanged;
                uce_Part_xnpborg.CheckedChanged += CheckedChanged;
                uce_HZ.Checked = Reps.GetBlankHZ(code);
                uce_HZ.CheckedChanged += CheckedChanged;
            }

            // Access rules come after loading, so they override what the loaded state enabled.
            AccessDisableControls();
            // Cleared last, after every load step that might have raised it.
            IsChanged = false;
        }

        /// <summary>
        /// After confirmation, clears the blank's own settings, reloads the defaults into the
        /// dialog and closes it.
        /// </summary>
        private void btnDefaultProp_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show(EvreTix.Properties.Resources.RestoreBlnkPrm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ObjHelper.GetReps.ClearFormus(code);

                // Reloads with defaultProp true, replacing the row and the period and counter data
                // in tmplDS1.
                Init(code, true);

                BSFormProperty.EndEdit();
                MsgBox.Show(EvreTix.Properties.Resources.PrmRestore, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Closing a modal dialog this way leaves DialogResult as Cancel, so Edit takes its
                // cancel path.
                Close();
            }
        }

        /// <summary>
        /// Any change to the bound row, through a binding or code, marks the form changed.
        /// </summary>
        private void BSFormProperty_CurrentItemChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        private void ugPeriods_CellChange(object sender, CellEventArgs e)
        {
            IsChanged = true;
        }

        private void uceGroups_ValueChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }
        private void uceParts_ValueChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        private void utxGrpCode_TextChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        /// <summary>
        /// Any counter cell edit marks the form changed, including changes that are later rejected.
        /// </summary>
        private void uGCntTable_CellChange(object sender, CellEventArgs e)
        {
            IsChanged = true;
        }

        /// <summary>
        /// Attached to the part and HZ boxes in Init, after their values are loaded.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five tabs: general properties, periods, main and added forms, counters, and
        /// the tab keyed "parts". Init and Apply refer to the counter tab by index 3, and the
        /// constructor finds the parts tab by key. Editors bind through BSFormProperty to
        /// FormProperty columns, and several controls share one handler for change tracking.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBlankProperty));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("ADD");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FORMPERIOD", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERIODCHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERIODNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PRNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PTYPE");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("0");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISCUSTOMCNT");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPE");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERDATE");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FROMCNT");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TOCNT");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CDOCCNT");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERIODNAME", 0);
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utxGrpCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BSFormProperty = new System.Windows.Forms.BindingSource(this.components);
            this.tmplDS1 = new ZvitData.TmplDS();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.cbTest = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.udtDataEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtDataBeg = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ucbAllowInputNegatVals = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.uceEmptyFieldForAll = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucbEmail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbCanDuplicate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbNotUse = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtTxtFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtWinFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ucbKlasif = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceEmptyField = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceUM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.utxtReason = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uceGroups = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceParts = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucbAllType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbMonthType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbYearType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbQuarterType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucb9MonthType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbhalfyearType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtDay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ugPeriods = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uceYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugAddList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.utxtMainForm = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.uNmEdTo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uNmEdFrom = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.uceCntYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uGCntTable = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uce_HZ = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uce_Part_xnpborg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uce_PartBudjet = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uce_PartFiz = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uce_PartEdin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ubtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnApply = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnDefaultProp = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnGenerate = new DevExpress.XtraEditors.SimpleButton();
            this.uBtGen = new DevExpress.XtraEditors.SimpleButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxGrpCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSFormProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmplDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtDataEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtDataBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAllowInputNegatVals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceEmptyFieldForAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbCanDuplicate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbNotUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTxtFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtWinFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbKlasif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceEmptyField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCode)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAllType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbMonthType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbYearType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbQuarterType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucb9MonthType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbhalfyearType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugPeriods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceYear)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugAddList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMainForm)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uNmEdTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNmEdFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCntYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGCntTable)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uce_HZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uce_Part_xnpborg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_PartBudjet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_PartFiz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_PartEdin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.utxGrpCode);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel21);
            this.ultraTabPageControl1.Controls.Add(this.cbTest);
            this.ultraTabPageControl1.Controls.Add(this.udtDataEnd);
            this.ultraTabPageControl1.Controls.Add(this.udtDataBeg);
            this.ultraTabPageControl1.Controls.Add(this.ucbAllowInputNegatVals);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl1.Controls.Add(this.uceEmptyFieldForAll);
            this.ultraTabPageControl1.Controls.Add(this.ucbEmail);
            this.ultraTabPageControl1.Controls.Add(this.ucbCanDuplicate);
            this.ultraTabPageControl1.Controls.Add(this.ucbNotUse);
            this.ultraTabPageControl1.Controls.Add(this.utxtTxtFile);
            this.ultraTabPageControl1.Controls.Add(this.utxtWinFile);
            this.ultraTabPageControl1.Controls.Add(this.ucbKlasif);
            this.ultraTabPageControl1.Controls.Add(this.uceEmptyField);
            this.ultraTabPageControl1.Controls.Add(this.uceUM);
            this.ultraTabPageControl1.Controls.Add(this.utxtReason);
            this.ultraTabPageControl1.Controls.Add(this.utxtName);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Controls.Add(this.utxtCode);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // utxGrpCode
            // 
            this.utxGrpCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BSFormProperty, "GRPCODE", true));
            resources.ApplyResources(this.utxGrpCode, "utxGrpCode");
            this.utxGrpCode.MaxLength = 10;
            this.utxGrpCode.Name = "utxGrpCode";
            this.utxGrpCode.TextChanged += new System.EventHandler(this.utxGrpCode_TextChanged);
            // 
            // BSFormProperty
            // 
            this.BSFormProperty.DataMember = "FormProperty";
            this.BSFormProperty.DataSource = this.tmplDS1;
            this.BSFormProperty.CurrentItemChanged += new System.EventHandler(this.BSFormProperty_CurrentItemChanged);
            // 
            // tmplDS1
            // 
            this.tmplDS1.DataSetName = "TmplDS";
            this.tmplDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel21
            // 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // cbTest
            // 
            resources.ApplyResources(this.cbTest, "cbTest");
            this.cbTest.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BSFormProperty, "TEST", true));
            this.cbTest.Name = "cbTest";
            this.cbTest.CheckedChanged += new System.EventHandler(this.ucbNotUse_CheckedChanged);
            this.cbTest.Enter += new System.EventHandler(this.ucbNotUse_Enter);
            // 
            // udtDataEnd
            // 
            this.udtDataEnd.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BSFormProperty, "DATEEND", true));
            this.udtDataEnd.DateTime = new System.DateTime(2013, 10, 9, 0, 0, 0, 0);
            this.udtDataEnd.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.udtDataEnd.FormatString = "dd.MM.yyyy";
            resources.ApplyResources(this.udtDataEnd, "udtDataEnd");
            this.udtDataEnd.Name = "udtDataEnd";
            this.udtDataEnd.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.udtDataEnd.Value = new System.DateTime(2013, 10, 9, 0, 0, 0, 0);
            this.udtDataEnd.TextChanged += new System.EventHandler(this.udtDataBeg_TextChanged);
            this.udtDataEnd.Enter += new System.EventHandler(this.udtDataBeg_Enter);
            // 
            // udtDataBeg
            // 
            this.udtDataBeg.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BSFormProperty, "DATEBEG", true));
            this.udtDataBeg.DateTime = new System.DateTime(2013, 10, 9, 0, 0, 0, 0);
            this.udtDataBeg.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.udtDataBeg.FormatString = "dd.MM.yyyy";
            resources.ApplyResources(this.udtDataBeg, "udtDataBeg");
            this.udtDataBeg.Name = "udtDataBeg";
            this.udtDataBeg.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.udtDataBeg.Value = new System.DateTime(2013, 10, 9, 0, 0, 0, 0);
            this.udtDataBeg.TextChanged += new System.EventHandler(this.udtDataBeg_TextChanged);
            this.udtDataBeg.Enter += new System.EventHandler(this.udtDataBeg_Enter);
            // 
            // ucbAllowInputNegatVals
            // 
            resources.ApplyResources(this.ucbAllowInputNegatVals, "ucbAllowInputNegatVals");
            this.ucbAllowInputNegatVals.Name = "ucbAllowInputNegatVals";
            this.ucbAllowInputNegatVals.CheckedChanged += new System.EventHandler(this.ucbNotUse_CheckedChanged);
            this.ucbAllowInputNegatVals.Enter += new System.EventHandler(this.ucbNotUse_Enter);
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // uceEmptyFieldForAll
            // 
            this.uceEmptyFieldForAll.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BSFormProperty, "EMPTYTYPEALL", true));
            this.uceEmptyFieldForAll.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceEmptyFieldForAll, "uceEmptyFieldForAll");
            this.uceEmptyFieldForAll.Name = "uceEmptyFieldForAll";
            this.uceEmptyFieldForAll.SelectionChangeCommitted += new System.EventHandler(this.ucbKlasif_SelectionChangeCommitted);
            // 
            // ucbEmail
            // 
            this.ucbEmail.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BSFormProperty, "Emailable", true));
            resources.ApplyResources(this.ucbEmail, "ucbEmail");
            this.ucbEmail.Name = "ucbEmail";
            this.ucbEmail.CheckedChanged += new System.EventHandler(this.ucbNotUse_CheckedChanged);
            this.ucbEmail.Enter += new System.EventHandler(this.ucbNotUse_Enter);
            // 
            // ucbCanDuplicate
            // 
            resources.ApplyResources(this.ucbCanDuplicate, "ucbCanDuplicate");
            this.ucbCanDuplicate.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BSFormProperty, "CanDuplicate", true));
            this.ucbCanDuplicate.Name = "ucbCanDuplicate";
            this.ucbCanDuplicate.CheckedChanged += new System.EventHandler(this.ucbNotUse_CheckedChanged);
            this.ucbCanDuplicate.Enter += new System.EventHandler(this.ucbNotUse_Enter);
            // 
            // ucbNotUse
            // 
            this.ucbNotUse.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BSFormProperty, "NotUsed", true));
            resources.ApplyResources(this.ucbNotUse, "ucbNotUse");
            this.ucbNotUse.Name = "ucbNotUse";
            this.ucbNotUse.CheckedChanged += new System.EventHandler(this.ucbNotUse_CheckedChanged);
            this.ucbNotUse.Enter += new System.EventHandler(this.ucbNotUse_Enter);
            // 
            // utxtTxtFile
            // 
            this.utxtTxtFile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BSFormProperty, "TXTFILE", true));
            resources.ApplyResources(this.utxtTxtFile, "utxtTxtFile");
            this.utxtTxtFile.MaxLength = 8;
            this.utxtTxtFile.Name = "utxtTxtFile";
            this.utxtTxtFile.TextChanged += new System.EventHandler(this.utxtCode_TextChanged);
            this.utxtTxtFile.Enter += new System.EventHandler(this.utxtCode_Enter);
            // 
            // utxtWinFile
            // 
            this.utxtWinFile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BSFormProperty, "WINFILE", true));
            resources.ApplyResources(this.utxtWinFile, "utxtWinFile");
            this.utxtWinFile.MaxLength = 8;
            this.utxtWinFile.Name = "utxtWinFile";
            this.utxtWinFile.TextChanged += new System.EventHandler(this.utxtCode_TextChanged);
            this.utxtWinFile.Enter += new System.EventHandler(this.utxtCode_Enter);
            // 
            // ucbKlasif
            // 
            this.ucbKlasif.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BSFormProperty, "FORMCLS", true));
            this.ucbKlasif.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucbKlasif, "ucbKlasif");
            this.ucbKlasif.Name = "ucbKlasif";
            this.ucbKlasif.SelectionChangeCommitted += new System.EventHandler(this.ucbKlasif_SelectionChangeCommitted);
            // 
            // uceEmptyField
            // 
            this.uceEmptyField.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BSFormProperty, "EMPTYTYPE", true));
            this.uceEmptyField.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceEmptyField, "uceEmptyField");
            this.uceEmptyField.Name = "uceEmptyField";
            this.uceEmptyField.SelectionChangeCommitted += new System.EventHandler(this.ucbKlasif_SelectionChangeCommitted);
            // 
            // uceUM
            // 
            this.uceUM.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BSFormProperty, "UM", true));
            this.uceUM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceUM, "uceUM");
            this.uceUM.Name = "uceUM";
            this.uceUM.SelectionChangeCommitted += new System.EventHandler(this.ucbKlasif_SelectionChangeCommitted);
            // 
            // utxtReason
            // 
            this.utxtReason.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BSFormProperty, "REASON", true));
            resources.ApplyResources(this.utxtReason, "utxtReason");
            this.utxtReason.MaxLength = 200;
            this.utxtReason.Name = "utxtReason";
            this.utxtReason.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.utxtReason.TextChanged += new System.EventHandler(this.utxtCode_TextChanged);
            this.utxtReason.Enter += new System.EventHandler(this.utxtCode_Enter);
            // 
            // utxtName
            // 
            this.utxtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BSFormProperty, "NAME", true));
            resources.ApplyResources(this.utxtName, "utxtName");
            this.utxtName.MaxLength = 200;
            this.utxtName.Name = "utxtName";
            this.utxtName.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.utxtName.TextChanged += new System.EventHandler(this.utxtCode_TextChanged);
            this.utxtName.Enter += new System.EventHandler(this.utxtCode_Enter);
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // utxtCode
            // 
            this.utxtCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BSFormProperty, "CHARCODE", true));
            resources.ApplyResources(this.utxtCode, "utxtCode");
            this.utxtCode.MaxLength = 10;
            this.utxtCode.Name = "utxtCode";
            this.utxtCode.TextChanged += new System.EventHandler(this.utxtCode_TextChanged);
            this.utxtCode.Enter += new System.EventHandler(this.utxtCode_Enter);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.uceGroups);
            this.ultraTabPageControl2.Controls.Add(this.uceParts);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel20);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl2.Controls.Add(this.ugPeriods);
            this.ultraTabPageControl2.Controls.Add(this.uceYear);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel16);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel10);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // uceGroups
            // 
            this.uceGroups.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.uceGroups.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            editorButton1.Key = "ADD";
            editorButton1.Tag = ((short)(1));
            resources.ApplyResources(editorButton1, "editorButton1");
            this.uceGroups.ButtonsRight.Add(editorButton1);
            this.uceGroups.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BSFormProperty, "GRP", true));
            this.uceGroups.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceGroups, "uceGroups");
            this.uceGroups.MaxMRUItems = 15;
            this.uceGroups.Name = "uceGroups";
            this.uceGroups.ValueChanged += new System.EventHandler(this.uceGroups_ValueChanged);
            this.uceGroups.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uceGroups_EditorButtonClick);
            // 
            // uceParts
            // 
            this.uceParts.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.uceParts.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.uceParts.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BSFormProperty, "PART", true));
            this.uceParts.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceParts, "uceParts");
            this.uceParts.MaxMRUItems = 15;
            this.uceParts.Name = "uceParts";
            this.uceParts.ValueChanged += new System.EventHandler(this.uceParts_ValueChanged);
            // 
            // ultraLabel20
            // 
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ubtnGenerate);
            this.ultraGroupBox1.Controls.Add(this.ucbAllType);
            this.ultraGroupBox1.Controls.Add(this.ucbMonthType);
            this.ultraGroupBox1.Controls.Add(this.ucbYearType);
            this.ultraGroupBox1.Controls.Add(this.ucbQuarterType);
            this.ultraGroupBox1.Controls.Add(this.ucb9MonthType);
            this.ultraGroupBox1.Controls.Add(this.ucbhalfyearType);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox1.Controls.Add(this.utxtDay);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // ucbAllType
            // 
            resources.ApplyResources(this.ucbAllType, "ucbAllType");
            this.ucbAllType.Name = "ucbAllType";
            this.ucbAllType.CheckedChanged += new System.EventHandler(this.ucbAllType_CheckedChanged);
            // 
            // ucbMonthType
            // 
            resources.ApplyResources(this.ucbMonthType, "ucbMonthType");
            this.ucbMonthType.Name = "ucbMonthType";
            this.ucbMonthType.Tag = "0";
            // 
            // ucbYearType
            // 
            resources.ApplyResources(this.ucbYearType, "ucbYearType");
            this.ucbYearType.Name = "ucbYearType";
            this.ucbYearType.Tag = "30";
            // 
            // ucbQuarterType
            // 
            resources.ApplyResources(this.ucbQuarterType, "ucbQuarterType");
            this.ucbQuarterType.Name = "ucbQuarterType";
            this.ucbQuarterType.Tag = "10";
            // 
            // ucb9MonthType
            // 
            resources.ApplyResources(this.ucb9MonthType, "ucb9MonthType");
            this.ucb9MonthType.Name = "ucb9MonthType";
            this.ucb9MonthType.Tag = "25";
            // 
            // ucbhalfyearType
            // 
            resources.ApplyResources(this.ucbhalfyearType, "ucbhalfyearType");
            this.ucbhalfyearType.Name = "ucbhalfyearType";
            this.ucbhalfyearType.Tag = "20";
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // utxtDay
            // 
            resources.ApplyResources(this.utxtDay, "utxtDay");
            this.utxtDay.MaxLength = 3;
            this.utxtDay.Name = "utxtDay";
            this.utxtDay.TextChanged += new System.EventHandler(this.utxtDay_TextChanged);
            // 
            // ugPeriods
            // 
            this.ugPeriods.DataMember = "FORMPERIOD";
            this.ugPeriods.DataSource = this.tmplDS1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugPeriods.DisplayLayout.Appearance = appearance1;
            this.ugPeriods.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn1.Width = 74;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 96;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.Caption = resources.GetString("resource.Caption2");
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            ultraGridColumn3.Width = 129;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Header.Caption = resources.GetString("resource.Caption3");
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            ultraGridColumn4.Width = 106;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 68;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 165;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 53;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ugPeriods.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugPeriods.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPeriods.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPeriods.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPeriods.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugPeriods.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPeriods.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPeriods.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugPeriods.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPeriods.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPeriods.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPeriods.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugPeriods.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugPeriods.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugPeriods.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ugPeriods.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugPeriods.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugPeriods.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPeriods.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugPeriods.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPeriods.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugPeriods.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPeriods.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPeriods.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.ugPeriods.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugPeriods.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPeriods.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugPeriods.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugPeriods.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugPeriods.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugPeriods.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPeriods.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugPeriods.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPeriods.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ugPeriods, "ugPeriods");
            this.ugPeriods.Name = "ugPeriods";
            this.ugPeriods.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugPeriods_CellChange);
            this.ugPeriods.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugPeriods_CellDataError);
            // 
            // uceYear
            // 
            this.uceYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceYear, "uceYear");
            this.uceYear.Name = "uceYear";
            this.uceYear.ValueChanged += new System.EventHandler(this.uceYear_ValueChanged);
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ugAddList);
            this.ultraTabPageControl3.Controls.Add(this.utxtMainForm);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel15);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel14);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // ugAddList
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugAddList.DisplayLayout.Appearance = appearance13;
            this.ugAddList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridBand2.GroupHeadersVisible = false;
            this.ugAddList.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugAddList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAddList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ugAddList.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugAddList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ugAddList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugAddList.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ugAddList.DisplayLayout.MaxColScrollRegions = 1;
            this.ugAddList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugAddList.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugAddList.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ugAddList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugAddList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugAddList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugAddList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugAddList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ugAddList.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugAddList.DisplayLayout.Override.CellAppearance = appearance20;
            this.ugAddList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugAddList.DisplayLayout.Override.CellPadding = 0;
            this.ugAddList.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ugAddList.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            resources.ApplyResources(appearance22, "appearance22");
            this.ugAddList.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ugAddList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ugAddList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ugAddList.DisplayLayout.Override.RowAppearance = appearance23;
            this.ugAddList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugAddList.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ugAddList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugAddList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ugAddList, "ugAddList");
            this.ugAddList.Name = "ugAddList";
            // 
            // utxtMainForm
            // 
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton2.Key = "0";
            resources.ApplyResources(editorButton2, "editorButton2");
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton3.Key = "1";
            resources.ApplyResources(editorButton3, "editorButton3");
            this.utxtMainForm.ButtonsRight.Add(editorButton2);
            this.utxtMainForm.ButtonsRight.Add(editorButton3);
            this.utxtMainForm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BSFormProperty, "CMPLNAME", true));
            resources.ApplyResources(this.utxtMainForm, "utxtMainForm");
            this.utxtMainForm.Name = "utxtMainForm";
            this.utxtMainForm.ReadOnly = true;
            this.utxtMainForm.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtMainForm_EditorButtonClick);
            this.utxtMainForm.Enter += new System.EventHandler(this.utxtCode_Enter);
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.uBtGen);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel19);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel18);
            this.ultraTabPageControl4.Controls.Add(this.uNmEdTo);
            this.ultraTabPageControl4.Controls.Add(this.uNmEdFrom);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel17);
            this.ultraTabPageControl4.Controls.Add(this.uceCntYear);
            this.ultraTabPageControl4.Controls.Add(this.uGCntTable);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel12);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // ultraLabel19
            // 
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // uNmEdTo
            // 
            resources.ApplyResources(this.uNmEdTo, "uNmEdTo");
            this.uNmEdTo.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uNmEdTo.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uNmEdTo.MaxValue = 9999999;
            this.uNmEdTo.MinValue = 0;
            this.uNmEdTo.Name = "uNmEdTo";
            this.uNmEdTo.PromptChar = ' ';
            // 
            // uNmEdFrom
            // 
            resources.ApplyResources(this.uNmEdFrom, "uNmEdFrom");
            this.uNmEdFrom.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uNmEdFrom.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uNmEdFrom.MaxValue = 9999999;
            this.uNmEdFrom.MinValue = 0;
            this.uNmEdFrom.Name = "uNmEdFrom";
            this.uNmEdFrom.PromptChar = ' ';
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            // 
            // uceCntYear
            // 
            this.uceCntYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BSFormProperty, "YEARMONTH", true));
            this.uceCntYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceCntYear, "uceCntYear");
            this.uceCntYear.Name = "uceCntYear";
            this.uceCntYear.ValueChanged += new System.EventHandler(this.uceCntYear_ValueChanged);
            // 
            // uGCntTable
            // 
            resources.ApplyResources(this.uGCntTable, "uGCntTable");
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGCntTable.DisplayLayout.Appearance = appearance25;
            this.uGCntTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 59;
            resources.ApplyResources(appearance26, "appearance26");
            ultraGridColumn9.Header.Appearance = appearance26;
            ultraGridColumn9.Header.Caption = resources.GetString("resource.Caption4");
            ultraGridColumn9.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.RowsCollection;
            ultraGridColumn9.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn9.Width = 28;
            resources.ApplyResources(appearance27, "appearance27");
            ultraGridColumn10.Header.Appearance = appearance27;
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 101;
            resources.ApplyResources(appearance28, "appearance28");
            ultraGridColumn11.Header.Appearance = appearance28;
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 137;
            resources.ApplyResources(appearance29, "appearance29");
            ultraGridColumn12.CellAppearance = appearance29;
            ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            resources.ApplyResources(appearance30, "appearance30");
            ultraGridColumn12.Header.Appearance = appearance30;
            ultraGridColumn12.Header.Caption = resources.GetString("resource.Caption5");
            ultraGridColumn12.Header.VisiblePosition = 5;
            resources.ApplyResources(ultraGridColumn12, "ultraGridColumn12");
            ultraGridColumn12.PromptChar = ' ';
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegative;
            ultraGridColumn12.Width = 95;
            ultraGridColumn12.ForceApplyResources = "";
            resources.ApplyResources(appearance31, "appearance31");
            ultraGridColumn13.CellAppearance = appearance31;
            ultraGridColumn13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            resources.ApplyResources(appearance32, "appearance32");
            ultraGridColumn13.Header.Appearance = appearance32;
            ultraGridColumn13.Header.Caption = resources.GetString("resource.Caption6");
            ultraGridColumn13.Header.VisiblePosition = 6;
            resources.ApplyResources(ultraGridColumn13, "ultraGridColumn13");
            ultraGridColumn13.PromptChar = ' ';
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegative;
            ultraGridColumn13.Width = 93;
            ultraGridColumn13.ForceApplyResources = "";
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            resources.ApplyResources(appearance33, "appearance33");
            ultraGridColumn14.CellAppearance = appearance33;
            resources.ApplyResources(appearance34, "appearance34");
            ultraGridColumn14.Header.Appearance = appearance34;
            ultraGridColumn14.Header.Caption = resources.GetString("resource.Caption7");
            ultraGridColumn14.Header.VisiblePosition = 7;
            ultraGridColumn14.Width = 85;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            resources.ApplyResources(appearance35, "appearance35");
            ultraGridColumn15.Header.Appearance = appearance35;
            ultraGridColumn15.Header.Caption = resources.GetString("resource.Caption8");
            ultraGridColumn15.Header.VisiblePosition = 4;
            ultraGridColumn15.Width = 79;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            this.uGCntTable.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.uGCntTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGCntTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.uGCntTable.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGCntTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.uGCntTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGCntTable.DisplayLayout.GroupByBox.Hidden = true;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGCntTable.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.uGCntTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGCntTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGCntTable.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGCntTable.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.uGCntTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGCntTable.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.uGCntTable.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.uGCntTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGCntTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGCntTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGCntTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.uGCntTable.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGCntTable.DisplayLayout.Override.CellAppearance = appearance42;
            this.uGCntTable.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.uGCntTable.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            resources.ApplyResources(appearance44, "appearance44");
            this.uGCntTable.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.uGCntTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGCntTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.uGCntTable.DisplayLayout.Override.RowAppearance = appearance45;
            this.uGCntTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGCntTable.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uGCntTable.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGCntTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.uGCntTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGCntTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGCntTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGCntTable.Name = "uGCntTable";
            this.uGCntTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGCntTable_AfterCellUpdate);
            this.uGCntTable.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGCntTable_InitializeRow);
            this.uGCntTable.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGCntTable_CellChange);
            this.uGCntTable.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.uGCntTable_BeforeCellUpdate);
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.uce_HZ);
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox2);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // uce_HZ
            // 
            resources.ApplyResources(this.uce_HZ, "uce_HZ");
            this.uce_HZ.Name = "uce_HZ";
            this.uce_HZ.Tag = "0";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.uce_Part_xnpborg);
            this.ultraGroupBox2.Controls.Add(this.uce_PartBudjet);
            this.ultraGroupBox2.Controls.Add(this.uce_PartFiz);
            this.ultraGroupBox2.Controls.Add(this.uce_PartEdin);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // uce_Part_xnpborg
            // 
            resources.ApplyResources(this.uce_Part_xnpborg, "uce_Part_xnpborg");
            this.uce_Part_xnpborg.Name = "uce_Part_xnpborg";
            this.uce_Part_xnpborg.Tag = "10";
            // 
            // uce_PartBudjet
            // 
            resources.ApplyResources(this.uce_PartBudjet, "uce_PartBudjet");
            this.uce_PartBudjet.Name = "uce_PartBudjet";
            // 
            // uce_PartFiz
            // 
            resources.ApplyResources(this.uce_PartFiz, "uce_PartFiz");
            this.uce_PartFiz.Name = "uce_PartFiz";
            this.uce_PartFiz.Tag = "0";
            // 
            // uce_PartEdin
            // 
            resources.ApplyResources(this.uce_PartEdin, "uce_PartEdin");
            this.uce_PartEdin.Name = "uce_PartEdin";
            this.uce_PartEdin.Tag = "10";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            ultraTab5.Key = "parts";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // ubtnOK
            // 
            this.ubtnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnOK.Appearance.Font")));
            this.ubtnOK.Appearance.Options.UseFont = true;
            this.ubtnOK.AutoWidthInLayoutControl = true;
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ubtnOK, "ubtnOK");
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOK.Click += new System.EventHandler(this.ubtnApply_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnCancel.Appearance.Font")));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ubtnApply
            // 
            this.ubtnApply.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnApply.Appearance.Font")));
            this.ubtnApply.Appearance.Options.UseFont = true;
            this.ubtnApply.AutoWidthInLayoutControl = true;
            resources.ApplyResources(this.ubtnApply, "ubtnApply");
            this.ubtnApply.Name = "ubtnApply";
            this.ubtnApply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnApply.Click += new System.EventHandler(this.ubtnApply_Click);
            // 
            // ubtnDefaultProp
            // 
            this.ubtnDefaultProp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnDefaultProp.Appearance.Font")));
            this.ubtnDefaultProp.Appearance.Options.UseFont = true;
            this.ubtnDefaultProp.AutoWidthInLayoutControl = true;
            resources.ApplyResources(this.ubtnDefaultProp, "ubtnDefaultProp");
            this.ubtnDefaultProp.Name = "ubtnDefaultProp";
            this.ubtnDefaultProp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnDefaultProp.Click += new System.EventHandler(this.btnDefaultProp_Click);
            // 
            // ubtnGenerate
            // 
            resources.ApplyResources(this.ubtnGenerate, "ubtnGenerate");
            this.ubtnGenerate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
            this.ubtnGenerate.Appearance.Options.UseFont = true;
            this.ubtnGenerate.AutoWidthInLayoutControl = true;
            this.ubtnGenerate.Name = "ubtnGenerate";
            this.ubtnGenerate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnGenerate.Click += new System.EventHandler(this.ubtnGenerate_Click);
            // 
            // uBtGen
            // 
            resources.ApplyResources(this.uBtGen, "uBtGen");
            this.uBtGen.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font1")));
            this.uBtGen.Appearance.Options.UseFont = true;
            this.uBtGen.AutoWidthInLayoutControl = true;
            this.uBtGen.Name = "uBtGen";
            this.uBtGen.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtGen.Click += new System.EventHandler(this.uBtGen_Click);
            // 
            // FormBlankProperty
            // 
            this.AcceptButton = this.ubtnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.Controls.Add(this.ubtnDefaultProp);
            this.Controls.Add(this.ubtnApply);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ultraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormBlankProperty";
            this.Load += new System.EventHandler(this.FormBlankProperty_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxGrpCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSFormProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmplDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtDataEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtDataBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAllowInputNegatVals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceEmptyFieldForAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbCanDuplicate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbNotUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTxtFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtWinFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbKlasif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceEmptyField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCode)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAllType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbMonthType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbYearType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbQuarterType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucb9MonthType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbhalfyearType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugPeriods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceYear)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugAddList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMainForm)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uNmEdTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNmEdFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCntYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGCntTable)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uce_HZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uce_Part_xnpborg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_PartBudjet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_PartFiz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_PartEdin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

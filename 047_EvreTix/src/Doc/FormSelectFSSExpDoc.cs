/*
 * Shows a modal dialog for picking report documents of one year and exporting them to XML.
 * Whenever the year combo changes, ChangeFilter clears the bound FSSEXP table and refills it
 * through AddFormData, one query per form code, period type and quarter-end date. On OK,
 * btnOk_Click reads the ticked rows, the kind combo and the directorate code into an
 * ExportFssParam and stores the export result in docExpFssItem. ShowForm reads that field after
 * the dialog closes. _perDate and _modDate decide which row arrives already ticked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;

namespace EvreTix.Doc
{
    public partial class FormSelectFSSExpDoc : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Starts as the first day of the current month. ShowForm(modDate, perDate) overwrites it
        /// before the year combo is filled, so any reload that the fill triggers already compares
        /// against the caller's period.
        /// </summary>
        private DateTime _perDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        /// <summary>
        /// Left at MinValue, no real MODDATE matches, so no row is preselected.
        /// </summary>
        private DateTime _modDate = DateTime.MinValue;
        /// <summary>
        /// Stays null unless OK completes an export. ShowForm returns it after the dialog closes.
        /// </summary>
        private ZvitInterface.ZDocExpItem docExpFssItem;
        public FormSelectFSSExpDoc()
        {
            InitializeComponent();

            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.MODE_STANDALONE)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
        }

        /// <summary>
        /// Preselects the rows whose modification date and period match the given ones, then
        /// returns the export result or null.
        /// </summary>
        public static ZvitInterface.ZDocExpItem ShowForm(DateTime modDate, DateTime perDate)
        {
            FormSelectFSSExpDoc frm = new FormSelectFSSExpDoc();
            frm._perDate = perDate;
            frm._modDate = modDate;

            PerCombo.InitYearCombo(perDate, frm.uComboEditorPerYear);
            frm.uComboEditorFSSKind.SelectedIndex = 0;
            frm.ShowDialog();

            // The result is read before Dispose. It is null when the dialog was cancelled or the
            // selection was rejected.
            ZvitInterface.ZDocExpItem result = frm.docExpFssItem;
            frm.Dispose();
            return result;
        }

        /// <summary>
        /// Builds the year combo from the current month and leaves _modDate at MinValue, so nothing
        /// starts ticked.
        /// </summary>
        public static ZvitInterface.ZDocExpItem ShowForm(DateTime perDate)
        {
            FormSelectFSSExpDoc frm = new FormSelectFSSExpDoc();
            PerCombo.InitYearCombo(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), frm.uComboEditorPerYear);

            frm.uComboEditorFSSKind.SelectedIndex = 0;
            frm.ShowDialog();

            ZvitInterface.ZDocExpItem result = frm.docExpFssItem;
            frm.Dispose();
            return result;
        }

        #region Props

        /// <summary>
        /// Resolved from the environment's provider on every access. The "as" cast gives null if
        /// the object is not an IReps.
        /// </summary>
        private ZvitInterface.IReps RepManagerObject
        {
            get
            {
                return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
            }
        }

        #endregion Props

        /// <summary>
        /// Holds the last non-empty record returned by the directory lookup. Only its NUM entry is
        /// read here.
        /// </summary>
        private Dictionary<string, object> fssNumSelDic;
        
        #region Основной функционал формы

        /// <summary>
        /// Counts ticked rows as main or additional documents and collects their codes. For
        /// example, ticking one main form plus a C0101406 row gives mainSelected 2 and
        /// doddocSelected 1.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int mainSelected = 0;
            int doddocSelected = 0;
            Dictionary<double, bool> selectCode = new Dictionary<double, bool>();
            foreach (var row in ultraGridFSSDoc.DisplayLayout.Rows)
            {
                // Every row's SELECTED cell must hold a bool for this cast to succeed.
                if ((bool)row.Cells["SELECTED"].Value)
                {
                    ZvitData.RepDS.FSSEXPRow fssRow = (((DataRowView)row.ListObject).Row as ZvitData.RepDS.FSSEXPRow);
                    // Rows with a CODE of zero or less are ignored entirely.
                    if (fssRow != null && fssRow.CODE > 0)
                    {
                        bool isMainKorr = false;
                        //Признак того что главная найдена
                        if (ZvitInterface.NaklFunction.IsFssMainForm(fssRow.CHARCODE))
                        {
                            mainSelected++;
                            isMainKorr = true;
                        }
                        else if (fssRow.CHARCODE == ("C0101406") || fssRow.CHARCODE == ("C0101407") || fssRow.CHARCODE == ("C0101408"))
                        {
                            // These three codes count toward both totals, but isMainKorr stays
                            // false, so their code ends up in DODDOCCODE.
                            mainSelected++;
                            doddocSelected++;

                        }
                        else
                        {
                            doddocSelected++;
                        }
                        // Each ticked CODE must be unique, since Add throws on a repeated key.
                        selectCode.Add(fssRow.CODE, isMainKorr);
                    }
                }
            }

            if (mainSelected >= 1 || (mainSelected == 1 && doddocSelected == 1))
            {
                // A directorate code is required before exporting. Without it the dialog stays
                // open.
                if (string.IsNullOrEmpty(utxtFormFSSNum.Text))
                {
                    ZvitClientInterface.MsgBox.Show("Не вказано код дирекції", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var exportFssParam = new ZvitInterface.ExportFssParam();


                ValueListItem selIt = uComboEditorFSSKind.SelectedItem;
                if (selIt != null)
                {
                    // Convert.ToInt32 accepts both the int Tag of the first item and the string
                    // Tags of the rest, for example "6" becomes 6. With no selection, FSSKIND
                    // keeps its default.
                    exportFssParam.FSSKIND = Convert.ToInt32(selIt.Tag);
                }

                // The text box is read-only, so its text comes only from the lookup's NUM value.
                exportFssParam.FSSNUM = int.Parse(utxtFormFSSNum.Text);
                // Each field holds one code, so when several main or several additional codes are
                // ticked, the one enumerated last is kept.
                foreach (var item in selectCode.Keys)
                {
                    if (selectCode[item])
                    {
                        exportFssParam.MAINDOCCODE = item;
                    }
                    else
                    {
                        exportFssParam.DODDOCCODE = item;
                    }

                }
                docExpFssItem = this.RepManagerObject.ExportToXmlFss(exportFssParam);
                foreach (var item in selectCode)
                {
                    if (item.Key > 0)
                    {
                        // Stores the directorate code against each exported document code. The
                        // keys are all positive because of the CODE filter above.
                        ZvitInterface.ObjHelper.GetReps.SaveCardNotesData(utxtFormFSSNum.Text, (long)item.Key);
                    }
                }
                Close();
            }
            else
            {
                ZvitClientInterface.MsgBox.Show("Виберіть документ!!!",
                    ZvitClientInterface.Client.Globals.PrgName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Looks up the directory "HBFSSU" starting from the current number, or 0 when the box is
        /// empty. Only a non-empty result replaces the text.
        /// </summary>
        private void utxtFormFSSNum_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            long fssNum = 0;
            if (!string.IsNullOrEmpty(utxtFormFSSNum.Text))
            {
                fssNum = long.Parse(utxtFormFSSNum.Text);
            }
            var fssNumRecords = FormZvitSpr.GetRecord("HBFSSU", fssNum.ToString());
            if (fssNumRecords != null && fssNumRecords.Count != 0)
            {
                fssNumSelDic = fssNumRecords;
                utxtFormFSSNum.Text = fssNumSelDic["NUM"].ToString();
            }
        }

        #endregion Основной функционал формы

        #region Фильтры

        /// <summary>
        /// Rebuilds the list for one year from the quarter ends in March, June, September and
        /// December. Additional forms are loaded only as quarters. Main forms are also loaded as
        /// half-years at June and December, as nine months at September, and as a year at December.
        /// </summary>
        private void ChangeFilter(int curr_year)
        {
            FSSExpDS.FSSEXP.Clear();
            int[] quarter = new int[] {3,6,9,12};
            for (int i = 0; i < 4; i++)
            {
                DateTime per_dt = new DateTime(curr_year, quarter[i], 1);
                foreach (string form_charcode in ZvitInterface.NaklFunction.lstFssDod)
                {
                    AddFormData(form_charcode, ZvitInterface.EPeriodType.Quarter, per_dt);
                }
                foreach (string form_charcode in ZvitInterface.NaklFunction.lstFSSMain)
                {
                    AddFormData(form_charcode, ZvitInterface.EPeriodType.Quarter, per_dt);
                }
                if (i % 2 == 1)
                {
                    foreach (string form_charcode in ZvitInterface.NaklFunction.lstFSSMain)
                    {
                        AddFormData(form_charcode, ZvitInterface.EPeriodType.HalfYear, per_dt);
                    }
                }
                if (i == 2)
                {
                    foreach (string form_charcode in ZvitInterface.NaklFunction.lstFSSMain)
                    {
                        AddFormData(form_charcode, ZvitInterface.EPeriodType.NineMonths, per_dt);
                    }
                }
                if (i == 3)
                {
                    foreach (string form_charcode in ZvitInterface.NaklFunction.lstFSSMain)
                    {
                        AddFormData(form_charcode, ZvitInterface.EPeriodType.Year, per_dt);
                    }
                }
            }

            // After the reload, the first ticked row becomes the only selected row and the active
            // row.
            foreach (var row in ultraGridFSSDoc.DisplayLayout.Rows)
            {
                if ((bool)row.Cells["SELECTED"].Value)
                {
                    ultraGridFSSDoc.Selected.Rows.Clear();
                    ultraGridFSSDoc.Selected.Rows.Add(row);
                    ultraGridFSSDoc.ActiveRow = row;
                    break;
                }
            }
        }
        /// <summary>
        /// Queries rows for one form, period type and date for the current firm and gives each row
        /// the period's display name. A row is ticked when its MODDATE equals _modDate and per_date
        /// equals _perDate. The rows are then merged into the table bound to the grid.
        /// </summary>
        private void AddFormData(string form_charcode, ZvitInterface.EPeriodType per_type, DateTime per_date)
        {
            ZvitData.RepDS.FSSEXPDataTable t = RepManagerObject.GetFssExpTableByParam(form_charcode, (int)per_type, per_date,
                 ZvitClientInterface.Client.Globals.CurrentFirm);

            string per_name = ZvitInterface.PeriodInfo.GetPeriodAnsiName(per_date, per_type);

            foreach (ZvitData.RepDS.FSSEXPRow r in t)
            {
                r.PERIODNAME = ZvitInterface.PeriodInfo.GetPeriodAnsiName(per_date, per_type);
                if (_modDate == r.MODDATE && _perDate == per_date)
                    r.SELECTED = true;
            }
            FSSExpDS.FSSEXP.Merge(t);
        }
        #endregion Фильтры

        private void uComboEditorPerYear_ValueChanged(object sender, EventArgs e)
        {
            string str_year = uComboEditorPerYear.Text;
            // An empty year skips the reload. Typed text must parse as an int, because the combo
            // allows free input.
            if (!string.IsNullOrEmpty(str_year))
                ChangeFilter(int.Parse(str_year));
        }
    }
}

/*
 * Adds the menu commands, grid behaviour and person-directory sync to the UCIndaniGrid document
 * control. The main window calls ActivateEFormMenu, RefreshEFormMenu and DeactivateEFormMenu to
 * show or hide shared toolbar items, and routes clicks to DefaultMenuProc, which dispatches by
 * tool key. RefreshEmpRst reads the rows bound to uGridDocTable, matches them by identifier
 * against the firm's physical-person directory, then updates or adds entries and saves them
 * through IPersonSpr. Other handlers colour sum cells by payment type, bulk-replace period fields,
 * and rebuild TAB1 in the grid's current row order.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using EvreTix.TELDANEX.MothlyPersonification.UGrids;
using EvreTix.Properties;
using ZvitInterface;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
    /// <summary>
    /// Отримувачі додаткових платежів
    /// </summary>
    public partial class UCIndaniGrid : UserControl, IDocEFormOperation
    {
        public void RefreshEmpRst()
        {
            // Filled by the confirmation dialog; when it comes back true, existing directory
            // entries are never overwritten and only missing people are added.
            bool rowModyfied;
            if (FormTypeRefreshRS.CallFormTypeRefreshRS(out rowModyfied))
            {
                object state = null;
                try
                {
                    // The wait indicator shown here is always hidden in the finally block,
                    // together with the cursor reset, even if the sync throws.
                    state = Client.Globals.MainWindow.ShowWait(MonthPers.Waiting);
                    this.Cursor = Cursors.WaitCursor;
                    (state as UserControl).Refresh();
                    List<System.Data.DataRow> selectRows = new List<System.Data.DataRow>();


                    // Despite the list's name, every row bound to the grid is taken, not just the
                    // selected ones; the Contains check keeps each DataRow once even if the grid
                    // lists it twice.
                    foreach (var row in uGridDocTable.Rows)
                    {
                        System.Data.DataRow r = ((System.Data.DataRowView)row.ListObject).Row;
                        if (!selectRows.Contains(r))
                            selectRows.Add(r);
                    }

                    if (selectRows.Count > 0)
                    {
                        //Физ лица
                        IPersonSpr personSpr = MELVILIAEnvironment.GetObject<IPersonSpr>();
                        // The directory for the current firm is loaded once and indexed by NUM; if
                        // two directory rows share a NUM, only the first is used for matching.
                        PersonDS.PHYSPERSONSDataTable personPhis = personSpr.GetPersons(Client.Globals.CurrentFirm);
                        Dictionary<string, System.Data.DataRow> dicPhys = new Dictionary<string, System.Data.DataRow>();
                        foreach (System.Data.DataRow row in personPhis.Rows)
                        {
                            string insz = row["NUM"].ToString();
                            if (!dicPhys.ContainsKey(insz))
                                dicPhys.Add(insz, row);
                        }

                        int rowAdd = 0;
                        int rowModify = 0;
                        List<String> listModifyInsz = new List<String>();
                        // Rows with no NUMIDENT, an identifier that ConvertINN rejects, or an
                        // empty LN or NM are skipped silently and counted nowhere.
                        foreach (System.Data.DataRow loadRow in selectRows)
                        {
                            if (loadRow["NUMIDENT"] != DBNull.Value)
                            {
                                string insz = ConvertINN(loadRow["NUMIDENT"].ToString());
                                if (!string.IsNullOrEmpty(insz))
                                {
                                    
                                    StringBuilder sbName = new StringBuilder();
                                    StringBuilder sbLastName = new StringBuilder();
                                    StringBuilder sbFirstName = new StringBuilder();
                                    StringBuilder sbMidleName = new StringBuilder();
                                    int city = 0;
                                    int? sex = null;
                                    if (loadRow["LN"] != DBNull.Value && loadRow["NM"] != DBNull.Value)
                                    {
                                        sbLastName.Append(loadRow["LN"].ToString());
                                        // Each name part is normalised separately, so the stored
                                        // LASTNAME, FIRSTNAME and MIDDLENAME match the parts
                                        // joined into NAME.
                                        ConvertEngToUkr(sbLastName);
                                        sbFirstName.Append(loadRow["NM"].ToString());
                                        ConvertEngToUkr(sbFirstName);
                                        sbName.Append(sbLastName);
                                        sbName.Append(" ");
                                        sbName.Append(sbFirstName);
                                        // A missing UKR_GROMAD gives city 0 here, but the update
                                        // below writes the raw grid value, which can store DBNull.
                                        if (loadRow["UKR_GROMAD"] != DBNull.Value)
                                            city = Convert.ToInt32(loadRow["UKR_GROMAD"]);
                                        if (loadRow["FTN"] != DBNull.Value)
                                        {
                                            sbName.Append(" ");
                                            sbMidleName.Append(loadRow["FTN"].ToString());
                                            ConvertEngToUkr(sbMidleName);
                                            sbName.Append(sbMidleName);
                                        }

                                        // ST is optional in the grid schema; without that column,
                                        // or with a null in it, sex stays null.
                                        if (loadRow.Table.Columns.Contains("ST") && loadRow["ST"] != DBNull.Value)
                                            sex = Convert.ToInt32(loadRow["ST"]);
                                        System.Data.DataRow find;
                                        if (dicPhys.TryGetValue(insz, out find))
                                        {
                                            // An entry counts as changed when the last or first
                                            // name differs, when a stored UKR_GROMAD or MIDDLENAME
                                            // differs, or when the grid has a sex and the stored
                                            // SEX is null or differs after mapping. A null stored
                                            // UKR_GROMAD or MIDDLENAME never triggers an update on
                                            // its own.
                                            if (!rowModyfied &&
                                                (!find["LASTNAME"].ToString().Equals(sbLastName.ToString())
                                                || !find["FIRSTNAME"].ToString().Equals(sbFirstName.ToString())
                                                || (find["UKR_GROMAD"] != DBNull.Value && Convert.ToInt32(find["UKR_GROMAD"]) != city)
                                                || ( find["MIDDLENAME"] != DBNull.Value && !find["MIDDLENAME"].ToString().Equals(sbMidleName.ToString()))
                                                || (sex != null && (find["SEX"] == DBNull.Value || (find["SEX"] != DBNull.Value && Convert.ToInt32(find["SEX"]) != (sex!=null? (sex == 1 ? 0 : 1) : (int?)null)))))
                                               )
                                            {
                                                find["NAME"] = sbName.ToString();
                                                find["LASTNAME"] = sbLastName.ToString();
                                                find["FIRSTNAME"] = sbFirstName.ToString();
                                                find["MIDDLENAME"] = sbMidleName.ToString();
                                                find["UKR_GROMAD"] = loadRow["UKR_GROMAD"];

                                                // Sex is stored inverted: ST 1 becomes SEX 0, and
                                                // any other non-null ST, such as 2, becomes SEX 1.
                                                if (sex == null)
                                                    find["SEX"] = DBNull.Value;
                                                else
                                                    find["SEX"] = sex == 1 ? 0 : 1;
                                                // An identifier is counted once however many grid
                                                // rows change it, so rowModify counts people, not
                                                // rows.
                                                if (!listModifyInsz.Contains(insz))
                                                {
                                                    listModifyInsz.Add(insz);
                                                    rowModify++;
                                                }
                                            }
                                        }
                                        else if (!dicPhys.ContainsKey(insz))
                                        {
                                            PersonDS.PHYSPERSONSRow newRow = personPhis.NewPHYSPERSONSRow();
                                            newRow.NUM = insz;
                                            newRow.NAME = sbName.ToString();
                                            newRow.LASTNAME = sbLastName.ToString();
                                            newRow.FIRSTNAME = sbFirstName.ToString();
                                            newRow.MIDDLENAME = sbMidleName.ToString();
                                            int gromad = 0;
                                            if (loadRow["UKR_GROMAD"] != DBNull.Value)
                                                gromad = Convert.ToInt32(loadRow["UKR_GROMAD"]);
                                            newRow.UKR_GROMAD = gromad;
                                            newRow.IDORG = Client.Globals.CurrentFirm;
                                            newRow.NOTUSED = 0;
                                            newRow.SPD = 0;

                                            if (sex == null)
                                                newRow.SetSEXNull();
                                            else
                                                newRow.SEX = sex == 1 ? 0 : 1;

                                            personPhis.Rows.Add(newRow);
                                            // Registering the new row makes a later grid row with
                                            // the same identifier match it; if that row's names
                                            // differ, it overwrites this entry and is counted as a
                                            // modification as well.
                                            dicPhys.Add(insz, newRow);
                                            rowAdd++;

                                        }
                                    }

                                }
                            }
                        }



                        // GetChanges returns null when nothing was added or changed, so the save
                        // runs only when needed; the whole table is passed to UpdatePersons, and
                        // the change copy only serves as the test.
                        System.Data.DataTable change = personPhis.GetChanges();
                        if (change != null)
                        {
                            personSpr.UpdatePersons(personPhis);
                            change.Dispose();
                            change = null;
                        }

                        // The format arguments are the modified count first and the added count
                        // second, for example 2 and 5 when two people were updated and five were
                        // added.
                        MsgBox.Show(string.Format(MonthPers.RefreshRS, rowModify, rowAdd),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Reached only when the grid has no rows at all.
                        MsgBox.Show(MonthPers.NoSelectedRows, MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    Client.Globals.MainWindow.HideWait(state);

                }
            }
        }

        /// <summary>
        /// Replaces characters one at a time in place. Latin letters that look like Cyrillic ones
        /// are turned into their Cyrillic look-alikes, and a few other symbols are mapped to
        /// Ukrainian letters. Letters with no Cyrillic look-alike are left as they are.
        /// </summary>
        private void ConvertEngToUkr(System.Text.StringBuilder sb)
        {
            sb.Replace('·', 'Ї');
            sb.Replace('ў', 'і');
            sb.Replace('•', 'ї');
            sb.Replace('Ў', 'І');
            sb.Replace('°', 'Ї');
            sb.Replace('E', 'Е');
            sb.Replace('e', 'е');
            sb.Replace('T', 'Т');
            sb.Replace('I', 'І');
            sb.Replace('i', 'і');
            sb.Replace('O', 'О');
            sb.Replace('o', 'о');
            sb.Replace('P', 'Р');
            sb.Replace('p', 'р');
            sb.Replace('A', 'А');
            sb.Replace('a', 'а');
            sb.Replace('H', 'Н');
            sb.Replace('K', 'К');
            sb.Replace('X', 'Х');
            sb.Replace('x', 'х');
            sb.Replace('C', 'С');
            sb.Replace('c', 'с');
            sb.Replace('B', 'В');
            sb.Replace('M', 'М');
        }

        private string ConvertINN(string inn)
        {
            // Returns the identifier used as the directory key. Ten digits are kept as they are.
            // "АБВ 123456" loses its space and becomes "АБВ123456". "БКвг134567" loses its first
            // two letters and becomes "вг134567". Anything starting with "F" is kept as it is.
            // Everything else yields an empty string, and the caller then skips the row.
            if (System.Text.RegularExpressions.Regex.IsMatch(inn, @"^[0-9]{10}$"))  // INN
                return inn;
            if (System.Text.RegularExpressions.Regex.IsMatch(inn, @"^[а-яА-ЯІі]{3} [0-9]{6}$"))  // АБВ 123456
                return inn.Remove(3, 1);
            if (System.Text.RegularExpressions.Regex.IsMatch(inn, @"^БК[а-яА-ЯІі]{2}[0-9]{6}$"))  // БКвг134567
                return inn.Remove(0, 2);
            if (inn.StartsWith("F"))
                return inn;
            return string.Empty;

        }

        /// <summary>
        /// Отработка команд меню
        /// </summary>
        /// <param name="tool"></param>
        /// <returns></returns>
        public bool DefaultMenuProc(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Returns true when the tool key belongs to this control, so the caller stops looking;
            // false lets the key be handled elsewhere.
            if (tool.Key.Equals("RefreshEmpRst"))
            {
                RefreshEmpRst();
                // After a sync, each open UCSharePers tab triggers a directory refresh, so it
                // shows the updated persons; with several such tabs the refresh runs once per tab.
                if (Client.Globals.MainWindow.TabUserControls.Length > 1)
                {
                    foreach (UserControl ctrl in Client.Globals.MainWindow.TabUserControls)
                    {
                        if (ctrl is EvreTix.Spr.HBShareholders.UCSharePers)
                        {
                            Client.Globals.MainWindow.RefreshViewSpecial(ZvitShared.Helpers.RefreshEventKind.Dicretory);
                        }
                    }
                }
                return true;
            }
            else if (tool.Key.Equals("recalc_doc"))
            {
                ReCalcE0406SumNarah();
                return true;
            }
            else if (tool.Key.Equals("find"))
            {
                Find();
                return true;
            }
            else if (tool.Key.Equals("find_next"))
            {
                Find_Next();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Разактивация меню
        /// </summary>
        public void DeactivateEFormMenu()
        {
            // Hides the refresh, find and find-next items; recalc_doc, which ActivateEFormMenu
            // shows, is not hidden here.
            Infragistics.Win.UltraWinToolbars.ToolBase it;
            it = Client.Globals.MainWindow.GetMenuItemByName("RefreshEmpRst");
            if (it != null)
            {
                it.SharedProps.Visible = false;
            }
            it = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (it != null)
            {
                it.SharedProps.Visible = false;
            }
            it = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (it != null)
            {
                it.SharedProps.Visible = false;
            }
        }
        /// <summary>
        /// Активация меню
        /// </summary>
        public void ActivateEFormMenu()
        {
            // Each item is looked up by name and skipped if the main window has no such item, so a
            // missing toolbar entry does nothing.
            Infragistics.Win.UltraWinToolbars.ToolBase it;
            it = Client.Globals.MainWindow.GetMenuItemByName("RefreshEmpRst");
            if (it != null)
            {
                it.SharedProps.Visible = true;
                it.SharedProps.Enabled = true;
            }

            it = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (it != null)
            {
                it.SharedProps.Visible = true;
                it.SharedProps.Enabled = true;
            }
            it = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (it != null)
            {
                it.SharedProps.Visible = true;
                it.SharedProps.Enabled = true;
            }
            it = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (it != null)
            {
                it.SharedProps.Visible = true;
                it.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Обработка клавожных нажатий в гриде
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A adds every row to the grid selection, which GetSelectedRows reads in
            // ChangeDataDoc.
            if (e.Control == true && e.KeyCode == Keys.A)
            {
                uGridDocTable.Selected.Rows.AddRange((UltraGridRow[])uGridDocTable.Rows.All);
            }
            // F3 on an active cell runs the same handler as clicking that cell's button.
            if (e.KeyCode == Keys.F3 && uGridDocTable.ActiveCell != null)
            {
                uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
            }
        }

        /// <summary>
        /// Обновление меню
        /// </summary>
        public void RefreshEFormMenu()
        {
            // Recalculation is allowed only while the document data is editable.
            Infragistics.Win.UltraWinToolbars.ToolBase it = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (it != null)
            {
                if (FDocData.ReadOnly)
                {
                    it.SharedProps.Enabled = false;
                }
                else
                {
                    it.SharedProps.Enabled = true;
                }
            }
            it = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (it != null)
            {
                it.SharedProps.Enabled = false;
            }
            it = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (it != null)
            {
                // Auto-calculation is enabled only for periods on or after
                // ZMonthPersValidate.Date01_2016.
                if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016)
                {
                    it.SharedProps.Enabled = true;
                }
                else
                {
                    it.SharedProps.Enabled = false;
                }
            }
            it = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (it != null)
            {
                it.SharedProps.Enabled = false;
            }
            it = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (it != null)
            {
                it.SharedProps.Visible = true;
            }

            // Runs after the menu updates so the grid's filter state is current each time the menu
            // is refreshed.
            _CtrlGrid.ActualizeFilterState();
        }

        #region Для интерфейса документов эл. формы
        /// <summary>
        /// Обработка изменения статуса документа
        /// </summary>
        /// <param name="docFlags">статус документа</param>
        /// <returns>true-необходимо перегружать данные</returns>
        public bool DocFlagsChanged(ref ZvitInterface.DocFlags docFlags)
        {
            // Always false, so a status change never forces this control to reload its data.
            return false;
        }
        /// <summary>
        /// Запрос перед закрытием документа
        /// </summary>
        /// <returns>null - отработка события закрытия -DialogResult</returns>
        public DialogResult? CloseQuery()
        {
            // Null means this control adds no prompt of its own before closing.
            return null;
        }

        /// <summary>
        /// Возможно ли редактирование таблиц документа
        /// </summary>        

        public bool CanEditTableRow()
        {
            // Table rows can be edited exactly when the control is not read-only.
            return !ReadOnly;
        }
        /// <summary>
        /// выполнить экспорт документа в текув.формат
        /// </summary>
        public bool ExportDocument()
        {
            // Export is not handled by this control, so false is always returned.
            return false;
        }
        #endregion

        private void uGridDocTable_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Grid rows are reinitialised and reused, so the five sum columns are first reset to
            // black before the payment type is checked.
            e.Row.Cells["SUM_INS"].Appearance.ForeColor = Color.Black;
            e.Row.Cells["SUM_MAX"].Appearance.ForeColor =Color.Black;
            e.Row.Cells["SUM_TOTAL"].Appearance.ForeColor =Color.Black;
            e.Row.Cells["SUM_NARAH"].Appearance.ForeColor = Color.Black;
            e.Row.Cells["SUM_DIFF"].Appearance.ForeColor = Color.Black;

            object paytp = e.Row.Cells["PAY_TP"].Value;
            if (paytp != null && paytp != DBNull.Value)
            {
                int vpaytp = Convert.ToInt32(paytp);
                // Payment types 3, 5, 7, 9 and 12 show the sums in red in normal, active and
                // selected states; any other value, or an empty PAY_TP, leaves them black.
                if ( vpaytp == 3 || vpaytp ==5 || vpaytp ==7 || vpaytp ==9 || vpaytp == 12)
                {
                    e.Row.Cells["SUM_INS"].Appearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_MAX"].Appearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_TOTAL"].Appearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_NARAH"].Appearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_DIFF"].Appearance.ForeColor = Color.Red;

                    e.Row.Cells["SUM_INS"].ActiveAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_MAX"].ActiveAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_TOTAL"].ActiveAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_NARAH"].ActiveAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_DIFF"].ActiveAppearance.ForeColor = Color.Red;

                    e.Row.Cells["SUM_INS"].SelectedAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_MAX"].SelectedAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_TOTAL"].SelectedAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_NARAH"].SelectedAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_DIFF"].SelectedAppearance.ForeColor = Color.Red;
                }
            }
        }

        public void ChangeDataDoc()
        {
            IndaniRelpaceInfo info;
            // The dialog gets the document period; nothing changes unless it is confirmed and at
            // least one of days, month, year or ZO was filled in.
            if (FormGrpReplaceIndani.CallFormNaklSelectRenum(FDocData.FCardData.PERDATE, out info))
            {
                if (info.DAYSCOUNT != null ||
                    info.MONTH != null || 
                    info.YEAR != null ||
                    info.ZO != null)
                {
                    bool isScriptAllow = true;
                    try
                    {
                        // Scripts are switched off while values are written and the previous
                        // setting is put back in finally, even if a write fails.
                        isScriptAllow = visualDoc.Script.isScriptAllow;
                        visualDoc.Script.isScriptAllow = false;

                        // All covers every grid row and OnlySelected covers only the selected
                        // rows; any other choice changes nothing.
                        if (info.SelectType == CheckSelectedType.All)
                        {
                            foreach (UltraGridRow row in uGridDocTable.Rows)
                                SetData(row, info);
                        }
                        else if (info.SelectType == CheckSelectedType.OnlySelected)
                        {
                            foreach (UltraGridRow row in (object[]) GridController.GetSelectedRows(uGridDocTable, false))
                                SetData(row, info);
                        }
                    }
                    finally
                    {
                        visualDoc.Script.isScriptAllow = isScriptAllow;

                    }
                }
            }
        }
        private void SetData(UltraGridRow row,IndaniRelpaceInfo iri)
        {
            // Rows that are not data rows, or are not backed by a DataRowView, are skipped.
            if (row.IsDataRow)
            {
                System.Data.DataRowView dr = row.ListObject as System.Data.DataRowView;
                if (dr != null)
                {
                    if (iri.ZO != null)
                    {
                        // Before each write, currentCollName is set to the column being written,
                        // so during that write it names the current column; afterwards it holds
                        // the last column written, in the order ZO, PAY_MNTH, PAY_YEAR, KD_PTV.
                        currentCollName = "ZO";
                        dr.Row["ZO"] = iri.ZO.Value;
                    }
                    if (iri.MONTH != null)
                    {
                        currentCollName = "PAY_MNTH";
                        dr.Row["PAY_MNTH"] = iri.MONTH.Value;
                    }
                    if (iri.YEAR != null)
                    {
                        currentCollName = "PAY_YEAR";
                        dr.Row["PAY_YEAR"] = iri.YEAR.Value;
                    }
                    if (iri.DAYSCOUNT != null)
                    {
                        currentCollName = "KD_PTV";
                        dr.Row["KD_PTV"] = iri.DAYSCOUNT.Value;
                    }
                }
            }
        }

        public UserControl GetUserControl()
        {
            return this;
        }
        public void SaveSortTable()
        {
            // The RowChanged handler is detached while the table is cleared and refilled, so the
            // rebuild does not run it once per row.
            TAB1.RowChanged -= TAB1_RowChanged;
            try
            {
                // The clone has TAB1's schema and no rows, and it is filled in the grid's current
                // display order, so the table takes that order.
                System.Data.DataTable save = TAB1.Clone();
                foreach (UltraGridRow gridRow in uGridDocTable.Rows)
                {
                    save.ImportRow(((System.Data.DataRowView)gridRow.ListObject).Row);
                }
                // Clearing and merging puts the rows back in display order; ImportRow keeps each
                // row's state, so pending changes survive.
                TAB1.Clear();
                TAB1.Merge(save);
            }
            finally
            {
                // Rebinding in finally keeps the grid attached to TAB1 even if the rebuild throws.
                uGridDocTable.DataBind();
            }
            TAB1.RowChanged += TAB1_RowChanged;
            // Record numbers are recalculated only after the handler is reattached, so they follow
            // the new row order, and the report view is refreshed after that.
            ReCalcTAB1_RECNO();
            RefreshReportView();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, not from
            // the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

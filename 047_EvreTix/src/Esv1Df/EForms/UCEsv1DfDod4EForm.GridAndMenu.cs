/*
 * Grid and menu behaviour for an editable form with two row tables, TAB1 and TAB2, shown in
 * uGridDocTable and uGridDocTable2. Edits in TAB1 are checked after each cell update, and a few
 * fields are filled from reference-book lookups opened by editor buttons or F3. The reporting
 * period comes from FDocData.FCardData.PERDATE, or from NMonthKv when it is set, and it picks the
 * allowed code ranges, the benefit list and the date windows. Menu, filter and search commands go
 * to _CtrlGrid when tab "r1_2" is active and to _CtrlGrid2 otherwise. DocFlagsChanged turns the
 * income-sign columns on or off and recalculates rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Doc;
using EvreTix.TELDANEX;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod4EForm : DocEFormOperationEx, ICustomToolCaption
    {
        /// <summary>
        /// Runs after a TAB1 cell is committed and validates the edited column against the rest of
        /// the row. Most checks only show an error box and leave the value in place. The exception
        /// is TAB1_OZNAKA, which is cleared when its value is not allowed. Editing TAB1_A2 also
        /// fills the person's name and dates and warns about repeated entries.
        /// </summary>
        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string fldName = e.Cell.Column.Key;

            // The row is taken from the grid's active row, not from e.Cell's own row, so nothing
            // runs when no row is active or the active row is not bound to a DataRowView.
            if (uGridDocTable.ActiveRow == null || uGridDocTable.ActiveRow.ListObject == null)
            {
                return;
            }

            DataRow row = ((DataRowView)uGridDocTable.ActiveRow.ListObject).Row;

            DateTime? curDate = null;
            if (NMonthKv != null)
                curDate = TELDANEXFunc.GetDateByNMonth(NMonthKv.Value, FDocData.FCardData.PERDATE);

            // Only "0", "1" or an empty value are kept. Any other text is reset to DBNull, and the
            // handler returns because no other check applies to this column.
            if (fldName == "TAB1_OZNAKA")
            {
                // Проверка на ознаку доходу
                object val = row[fldName];
                if (val != DBNull.Value && val.ToString() != "0" && val.ToString() != "1")
                {
                    row[fldName] = DBNull.Value;
                    return;
                }
            }

            // The start/end check runs only when both dates are filled, and it warns only when A6
            // is later than A7.
            if (fldName == "TAB1_A6" || fldName == "TAB1_A7")
            {
                if (row["TAB1_A6"] != DBNull.Value && row["TAB1_A7"] != DBNull.Value)
                {
                    if ((DateTime)row["TAB1_A6"] > (DateTime)row["TAB1_A7"])
                    {
                        MsgBox.Show(DocEdit.DF1Message2, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // The upper bound of the allowed TAB1_A5 codes grows with the period date; each branch
            // covers dates up to the next ZMonthPersValidate boundary. For example, a period
            // before Date01_2019 accepts 101 to 185, so 190 gets a warning there.
            if (fldName == "TAB1_A5" && row[fldName] != DBNull.Value)
            {
                int val = Convert.ToInt32(row[fldName]);
                if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date01_2019)
                {
                    if (val < 101 || val > 185)
                    {
                        MsgBox.Show(string.Format(DocEdit.DF1Message41, 101, 185), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date07_2020)
                {
                    if (val < 101 || val > 194)
                    {
                        MsgBox.Show(string.Format(DocEdit.DF1Message41, 101, 194), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date01_2021)
                {
                    if (val < 101 || val > 197)
                    {
                        MsgBox.Show(string.Format(DocEdit.DF1Message41, 101, 197), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date04_2021)
                {
                    // From Date01_2021 on, 184 is excluded inside the range. With the Date01_2021
                    // to Date04_2021 rule, 184 and 201 are both flagged while 183 and 185 pass.
                    if (val < 101 || val > 200 || val == 184)
                    {
                        MsgBox.Show("Ознака доходу має значення 101-183, 185-200", MessageBoxIcon.Error);
                    }
                }
                else if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date01_2023)
                {
                    if (val < 101 || val > 203 || val == 184)
                    {
                        MsgBox.Show("Ознака доходу має значення 101-183, 185-203", MessageBoxIcon.Error);
                    }
                }
                else if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date01_2024)
                {
                    if (val < 101 || val > 209 || val == 184)
                    {
                        MsgBox.Show("Ознака доходу має значення 101-183, 185-209", MessageBoxIcon.Error);
                    }
                }
                else if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date10_2024)
                {
                    if (val < 101 || val > 211 || val == 184)
                    {
                        MsgBox.Show("Ознака доходу має значення 101-183, 185-211", MessageBoxIcon.Error);
                    }
                }
                else
                {
                    if (val < 101 || val > 212 || val == 184)
                    {
                        MsgBox.Show("Ознака доходу має значення 101-183, 185-212", MessageBoxIcon.Error);
                    }
                }
            }
            // TAB1_A8 takes values 0 to 4 here, which matches the five entries 0 to 4 that
            // InitOznPilgTable builds.
            if (fldName == "TAB1_A8" && row[fldName] != DBNull.Value)
            {
                if (Convert.ToInt32(row[fldName]) > 4)
                {
                    MsgBox.Show(DocEdit.DF1Message5, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Cross-check between the two codes: with A5 = 101, A8 may go up to 4. With any other
            // A5 it must be 0. For example, A5 = 126 and A8 = 2 shows DF1Message7 with "126".
            if (fldName == "TAB1_A5" || fldName == "TAB1_A8")
            {
                if (row["TAB1_A5"] != DBNull.Value && row["TAB1_A8"] != DBNull.Value)
                {
                    int val = Convert.ToInt32(row["TAB1_A5"]);
                    int k = Convert.ToInt32(row["TAB1_A8"]);
                    if (val == 101)
                    {
                        if (k > 4)
                        {
                            MsgBox.Show(DocEdit.DF1Message6, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        if (k > 0)
                        {
                            MsgBox.Show(string.Format(DocEdit.DF1Message7, val.ToString()), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }

            // Keeps a text copy of A5 or A8 in the column named with a trailing "1", if the table
            // has one. Empty or 0 becomes "-", 1 to 9 are zero-padded ("7" becomes "07"), and
            // larger values are written as they are.
            if ((fldName == "TAB1_A8" || fldName == "TAB1_A5") && row.Table.Columns.Contains(fldName + "1"))
            {
                object val = e.Cell.Value;
                int k = 0;
                if (val != null && val != DBNull.Value)
                {
                    k = Convert.ToInt32(val);
                }
                if (k == 0)
                {
                    row[fldName + "1"] = "-";
                }
                else
                {
                    if (k <= 9)
                    {
                        row[fldName + "1"] = "0" + k.ToString();
                    }
                    else
                    {
                        row[fldName + "1"] = k.ToString();
                    }
                }
            }

            // The new TAB1_A2 value is looked up in the PHYSPERSONS reference book. A record with
            // more than one entry counts as found and fills the full name into TAB1_A21. Otherwise
            // TAB1_A21 is cleared.
            if (fldName == "TAB1_A2")
            {
                // save any changed field values that's changed
                // before any processing this attribute
                StoreMainTableData();

                object val = row[fldName];

                if (val == DBNull.Value)
                {
                    uGridDocTable.ActiveCell.Row.Cells["TAB1_A21"].Value = null;
                }
                else
                {
                    Dictionary<string, object> str = FormZvitSpr.GetSprRecord("PHYSPERSONS", val.ToString());
                    if (str.Count > 1)
                    {
                        // The name parts are joined with spaces and trimmed, so a missing middle
                        // name leaves no trailing space.
                        uGridDocTable.ActiveCell.Row.Cells["TAB1_A21"].Value = (str["LASTNAME"].ToString() + " " + str["FIRSTNAME"].ToString() + " " + str["MIDDLENAME"].ToString()).Trim();

                        DateTime periodBeginning;
                        if (NMonthKv != null)
                            periodBeginning = TELDANEXFunc.GetDateByNMonth(NMonthKv.Value, FDocData.FCardData.PERDATE);
                        else
                            periodBeginning = FDocData.FCardData.PERDATE;

                        // The window runs from the first day of the quarter ending with the
                        // period's month to that month's end. For a beginning of 1 March,
                        // periodEnd is 31 March, and 31 March minus three months is 31 December,
                        // plus one day gives 1 January.
                        DateTime periodEnd = periodBeginning.AddMonths(1).AddDays(-1);
                        DateTime periodBeginningMinusQuarter = periodEnd.AddMonths(-3).AddDays(1);

                        // default(DateTime) marks a date the record does not have, so such a date
                        // is never written to the row.
                        DateTime add = default;
                        if (str["DATEADD"] != null && str["DATEADD"] != DBNull.Value)
                        {
                            add = (DateTime)str["DATEADD"];
                        }
                        DateTime end = default;
                        if (str["DATEEND"] != null && str["DATEEND"] != DBNull.Value)
                        {
                            end = (DateTime)str["DATEEND"];
                        }

                        // The hire and leave dates are copied only when they fall inside the
                        // window. Dates outside it leave A6 and A7 unchanged.
                        if (add != default(DateTime) && add >= periodBeginningMinusQuarter && add <= periodEnd)
                        {
                            uGridDocTable.ActiveCell.Row.Cells["TAB1_A6"].Value = add;
                        }
                        if (end != default(DateTime) && end >= periodBeginningMinusQuarter && end <= periodEnd)
                        {
                            uGridDocTable.ActiveCell.Row.Cells["Tab1_A7"].Value = end;
                        }
                    }
                    else
                    {
                        uGridDocTable.ActiveCell.Row.Cells["TAB1_A21"].Value = null;
                    }
                }

                if (val != DBNull.Value)
                {
                    // Looks for TAB1 rows with the same TAB1_A2. Single quotes are doubled so that
                    // the value cannot break the RowFilter-style expression.
                    DataRow[] foundRows = TAB1.Select(String.Format("TAB1_A2='{0}'", val.ToString().Replace("'", "''")));
                    if (foundRows.Length > 0)
                    {
                        var messageText = "";

                        int nMaxCount = 10;
                        int nCount = 0;

                        foreach (DataRow foundRow in foundRows)
                        {
                            // The counter is checked before it is incremented, so up to eleven row
                            // numbers are listed, and the rest are dropped from the message.
                            if (nCount > nMaxCount)
                                break;

                            messageText += String.Format(DocEdit.DF1Message9, foundRow["TAB1_A1"].ToString());
                            nCount++;
                        }

                        // The heading is DF1Message8 for exactly one match and DF1Message10 for
                        // several, followed by the collected row numbers.
                        MsgBox.Show((foundRows.Length == 1 ? DocEdit.DF1Message8 : DocEdit.DF1Message10) + "\r\n" + messageText, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void uOptionSetFlags_ValueChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Switches the income-sign input on or off in both grids. Turning it off also clears every
        /// TAB1_OZNAKA and TAB2_A11 value and locks those columns along with the row-number
        /// columns. Turning it on only unlocks them, and cleared values are not restored. TAB2 and
        /// its grid are touched only when TAB2 exists.
        /// </summary>
        private void EnableOznakaField(bool enable)
        {
            if (!enable)
                // Если нет признака "...необходимо заполнить ознаку доходу" очищаем ознаку доходу, и запрещаем ввод
            {
                foreach (DataRow row in TAB1.Rows)
                {
                    if (row["TAB1_OZNAKA"] != DBNull.Value)
                    {
                        row["TAB1_OZNAKA"] = DBNull.Value;
                    }
                }
                uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OZNAKA"].CellActivation = Activation.Disabled;
                uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A1"].CellActivation = Activation.Disabled;
                if (TAB2 != null)
                {
                    foreach (DataRow row in TAB2.Rows)
                    {
                        if (row["TAB2_A11"] != DBNull.Value)
                        {
                            row["TAB2_A11"] = DBNull.Value;
                        }
                    }
                    uGridDocTable2.DisplayLayout.Bands[0].Columns["TAB2_A11"].CellActivation = Activation.Disabled;
                    uGridDocTable2.DisplayLayout.Bands[0].Columns["TAB2_A1"].CellActivation = Activation.Disabled;
                }
            }
            else
            {
                uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OZNAKA"].CellActivation = Activation.AllowEdit;
                uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A1"].CellActivation = Activation.AllowEdit;
                if (TAB2 != null)
                {
                    uGridDocTable2.DisplayLayout.Bands[0].Columns["TAB2_A11"].CellActivation = Activation.AllowEdit;
                    uGridDocTable2.DisplayLayout.Bands[0].Columns["TAB2_A1"].CellActivation = Activation.AllowEdit;
                }
            }
        }


        private void uTextEditorSysFld_Validated(object sender, EventArgs e)
        {
            StoreFizData();
        }

        private void uTextEditorOD_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ShowODSpr();
        }

        /// <summary>
        /// Fills the active cell with the NUM of a record chosen from "HBDohod", looked up with
        /// uTextEditorOD's text and valid on the period date. Nothing is written unless the result
        /// has more than one entry, and it returns early when CheckNMonth fails.
        /// </summary>
        private void ShowODSpr()
        {
            if (!CheckNMonth())
                return;

            DateTime curDate;
            if (NMonthKv != null)
                curDate = TELDANEXFunc.GetDateByNMonth(NMonthKv.Value, FDocData.FCardData.PERDATE);
            else
                curDate = FDocData.FCardData.PERDATE;

            Dictionary<string, object> val = FormZvitSpr.GetRecord("HBDohod", uTextEditorOD.Text, curDate, curDate);
            if (val.Count > 1)
            {
                uGridDocTable.ActiveCell.SetValue(val["NUM"].ToString(), false);
                // Commits the active row so that the new value reaches the bound DataRow.
                uGridDocTable.ActiveCell.Row.Update();
            }
        }

        private void uTextEditorOZ_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ShowOZSpr();
        }

        /// <summary>
        /// Picks a person from the FIZPERSONS book and appends a new TAB1 row for them. FillOzRow
        /// fills the row, and StoreMainTableData then saves it. A null or near-empty result adds no
        /// row.
        /// </summary>
        private void ShowOZSpr()
        {
            if (!CheckNMonth())
                return;

            Dictionary<string, object> str = FormZvitSpr.GetRecord(RefBookType.FIZPERSONS, uTextEditorOZ.Text);
            if (str != null && str.Count > 1)
            {
                uGridDocTable.PerformAction(UltraGridAction.AppendRow);
                FillOzRow((uGridDocTable.ActiveCell.Row.ListObject as System.Data.DataRowView).Row, str);
                StoreMainTableData();
            }
        }

        /// <summary>
        /// Copies a person record into a TAB1 row: number, full name, the A5 code and the dates
        /// that fall in the period. The record must hold NUM, the name parts, SPD, DATEADD and
        /// DATEEND, or the indexer lookups fail.
        /// </summary>
        private void FillOzRow(DataRow row, Dictionary<string, object> str)
        {
            row["TAB1_A2"] = str["NUM"].ToString();
            row["TAB1_A21"] = (str["LASTNAME"].ToString() + " " + str["FIRSTNAME"].ToString() + " " + str["MIDDLENAME"].ToString()).Trim();

            // An SPD of 1 forces A5 to 157. Otherwise a 157 already in the row is reset to 101,
            // and other codes are kept. A non-numeric or null SPD counts as not 1.
            if (int.TryParse(str["SPD"]?.ToString(), out int spdSed) && spdSed == 1)
            {
                row["TAB1_A5"] = 157;
            }
            else if (row["TAB1_A5"] != DBNull.Value && Convert.ToInt32(row["TAB1_A5"]) == 157)
            {
                row["TAB1_A5"] = 101;
            }

            DateTime periodBeginning, periodEnd, periodBeginningMinusQuarter;

            // With NMonthKv set, the window is only that month, from its first day to its last.
            // Without it, the window is the three months ending with PERDATE's month, for example
            // 1 January to 31 March for a March period.
            if (NMonthKv != null)
            {
                periodBeginning = TELDANEXFunc.GetDateByNMonth(NMonthKv.Value, FDocData.FCardData.PERDATE);
                periodEnd = periodBeginning.AddMonths(1).AddDays(-1);
                periodBeginningMinusQuarter = periodBeginning;
            }
            else
            {
                periodEnd = FDocData.FCardData.PERDATE.AddMonths(1).AddDays(-1);
                periodBeginningMinusQuarter = periodEnd.AddMonths(-3).AddDays(1);
                periodBeginning = FDocData.FCardData.PERDATE;
            }



            DateTime add = default;
            if (str["DATEADD"] != null && str["DATEADD"] != DBNull.Value)
            {
                add = (DateTime)str["DATEADD"];
            }
            DateTime end = default;
            if (str["DATEEND"] != null && str["DATEEND"] != DBNull.Value)
            {
                end = (DateTime)str["DATEEND"];
            }

            if (add != default(DateTime) && add >= periodBeginningMinusQuarter && add <= periodEnd)
            {
                row["TAB1_A6"] = add;
            }
            if (end != default(DateTime) && end >= periodBeginningMinusQuarter && end <= periodEnd)
            {
                row["Tab1_A7"] = end;
            }
        }

        private void uTextEditorOP_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ShowOPSpr();
        }

        /// <summary>
        /// Like ShowODSpr, but the lookup uses book 2291 with no search text. A result of one entry
        /// or fewer leaves the cell unchanged.
        /// </summary>
        private void ShowOPSpr()
        {
            if (!CheckNMonth())
                return;

            DateTime curDate;
            if (NMonthKv != null)
                curDate = TELDANEXFunc.GetDateByNMonth(NMonthKv.Value, FDocData.FCardData.PERDATE);
            else
                curDate = FDocData.FCardData.PERDATE;


            Dictionary<string, object> val = FormZvitSpr.GetRecord(2291, (string)null, curDate, curDate);
            if (val.Count > 1)
            {
                uGridDocTable.ActiveCell.SetValue(val["NUM"].ToString(), false);
                uGridDocTable.ActiveCell.Row.Update();
            }
        }

        /// <summary>
        /// Builds pilgTable, the read-only choice list for the benefit code, with one row per entry
        /// of GetPrivilegeStringsArray. CODE and NUM are both the entry's index, so the entries get
        /// codes 0 to 4, and CODE is flagged invisible.
        /// </summary>
        private void InitOznPilgTable()
        {
            pilgTable = new DataTable();
            DataColumn col = new DataColumn("CODE", typeof(long));
            col.Caption = "Код";
            pilgTable.Columns.Add(col);
            col = new DataColumn("NUM", typeof(string));
            col.Caption = "Номер";
            pilgTable.Columns.Add(col);
            col = new DataColumn("NAME", typeof(string));
            col.Caption = "Найменування";
            pilgTable.Columns.Add(col);
            pilgTable.Columns["CODE"].ExtendedProperties.Add("invisible", true); // Make col invisible

            string[] pilgToInsert = GetPrivilegeStringsArray();

            if (pilgToInsert != null)
            {
                for (int i = 0; i < pilgToInsert.Length; ++i)
                {
                    DataRow row = pilgTable.NewRow();
                    row["CODE"] = i;
                    row["NUM"] = i.ToString();
                    row["NAME"] = pilgToInsert[i];
                    pilgTable.Rows.Add(row);
                }
            }
            pilgTable.ExtendedProperties.Add("dtreadonly", true); // Make table readonly
        }

        /// <summary>
        /// Chooses between two five-entry lists by whether PERDATE is before Date01_2019. The two
        /// lists differ only in the wording of their second entry, and index 0 is the "no benefit"
        /// entry.
        /// </summary>
        private string[] GetPrivilegeStringsArray()
        {
            string[] pilgToInsert = null;

            if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date01_2019)
            {
                pilgToInsert = new string[] {
                 "ПІЛЬГ НЕ МАЄ",
                 "У розмірі, що дорівнює 100 відсоткам розміру прожиткового мінімуму для працездатної особи (у розрахунку на місяць), встановленому законом на 1 січня звітного податкового року, з урахуванням положень абзацу восьмого пункту 1 розділу ХІХ Кодексу (підпункт 169.1.1 пункту 169.1 статті 169 розділу IV Кодексу)",
                 "У розмірі, що дорівнює 150 відсоткам суми пільги, визначеної в ознаці \"01\" (підпункт 169.1.3 пункту 169.1 статті 169 розділу IV Кодексу)",
                 "У розмірі, що дорівнює 200 відсоткам суми пільги, визначеної в ознаці \"01\" (підпункт 169.1.4 пункту 169.1 статті 169 розділу IV Кодексу)",
                 "У розмірі, що дорівнює 100 відсоткам суми пільги, визначеної в ознаці \"01\" для платника податку, який утримує двох чи більше дітей віком до 18 років (підпункт 169.1.2 пункту 169.1 статті 169 розділу IVКодексу)"
                };
            }
            else
            {
                pilgToInsert = new string[] {
                 "ПІЛЬГ НЕ МАЄ",
                 "У розмірі, що дорівнює 50 відсоткам розміру прожиткового мінімуму для працездатної особи (у розрахунку на місяць), встановленому законом на 01 січня звітного податкового року (підпункт 169.1.1 пункту 169.1 статті 169 розділу IV Кодексу)",
                 "У розмірі, що дорівнює 150 відсоткам суми пільги, визначеної в ознаці \"01\" (підпункт 169.1.3 пункту 169.1 статті 169 розділу IV Кодексу)",
                 "У розмірі, що дорівнює 200 відсоткам суми пільги, визначеної в ознаці \"01\" (підпункт 169.1.4 пункту 169.1 статті 169 розділу IV Кодексу)",
                 "У розмірі, що дорівнює 100 відсоткам суми пільги, визначеної в ознаці \"01\" для платника податку, який утримує двох чи більше дітей віком до 18 років (підпункт 169.1.2 пункту 169.1 статті 169 розділу IVКодексу)"
                };
            }
            return pilgToInsert;
        }

        #region Implementatin of abstract method

        /// <summary>
        /// Passes straight through to the control's own Visible property.
        /// </summary>
        public override bool FormVisible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        /// <summary>
        /// Keyboard handling for the grid: Ctrl+A selects all rows, and F3 opens the lookup that
        /// belongs to the active column (person, income code or benefit). Enter on the last cell of
        /// the last row appends a new row and moves to it.
        /// </summary>
        private void uGridDocTable_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            InputGrid grid = sender as InputGrid;
            if (grid == null) return;
            if (e.Control && e.KeyCode == Keys.A)
            {
                grid.Selected.Rows.AddRange((UltraGridRow[])grid.Rows.All);
            }

            if (e.KeyData == Keys.F3 && (grid.ActiveCell != null))
            {
                switch (grid.ActiveCell.Column.Key)
                {
                    case "TAB1_A2":
                        ShowOZSpr();
                        break;
                    case "TAB1_A5":
                        ShowODSpr();
                        break;
                    case "TAB1_A8":
                        ShowOPSpr();
                        break;
                }
            }

            UltraGridCell curcell = grid.ActiveCell;
            if (e.KeyData == Keys.Return) // по клавише Enter добавляем строку
            {
                // A row is added unless the document is both approved and has the unavailable send
                // status.
                if (FDocData.FDocState != DocState.dsApprov || FDocData.FDocSendStt != DocSendStt.dssUnavail) // Если не заблокирована
                {
                    if ((curcell != null) && (curcell.Column.Index == grid.DisplayLayout.Bands[0].Columns.Count - 1 && curcell.Row.Index == grid.Rows.Count - 1))
                    {
                        // если активна последняя строка, добавляем новую строку
                        AddTableRow();
                        // устанавливаем активной последнюю строку
                        int rowIndex = curcell.Row.Index + 1;
                        // The new row is activated only if AddTableRow actually added one after
                        // the current row; focus goes to its first cell.
                        if (rowIndex < grid.Rows.Count)
                        {
                            UltraGridCell cell = grid.Rows[rowIndex].Cells[0];
                            grid.Selected.Cells.Clear();
                            grid.Selected.Cells.Add(cell);
                            grid.ActiveCell = cell;
                            cell.Activate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Save the current document instance
        /// </summary>
        public override bool SaveDoc()
        {
            // Saves the form settings and the grid view, then stores a checksum of visualDoc in
            // FDocData.FCtrlSum. It always returns false.
            SaveConfig();
            _CtrlGrid.SaveView(false, false, true);
            FDocData.FCtrlSum = (decimal)ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(visualDoc);

            return false;
        }

        /// <summary>
        /// Sort rows of all tables
        /// </summary>
        public override void SortTableRows()
        {
        }

        /// <summary>
        /// Release all events at the end
        /// </summary>
        public override void ReleaseAllEvent()
        {
            selectionChangedEventHandler -= selectionChangedEventHandler;
            selectionChangedEventHandler = null;

            // Drops the references to the data so that later calls on a released form find these
            // fields null.
            docDS = null;
            visualDoc = null;
            FDocData = null;
        }

        /// <summary>
        /// Update menu state
        /// </summary>
        public override void UpdateMenu()
        {
            // Add tools are enabled only when the form is editable. The person autofill, PDFO
            // calculation and Dod1 export tools are shown when editable but enabled only while tab
            // "r1_2" is active, and "copy" is always disabled.
            ToolBase tool = Globals.MainWindow.GetMenuItemByName("add_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = !readOnly;
            }
            tool = Globals.MainWindow.GetMenuItemByName("add");
            if (tool != null)
            {
                tool.SharedProps.Enabled = !readOnly;
            }
            tool = Globals.MainWindow.GetMenuItemByName("check_doc");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
            }
            tool = Globals.MainWindow.GetMenuItemByName("autoFillFromPersons");
            if (tool != null)
            {
                tool.SharedProps.Visible = !ReadOnly;
                tool.SharedProps.Enabled = !ReadOnly && tcView?.ActiveTab?.Key == "r1_2";
            }
            tool = Globals.MainWindow.GetMenuItemByName("calculatePDFO");
            if (tool != null)
            {
                tool.SharedProps.Visible = !ReadOnly;
                tool.SharedProps.Enabled = !ReadOnly && tcView?.ActiveTab?.Key == "r1_2";
            }
            tool = Globals.MainWindow.GetMenuItemByName("copy_rec");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = !ReadOnly;
            }

            tool = Globals.MainWindow.GetMenuItemByName("exportDataFromDod1");
            if (tool != null)
            {
                tool.SharedProps.Visible = !ReadOnly;
                tool.SharedProps.Enabled = !ReadOnly && tcView?.ActiveTab?.Key == "r1_2";
            }

            tool = Globals.MainWindow.GetMenuItemByName("copy");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            // A null tcView or any tab other than "r1_2" sends the filter refresh to _CtrlGrid2.
            if (tcView?.ActiveTab?.Key == "r1_2")
                _CtrlGrid.ActualizeFilterState();
            else
                _CtrlGrid2.ActualizeFilterState();

        }


        /// <summary>
        /// Change toolbar's captions
        /// </summary>
        public void ChangeToolsCaption()
        {
            Globals.MainWindow.SetMenuItemCaption("add_rec", "Додати рядок");
            Globals.MainWindow.SetMenuItemCaption("add", "Додати співробітника");
        }

        /// <summary>
        /// Turn table filter on
        /// </summary>
        public override void FilterOn()
        {
            // Filter and search commands use the same routing as UpdateMenu: _CtrlGrid for tab
            // "r1_2", and _CtrlGrid2 for any other tab or when no tab is known.
            if (tcView?.ActiveTab?.Key == "r1_2")
                _CtrlGrid.FilterOn();
            else
                _CtrlGrid2.FilterOn();

        }

        public override void FilterOff()
        {
            if (tcView?.ActiveTab?.Key == "r1_2")
                _CtrlGrid.FilterOff();
            else
                _CtrlGrid2.FilterOff();
        }

        /// <summary>
        /// Find in table
        /// </summary>
        public override void Find()
        {
            if (tcView?.ActiveTab?.Key == "r1_2")
                _CtrlGrid.Search();
            else
                _CtrlGrid2.Search();
        }


        /// <summary>
        /// Clear the document
        /// </summary>
        public override void ClearDocument()
        {


            // Empties visualDoc and every table in docDS, then puts back one placeholder row in
            // TAB1 and, if it exists, in TAB2. Each placeholder is numbered one past the last
            // position and RECNO.
            visualDoc.Clear();
            foreach (DataTable table in docDS.Tables)
            { table.Clear(); }

            // Add an empty row as a placeholder, as required
            if (TAB1.Rows.Count == 0)
            {
                var row = TAB1.NewRow();

                row["TAB1_A1"] = LastPosition + 1;
                row["RECNO"] = LastRecnoPosition + 1;
                TAB1.Rows.Add(row);
            }

            // When TAB2 is null the comparison is null == 0, which is false, so no row is added.
            if (TAB2?.Rows.Count == 0)
            {
                var row = TAB2.NewRow();

                row["TAB2_A1"] = LastPosition2 + 1;
                row["RECNO"] = LastRecnoPosition2 + 1;
                TAB2.Rows.Add(row);
            }
        }


        /// <summary>
        /// Handle all tool-related events
        /// </summary>
        public override bool DefaultMenuProc(ToolBase tool)
        {
            return false;
        }


        /// <summary>
        /// Prepare document to login off
        /// </summary>
        public override void DeactivateEFormMenu()
        {
        }


        /// <summary>
        /// Activate it back on the next login
        /// </summary>
        public override void ActivateEFormMenu()
        {

        }


        /// <summary>
        /// Refresh the form menu
        /// </summary>
        public override void RefreshEFormMenu()
        {
            // Refreshes only _CtrlGrid, whichever tab is active.
            _CtrlGrid.ActualizeFilterState();
        }


        /// <summary>
        /// DocFlags changed event
        /// </summary>
        public override bool DocFlagsChanged(ref DocFlags docFlags)
        {
            // Saves the new flags first. The grid changes below run only while the form is
            // visible, and they depend on DF1_NeedInputOzn.
            StoreDocFlags(ref docFlags);

            if (Visible)
            {
                EnableOznakaField((docFlags & DocFlags.DF1_NeedInputOzn) != 0);

                // When the document's own doc_flags are None, rows are recalculated without
                // marking untouched rows as modified. The RECNOs of rows that already had pending
                // changes are noted, and after RecalcRows every other row gets AcceptChanges. Rows
                // without a RECNO are compared as 0.
                if (CurDocFlags == DocFlags.None)
                {
                    List<int> recNoOfTAB1ChangedRows = new List<int>();
                    // GetChanges returns null when no row has pending changes, so the list stays
                    // empty and every row is accepted after the recalculation.
                    DataTable preChangedTAB1 = TAB1.GetChanges();
                    if (preChangedTAB1 != null)
                    {
                        foreach (DataRow row in preChangedTAB1.Rows)
                        {
                            if (row["RECNO"] != DBNull.Value)
                            {
                                recNoOfTAB1ChangedRows.Add(Convert.ToInt32(row["RECNO"]));
                            }
                        }
                    }

                    RecalcRows();
                    foreach (DataRow row in TAB1.Rows)
                    {
                        int recno = (row["RECNO"] == DBNull.Value ? 0 : Convert.ToInt32(row["RECNO"]));
                        if (!recNoOfTAB1ChangedRows.Contains(recno))
                        {
                            row.AcceptChanges();
                        }
                    }
                }

            }

            return true;

        }


        /// <summary>
        /// CloseQuery notification
        /// </summary>
        public override DialogResult? CloseQuery()
        {
            SaveConfig();
            return null;
        }


        /// <summary>
        /// One is not allowed to edit rows in read-only mode
        /// </summary>
        public override bool CanEditTableRow()
        {
            return !ReadOnly;
        }


        /// <summary>
        /// Export document
        /// </summary>
        public override bool ExportDocument()
        {
            return false;
        }


        /// <summary>
        /// Reads the "doc_flags" attribute of visualDoc as a DocFlags value, or None while
        /// visualDoc is null. Enum.Parse throws if the attribute is missing or does not name a
        /// DocFlags value.
        /// </summary>
        private DocFlags CurDocFlags
        {
            get
            {
                if (visualDoc == null)
                {
                    return DocFlags.None;
                }
                else
                {
                    return (DocFlags)Enum.Parse(typeof(DocFlags), visualDoc.GetAttribute("doc_flags"));
                }
            }
        }

        #endregion Implementatin of abstract method

    }
}

/*
 * Handles editing of the document's main grid. After each cell update it checks the changed column
 * and shows warnings in message boxes. It also fills companion columns, and for a person code it
 * pulls the name and dates from a lookup and reports repeats. Lookups opened by editor buttons or
 * F3 write the chosen NUM into the active cell and commit the row; the privilege lookup reads an
 * in-memory table built by InitOznPilgTable. The status combo becomes DocFlags, which pass through
 * DocFlagsChanged to enable or clear the OZNAKA column and to accept pending row changes. The
 * public members serve menu state, filter and search passthroughs to _CtrlGrid, clearing and
 * releasing the document, and the two code-and-name pairs kept in the first MAIN row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.DocEngine;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitShared;
using APP = ZvitClientInterface.Client.Globals;

namespace EvreTix.Doc
{
    public partial class UCEForm1DFDocEdit : UserControl, IDocEFormOperation
    {
        #region Events
        //Загрузка значений графы 2
        private void uGridDocTable_AfterCellUpdate(System.Object sender, CellEventArgs e)
        {
            // The column key decides which checks run below; several blocks can match one key, for
            // example TAB1_A5 goes through the range check, the A5/A8 cross check and the
            // companion-column formatting in that order.
            string fld = e.Cell.Column.Key;
            // Without an active row bound to a data item there is no DataRow to read, so every
            // check is skipped.
            if (uGridDocTable.ActiveRow == null ||
                uGridDocTable.ActiveRow.ListObject == null)
                return;
            // The grid's ListObject is a DataRowView, so checks read and write the underlying
            // DataRow rather than grid cells.
            DataRow r = ((DataRowView)uGridDocTable.ActiveRow.ListObject).Row;

            object val;
            // TAB1_OZNAKA accepts only the text "0" or "1"; anything else is cleared to DBNull and
            // the handler returns, so no other check runs for that edit.
            if (fld == "TAB1_OZNAKA")
            {
                val = r[fld];
                if (val != System.DBNull.Value)
                    if (val.ToString() != "0" && val.ToString() != "1")
                    {
                        r[fld] = System.DBNull.Value;
                        return;
                    }
            }
            // These four columns are read as double; a value above 1000000 only raises a warning
            // and the entered value is kept.
            if (fld == "TAB1_A3" || fld == "TAB1_A31" || fld == "TAB1_A4" || fld == "TAB1_A41")
            {
                if (r[fld] != System.DBNull.Value && (double)r[fld] > 1000000)
                    MsgBox.Show(DocEdit.DF1Message1, APP.PrgName, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }

            //Перевірка в одному рядку
            if (fld == "TAB1_A6" || fld == "TAB1_A7")
            {
                // The order check runs only when both dates are filled; an A6 later than A7 shows
                // an error but does not undo the edit.
                if (r["TAB1_A6"] != System.DBNull.Value && r["TAB1_A7"] != System.DBNull.Value)
                {
                    if ((DateTime)r["TAB1_A6"] > (DateTime)r["TAB1_A7"])
                        MsgBox.Show(DocEdit.DF1Message2, APP.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // For form codes below 10882 the edited date must lie in a window that ends at
                // PERDATE plus one month minus one day and starts three months before that end
                // plus one day; when PERDATE is the first of a month the end is that month's last
                // day.
                if (FDocData.FormCode < 10882 && r[fld] != System.DBNull.Value)
                {
                    DateTime datefld = Convert.ToDateTime(r[fld]);
                    DateTime fDateend = (FDocData.FCardData.PERDATE.AddMonths(1).AddDays(-1)).AddMonths(-3).AddDays(1);
                    if (datefld < fDateend || datefld > (FDocData.FCardData.PERDATE.AddMonths(1).AddDays(-1)))
                        MsgBox.Show(DocEdit.DF1Message3, APP.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Each branch shows a range error for A5 without changing the value; the order of the
            // FormCode tests matters, because a code of 11230 or more also satisfies the later
            // 10882 test.
            if (fld == "TAB1_A5" && r[fld] != System.DBNull.Value)
            {
                int a5 = Convert.ToInt32(r[fld]);
                // This template uses a short code range of 1 to 63 instead of the three-digit
                // codes used by the other branches.
                if (FDocData.FTmpl.FTmplData.CHARCODE == "J0500102")
                {
                    if (a5 < 1 || a5 > 63)
                        MsgBox.Show(DocEdit.DF1Message4, APP.PrgName, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                }
                else if (FDocData.FormCode >= 11230)
                {
                    // The upper bound grows with the period: 185 before Date01_2019, 194 before
                    // Date07_2020 and 197 after; for example A5 = 190 with an early period reports
                    // bounds 101 and 185.
                    if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date01_2019)
                    {
                        if (a5 < 101 || a5 > 185)
                            MsgBox.Show(string.Format(DocEdit.DF1Message41, 101, 185), APP.PrgName, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    }
                    else if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date07_2020)
                    {
                        if (a5 < 101 || a5 > 194)
                            MsgBox.Show(string.Format(DocEdit.DF1Message41, 101, 194), APP.PrgName, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (a5 < 101 || a5 > 197)
                            MsgBox.Show(string.Format(DocEdit.DF1Message41, 101, 197), APP.PrgName, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    }
                }
                else if (FDocData.FormCode >= 10882)
                {
                    if (a5 < 101 || a5 > 183)
                        MsgBox.Show(string.Format(DocEdit.DF1Message41, 101, 183), APP.PrgName, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                }
                else
                {
                    if (a5 < 101 || a5 > 178)
                        MsgBox.Show(string.Format(DocEdit.DF1Message41, 101, 178), APP.PrgName, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                }
            }

            // A8 above 4 is rejected by message; this matches the five privilege entries, indexed
            // 0 to 4, that InitOznPilgTable loads for the A8 lookup.
            if (fld == "TAB1_A8" && r[fld] != System.DBNull.Value)
            {
                if (Convert.ToInt32(r[fld]) > 4)
                    MsgBox.Show(DocEdit.DF1Message5, APP.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Cross check between A5 and A8: only one A5 code may carry an A8 value (1 for the
            // J0500102 template, 101 otherwise). With A5 = 102 and A8 = 1, for example, the error
            // text is formatted with 102.
            if (fld == "TAB1_A5" || fld == "TAB1_A8")
            {
                if (r["TAB1_A5"] != System.DBNull.Value && r["TAB1_A8"] != System.DBNull.Value)
                {
                    int fld11, fld81;
                    fld11 = Convert.ToInt32(r["TAB1_A5"]);
                    fld81 = Convert.ToInt32(r["TAB1_A8"]);
                    if (FDocData.FTmpl.FTmplData.CHARCODE == "J0500102")
                    {
                        if (fld11 == 1)
                        {
                            if (fld81 > 4)
                                MsgBox.Show(DocEdit.DF1Message6, APP.PrgName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (fld81 > 0)
                            MsgBox.Show(string.Format(DocEdit.DF1Message7, fld11), APP.PrgName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (fld11 == 101)
                        {
                            if (fld81 > 4)
                                MsgBox.Show(DocEdit.DF1Message6, APP.PrgName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (fld81 > 0)
                            MsgBox.Show
                            (string.Format(DocEdit.DF1Message7, fld11), APP.PrgName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Writes a display form of A5 or A8 into the column with "1" appended to the key,
            // taken from the cell's new value: 0 or empty gives "-", 7 gives "07", 12 gives "12".
            if (fld == "TAB1_A8" || fld == "TAB1_A5")
            {
                object val1 = e.Cell.Value;
                int a81 = 0;
                if (val1 != null && val1 != DBNull.Value)
                    a81 = Convert.ToInt32(val1);
                if (a81 == 0)
                    r[fld + "1"] = "-";
                else if (a81 <= 9)
                    r[fld + "1"] = "0" + a81.ToString();
                else
                    r[fld + "1"] = a81.ToString();
            }
            // A person code was entered, so the name and period dates are copied from the
            // PHYSPERSONS lookup and the table is then checked for repeats of the same code.
            if (fld == "TAB1_A2") //copy data from card
            {
                // Main table data is stored first, before the lookup and the row writes that
                // follow.
                StoreMainTableData();
                object fldval = r[fld];
                if (fldval == System.DBNull.Value)
                {
                    uGridDocTable.ActiveCell.Row.Cells["TAB1_A21"].Value = null;
                }
                else
                {
                    Dictionary<string, object> imns = FormZvitSpr.GetSprRecord("PHYSPERSONS", fldval.ToString());
                    // A result with more than one entry is treated as a found record; otherwise
                    // the name cell is cleared.
                    if (imns.Count > 1)
                    {
                        uGridDocTable.ActiveCell.Row.Cells["TAB1_A21"].Value =
                            (imns["LASTNAME"].ToString() + " " + imns["FIRSTNAME"].ToString() + " " +
                                imns["MIDDLENAME"].ToString()).Trim();
                        // Same window as the date check above: the end is PERDATE plus one month
                        // minus one day, and the start is three months before that end plus one
                        // day.
                        DateTime fDateend = (FDocData.FCardData.PERDATE.AddMonths(1).AddDays(-1)).AddMonths(-3).AddDays(1);
                        DateTime fDateBeg = FDocData.FCardData.PERDATE.AddMonths(1).AddDays(-1);
                        // default(DateTime) serves as "no value", so a missing DATEADD or DATEEND
                        // never passes the window test below.
                        DateTime datefld = new DateTime();
                        if (imns["DATEADD"] != null && imns["DATEADD"] != DBNull.Value)
                            datefld = (DateTime)imns["DATEADD"];
                        DateTime dateend = new DateTime();
                        if (imns["DATEEND"] != null && imns["DATEEND"] != DBNull.Value)
                            dateend = (DateTime)imns["DATEEND"];

                        // Only dates inside the reporting window are copied into the row, so a
                        // hire or end date outside the period leaves A6 or A7 unchanged.
                        if (datefld != new DateTime() && datefld >= fDateend && datefld <= fDateBeg)
                            uGridDocTable.ActiveCell.Row.Cells["TAB1_A6"].Value = datefld;
                        if (dateend != new DateTime() && dateend >= fDateend && dateend <= fDateBeg)
                            uGridDocTable.ActiveCell.Row.Cells["Tab1_A7"].Value = dateend;
                    }
                    else
                    {
                        uGridDocTable.ActiveCell.Row.Cells["TAB1_A21"].Value = null;
                    }
                }
                if (fldval != DBNull.Value)
                {
                    // Single quotes are doubled so that a code containing an apostrophe stays a
                    // valid literal in the DataTable.Select filter.
                    DataRow[] ret = TAB1.Select(string.Format("TAB1_A2='{0}'", fldval.ToString().Replace("'", "''")));

                    if (ret.Length > 0)
                    {
                        string msg = string.Empty;
                        int cnt = 0;
                        foreach (DataRow e1 in ret)
                        {
                            // The counter runs from 0 through 10 before the break, so at most
                            // eleven row numbers (TAB1_A1) are listed in the message.
                            if (cnt > 10)
                                break;
                            msg += string.Format(DocEdit.DF1Message9, e1["TAB1_A1"].ToString());
                            cnt++;
                        }
                        // One match and several matches use different header texts; the row
                        // numbers collected above follow on a new line.
                        MsgBox.Show(
                            (ret.Length == 1
                                ? DocEdit.DF1Message8
                                : DocEdit.DF1Message10) +
                            "\r\n" + msg, APP.PrgName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void uOptionSetFlags_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disabling clears every filled OZNAKA value in TAB1 and locks both the OZNAKA and A1
        /// columns; enabling only unlocks them and does not restore any cleared values.
        /// </summary>
        private void EnableOznakaField(bool enable)
        {
            if (!enable)
            {
                foreach (DataRow r in TAB1.Rows)
                {
                    if (r["TAB1_OZNAKA"] != DBNull.Value)
                    {
                        r["TAB1_OZNAKA"] = DBNull.Value;
                    }
                }
                uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OZNAKA"].CellActivation = Activation.Disabled;
                uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A1"].CellActivation = Activation.Disabled;
            }
            else
            {
                uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OZNAKA"].CellActivation = Activation.AllowEdit;
                uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A1"].CellActivation = Activation.AllowEdit;
            }
        }

        /// <summary>
        /// Leaving the editor stores its value through StoreFizData.
        /// </summary>
        private void uTextEditorSysFld_Validated(object sender, EventArgs e)
        {
            StoreFizData();
        }

        private void uTextEditorOD_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ShowODSpr();
        }


        /// <summary>
        /// Looks up HBDohod by the editor text, using PERDATE as both bounds of the period; on a
        /// hit the NUM goes into the active cell and Row.Update commits it to the data source.
        /// </summary>
        private void ShowODSpr()
        {
            Dictionary<string, object> ret =
                                FormZvitSpr.GetRecord("HBDohod", this.uTextEditorOD.Text, FDocData.FCardData.PERDATE,
                                    FDocData.FCardData.PERDATE);
            if (ret.Count > 1)
            {
                this.uGridDocTable.ActiveCell.SetValue(ret["NUM"].ToString(), false);
                this.uGridDocTable.ActiveCell.Row.Update();
            }
        }


        private void uTextEditorOZ_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ShowOZSpr();
        }

        /// <summary>
        /// The person lookup fills the active cell with NUM and sets the name in TAB1_A21. It
        /// copies DATEADD and DATEEND into A6 and A7 under the same window rule as the cell-update
        /// handler, then commits the row.
        /// </summary>
        private void ShowOZSpr()
        {
            Dictionary<string, object> ret = FormZvitSpr.GetRecord(389, this.uTextEditorOZ.Text);
            // A count above one means a record was chosen, the same test the other lookups use.
            if (ret != null && ret.Count > 1)
            {
                this.uGridDocTable.ActiveCell.SetValue(ret["NUM"].ToString(), false);
                this.uGridDocTable.ActiveCell.Row.Cells["TAB1_A21"].SetValue(
                    (ret["LASTNAME"].ToString() + " " + ret["FIRSTNAME"].ToString() + " " +
                        ret["MIDDLENAME"].ToString()).Trim(), false);
                DateTime fDateend = (FDocData.FCardData.PERDATE.AddMonths(1).AddDays(-1)).AddMonths(-3).AddDays(1);
                DateTime fDateBeg = FDocData.FCardData.PERDATE.AddMonths(1).AddDays(-1);
                DateTime datefld = new DateTime();
                if (ret["DATEADD"] != null && ret["DATEADD"] != DBNull.Value)
                    datefld = (DateTime)ret["DATEADD"];
                DateTime dateend = new DateTime();
                if (ret["DATEEND"] != null && ret["DATEEND"] != DBNull.Value)
                    dateend = (DateTime)ret["DATEEND"];

                if (datefld != new DateTime() && datefld >= fDateend && datefld <= fDateBeg)
                    this.uGridDocTable.ActiveCell.Row.Cells["TAB1_A6"].SetValue(datefld, false);
                if (dateend != new DateTime() && dateend >= fDateend && dateend <= fDateBeg)
                    this.uGridDocTable.ActiveCell.Row.Cells["Tab1_A7"].SetValue(dateend, false);

                this.uGridDocTable.ActiveCell.Row.Update();
            }
        }


        private void uTextEditorOP_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ShowOPSpr();
        }

        /// <summary>
        /// Offers the in-memory pilgTable under the given caption; the chosen NUM is the row index
        /// as text, for example "3".
        /// </summary>
        private void ShowOPSpr()
        {
            Dictionary<string, object> ret = FormZvitSpr.GetRecord(pilgTable, this.uTextEditorOP.Text, "Пільги");
            if (ret.Count > 1)
            {
                this.uGridDocTable.ActiveCell.SetValue(ret["NUM"].ToString(), false);
                this.uGridDocTable.ActiveCell.Row.Update();
            }
        }
        /// <summary>
        /// Builds the privilege lookup table: CODE and NUM both come from the array index, NAME
        /// from the text. CODE carries the "invisible" extended property and the table carries
        /// "dtreadonly".
        /// </summary>
        private void InitOznPilgTable()
        {
            pilgTable = new DataTable();
            var val1 = new DataColumn("CODE", typeof(Int64));
            val1.Caption = "Код";
            pilgTable.Columns.Add(val1);
            val1 = new DataColumn("NUM", typeof(string));
            val1.Caption = "Номер";
            pilgTable.Columns.Add(val1);
            val1 = new DataColumn("NAME", typeof(string));
            val1.Caption = "Найменування";
            pilgTable.Columns.Add(val1);
            pilgTable.Columns["CODE"].ExtendedProperties.Add("invisible", true);

            // A null array leaves the table with columns but no rows.
            var s = GetPrivilegeStringsArray();
            if (s != null)
            {
                for (int i = 0; i < s.Length; i++)
                {
                    DataRow r = pilgTable.NewRow();
                    r["CODE"] = i;
                    r["NUM"] = i.ToString();
                    r["NAME"] = s[i];
                    pilgTable.Rows.Add(r);
                }
            }
            pilgTable.ExtendedProperties.Add("dtreadonly", true);

        }

        /// <summary>
        /// Picks one of three five-entry text sets: two depend on PERDATE relative to Date01_2019
        /// for the listed template codes, and the third serves every other template. Index 0 is
        /// always the first entry, so privilege codes run from 0 to 4.
        /// </summary>
        private string[] GetPrivilegeStringsArray()
        {
            string[] s = null;
            if (FDocData.FTmpl.FTmplData.CHARCODE == "J0500103" ||
                FDocData.FTmpl.FTmplData.CHARCODE == "F0500103" ||
                FDocData.FTmpl.FTmplData.CHARCODE == "J0500104" ||
                FDocData.FTmpl.FTmplData.CHARCODE == "F0500104" ||
                FDocData.FTmpl.FTmplData.CHARCODE == "J0500105" ||
                FDocData.FTmpl.FTmplData.CHARCODE == "F0500105")
            {
                if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date01_2019)
                {
                    s = new string[] {
                        "ПІЛЬГ НЕ МАЄ",
                        "У розмірі, що дорівнює 100 відсоткам розміру прожиткового мінімуму для працездатної особи (у розрахунку на місяць), встановленому законом на 1 січня звітного податкового року, з урахуванням положень абзацу восьмого пункту 1 розділу ХІХ Кодексу (підпункт 169.1.1 пункту 169.1 статті 169 розділу IV Кодексу)",
                        "У розмірі, що дорівнює 150 відсоткам суми пільги, визначеної в ознаці \"01\" (підпункт 169.1.3 пункту 169.1 статті 169 розділу IV Кодексу)",
                        "У розмірі, що дорівнює 200 відсоткам суми пільги, визначеної в ознаці \"01\" (підпункт 169.1.4 пункту 169.1 статті 169 розділу IV Кодексу)",
                        "У розмірі, що дорівнює 100 відсоткам суми пільги, визначеної в ознаці \"01\" для платника податку, який утримує двох чи більше дітей віком до 18 років (підпункт 169.1.2 пункту 169.1 статті 169 розділу IVКодексу)"};
                }
                else
                {
                    s = new string[] {
                        "ПІЛЬГ НЕ МАЄ",
                        "У розмірі, що дорівнює 50 відсоткам розміру прожиткового мінімуму для працездатної особи (у розрахунку на місяць), встановленому законом на 01 січня звітного податкового року (підпункт 169.1.1 пункту 169.1 статті 169 розділу IV Кодексу)",
                        "У розмірі, що дорівнює 150 відсоткам суми пільги, визначеної в ознаці \"01\" (підпункт 169.1.3 пункту 169.1 статті 169 розділу IV Кодексу)",
                        "У розмірі, що дорівнює 200 відсоткам суми пільги, визначеної в ознаці \"01\" (підпункт 169.1.4 пункту 169.1 статті 169 розділу IV Кодексу)",
                        "У розмірі, що дорівнює 100 відсоткам суми пільги, визначеної в ознаці \"01\" для платника податку, який утримує двох чи більше дітей віком до 18 років (підпункт 169.1.2 пункту 169.1 статті 169 розділу IVКодексу)"};
                }
            }
            else
            {
                s = new string[] {
                    "ПІЛЬГ НЕ МАЄ",
                    "У розмірі, що дорівнює одній мінімальній заробітній платі  з урахуванням положень п. 22.4 ст. 22 Закону",
                    "У розмірі, що дорівнює 150 відсоткам суми пільги, визначеної у ознаці \"01\" за правилами пп. 6.1.1 ст. 6 Закону",
                    "У розмірі, що дорівнює 200 відсоткам суми пільги, визначеної у ознаці \"01\" за правилами пп. 6.1.1 ст. 6 Закону",
                    "Додаткова - у розмірі, що дорівнює 100 відсоткам суми пільги, визначеної у ознаці \"01\" за правилами пп. 6.5.1 ст. 6 Закону"
                };

            }
            return s;
        }


        #endregion
        #region Implementation
        /// <summary>
        /// Maps straight onto the control's Visible property.
        /// </summary>
        public bool FormVisible
        {
            get { return Visible; }
            set { Visible = value; }
        }
        #endregion
        
        /// <summary>
        /// Ctrl+A selects every row. F3 opens the lookup that matches the active column: A2 opens
        /// the person lookup, A5 the HBDohod lookup and A8 the privilege lookup.
        /// </summary>
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                this.uGridDocTable.Selected.Rows.AddRange((UltraGridRow[])this.uGridDocTable.Rows.All);
            }
            if (e.KeyData == Keys.F3)
            {
                if (this.uGridDocTable.ActiveCell != null)
                {
                    switch (this.uGridDocTable.ActiveCell.Column.Key)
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
            }
            // The active cell is captured before AddTableRow, because its row index is used to
            // find the newly added row.
            UltraGridCell cl = this.uGridDocTable.ActiveCell;
            if (e.KeyData == Keys.Return)
            {
                if (FDocData.FDocState != DocState.Sent || FDocData.FDocSendStt != DocSendStt.Sending)
                {
                    // Enter on the last column of the last row appends a row and moves focus to
                    // that row's first cell; Enter on any other cell is left to the grid.
                    if (cl != null && cl.Column.Index == this.uGridDocTable.DisplayLayout.Bands[0].Columns.Count - 1 &&
                        cl.Row.Index == this.uGridDocTable.Rows.Count - 1)
                    {
                        AddTableRow();
                        int index = cl.Row.Index + 1;
                        // The bounds check guards against AddTableRow not adding a row, in which
                        // case focus stays where it was.
                        if (index < this.uGridDocTable.Rows.Count)
                        {
                            UltraGridCell newcell = this.uGridDocTable.Rows[index].Cells[0];
                            this.uGridDocTable.Selected.Cells.Clear();
                            this.uGridDocTable.Selected.Cells.Add(newcell);
                            this.uGridDocTable.ActiveCell = newcell;
                            newcell.Activate();
                        }
                    }
                }
            }
        }

        public bool SaveDoc()
        {
            return false;
        }

        /// <summary>
        /// The selection handler field and the references to the data set, visual document and
        /// document data are set to null, so the control no longer points at them after this call.
        /// </summary>
        public void ReleaseAllEvent()
        {
            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
            selectionChangedEventHandler = null;

            docDS = null;
            visualDoc = null;
            FDocData = null;
        }

        /// <summary>
        /// Enables the add_rec tool and shows check_doc when the main window has them, then syncs
        /// the filter state of _CtrlGrid.
        /// </summary>
        public void UpdateMenu()
        {
            ToolBase aTool = APP.MainWindow.GetMenuItemByName("add_rec");
            if (aTool != null) aTool.SharedProps.Enabled = true;

            aTool = APP.MainWindow.GetMenuItemByName("check_doc");
            if (aTool != null) aTool.SharedProps.Visible = true;
            _CtrlGrid.ActualizeFilterState();
        }

        public void FilterOn()
        {
            _CtrlGrid.FilterOn();
        }

        public void FilterOff()
        {
            _CtrlGrid.FilterOff();
        }

        public void Find()
        {
            _CtrlGrid.Search();
        }

        /// <summary>
        /// Clears the visual document and every table in docDS, then seeds TAB1 with one row
        /// numbered from LastPosition and LastRecnoPosition, so the grid never starts empty.
        /// </summary>
        public void ClearDocument()
        {
            visualDoc.Clear();
            foreach (var tbl in docDS.Tables)
                ((DataTable)tbl).Clear();
            if (TAB1.Rows.Count == 0)
            {
                DataRow r = TAB1.NewRow();
                r["TAB1_A1"] = LastPosition + 1;
                r["RECNO"] = LastRecnoPosition + 1;
                TAB1.Rows.Add(r);
            }
        }

        //Метод, що реалізовує обробку подій натискання кнопок на Головному меню
        public bool DefaultMenuProc(ToolBase tool)
        {
            return false;
        }

        //Документ діяктивізується
        public void DeactivateEFormMenu()
        {
        }

        //Документ активізується
        public void ActivateEFormMenu()
        {
        }

        //Параметри візуалізуємо документа змінились ззовнні 
        public void RefreshEFormMenu()
        {
            // Only the filter state is refreshed when the parameters change.
            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// StoreDocFlags runs even when the control is hidden, but the grid reacts only while
        /// Visible. OZNAKA is enabled when either the taken-from-original or the corrected flag is
        /// set, and cleared otherwise.
        /// </summary>
        public bool DocFlagsChanged(ref DocFlags docFlags)
        {
            StoreDocFlags(ref docFlags);
            //реагуємо на зміну прапорців документа тільки в тому разі, якщо наш контретно документ - відкритй документ
            if (Visible)
            {
                EnableOznakaField((docFlags & (DocFlags.df_taked_fromorig | DocFlags.df_corrected)) != 0);
                if (CurDocFlags == 0)
                {
                    //Тіко, якщо документ не проведений, спроба вічруватись із файллами доварено вилітає
                    //Отже акцептуємо тіко нові записи
                    List<int> lstrows = new List<int>();
                    // RECNO values of rows that already had pending changes are collected before
                    // RecalcRows. After it, every other row is accepted, so only the earlier edits
                    // stay pending; a row with no RECNO counts as 0.
                    DataTable chgTab = TAB1.GetChanges();
                    if (chgTab != null)
                        foreach (DataRow r in chgTab.Rows)
                            if (r["RECNO"] != DBNull.Value)
                                lstrows.Add(Convert.ToInt32(r["RECNO"]));
                    RecalcRows();
                    foreach (DataRow r in TAB1.Rows)
                    {
                        int recno = r["RECNO"] == DBNull.Value ? 0 : Convert.ToInt32(r["RECNO"]);
                        if (!lstrows.Contains(recno))
                            r.AcceptChanges();
                    }
                }
            }
            return true;
        }
        public DialogResult? CloseQuery()
        {
            return null;
        }
        public bool CanEditTableRow()
        {
            return !ReadOnly;
        }
        public bool ExportDocument()
        {
            return false;
        }

        /// <summary>
        /// Parses the doc_flags attribute of the visual document by enum name or value; with no
        /// visual document it yields 0.
        /// </summary>
        private ZvitInterface.DocFlags CurDocFlags
        {
            get { return visualDoc == null ? 0 : (ZvitInterface.DocFlags)Enum.Parse(typeof(DocFlags), (visualDoc.GetAttribute("doc_flags"))); }
        }
        /// <summary>
        /// Combo index 0 means no flag, 1 means taken from original and 2 means corrected; any
        /// other index also maps to no flag.
        /// </summary>
        private DocFlags StatusComboToFlags()
        {
            switch (this.uComboEdStatus.SelectedIndex)
            {
                case 0:
                    return 0;
                case 1:
                    return DocFlags.df_taked_fromorig;
                case 2:
                    return DocFlags.df_corrected;

                default:
                    return 0;
            }
        }


        /// <summary>
        /// The taken-from-original test comes first, so when both flags are set the combo shows
        /// index 1.
        /// </summary>
        private void FlagsToStatusCombo(DocFlags flg)
        {
            if ((flg & DocFlags.df_taked_fromorig) == DocFlags.df_taked_fromorig)
            {
                uComboEdStatus.SelectedIndex = 1;
                return;
            }
            if ((flg & DocFlags.df_corrected) == DocFlags.df_corrected)
            {
                uComboEdStatus.SelectedIndex = 2;
                return;
            }
            uComboEdStatus.SelectedIndex = 0;
        }
        /// <summary>
        /// A status change in the combo goes through the same path as an outside flag change.
        /// </summary>
        private void uComboEdStatus_ValueChanged(object sender, EventArgs e)
        {
            DocFlags flg = StatusComboToFlags();
            DocFlagsChanged(ref flg);
        }
        /// <summary>
        /// With no MAIN row both texts are cleared; otherwise each combo shows "code name" from the
        /// first MAIN row.
        /// </summary>
        private void LoadDPACdValues()
        {
            DataTable mainTable = MAIN;
            if (mainTable == null || mainTable.Rows.Count < 1)
            {
                cbDPACd.Text = string.Empty;
                cbOrigDPACd.Text = string.Empty;
                return;
            }
            DataRow mainRow = mainTable.Rows[0];
            cbDPACd.Text = FormatDPACd(mainRow, "REP_DPACD", "REP_DPANM");
            cbOrigDPACd.Text = FormatDPACd(mainRow, "REP_ORIGDPACD", "REP_ORIGDPANM");
        }

        /// <summary>
        /// Builds "code name": the code is trimmed and followed by a space, the name is added as
        /// is. Code " 12 " with name "X" gives "12 X"; a code with no name gives "12 " with a
        /// trailing space; both empty give an empty string.
        /// </summary>
        private string FormatDPACd(DataRow row, string cdField, string nmField)
        {
            if (row == null)
                return string.Empty;
            object val;
            string text;
            StringBuilder sb = new StringBuilder();
            if (!row.IsNull(cdField))
            {
                val = row[cdField];
                if (val != null)
                {
                    text = val.ToString();
                    if (!string.IsNullOrEmpty(text))
                    {
                        sb.Append(text.Trim());
                        sb.Append(" ");
                    }
                }
            }
            if (!row.IsNull(nmField))
            {
                val = row[nmField];
                if (val != null)
                {
                    text = val.ToString();
                    if (!string.IsNullOrEmpty(text))
                        sb.Append(text);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Nothing happens in read-only mode or when MAIN has no row. The current code becomes the
        /// starting search value of the lookup.
        /// </summary>
        private void SelectDPACD(string cdField, string nmField)
        {
            DataTable mainTable = MAIN;
            if (ReadOnly || mainTable == null || mainTable.Rows.Count < 1)
                return;
            DataRow mainRow = mainTable.Rows[0];
            string val;
            if (!mainRow.IsNull(cdField))
            {
                object cur = mainRow[cdField];
                int num;
                // A numeric code is padded to four digits, so 12 becomes "0012"; text that does
                // not parse as an integer starts the search empty.
                if (cur != null && int.TryParse(cur.ToString(), out num))
                    val = num.ToString("0000");
                else
                    val = string.Empty;
            }
            else
                val = string.Empty;
            // Only hbtaxinsp records whose STATUS equals "0" are offered.
            var flt = new List<Dictionary<string, object>>();
            var cond = new Dictionary<string, object>();
            cond.Add("colName", "STATUS");
            cond.Add("operType", OperType.EqualTo);
            cond.Add("val", "0");
            flt.Add(cond);
            var ret = FormZvitSpr.GetRecord("hbtaxinsp", val, null, null, flt);
            // On a hit both code and name are written to the MAIN row, and the combo texts are
            // reloaded from it.
            if (ret.Count > 1)
            {
                mainRow[cdField] = ret["NUM"];
                mainRow[nmField] = ret["NAME"];
                LoadDPACdValues();
            }
        }
    }
}

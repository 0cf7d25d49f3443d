/*
 * Implements the partner list's toolbar and menu actions and hands the focused partner to callers
 * as a single row. GetCurrentRow builds that row in a one-row clone table and, when an IPartner
 * service is available, fills it from the partner's full dataset, using FillTelNum for phone text.
 * Most tool handlers either forward to the group and partner menu handlers or act on rows taken
 * from GetSelectedPartnRowsForGrpOrPartn or GetSelectedRowsExt; those that change data write
 * through ObjHelper and then call RefreshGrid. Grid filtering has three parts: filter_on_Execute
 * limits the operators each column offers, FillFilterConditions turns grid filters into
 * _FilterHelper conditions, and either a restarted timer or filter_off_Execute starts the reload.
 */
using ComboBox = System.Windows.Forms.ComboBox;
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using ZvitShared;
using EvreTix.Mail;
using TXTextControl;
using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.DocEngine;
using MELVILIA.VbScript;
using ZvitDocFlowInterface;
using Google.Apis.Gmail.v1.Data;
using EvreTix.Spr.Partner;
using System.Drawing.Drawing2D;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid.DocumentExport;
using System.Linq.Expressions;
namespace EvreTix.Spr
{
    /// <summary>
    /// Выбор партнеров из общего списка
    /// </summary>
    public partial class UCPartnerRst : UserControl, ITabUserControl2, IZvitSprWindow, ICustomToolCaption, IInteractiveDictionary
    {
        #region public DataRow GetCurrentRow
        /// <summary>
        /// Returns the focused partner as a DataRow, or null when the grid has no active row or the
        /// filter row is active. With an IPartner service the result is a row of a private clone
        /// table that carries extra address, contact, bank and contract columns; without one it is
        /// the bound row itself.
        /// </summary>
        public DataRow GetCurrentRow()
        {
            // Starts from the binding source's current item, which is null when the list is empty.
            DataRow retRow = null;
            if (bsPartner.Current != null)
                retRow = ((DataRowView)bsPartner.Current).Row;

            // When the provider has no IPartner, all of the enrichment below is skipped and the
            // bound row goes straight to the final active-row check.
            IPartner prt = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;
            if (prt != null) // проверка для ЗВИТ-клиент.
            {
                // выбор из модальной формы (скопирована таблица без содержимого для создания новой строки).
                DataTable clone = partnerDS1.HBPARTNER.Clone();
                // Clone copies only the HBPARTNER schema, so these columns exist only on the
                // clone. Callers can then read address, bank and contact data from one row without
                // touching partnerDS1.
                clone.Columns.Add("BANKMFO", typeof(string));
                clone.Columns.Add("BANKNAME", typeof(string));
                clone.Columns.Add("ADDADDRESS", typeof(string));
                clone.Columns.Add("ADDADDRESS_FIZ", typeof(string));
                clone.Columns.Add("EMAIL", typeof(string));
                clone.Columns.Add("TELNUM_UR", typeof(string));
                clone.Columns.Add("TELNUM_FIZ", typeof(string));
                clone.Columns.Add("ADDR_COUNTRY", typeof(string));//CountryName
                clone.Columns.Add("ADDR_REGION", typeof(string));//Region
                clone.Columns.Add("ADDR_LOCALITY", typeof(string));//Locality
                clone.Columns.Add("ADDR_AREA", typeof(string));//Area
                clone.Columns.Add("ADDR_STREET", typeof(string));//Street
                clone.Columns.Add("ADDR_BUILDNUM", typeof(string));//BuildNum
                clone.Columns.Add("ADDR_ZIP", typeof(string));//Zip
                // ImportRow copies the current partner's values. With no current item, an empty
                // row is added so that a new partner can be built from it.
                if (retRow != null)
                    clone.ImportRow(retRow);
                else // добавление партнера.
                    clone.Rows.Add(clone.NewRow());
                // In both cases the clone holds exactly one row, so Rows[0] is that row, and edits
                // to it do not reach the grid's table.
                retRow = clone.Rows[0];
                // адрес и координаты заполняем всегда.
                if (ugPartner.ActiveRow != null && !ugPartner.ActiveRow.IsFilterRow)
                {
                    // Loads the partner's full dataset by the CODE cell of the active grid row.
                    // Convert.ToInt64 throws if that cell holds DBNull.
                    var partnerDs = prt.GetPartnerDSByCode(Convert.ToInt64(ugPartner.ActiveRow.Cells[CODE].Value));
                    // координаты.
                    if (partnerDs.HBPARTNERADR.Count > 0)
                    {
                        // With several addresses, a row with JUR == 1 fills the legal address and
                        // legal phone, and any other row with a non-empty address fills the
                        // physical ones. When several rows match, the last one in table order
                        // wins.
                        if (partnerDs.HBPARTNERADR.Count > 1)
                        {
                            // если адресов несколько - получим их по юр/физ ссылкам.
                            foreach (PartnerDS.HBPARTNERADRRow row in partnerDs.HBPARTNERADR)
                            {
                                if (!row.IsJURNull() && row.JUR == 1)
                                {
                                    retRow["ADDADDRESS"] = row["ADDADDRESS"];
                                    // FillTelNum is given the address row's CODE, so it looks only
                                    // at phones linked to that address through PARTNERADR.
                                    if (partnerDs.HBPARTNERADRTEL.Count > 0)
                                        FillTelNum(partnerDs.HBPARTNERADRTEL, row.CODE, true, retRow);
                                }
                                else if (!row.IsADDADDRESSNull() && row.ADDADDRESS.Length > 0)
                                {
                                    retRow["ADDADDRESS_FIZ"] = row["ADDADDRESS"];
                                    if (partnerDs.HBPARTNERADRTEL.Count > 0)
                                        FillTelNum(partnerDs.HBPARTNERADRTEL, row.CODE, false, retRow);
                                }
                            }
                        }
                        else // если только один адрес - он уже выбран при запросе.
                            retRow["ADDADDRESS"] = partnerDs.HBPARTNERADR.Rows[0]["ADDADDRESS"];
                        //-- очень длинный адрес нужно обрезать до максимальной длины колонки
                        //-- однако сохраняем полный адрес на случай если он гдето нужен
                        if (retRow["ADDADDRESS"] != System.DBNull.Value && retRow["ADDADDRESS"] != null && retRow["ADDADDRESS"].ToString().Length > partnerDS1.HBPARTNER.ADRColumn.MaxLength)
                            retRow["ADR"] = retRow["ADDADDRESS"].ToString().Remove(partnerDS1.HBPARTNER.ADRColumn.MaxLength - 1);
                        else
                            retRow["ADR"] = retRow["ADDADDRESS"];
                        // ADR above receives at most MaxLength - 1 characters of ADDADDRESS (for
                        // example, 99 when MaxLength is 100), while ADDADDRESS keeps the full
                        // text. Email and the structured address parts always come from the first
                        // address row, even when the legal address came from another row.
                        retRow["EMAIL"] = partnerDs.HBPARTNERADR.Rows[0]["EMAIL"];
                        retRow["ADDR_COUNTRY"] = partnerDs.HBPARTNERADR.Rows[0]["CountryName"];
                        retRow["ADDR_REGION"] = partnerDs.HBPARTNERADR.Rows[0]["RegionName"];
                        retRow["ADDR_LOCALITY"] = partnerDs.HBPARTNERADR.Rows[0]["LOCALITYNAME"];
                        retRow["ADDR_AREA"] = partnerDs.HBPARTNERADR.Rows[0]["AREANAME"];
                        retRow["ADDR_STREET"] = partnerDs.HBPARTNERADR.Rows[0]["STREET"];
                        retRow["ADDR_BUILDNUM"] = partnerDs.HBPARTNERADR.Rows[0]["BUILDNUM"];
                        retRow["ADDR_ZIP"] = partnerDs.HBPARTNERADR.Rows[0]["ZIP"];
                    }
                    // телефоны.
                    if (partnerDs.HBPARTNERADRTEL.Count > 0)
                    {
                        // The preferred phone is the first row with CHECKED = 1, or else the first
                        // phone row of the dataset.
                        DataRow[] foundRows = partnerDs.HBPARTNERADRTEL.Select("CHECKED = 1");
                        PartnerDS.HBPARTNERADRTELRow foundRow = foundRows.Length > 0 ? foundRows[0] as PartnerDS.HBPARTNERADRTELRow : partnerDs.HBPARTNERADRTEL[0];
                        // TELNUM and CITYCODE are added to the clone's table only when missing, so
                        // a repeated call on the same table does not throw on a duplicate column.
                        if (retRow.Table.Columns.IndexOf("TELNUM") == -1)
                            retRow.Table.Columns.Add("TELNUM");
                        if (retRow.Table.Columns.IndexOf("CITYCODE") == -1)
                            retRow.Table.Columns.Add("CITYCODE");
                        retRow["TelNum"] = foundRow["TELNUM"];
                        retRow["CITYCODE"] = foundRow["CITYCODE"];
                        // When no legal phone was set above (a single address, or no JUR row with
                        // phones), code 0 makes FillTelNum search every address for a checked
                        // phone, or else take the first one.
                        if (retRow["TELNUM_UR"] == null || retRow["TELNUM_UR"] == System.DBNull.Value)
                            FillTelNum(partnerDs.HBPARTNERADRTEL, 0, true, retRow);
                    }
                    // Only the first bank account is copied; any other accounts are ignored.
                    if (partnerDs.HBPARTNERBNK.Count > 0)
                    {
                        retRow["ACCNUM"] = partnerDs.HBPARTNERBNK.Rows[0]["ACCNUM"];
                        retRow["BANKMFO"] = partnerDs.HBPARTNERBNK.Rows[0]["BANKMFO"];
                        retRow["BANKNAME"] = partnerDs.HBPARTNERBNK.Rows[0]["BANKNAME"];
                    }

                    // заполнение данных по договору.
                    var dataRows = partnerDs.HBPARTNEREXT.Select("CHECKED=1");
                    // The contract columns are added even when no contract is checked. Callers can
                    // always read them, and they stay DBNull when dataRows is empty.
                    if (retRow.Table.Columns.IndexOf("DOGNUM") == -1)
                        retRow.Table.Columns.Add("DOGNUM", typeof(string));
                    if (retRow.Table.Columns.IndexOf("DOGDATE") == -1)
                        retRow.Table.Columns.Add("DOGDATE", typeof(DateTime));
                    if (retRow.Table.Columns.IndexOf("DOGNAME") == -1)
                        retRow.Table.Columns.Add("DOGNAME", typeof(string));
                    if (dataRows.Length > 0)
                    {
                        retRow["DOGNUM"] = dataRows[0]["DOG_NUM"];
                        retRow["DOGDATE"] = dataRows[0]["DOG_DATE"];
                        retRow["DOGNAME"] = dataRows[0]["DOG_NAME"];
                    }
                }
            }

            //ugPartner.ActiveRow == null - прошла отмена редактирования в гриде
            if (ugPartner.ActiveRow == null || ugPartner.ActiveRow.IsFilterRow)
                return null;

            // Reaching this line needs a non-filter active row. That is the same condition the
            // enrichment block required, so an enriched row is never dropped here.
            return retRow;
        }
        #endregion

        #region public Boolean IsFind
        /// <summary>
        /// Always false. Nothing in this control reports a pending search.
        /// </summary>
        public Boolean IsFind()
        {
            return false;
        }
        #endregion

        #region private void FillTelNum
        /// <summary>
        /// Writes one formatted phone into TELNUM_UR (isUr true) or TELNUM_FIZ (isUr false) of
        /// editrow. A positive partnerCode is an address code matched against PARTNERADR; zero
        /// means search the whole table.
        /// </summary>
        private void FillTelNum(PartnerDS.HBPARTNERADRTELDataTable telDS, Int64 partnerCode, Boolean isUr, DataRow editrow)
        {
            DataRow[] foundTelRows = null;
            if (partnerCode > 0)
            {
                // Example: partnerCode 15 first tries "PARTNERADR = 15 AND CHECKED = 1" and then
                // falls back to any phone of address 15.
                foundTelRows = telDS.Select(string.Format("PARTNERADR = {0} AND CHECKED = 1", partnerCode));
                if (foundTelRows.Length == 0)
                    foundTelRows = telDS.Select(string.Format("PARTNERADR = {0}", partnerCode));
            }
            else
            {
                // In the zero-code branch telDS[0] throws on an empty table, so both callers check
                // HBPARTNERADRTEL.Count > 0 before calling.
                foundTelRows = telDS.Select("CHECKED = 1");
                if (foundTelRows.Length == 0)
                    foundTelRows = new DataRow[] { telDS[0] };
            }
            // When an address has no phones at all, nothing is written and the target column keeps
            // its earlier value.
            if (foundTelRows.Length > 0)
            {
                String telNum = foundTelRows[0]["TELNUM"].ToString();
                String cityCode = foundTelRows[0]["CITYCODE"].ToString(); ;
                // The city code is wrapped in parentheses ahead of the number. Example: "44" and
                // "1234567" give "(44)1234567"; an empty city code gives "1234567".
                editrow[isUr ? "TELNUM_UR" : "TELNUM_FIZ"] = string.IsNullOrEmpty(cityCode) ? telNum : string.Format("({0}){1}", cityCode, telNum);
            }
        }
        #endregion

        #region private void closeToolStripMenuItem_Click
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes only this control's tab through the main window.
            _MainWindow.CloseControl(this);
        }
        #endregion

        #region private void exitToolStripMenuItem_Click
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit shuts down the whole application, not just this control.
            Application.Exit();
        }
        #endregion

        #region private void add_Execute + group
        /// <summary>
        /// Toolbar commands forward to the menu click handlers so that both entry points run the
        /// same code. Those handlers receive a null sender and null arguments.
        /// </summary>
        private void add_Execute(ToolBase tool)
        {
            this.GrpAdd_ToolStripMenuItem_Click(null, null);
        }
        #endregion
        #region private void edit_Execute + group
        private void edit_Execute(ToolBase tool)
        {
            this.GrpEdit_toolStripMenuItem_Click(null, null);
        }
        #endregion
        #region private void del_Execute + group
        private void del_Execute(ToolBase tool)
        {
            this.GrpDeleteToolStripMenuItem_Click(null, null);
        }
        #endregion

        #region private void add_rec_Execute + partner
        private void add_rec_Execute(ToolBase tool)
        {
            this.PartnerAdd_ToolStripMenuItem_Click(null, null);
        }
        #endregion
        #region private void edit_rec_Execute
        private void edit_rec_Execute(ToolBase tool)
        {
            this.PartnerEdit_ToolStripMenuItem_Click(null, null);
        }
        #endregion
        #region private void del_rec_Execute
        private void del_rec_Execute(ToolBase tool)
        {
            this.PartnerDel_ToolStripMenuItem_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Picks the rows that partner-level commands act on. With focus in the partner grid, these
        /// are the selected rows, or else the active row. With focus in the group grid, they are
        /// every row currently in the partner grid. With focus elsewhere, the result is null.
        /// </summary>
        UltraGridRow[] GetSelectedPartnRowsForGrpOrPartn()
        {
            UltraGridRow[] rows = null;
            //1 выбраны записи в списке
            //2 выбрана строка в гриде(только если выбрана строка без выбранных записей)
            //3 по всему списку
            // если фокус в детальном гриде - берем выбранные записи
            if (ugPartner.Focused)
            {
                rows = GetSelectedRowsExt(ugPartner);
                if ((rows == null || rows.Length == 0) && ugPartner.ActiveRow != null)
                    rows = new UltraGridRow[] { ugPartner.ActiveRow };
            }
            else if (ugGroup.Focused) // если в мастер - то все записи
            {
                // The row collection can contain non-data rows, which is why callers test
                // IsDataRow.
                rows = ugPartner.Rows.Cast<UltraGridRow>().ToArray();
            }
            return rows;
        }


        #region установка признака отправки ссылки на документ Sub send_document_link() Handles mnSendDocLink.ItemClick
        /// <summary>
        /// Marks partners so that document links are sent to them, then reports how many were
        /// updated and which partners had no stored e-mail address.
        /// </summary>
        void send_document_link_Execute(ToolBase tool)
        {
            IEnumerable<UltraGridRow> rows;
            // Outside the group grid the user chooses between all rows and the selected rows.
            // Cancel leaves without any change.
            if (!ugGroup.Focused)
            {
                // показать диалог с выбором элементов к обновлению
                var frm = new FormChPartnerInfoUpd(false);
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return;
                if (frm.IsAllItemsUpdating)
                    rows = ugPartner.Rows.Cast<UltraGridRow>();
                else
                    rows = GetSelectedRowsExt(ugPartner); // выбранные
            }
            else
                rows = ugPartner.Rows; // все

            // codes keeps grid order for the final difference. The dictionary maps each code to
            // its NUM and NAME so that the report can name partners; a repeated code keeps its
            // last pair.
            List<string> codes = new List<string>();
            Dictionary<string, (string num, string name)> codesWithNumAndName = new Dictionary<string, (string, string)>();
            foreach (var row in rows)
            {
                // Group-by and other non-data rows have no DataRowView and are skipped.
                if (row.IsDataRow)
                {
                    DataRow drow = (row.ListObject as DataRowView).Row;
                    string code = drow[CODE].ToString();
                    string num = drow["NUM"].ToString();
                    string name = drow["NAME"].ToString();
                    codes.Add(code);
                    codesWithNumAndName[code] = (num, name);
                }
            }

            // The select query returns the codes that qualify, per the report text those with
            // saved e-mail addresses. Distinct guards against duplicates before the update and the
            // count.
            var codesFound = ObjHelper.GetReps.ExecuteSelectQuery(codes).Distinct().ToList();
            // выполняем обновление статуса
            ObjHelper.GetReps.ExecuteUpdateQuery(codesFound);

            // Codes the query did not return are the partners left unmarked; each one is in the
            // dictionary because it came from the same rows.
            var codeNotFound = codes.Except(codesFound).ToList();
            StringBuilder STB = new StringBuilder();
            STB.Append($"Успішно оновлені записи: {codesFound.Count}" + Environment.NewLine);
            if (codeNotFound.Count > 0)
            {
                STB.Append($@"Не встановлено ознаку через відсутність збережених електронних адрес у наступних контрагентів:" + Environment.NewLine);
                // At most 50 unmarked partners are named. Example: 120 unmarked gives 50 lines
                // plus "and 70 more".
                int showCount = Math.Min(50, codeNotFound.Count);
                foreach (var item in codeNotFound.Take(showCount))
                {
                    var numAndName = codesWithNumAndName[item];
                    STB.Append($"{numAndName.num} {numAndName.name}" + Environment.NewLine);
                }
                if (codeNotFound.Count > 50)
                    STB.Append($"Та ще у {codeNotFound.Count - 50} контрагента(ів)" + Environment.NewLine);
            }
            // The grid is refreshed before the modal report, so the new state is already visible
            // behind it.
            RefreshGrid();
            FormTextPrm.CallFormTextPrm(DateTime.Now.Year, STB.ToString(), "Встановлення ознаки відправки посилання на документ");
        }
        #endregion

        #region установка признака отказа для выбранных партнеров Sub dfdenied_set_for_partners() Handles mnSetDFD.ItemClick
        /// <summary>
        /// Sets or clears the DFDENIED flag for the rows chosen by
        /// GetSelectedPartnRowsForGrpOrPartn. The same new value applies to every chosen partner.
        /// </summary>
        private void dfdenied_set_for_partners_Execute(ToolBase tool)
        {
            // Without the required subsystem access the command does nothing.
            if (!SubSystemAccess.IsAccess(SubSystems.SprPartner, AdmRes.UniSubset_ID, true)) return;
            Dictionary<Int64, Object> prtCodeDFDst = new Dictionary<Int64, Object>(); // { partner_code, DFDENIED status }
            int newDFDState = 0;

            var selectedRows = this.GetSelectedPartnRowsForGrpOrPartn();
            if (selectedRows != null && selectedRows.Length > 0)
            {
                //1 определяем какая операция - установка или снятие флага
                foreach (var row in selectedRows)
                {
                    if (row.IsDataRow)
                    {
                        //1 проверяем ячейку со значением отказа ДФ
                        if (row.Cells["DFDENIED"].Value == DBNull.Value || Convert.ToInt32(row.Cells["DFDENIED"].Value) == 0)
                        {
                            //новое необходимое состояние для всех - установка признака в 1
                            newDFDState = 1;
                            // If any chosen data row has DFDENIED null or 0, every chosen partner
                            // gets 1; only when all are already set does the flag become 0.
                            // Example: values 1, 0, 1 give 1 for all three.
                            break;
                        }
                    }
                }


                // The prompt matches the chosen direction; any answer other than Yes leaves
                // without changes.
                if (MsgBox.Show(newDFDState == 1 ? SprRes.SetPartnerDFDenied : SprRes.SetPartnerDFAllowed, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    return;

                //2 сформируем словарь для дальнейшей обработки, в котором оставим только необходимые элементы
                foreach (var row in selectedRows)
                {
                    if (row.IsDataRow)
                    {
                        //1 проверяем ячейку с кодом
                        Object cellValue = row.Cells[CODE].Value;
                        if (cellValue != null && cellValue != DBNull.Value)
                        {
                            // The Int32 code widens to the Int64 key. Dictionary.Add throws if the
                            // same code appears twice among the rows.
                            prtCodeDFDst.Add(Convert.ToInt32(cellValue), newDFDState);
                        }
                    }
                }
            }

            // With no chosen rows the dictionary is empty, so no history is written, and the
            // column update runs on an empty set.
            IPartner prt = ObjHelper.GetPartner;
            foreach (var item in prtCodeDFDst)
            {
                // A history event is written per partner before the bulk column update, for the
                // same direction that is applied.
                prt.SavePartnerHistoryEvent(item.Key, Convert.ToInt16(item.Value) == 1 ? PartnerEventKind.SetPartnerDfDenied : PartnerEventKind.ClearPartnerDfDenied);
            }
            // A single call writes the DFDENIED value for every partner in the dictionary as
            // Int16.
            ObjHelper.GetPartner.UpdatePartnerColumn(prtCodeDFDst, "DFDENIED", typeof(Int16)); 
            RefreshGrid();
        }
        #endregion

        #region просмотр истории отказов партнеров Sub show_partner_df_history() Handles mnShowDFDList.ItemClick
        private void show_partner_df_history_Execute(ToolBase tool)
        {
            // The report runs only after the period dialog is confirmed with OK.
            var repForm = new EvreTix.Spr.Partner.FormSelRepPer();
            if (repForm.ShowDialog() != DialogResult.OK) return;

            EvreTix.Spr.Partner.UCPartnerDFRep.Run(repForm.DtStart, repForm.DtEnd);
        }
        #endregion

        #region вызов контроллера гридов
        private void show_grid_controller_Execute(ToolBase tool)
        {
            // Opens the grid controller's window, where the search and filter calls below are also
            // routed.
            gridController.Show();
        }
        #endregion

        #region private String GetPartnersString
        /// <summary>
        /// Picks the singular caption when the number ends in 1, except those ending in 11. For example, 1, 21 and
        /// 101 take LblPartner, while 11, 2 and 5 take LblPartner2.
        /// </summary>
        private String GetPartnersString(int n)
        {
            return n % 10 == 1 && n % 100 != 11 ? SprRes.LblPartner : SprRes.LblPartner2;
        }
        #endregion

        #region Sub check_cert Handles mnCheckSigns.ItemClick
        /// <summary>
        /// Checks every selected row with a NUM value and counts those for which PartnerCertHelper
        /// returns a certificate with server certificate bytes. The message then depends on that
        /// count.
        /// </summary>
        private void check_cert_Execute(ToolBase tool)
        {
            int checkedCount = 0;
            Object numObj = null;
            StringBuilder checkedSigns = new StringBuilder();
            var rows = GetSelectedRowsExt(ugPartner);
            if (rows == null || rows.Length == 0)
                return;
            foreach (UltraGridRow row in rows)
            {
                numObj = row.GetCellValue("NUM");
                if (numObj != null && numObj != DBNull.Value)
                {
                    string subjName, issuer;
                    byte[] serverCert;
                    // The false argument and the three out values are passed as the helper defines
                    // them; only serverCert is used here.
                    if (PartnerCertHelper.GetCert(numObj.ToString(), false, out subjName, out issuer, out serverCert))
                    {
                        if (serverCert != null)
                        {
                            checkedCount++;
                        }
                    }
                }
            }

            // показывать error log
            if (checkedSigns.ToString().Length > 0)
            {
                FormTextPrm.CallFormTextPrmNoModal(checkedSigns.ToString(), "Виявлено помилки", "CertVerify");
            }
            else
            {
                string msg = "Сертифікати не знайдені";
                // Zero found gives "not found", one gives the singular "valid", and more gives the
                // plural.
                if (checkedCount == 1)
                    msg = "Сертифікат вірний";
                else if (checkedCount > 1)
                    msg = "Сертифікати вірні";
                MsgBox.Show(msg, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region подготовка к печати void print_Execute()
        /// <summary>
        /// Prints the partner grid in landscape with column widths scaled to the paper. A copy of
        /// the layout is changed so the on-screen grid keeps its own widths.
        /// </summary>
        private void print_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.SprPartner, AdmRes.UniSubReports_ID, true)) return;
            UltraGridLayout lay = null;
            try
            {
                //-- копирую свойства описания колонок в отдельно созданный объект
                //-- 1. основное в измененении колонок коллекции печати - auto fit styles должен быть "None"
                //-- 2. вычисляем ширину для принтера и грида (грид более широкий, таким образом в печати пропорции изменяются)
                //-- 3. коэффицент разности ширин грида и принтера умножаем на 1,1
                lay = new UltraGridLayout();
                // CopyFrom copies the display layout into a separate object, and every width
                // change below applies only to that copy.
                lay.CopyFrom(ugPartner.DisplayLayout);
                PrintDocument pd = new PrintDocument();
                // PaperSize.Width is in hundredths of an inch and the grid width is in pixels.
                // Example: 850 / 1000 * 1.1 = 0.935, so a 200-pixel column prints at 187.
                float factor = ((float)pd.DefaultPageSettings.PaperSize.Width / (float)ugPartner.Width) * 1.10F;
                // With auto-fit turned off, the grid keeps the scaled widths instead of
                // recalculating them.
                lay.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
                foreach (UltraGridColumn column in lay.Bands[0].Columns)
                {
                    column.Width = (int)Math.Floor((column.Width * factor));
                }

                // печать ландшафт.
                //-- можно применить альбомный (горизонтальный) формат
                //-- для этого следует установить соответствующее свойство страницы документа
                pd.DefaultPageSettings.Landscape = true;
                // The dialog is attached to pd, so printer and page choices made there reach the
                // same document used by Print.
                PrintDialog dlg = new PrintDialog();
                dlg.UseEXDialog = true;
                dlg.Document = pd;
                dlg.AllowCurrentPage = true;
                dlg.AllowSomePages = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Printing happens only on OK; cancelling still goes through finally.
                    ugPartner.Print(lay, pd);
                }
            }
            catch (Exception e)
            {
                MsgBox.Show("Під час друку виникла помилка\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The copied layout is disposed whether printing succeeds, is cancelled or throws.
                if (lay != null)
                {
                    lay.Dispose();
                    lay = null;
                }
            }
        }
        #endregion

        #region void find_Execute()
        private void find_Execute(ToolBase tool)
        {
            // Search and search-next are delegated entirely to the grid controller.
            gridController.Search();
        }
        #endregion

        #region void find_next_Execute()
        private void find_next_Execute(ToolBase tool)
        {
            gridController.SearchNext();
        }
        #endregion

        #region void filter_on_Execute()
        private void filter_on_Execute(ToolBase tool)
        {
            // FiltrOn is set before the controller shows the filter row, and operators are limited
            // after the filter row exists.
            FiltrOn = true;
            gridController.FilterOn();
            SetAvailableFilterOperations();
            // Without a main window the control toggles its own panel filter buttons through
            // _FilterMgr.
            if (_MainWindow == null) _FilterMgr.SwitchPanelFilterButtons(false, true);
        }

        /// <summary>
        /// Limits the operators of each filter column by column and type. Every column defaults to
        /// Equals; string columns switch the default to Contains, and types not listed keep the
        /// grid's own drop-down items.
        /// </summary>
        private void SetAvailableFilterOperations()
        {
            foreach (ColumnFilter cf in ugPartner.DisplayLayout.Bands[0].ColumnFilters)
            {
                // Integer types offer only Equals and NotEquals; strings add Contains and
                // DoesNotContain.
                cf.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
                if (cf.Column.Key == "LASTLICDATE_DISP")
                {
                    cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.StartsWith;
                }
                else if (cf.Column.Key == "CERTSTT_DISP")
                {
                    cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.NotEquals; // только равенство/неравенство
                }
                else
                {
                    Type t = cf.Column.DataType;
                    if (t == typeof(Int16) || t == typeof(Int32) || t == typeof(Int64))
                    {
                        //подключим только равенство/неравенство
                        cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.NotEquals;
                    }
                    else if (t == typeof(String))
                    {
                        // подключим условия: равно, не равно, содержит, не содержит
                        cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.NotEquals
                            | FilterOperatorDropDownItems.Contains | FilterOperatorDropDownItems.DoesNotContain;
                        cf.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                    }
                }
            }
        }
        #endregion

        #region private void ugPartner_BeforeRowFilterChanged
        private void ugPartner_BeforeRowFilterChanged(object sender, Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventArgs e)
        {
            int oldconditions = _FilterHelper.ConditionsNumber;
            // The event fires before the grid applies the change, so the pending filter is passed
            // in and replaces that column's old one.
            FillFilterConditions(e.NewColumnFilter);
            // When there were no conditions before and none after, the reload is skipped.
            if (oldconditions == 0 && _FilterHelper.ConditionsNumber == 0) return;
            // для фильтра в грид ставим задержку перед обновлением данных.
            _ReloadFiltered_Timer.Enabled = false;
            // Switching the timer off and on restarts its interval, so rapid typing triggers a
            // single reload after the last change.
            _ReloadFiltered_Timer.Enabled = true;
        }

        /// <summary>
        /// Заполнение фильтрующих условий по активным текстовым фильтрам грида
        /// </summary>
        /// <param name="newFilter"> Новое значение фильтра (перезаписать из старого) </param>
        private void FillFilterConditions(ColumnFilter newFilter)
        {
            // Rebuilds the conditions from scratch on every call, so no stale conditions remain.
            _FilterHelper.Clear();

            foreach (ColumnFilter cf in ugPartner.DisplayLayout.Bands[0].ColumnFilters)
            {
                // DOCFLOWAB, UCHECKED and every key containing "DISP" are never turned into
                // conditions.
                if (cf.Column.Key == "DOCFLOWAB" || cf.Column.Key == "UCHECKED" || cf.Column.Key.Contains("DISP"))
                    continue;

                var actualCf = cf;
                if (newFilter != null && cf.Column.Key == newFilter.Column.Key)
                {
                    actualCf = newFilter;
                }

                if (actualCf.FilterConditions.Count > 0)
                {
                    // Only the first condition of a column is used; any further conditions are
                    // ignored.
                    FilterCondition fc = actualCf.FilterConditions[0];
                    if (fc.CompareValue != null)
                    {
                        string columnName = actualCf.Column.Key;
                        string searchValue = fc.CompareValue.ToString();
                        bool include = fc.ComparisionOperator == FilterComparisionOperator.Equals;

                        // Blanks and non-blanks become IsEmpty and NotEmpty, typed as String or
                        // Other according to the column's data type.
                        if (fc.CompareValue is BlanksClass) //-- пусто/не пусто
                        {
                            _FilterHelper.AddCondition(new PartnerFilterCondition(columnName, CondOper.IsEmpty
                                , cf.Column.DataType == typeof(String) ? CondValType.String : CondValType.Other, null));
                        }
                        else if (fc.CompareValue != null && fc.CompareValue.GetType().FullName == "Infragistics.Win.UltraWinGrid.NonBlanksClass") //-- пусто/не пусто
                        {
                            // NonBlanksClass is matched by its full type name rather than by a
                            // type test.
                            _FilterHelper.AddCondition(new PartnerFilterCondition(columnName, CondOper.NotEmpty
                                , cf.Column.DataType == typeof(String) ? CondValType.String : CondValType.Other, null));
                        }
                        else if (columnName == "LASTLICDATE_DISP")
                        {
                            foreach (KeyValuePair<string, PartnerFiltrationHelper> pair in _IndirectFilters)
                            {
                                if (searchValue.Length < 5) continue;
                                if (pair.Key.StartsWith(searchValue.ToUpper()))
                                {
                                    _FilterHelper.AddConditions(pair.Value);
                                }
                            }
                        }
                        else if (columnName == "CERTSTT_DISP")
                        {
                            foreach (KeyValuePair<string, string> pair in _CertSttCorresp)
                            {
                                if (searchValue.Length < 5) continue;
                                if (pair.Key.Contains(searchValue.ToUpper()))
                                {
                                    _FilterHelper.AddCondition(new PartnerFilterCondition("CERTSTATE", include ? CondOper.Equal : CondOper.NotEqual, CondValType.Other, pair.Value));
                                }
                            }
                        }
                        else
                        {
                            // Only these four operators produce a condition, and all values are
                            // passed as strings. Any other operator adds nothing for that column.
                            switch (fc.ComparisionOperator)
                            {
                                // typical "contains"
                                case FilterComparisionOperator.Contains:
                                    _FilterHelper.AddCondition(new PartnerFilterCondition(columnName, CondOper.Contain, CondValType.String, searchValue));
                                    break;
                                // "not contains"
                                case FilterComparisionOperator.DoesNotContain:
                                    _FilterHelper.AddCondition(new PartnerFilterCondition(columnName, CondOper.NotContain, CondValType.String, searchValue));
                                    break;
                                //equals, not equals
                                // -------------------------------------------------------------------------------
                                case FilterComparisionOperator.Equals:
                                    _FilterHelper.AddCondition(new PartnerFilterCondition(columnName, CondOper.Equal, CondValType.String, searchValue));
                                    break;
                                case FilterComparisionOperator.NotEquals:
                                    _FilterHelper.AddCondition(new PartnerFilterCondition(columnName, CondOper.NotEqual, CondValType.String, searchValue));
                                    break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region void filter_off_Execute
        /// <summary>
        /// Hides the filter row and drops every condition. A server-side refresh runs only when
        /// conditions were active, so turning off an empty filter does not reload.
        /// </summary>
        private void filter_off_Execute(ToolBase tool)
        {
            FiltrOn = false;
            gridController.FilterOff();
            int oldconditions = _FilterHelper.ConditionsNumber;
            _FilterHelper.Clear();
            if (oldconditions > 0) PerformFilteringStageByGrp();
            // As in filter_on_Execute, the panel buttons are toggled only when there is no main
            // window.
            if (_MainWindow == null) _FilterMgr.SwitchPanelFilterButtons(true, false);
        }
        #endregion
    }
}

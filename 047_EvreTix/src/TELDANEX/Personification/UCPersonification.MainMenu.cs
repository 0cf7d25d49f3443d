/*
 * Sets the main window's toolbar and menu tools to match the selected tab of utcPersonification,
 * and runs two of its commands: refreshing system fields for the Indani grid and removing PN
 * entries from whichever grid is active. RefreshMainMenu first puts every tool into a baseline
 * state, then a switch on the selected tab index adjusts that state, and a final check on the
 * Indani table can turn filter and find off again. The command handlers read the active tab and
 * the grid rows; rem_pn_Execute gets its rows from GetSelectedRows. Each handler calls UpdateGrids
 * once after its loop and then shows one message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using MELVILIA.Config;
using ZvitShared;
using MELVILIA.Document;
using MELVILIA.Report;
using EvreTix.Properties;
using Infragistics.Win.UltraWinGrid;
using ZvitDocFlowInterface;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win.UltraWinGrid.DocumentExport;
using Infragistics.Win.UltraWinToolbars;
using XSpreadsheet = global::DevExpress.Spreadsheet;
using System.Net.Mail;

namespace EvreTix.TELDANEX.Personification
{
    public partial class UCPersonification : UserControl, ITabUserControl2
    {
        #region Панель "Сервіс"

        /// <summary>
        /// Rebuilds the state of the main window's tools in three passes: a baseline applied to
        /// every tool this method manages, a per-tab override keyed on utcPersonification's
        /// selected tab index and on whether that tab has rows, and a final Indani row check. Each
        /// tool is looked up by its string key on every call, so this method can be called again
        /// after any tab switch or data reload without resetting anything first.
        /// </summary>
        private void RefreshMainMenu()
        {
            // isSuperuser is true only when the year combo has a selection whose text equals
            // strAll. In cases 0 to 3 it disables the add-type tools (addpers, addpernew,
            // addperrst, add_rec) but leaves them visible.
            bool isSuperuser = false;
            if (tscbYear.SelectedItem != null && tscbYear.SelectedItem.ToString() == strAll)
                isSuperuser = true;

            // Добавить запись
            ButtonTool tool1 = Client.Globals.MainWindow.GetButtonToolByName("add");
            // Every lookup here is null-checked, so a key the main window does not provide is
            // skipped silently and the rest of the menu is still updated.
            if (tool1 != null)
                tool1.SharedProps.Visible = true;

            // Предварительный про смотр - НЕ актуален для данной формы
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("print");
            if (tool1 != null)
                tool1.SharedProps.Enabled = false;

            // Внести изменения в текущую запись 
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("edit");
            if (tool1 != null)
                tool1.SharedProps.Enabled = true;

            // Удалить текущую запись
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("del");
            if (tool1 != null)
                tool1.SharedProps.Enabled = true;

            // Копировать
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (tool1 != null)
                tool1.SharedProps.Enabled = false;

            // Сформировать и Отправить - документ в СЭД или на сервер ДПС
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("send");
            if (tool1 != null)
                tool1.SharedProps.Visible = false;

            // Сохранить криптографированный документ
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc");
            if (tool1 != null)
            {
                // save_crypt_doc is made visible but disabled. Only case 4 enables it, and only
                // when ugPACK has rows.
                tool1.SharedProps.Visible = true;
                tool1.SharedProps.Enabled = false;
            }

            //Экспорт списка в Excel
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("export");
            // export starts disabled and is enabled only by case 4 when ugPACK has rows.
            if (tool1 != null)
                tool1.SharedProps.Enabled = false;


            // Добавить НЕ актуален
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            // The three record-level tools (add_rec, edit_rec, del_rec) start disabled. Cases 1 to
            // 3 turn them back on, depending on isSuperuser and the tab's row count.
            if (tool1 != null)
                tool1.SharedProps.Enabled = false;

            // Отредактировать НЕ актуален
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool1 != null)
                tool1.SharedProps.Enabled = false;

            // Удалить НЕ актуален
            tool1 = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tool1 != null)
                tool1.SharedProps.Enabled = false;

            //Метка Тип БСВ
            LabelTool labelTool = Client.Globals.MainWindow.GetLabelToolByName("tslblBSVType");
            // The BSV type label and combo start hidden, and only case 3 with bsvBS rows shows
            // them. Every other tab therefore hides them again on each refresh.
            if (labelTool != null)
                labelTool.SharedProps.Visible = false;
            //Комбобокс типа БСВ
            ComboBoxTool comboTool = Client.Globals.MainWindow.GetComboBoxToolByName("tscbBSVType");
            if (comboTool != null)
                comboTool.SharedProps.Visible = false;

            tool1 = Client.Globals.MainWindow.GetButtonToolByName("edit");
            if (tool1 != null)
                tool1.SharedProps.Enabled = false;

            tool1 = Client.Globals.MainWindow.GetButtonToolByName("del");
            if (tool1 != null)
                tool1.SharedProps.Enabled = false;

            // These five menu items start hidden. Case 0 shows all of them, and cases 1 to 3 show
            // only rem_pn, and only when their grid has rows.
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("addpers");
            if (tool != null)
                tool.SharedProps.Visible = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("addpernew");
            if (tool != null)
                tool.SharedProps.Visible = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("addperrst");
            if (tool != null)
                tool.SharedProps.Visible = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (tool != null)
                tool.SharedProps.Visible = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("rem_pn");
            if (tool != null)
                tool.SharedProps.Visible = false;

            // When no tab is selected, only the baseline and the final Indani check apply. Indices
            // 0 to 5 are handled, and any other index also leaves the baseline in place.
            if (utcPersonification.SelectedTab != null)
                switch (utcPersonification.SelectedTab.Index)
                {
                    case 0: // Индани
                        // The row count comes from the binding source indaniBS, not from the
                        // grid's row collection. Case 4 is the only case that counts grid rows
                        // directly.
                        if (indaniBS.Count > 0)
                        {
                            // Копировать
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("copy");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // Внести изменения в текущую запись 
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("edit");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // Удалить текущую запись
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("del");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // check_doc is made visible only here, so on every other tab it keeps
                            // the hidden baseline.
                            tool = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
                            if (tool != null)
                                tool.SharedProps.Visible = true;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("rem_pn");
                            if (tool != null)
                                tool.SharedProps.Visible = true;

                            // Установить / отменить фильтр (панель)
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // быстрый поиск записи по ключу
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;
                        }
                        else
                        {
                            // Установить/отменить фильтр (панель) - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            // Быстрый поиск записи по ключу - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;
                        }

                        // Добавить запись - НЕ актуален для данной закладки
                        tool1 = Client.Globals.MainWindow.GetButtonToolByName("add");
                        // add is hidden only on this tab. Cases 1 to 3 leave it visible with its
                        // baseline Enabled state untouched, while cases 4 and 5 keep it visible
                        // but disabled.
                        if (tool1 != null)
                            tool1.SharedProps.Visible = false;

                        // The three addpers-family items are shown on this tab whether or not
                        // indaniBS has rows. Each is enabled only when isSuperuser is false.
                        tool = Client.Globals.MainWindow.GetMenuItemByName("addpers");
                        if (tool != null)
                        {
                            tool.SharedProps.Visible = true;
                            if (isSuperuser)
                                tool.SharedProps.Enabled = false;
                            else
                                tool.SharedProps.Enabled = true;
                        }

                        tool = Client.Globals.MainWindow.GetMenuItemByName("addpernew");
                        if (tool != null)
                        {
                            tool.SharedProps.Visible = true;
                            if (isSuperuser)
                                tool.SharedProps.Enabled = false;
                            else
                                tool.SharedProps.Enabled = true;
                        }

                        tool = Client.Globals.MainWindow.GetMenuItemByName("addperrst");
                        if (tool != null)
                        {
                            tool.SharedProps.Visible = true;
                            if (isSuperuser)
                                tool.SharedProps.Enabled = false;
                            else
                                tool.SharedProps.Enabled = true;
                        }

                        // This call runs on every pass through this case, after the filter and
                        // find buttons have been set, whatever the row count.
                        _GridIndani.ActualizeFilterState();
                        break;
                    case 1: // СП
                        // On the SP tab, del_rec is left disabled even when rows exist, while
                        // edit_rec is enabled. This is the only difference from the SPP and BSV
                        // cases.
                        if (spBS.Count > 0)
                        {
                            // Удалить текущую запись - НЕ актуален для данной закладки
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            // Внести изменения в текущую запись 
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("rem_pn");
                            if (tool != null)
                                tool.SharedProps.Visible = true;

                            // Установить / отменить фильтр (панель)
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // быстрый поиск записи по ключу
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;
                        }
                        else
                        {
                            // Установить / отменить фильтр (панель) - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            // Быстрый поиск записи по ключу - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;
                        }

                        // Добавить запись
                        tool1 = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                        // add_rec depends only on isSuperuser, not on spBS.Count, so records can
                        // be added to an empty SP list.
                        if (tool1 != null)
                        {
                            if (isSuperuser) tool1.SharedProps.Enabled = false;
                            else tool1.SharedProps.Enabled = true;
                        }

                        _GridSp.ActualizeFilterState();
                        break;
                    case 2: // СПП
                        // Same rules as the SP case, except that del_rec is enabled when sppBS has
                        // rows.
                        if (sppBS.Count > 0)
                        {
                            // Удалить текущую запись
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // Внести изменения в текущую запись 
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("rem_pn");
                            if (tool != null)
                                tool.SharedProps.Visible = true;

                            // Установить / отменить фильтр (панель)
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // быстрый поиск записи по ключу
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;
                        }
                        else
                        {
                            // Установить / отменить фильтр (панель) - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            // Быстрый поиск записи по ключу - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;
                        }

                        // Добавить запись
                        tool1 = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                        if (tool1 != null)
                        {
                            if (isSuperuser) tool1.SharedProps.Enabled = false;
                            else tool1.SharedProps.Enabled = true;
                        }

                        _GridSpp.ActualizeFilterState();
                        break;
                    case 3: // БСВ
                        // The BSV type label and combo are shown only when bsvBS has rows, so an
                        // empty BSV tab keeps them hidden from the baseline.
                        if (bsvBS.Count > 0)
                        {
                            labelTool = Client.Globals.MainWindow.GetLabelToolByName("tslblBSVType");
                            if (labelTool != null)
                                labelTool.SharedProps.Visible = true;
                            comboTool = Client.Globals.MainWindow.GetComboBoxToolByName("tscbBSVType");
                            if (comboTool != null)
                                comboTool.SharedProps.Visible = true;

                            // Удалить текущую запись
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // Внести изменения в текущую запись 
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("rem_pn");
                            if (tool != null)
                                tool.SharedProps.Visible = true;

                            // Установить / отменить фильтр (панель)
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // быстрый поиск записи по ключу
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;
                        }
                        else
                        {
                            // Установить / отменить фильтр (панель) - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            // Быстрый поиск записи по ключу - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;
                        }

                        // Добавить запись
                        tool1 = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                        if (tool1 != null)
                        {
                            if (isSuperuser) tool1.SharedProps.Enabled = false;
                            else tool1.SharedProps.Enabled = true;
                        }

                        _GridBsv.ActualizeFilterState();
                        break;
                    case 4: // Пакет ДПА
                        // The DPA package tab checks ugPACK.Rows.Count directly. With rows it
                        // enables edit, del, save_crypt_doc, export and print and shows send, but
                        // it still disables filter_on, filter_off, find and find_next, so
                        // filtering and search are never offered on this tab.
                        if (ugPACK.Rows.Count > 0)
                        {
                            // Добавить запись - НЕ актуален для данной закладки
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("add");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            // Внести изменения в текущую запись 
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("edit");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // Удалить текущую запись
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("del");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("send");
                            if (tool1 != null)
                                tool1.SharedProps.Visible = true;

                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("export");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;

                            // Установить/отменить фильтр (панель)
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            // Снять фильтры
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_off");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            // Быстрый поиск записи по ключу
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
                            if (tool != null)
                                tool.SharedProps.Enabled = false;

                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("print");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = true;
                        }
                        else
                        {
                            // The empty-package branch looks these keys up with GetMenuItemByName
                            // rather than GetButtonToolByName. The baseline has already disabled
                            // edit, del, save_crypt_doc, export and print and hidden send, so the
                            // button tools end up in their baseline state either way.
                            tool = Client.Globals.MainWindow.GetMenuItemByName("edit");
                            if (tool != null)
                                tool.SharedProps.Enabled = false;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("del");
                            if (tool != null)
                                tool.SharedProps.Enabled = false;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
                            if (tool != null)
                                tool.SharedProps.Enabled = false;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("export");
                            if (tool != null)
                                tool.SharedProps.Enabled = false;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("send");
                            if (tool != null)
                                tool.SharedProps.Enabled = false;

                            tool = Client.Globals.MainWindow.GetMenuItemByName("print");
                            if (tool != null)
                                tool.SharedProps.Enabled = false;

                            // Установить/отменить фильтр (панель) - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;

                            // Быстрый поиск записи по ключу - Если нет записей, он не доступен  
                            tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                            if (tool1 != null)
                                tool1.SharedProps.Enabled = false;
                        }
                        break;
                    // The registration-status tab has no row-count check. It disables add and all
                    // filter and search tools, and edit, del and the record tools keep their
                    // disabled baseline.
                    case 5: // Стан на постановці
                        // Добавить запись - НЕ актуален для данной закладки
                        tool1 = Client.Globals.MainWindow.GetButtonToolByName("add");
                        if (tool1 != null)
                            tool1.SharedProps.Enabled = false;

                        // Установить/отменить фильтр (панель)
                        tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                        if (tool1 != null)
                            tool1.SharedProps.Enabled = false;

                        // Снять фильтры
                        tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_off");
                        if (tool1 != null)
                            tool1.SharedProps.Enabled = false;

                        // Быстрый поиск записи по ключу
                        tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                        if (tool1 != null)
                            tool1.SharedProps.Enabled = false;

                        tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
                        if (tool != null)
                            tool.SharedProps.Enabled = false;
                        break;
                }

            // This check runs after the switch for every tab. If ugIndani's DataSource is a
            // DataTable with zero rows, filter_on and find are disabled even when the current tab
            // enabled them. For example, with 5 rows on the SP tab and an empty Indani table, find
            // ends up disabled. If DataSource is not a DataTable, the check is skipped.
            DataTable dtIndani = ugIndani.DataSource as DataTable;
            if (dtIndani != null && dtIndani.Rows.Count == 0)
            {
                tool1 = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
                if (tool1 != null)
                    tool1.SharedProps.Enabled = false;

                tool1 = Client.Globals.MainWindow.GetButtonToolByName("find");
                if (tool1 != null)
                    tool1.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the top-level rows of ug that have at least one selected cell, in grid order.
        /// When no cell is selected it falls back to the active row. An empty grid yields an empty
        /// list even if ActiveRow is set.
        /// </summary>
        private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();

            if (ug.Rows.Count > 0)
            {
                // Each row's cells are scanned until the first selected cell. The break then moves
                // on to the next row, so a row with several selected cells is added only once. The
                // cost grows with rows times cells.
                for (int i = 0; i < ug.Rows.Count; i++)
                {
                    for (int j = 0; j < ug.Rows[i].Cells.Count; j++)
                    {
                        if (ug.Rows[i].Cells[j].Selected)
                        {
                            rows.Add(ug.Rows[i]);
                            break;
                        }
                    }
                }
                // The fallback applies only when the scan found nothing. For example, a grid with
                // 3 rows, no selected cells and row 2 active returns just row 2.
                if (rows.Count == 0 && ug.ActiveRow != null)
                    rows.Add(ug.ActiveRow);
            }

            return rows;
        }

        /// <summary>
        /// Handles the refresh_sysfld command only on tab 0 when ugIndani has rows. On any other
        /// tab, or with an empty grid, nothing runs and no message appears.
        /// </summary>
        private void refresh_sysfld_Execute(ToolBase tool)
        {
            if (utcPersonification.SelectedTab.Index == 0 && ugIndani.Rows.Count > 0)
            {
                // The IMonthPers service is resolved once and reused for every row in the loop
                // below.
                IMonthPers pers = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers;
                foreach (UltraGridRow ugrow in ugIndani.Rows)
                {
                    // Rows whose CARDCODE is DBNull are skipped. Every other row is sent to
                    // UpdateSysFields for the current firm, one call per row.
                    if (ugrow.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        long cardcode = Convert.ToInt64(ugrow.Cells["CARDCODE"].Value);
                        pers.UpdateSysFields(cardcode, Client.Globals.CurrentFirm);
                    }
                }
                // The confirmation is shown once, after all rows have been processed.
                MsgBox.Show(MonthPers.UpdateSysFields);
            }
        }

        /// <summary>
        /// Removes the PN entries of the selected rows on the active tab. Each tab runs its own set
        /// of TELDANEX update and delete calls for the first of December of CurrentYear under
        /// currentPerType, and every tab ends with DeleteYrlDoc for that PN. Tabs 4 and 5 are not
        /// handled, so the command does nothing there.
        /// </summary>
        private void rem_pn_Execute(ToolBase tool)
        {
            // The tab index is read once, so the grid chosen here and the grid the operations act
            // on are always the same.
            int index = utcPersonification.SelectedTab.Index;
            switch (index)
            {
                case 0: // Индани
                    // The guard requires at least one selected cell in the grid, so an active row
                    // with no cell selection does nothing here.
                    if (ugIndani.Selected.Cells.Count != 0)
                    {
                        foreach (UltraGridRow ugrow in GetSelectedRows(ugIndani))
                        {
                            // Rows with a DBNull PN are skipped silently. The grids are still
                            // refreshed and the message is still shown, even when every selected
                            // row was skipped.
                            if (ugrow.Cells["PN"].Value != DBNull.Value)
                            {
                                int pn = Convert.ToInt32(ugrow.Cells["PN"].Value);
                                // FINDANI is updated for the removed PN before its yearly document
                                // is deleted. Both calls use the same firm, period type and
                                // first-of-December date, so they act on the same period.
                                TELDANEX.UpdateFINDANIWhenRemovePN(Client.Globals.CurrentFirm, currentPerType, new DateTime(CurrentYear, 12, 1), pn);
                                TELDANEX.DeleteYrlDoc(Client.Globals.CurrentFirm, currentPerType, new DateTime(CurrentYear, 12, 1), pn);
                            }
                        }
                        UpdateGrids();
                        // UpdateGrids runs once after all rows are processed rather than per row,
                        // so the grids show the result of the whole batch.
                        MsgBox.Show(removePN, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case 1: // СП
                    if (ugSP.Selected.Cells.Count != 0)
                    {
                        foreach (UltraGridRow ugrow in GetSelectedRows(ugSP))
                        {
                            if (ugrow.Cells["PN"].Value != DBNull.Value)
                            {
                                int pn = Convert.ToInt32(ugrow.Cells["PN"].Value);
                                // The tab1 rows for this PN are loaded before anything is deleted.
                                // That gives the loop below the list of CARDCODE and KPU_INN
                                // values to process.
                                System.Data.DataTable fpentab5tab1 = TELDANEX.GetFPEN5_TAB1(Client.Globals.CurrentFirm, currentPerType, new DateTime(CurrentYear, 12, 1), pn);
                                // The IPersonSpr service is resolved once per selected PN row and
                                // shared by every card in that row's table.
                                IPersonSpr personSpr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
                                // сбрасываем IsTELDANEX в физ. лицах на 0 и удаляем документы по CARDCODE
                                foreach (System.Data.DataRow rTELDANEX in fpentab5tab1.Rows)
                                {
                                    // For each card, the person's IsTELDANEX flag is reset to 0 by
                                    // taxpayer number (KPU_INN after DropPassportBK). Then the
                                    // main and tab1 rows and the stored document for that CARDCODE
                                    // are deleted. No transaction wraps these calls, so a failure
                                    // partway leaves the earlier cards already removed.
                                    personSpr.UpdatePhysPersonsSPFU(Client.Globals.CurrentFirm,
                                        ZMonthPersValidate.DropPassportBK(rTELDANEX["KPU_INN"].ToString()), 0);
                                    TELDANEX.DeleteFFPEN5_mainByCardCode(Convert.ToInt64(rTELDANEX["CARDCODE"]));
                                    TELDANEX.DeleteFFPEN5_tab1ByCardCode(Convert.ToInt64(rTELDANEX["CARDCODE"]));
                                    Reps.DeleteDocument(Convert.ToInt64(rTELDANEX["CARDCODE"]));
                                }
                                // The DataTable is disposed after its cards are processed.
                                // DeleteYrlDoc then removes the PN's yearly document, so the
                                // cards' data is removed before their parent document.
                                fpentab5tab1.Dispose();
                                TELDANEX.DeleteYrlDoc(Client.Globals.CurrentFirm, currentPerType, new DateTime(CurrentYear, 12, 1), pn);
                            }
                        }
                        UpdateGrids();
                        MsgBox.Show(removePN, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case 2: // СПП
                    if (ugSPP.Selected.Cells.Count != 0)
                    {
                        foreach (UltraGridRow ugrow in GetSelectedRows(ugSPP))
                        {
                            if (ugrow.Cells["PN"].Value != DBNull.Value)
                            {
                                int pn = Convert.ToInt32(ugrow.Cells["PN"].Value);
                                // On the SPP tab, UpdateFSPP_SRCPNNull runs for the PN and year
                                // before the FSPP_MAIN rows are fetched and deleted.
                                TELDANEX.UpdateFSPP_SRCPNNull(pn, CurrentYear, Client.Globals.CurrentFirm);
                                // FSPP_MAIN is queried with the same firm, period type,
                                // first-of-December date and PN as the other calls. Each CARDCODE
                                // it returns is then removed from the main and tab1 tables and
                                // from the stored documents, in that order.
                                System.Data.DataTable fspptab1 = TELDANEX.GetFSPP_MAIN(Client.Globals.CurrentFirm, currentPerType, new DateTime(CurrentYear, 12, 1), pn);
                                foreach (System.Data.DataRow rFSPP_MAIN in fspptab1.Rows)
                                {
                                    // These three deletes are separate calls with no transaction
                                    // around them. An exception on a later card leaves the earlier
                                    // cards already deleted and DeleteYrlDoc not yet run for this
                                    // PN.
                                    TELDANEX.DeleteFspp_mainByCardCode(Convert.ToInt64(rFSPP_MAIN["CARDCODE"]));
                                    TELDANEX.DeleteFspp_tab1ByCardCode(Convert.ToInt64(rFSPP_MAIN["CARDCODE"]));
                                    Reps.DeleteDocument(Convert.ToInt64(rFSPP_MAIN["CARDCODE"]));
                                }
                                fspptab1.Dispose();
                                TELDANEX.DeleteYrlDoc(Client.Globals.CurrentFirm, currentPerType, new DateTime(CurrentYear, 12, 1), pn);
                            }
                        }
                        UpdateGrids();
                        MsgBox.Show(removePN, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case 3: // БСВ
                    if (ugBSV.Selected.Cells.Count != 0)
                    {
                        foreach (UltraGridRow ugrow in GetSelectedRows(ugBSV))
                        {
                            if (ugrow.Cells["PN"].Value != DBNull.Value)
                            {
                                int pn = Convert.ToInt32(ugrow.Cells["PN"].Value);
                                // The BSV tab makes no per-card deletes. It calls UpdateFPEN6_MAIN
                                // for the PN and period, then deletes the yearly document.
                                TELDANEX.UpdateFPEN6_MAIN(Client.Globals.CurrentFirm, currentPerType, new DateTime(CurrentYear, 12, 1), pn);
                                TELDANEX.DeleteYrlDoc(Client.Globals.CurrentFirm, currentPerType, new DateTime(CurrentYear, 12, 1), pn);
                            }
                        }
                        // As on the other tabs, the grids are refreshed once and one message is
                        // shown after every selected row has been handled.
                        UpdateGrids();
                        MsgBox.Show(removePN, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
            }
        }
        #endregion
    }
}

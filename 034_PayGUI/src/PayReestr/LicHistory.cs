/*
 * Decides how account data moves between the current period's in-memory accounts and the history
 * stored for a period being opened or closed. CompareHistory loads that history, compares every
 * tracked column from GetHistoryColumns against the current accounts and collects the differences
 * into two tables: accounts, and fields per account. If nothing differs, it only adds the missing
 * history rows. Otherwise it shows this form, where the user ticks what to keep, and the button
 * result drives the writes. RecoveryHistory and the two FSS methods are separate static steps that
 * rewrite history and opening balances for given dates.
 */
namespace PayGUI.PayReestr
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Common.UI;
    using DevExpress.XtraEditors;
    using MELVILIA.Config;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinGrid;
    using PayData;
    using static PayData.LicSchet;
    using static PayData.Vos;
    using PayInterface;
    using PayInterface.Units;
    using PayPublishedObjects.Envr;
    using ZvitClientInterface;
    using ZvitInterface;
    using PayPublishedObjects;
    using PayGUI.PayEnv;

    /// <summary>
    /// Форма вибору дій при зміні відомостей про опрацьованих/працюючих у поточному періоді
    /// порівняно з даними в історії особових рахунків у періоді, що відкривається.
    /// </summary>
    public class LicHistory : FormZBase
    {
        #region Fields

        /// <summary>
        /// One row per account with at least one difference, keyed by IDPERS; its CHECK column is
        /// edited by the user in the left grid.
        /// </summary>
        private DataTable dtTn;
        /// <summary>
        /// One row per differing field, carrying IDPERS, the column name, a CHECK flag and both
        /// values; shown in the right grid, filtered by the selected account.
        /// </summary>
        private DataTable dtChange;
        private BindingSource bindTn;
        private BindingSource bindChange;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private DevExpress.XtraEditors.SimpleButton ubIgnore;
        private DevExpress.XtraEditors.SimpleButton ubOK;
        private Infragistics.Win.Misc.UltraLabel ulMsg;
        private System.Windows.Forms.Panel pChange;
        private Infragistics.Win.Misc.UltraLabel ulChange;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pTn;
        private Infragistics.Win.Misc.UltraLabel ulLS;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugChange;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugTn;

        #endregion

        #region Constructors

        /// <summary>
        /// Конструктор
        /// </summary>
        public LicHistory(DataTable dt_tn, DataTable dt_change)
        {
            // Controls must exist before the bindings below are assigned to the grids in
            // LicHistory_Load.
            this.InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.WEB)
            {
                // Only the Cancel and Ignore buttons get the shared style, and only outside WEB
                // interop mode.
                CustomControls.SetButtonsStyle(new SimpleButton[] { this.ubCancel, this.ubIgnore });
            }

            this.bindTn = new BindingSource();
            // This handler filters bindChange to the account under the cursor, so the right grid
            // shows only that account's fields.
            this.bindTn.PositionChanged += this.bindTn_PositionChanged;

            this.bindChange = new BindingSource();

            // The form keeps the caller's tables, not copies, so ticks the user changes in the
            // grids end up in the same DataTable objects that CompareHistory reads after
            // ShowDialog returns.
            this.dtTn = dt_tn;
            this.dtChange = dt_change;

            this.bindTn.DataSource = this.dtTn;
            this.bindChange.DataSource = this.dtChange;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the caption texts of the two grid headers and the red message label.
        /// </summary>
        private void Translate()
        {
            this.ulLS.Text = "Особові рахунки";
            this.ulChange.Text = "Розбіжності історії особових рахунків у відкриваємому періоді";
            this.ulMsg.Text = "  У відкриваємому періоді знайдено історію особових рахунків, що \r\n" +
                              "                  відрізняється від даних поточного періода. Визначте чи необхідно зберегти зміни\r\n" +
                              "                  поточного періода і перенести їх до відкриваємого, чи ігнорувати зміни\r\n" +
                              "                  використовуючи дані знайденої історії";
        }

        /// <summary>
        /// Порівняння даних із історії особових рахунків з поточним станом </summary>
        /// <param name="dt_rp">Початок відкриваємого періоду</param>
        /// <returns>false - операція перервана</returns>
        public static bool CompareHistory(DateTime dt_rp)
        {
            DataRow newRow = null;
            DataTable table_tn = null;
            DataTable table_change = null;
            // Every history read and write in this method goes through this provider service.
            IPayLicSchets licHistory = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

            // Історія особових рахунків у відкриваємому періоді.
            LICSCHETDataTable dt_lh = new LICSCHETDataTable();
            // Loads the stored account history of the current firm for the period that starts at
            // dt_rp.
            dt_lh = licHistory.GetLicHistory(Client.Globals.CurrentFirm, dt_rp, 0, 0L);

            // CODE is made the primary key so the later dt_lh.Rows.Find(zrp.CODE) calls work; a
            // duplicate CODE would make this assignment fail.
            dt_lh.PrimaryKey = new DataColumn[] { dt_lh.Columns[dt_lh.CODEColumn.ColumnName] };

            // У першу чергу перевіряти поля, які необхідно контролювати.
            List<string> colLH = GetHistoryColumns();

            // Історії особових рахунків у відкриваємому періоді не існує, зберігаємо поточну історію в окрему таблицю
            if (dt_lh.Rows.Count == 0)
            {
                // With no history at all, every current account is written as history for dt_rp,
                // and no dialog is shown.
                foreach (LICSCHETRow zrp in ((DataTable)Env.Instance().Unit.ZrpLicSchet).Rows)
                {
                    short privdox;
                    // Reading PRIVDOX from a typed row throws when the value is DBNull, so a null
                    // value is stored as 0.
                    try
                    {
                        privdox = zrp.PRIVDOX;
                    }
                    catch
                    {
                        privdox = 0;
                    }
                    licHistory.AddLicHistory(new LicSchetItem(zrp), dt_rp, privdox);
                }

                return true;
            }

            // Різниця історії в окрему таблицю
            foreach (LICSCHETRow hist in dt_lh.Rows)
            {
                // History rows without a CODE are skipped, and so are codes with no current
                // account (FindLicSchet returns null).
                if (hist[dt_lh.CODEColumn.ColumnName] != DBNull.Value)
                {
                    LICSCHETRow zrp = Env.Instance().Unit.FindLicSchet(hist.CODE);
                    if (zrp != null)
                    {
                        bool ischange = false;
                        // Only columns of the history table that are also on the tracked list are
                        // compared, so a tracked name missing from the table is never checked.
                        foreach (DataColumn col in dt_lh.Columns)
                        {
                            // Контролюємо заздалегідь визначені поля
                            if (!colLH.Contains(col.ColumnName)) continue;

                            // Both sides are turned into trimmed strings with DBNull as empty, so
                            // a null and an empty value match, and " 5 " equals "5"; the displayed
                            // values below are left untrimmed.
                            string valH = hist[col.ColumnName] == DBNull.Value ? string.Empty : hist[col.ColumnName].ToString().Trim();
                            string valZ = zrp[col.ColumnName] == DBNull.Value ? string.Empty : zrp[col.ColumnName].ToString().Trim();
                            if (valH != valZ)
                            {
                                // The differences table is created only on the first mismatch, so
                                // it stays null when nothing differs.
                                if (table_change == null)
                                {
                                    table_change = new DataTable();

                                    DataColumn dc1 = table_change.Columns.Add("IDPERS", Type.GetType("System.Int32"));
                                    dc1.Caption = "Код";
                                    dc1.DefaultValue = 0;

                                    table_change.Columns.Add("COLUMN", Type.GetType("System.String")).Caption = "";
                                    // CHECK defaults to true, which means keep the current
                                    // period's value for this field.
                                    DataColumn dc2 = table_change.Columns.Add("CHECK", Type.GetType("System.Boolean"));
                                    dc2.Caption = "";
                                    dc2.DefaultValue = true;
                                    table_change.Columns.Add("NAME", Type.GetType("System.String")).Caption = "Найменування показника";
                                    table_change.Columns.Add("LS", Type.GetType("System.String")).Caption = "Поточний період";
                                    table_change.Columns.Add("LH", Type.GetType("System.String")).Caption = "Наступний період";
                                }

                                // Запам'ятуємо всі відмінні поля...
                                newRow = table_change.NewRow();
                                // IDPERS links this field row to its account row in table_tn and
                                // drives the grid filter.
                                newRow["IDPERS"] = hist.CODE;
                                // The hidden COLUMN value names the field that the OK branch
                                // copies back into the history row.
                                newRow["COLUMN"] = col.ColumnName;
                                newRow["CHECK"] = true;
                                newRow["NAME"] = col.Caption;
                                newRow["LS"] = zrp[col.ColumnName] == DBNull.Value ? string.Empty : zrp[col.ColumnName].ToString();
                                newRow["LH"] = hist[col.ColumnName] == DBNull.Value ? string.Empty : hist[col.ColumnName].ToString();
                                newRow.Table.Rows.Add(newRow);
                                // Each added row is committed at once, so both tables contain only
                                // unchanged rows when shown.
                                newRow.Table.AcceptChanges();

                                ischange = true;
                            }
                        }

                        // ...а потім головний ключ у разі знаходження хоча б однієї
                        if (ischange)
                        {
                            // The account table is created lazily like the differences table; its
                            // TN and NAME columns reuse the history table's names and types,
                            // matching the column keys used in LicHistory_Load.
                            if (table_tn == null)
                            {
                                table_tn = new DataTable();

                                DataColumn dc1 = table_tn.Columns.Add("IDPERS", Type.GetType("System.Int32"));
                                dc1.Caption = "Код";
                                dc1.DefaultValue = 0;

                                DataColumn dc2 = table_tn.Columns.Add("CHECK", Type.GetType("System.Boolean"));
                                dc2.Caption = "";
                                dc2.DefaultValue = true;

                                table_tn.Columns.Add(dt_lh.TNColumn.ColumnName, dt_lh.TNColumn.DataType).Caption = "Тн";
                                table_tn.Columns.Add(dt_lh.NAMEColumn.ColumnName, dt_lh.NAMEColumn.DataType).Caption = "ПІБ";
                            }

                            newRow = table_tn.NewRow();
                            newRow["IDPERS"] = hist.CODE;
                            newRow["CHECK"] = true;
                            // A null TN is shown as 0.
                            newRow[dt_lh.TNColumn.ColumnName] = hist[dt_lh.TNColumn.ColumnName] == DBNull.Value ? 0 : hist.TN;
                            // The short display name is built from the history row, not from the
                            // current account.
                            newRow[dt_lh.NAMEColumn.ColumnName] = Env.Instance().Utils.GetShortName(hist);

                            newRow.Table.Rows.Add(newRow);
                            newRow.Table.AcceptChanges();
                        }
                    }
                }
            }

            // Нових відомостей у відкриваємому періоді не знайдено 
            if ((table_tn == null) || (table_tn != null && table_tn.Rows.Count == 0))
            {
                // ...зберігаємо поточну історію в окрему таблицю
                foreach (LICSCHETRow zrp in ((DataTable)Env.Instance().Unit.ZrpLicSchet).Rows)
                {
                    LICSCHETRow row_find = dt_lh.Rows.Find(zrp.CODE) as LICSCHETRow;
                    if (row_find == null)
                    {
                        licHistory.AddLicHistory(new LicSchetItem(zrp), dt_rp, zrp.IsPRIVDOXNull() ? (short)0 : zrp.PRIVDOX);
                    }
                }

                return true;
            }

            #region Відмінності історії з особовими рахунками знайдено

            // The dialog edits table_tn and table_change through its bindings; its result selects
            // one of the branches below.
            LicHistory dlg = new LicHistory(table_tn, table_change);
            DialogResult ret = dlg.ShowDialog();
            // Only the form is disposed; the two tables remain usable and now hold the user's
            // ticks.
            dlg.Dispose();

            // Клік на кнопці Зберегти та обробити всі зміни у відкриваємому періоді
            if (ret == DialogResult.OK)
            {
                // Зберегти всі необхідні зміни масово
                // 15.07.2019 - лише за умови якщо змінено головний ключ або значення контрольованих полів
                foreach (LICSCHETRow zrp in ((DataTable)Env.Instance().Unit.ZrpLicSchet).Rows)
                {
                    // Any exception for one account is swallowed, so the loop goes on with the
                    // next account.
                    try
                    {
                        LICSCHETRow row_find = dt_lh.Rows.Find(zrp.CODE) as LICSCHETRow;
                        // Accounts without a history row are added as new history, as in the other
                        // branches.
                        if (row_find == null)
                        {
                            licHistory.AddLicHistory(new LicSchetItem(zrp), dt_rp, zrp.IsPRIVDOXNull() ? (short)0 : zrp.PRIVDOX);
                        }
                        else
                        {
                            // При зберіганні зважати також на поточний вибір в історії між полями що розбіжні

                            foreach (DataRow dr in table_tn.Rows)
                            {
                                // Finds this account's row among the accounts with differences;
                                // accounts with history but no differences match nothing and are
                                // left untouched.
                                if (Int32.Parse(dr["IDPERS"].ToString()) != zrp.CODE) { continue; }

                                // Перевіряємо чи по головному ключу обрано зберігати поточні дані
                                if (Boolean.Parse(dr["CHECK"].ToString()))
                                {
                                    // Set once at least one ticked field has been copied into the
                                    // history row.
                                    bool change = false;

                                    foreach (DataRow itemChange in table_change.Rows)
                                    {
                                        try
                                        {
                                            // Every recorded difference of this account whose
                                            // CHECK is set is copied from the current row into
                                            // the history row.
                                            if (Int32.Parse(itemChange["IDPERS"].ToString()) != zrp.CODE) { continue; }
                                            // Field rows without a column name or with CHECK
                                            // cleared are left at their history value.
                                            if (itemChange["COLUMN"] == DBNull.Value) { continue; }
                                            if (!Boolean.Parse(itemChange["CHECK"].ToString())) { continue; }

                                            string col = itemChange["COLUMN"].ToString();

                                            // Зберегти значення поточного періоду
                                            row_find[col] = zrp[col];
                                            change = true;
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    // If no field of this account is ticked, nothing is written
                                    // for it, and the copy of history values into the current row
                                    // below is not reached either.
                                    if (!change) { break; }

                                    // Оновлюємо замінені значення
                                    licHistory.UpdLicHistory(new LicSchetItem(row_find), dt_rp, row_find.PRIVDOX);
                                    // Writes the history row with the ticked current values for
                                    // dt_rp, using PRIVDOX as it now stands in that row.
                                    break;
                                }

                                // Зберегти значення з історії
                                foreach (DataColumn col in from DataColumn col in ((DataTable)Env.Instance().Unit.ZrpLicSchet).Columns where zrp[col.ColumnName].ToString() != row_find[col.ColumnName].ToString() && colLH.Contains(col.ColumnName) select col)
                                {
                                    // Account left unticked: every tracked column whose string
                                    // form differs is copied from history into the current row;
                                    // DBNull compares as an empty string and values are not
                                    // trimmed here, unlike the comparison above.
                                    zrp[col.ColumnName] = row_find[col.ColumnName];
                                }
                                zrp.AcceptChanges();
                                // The current account is committed in memory and then saved
                                // through the provider.
                                licHistory.UpdLicSchet(new LicSchetItem(zrp));
                                break;
                            }
                        }
                    }
                    catch
                    {

                    }
                }

                return true;
            }

            // Клік на кнопці Ігнорувати - зберегти всю історію особових рахунків в період ведення
            if (ret == DialogResult.Ignore)
            {
                // Ignore keeps the stored history as it is: only accounts without a history row
                // are added, and current accounts are not changed.
                foreach (LICSCHETRow zrp in ((DataTable)Env.Instance().Unit.ZrpLicSchet).Rows)
                {
                    try
                    {
                        LICSCHETRow row_find = dt_lh.Rows.Find(zrp.CODE) as LICSCHETRow;
                        if (row_find != null) { continue; }

                        licHistory.AddLicHistory(new LicSchetItem(zrp), dt_rp, zrp.IsPRIVDOXNull() ? (short)0 : zrp.PRIVDOX);
                    }
                    catch
                    {

                    }
                }

                return true;
            }

            // Клік на кнопці Відмінити
            if (ret == DialogResult.Cancel)
            {
                // Cancel is the only result that returns false, telling the caller to stop opening
                // the period.
                return false;
            }

            #endregion

            // Reached for any dialog result other than OK, Ignore or Cancel, and counts as
            // success.
            return true;
        }

        /// <summary>
        /// Видалення початкового сальдо ФСС</summary>
        /// <param name="dt_rp">Дата відкриття періоду</param>
        /// <param name="firm">Код організації</param>
        public static void DeleteCurrentArrearFSS(DateTime dt_rp, Int64 firm)
        {
            IPayVBApplication payVb = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;

            // Пошук кодів ФСС в довіднику ВОС
            foreach (VOSRow vosRow in ((DataTable)payVb.GetArrearsFssVO(firm)).Rows)
            {
                // Only VOS rows with the codes "БФП" and "БФК" are handled; other rows are
                // skipped.
                switch (vosRow.CHARCODE)
                {
                    case "БФП":
                        // For "БФП" the rests dated at dt_rp are deleted.
                        payVb.DeleteRest(firm, vosRow.CODE, dt_rp);
                        break;
                    case "БФК":
                        // For "БФК" the deleted rests are one month earlier; with dt_rp on 1 March
                        // that is 1 February.
                        payVb.DeleteRest(firm, vosRow.CODE, dt_rp.AddMonths(-1));
                        break;
                }
            }
        }

        /// <summary>
        /// Перерахунок початкового сальдо ФСС</summary>
        /// <param name="dt_rp">Дата відкриття періоду</param>
        /// <param name="firm">Код організації</param>
        public static void CalculateArrearFSS(DateTime dt_rp, Int64 firm)
        {
            IPayVBApplication payVb = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;

            VOSDataTable dt_vos = payVb.GetArrearsFssVO(firm);

            // A code stays 0 when no VOS row with that code exists, and the matching insert below
            // is then skipped.
            int success_code = 0;
            int succes_code_k = 0;

            // Both cases overwrite it, so the METHOD of whichever of the two rows comes last in
            // the table is used for every insert.
            int method = 0;

            // Отримуємо поточний код ВОС для початкового сальдо
            foreach (VOSRow vos in ((DataTable)dt_vos).Rows)
            {
                switch (vos.CHARCODE)
                {
                    case "БФП":
                        // Old rests are cleared first so the inserts below do not add to them:
                        // with dt_rp on 1 March, "БФП" rests at 1 April and "БФК" rests at 1 March
                        // are deleted.
                        payVb.DeleteRest(firm, vos.CODE, dt_rp.AddMonths(1));
                        success_code = vos.CODE;
                        method = vos.METHOD;
                        break;
                    case "БФК":
                        payVb.DeleteRest(firm, vos.CODE, dt_rp);
                        succes_code_k = vos.CODE;
                        method = vos.METHOD;
                        break;
                }
            }

            // Перерахувати та зберегти нові початкові залишки
            DataTable dt = payVb.CalcArrearsFss(firm, dt_rp);
            foreach (DataRow row in dt.Rows)
            {
                Int64 idpers = row["IDPERS"] != null ? Convert.ToInt64(row["IDPERS"]) : 0;
                double sum = row["RSUM"] != null ? Convert.ToDouble(row["RSUM"]) : 0;

                if (succes_code_k != 0)
                {
                    // The same sum is stored under the "БФК" code at dt_rp...
                    payVb.InsertRest(idpers, dt_rp, succes_code_k, sum, false, method);
                }

                if (success_code != 0)
                {
                    // ...and under the "БФП" code one month later, matching the dates cleared
                    // above.
                    payVb.InsertRest(idpers, dt_rp.AddMonths(1), success_code, sum, false, method);
                }
            }
        }

        /// <summary>
        /// Writes every current account into the history for dt_rp, adding or updating its row,
        /// after calling AddSeniorityDays with both period dates. It then loads the history for
        /// dt_last and copies every tracked column that differs from it back into the current
        /// accounts, saving each one. The order matters: the current values are stored before they
        /// are replaced with the dt_last history.
        /// </summary>
        public static void RecoveryHistory(DateTime dt_rp, DateTime dt_last)
        {
            // У першу чергу перевіряти поля, які необхідно контролювати.
            List<string> colLh = GetHistoryColumns();

            // Всі відомості з історії у поточному періоді переносяться в період що закривається
            LICSCHETDataTable dt_ls;
            IPayLicSchets envLic = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

            dt_ls = envLic.GetLicHistory(Client.Globals.CurrentFirm, dt_rp, 0, 0L);
            // The primary key on CODE lets Rows.Find decide between add and update.
            dt_ls.PrimaryKey = new DataColumn[] { dt_ls.Columns[dt_ls.CODEColumn.ColumnName] };

            foreach (LICSCHETRow curr in ((DataTable)Env.Instance().Unit.ZrpLicSchet).Rows)
            {
                // Перерахунок стажу
                EnvrLicSchet.AddSeniorityDays(curr, dt_rp, dt_last);

                // As in CompareHistory, a null PRIVDOX that throws on read is stored as 0.
                short privdox;
                try
                {
                    privdox = curr.PRIVDOX;
                }
                catch
                {
                    privdox = 0;
                }

                LICSCHETRow row_find = dt_ls.Rows.Find(curr.CODE) as LICSCHETRow;
                if (row_find == null)
                {
                    envLic.AddLicHistory(new LicSchetItem(curr), dt_rp, privdox);
                }
                else
                {
                    envLic.UpdLicHistory(new LicSchetItem(curr), dt_rp, privdox);
                }
            }

            // В попередньому періоді всі пусті поля переносимо із історії що закривається

            // Беремо дані з таблиці що закривається  
            dt_ls = envLic.GetLicHistory(Client.Globals.CurrentFirm, dt_last, 0, 0L);
            // The table is reloaded for dt_last, so the key must be set again for the Find calls
            // below.
            dt_ls.PrimaryKey = new DataColumn[] { dt_ls.Columns[dt_ls.CODEColumn.ColumnName] };

            foreach (LICSCHETRow item in ((DataTable)Env.Instance().Unit.ZrpLicSchet).Rows)
            {
                LICSCHETRow row_find = dt_ls.Rows.Find(item.CODE) as LICSCHETRow;
                // Accounts without a dt_last history row keep their current values.
                if (row_find != null)
                {
                    foreach (DataColumn dc in from DataColumn col in ((DataTable)Env.Instance().Unit.ZrpLicSchet).Columns where item[col.ColumnName].ToString() != row_find[col.ColumnName].ToString() && colLh.Contains(col.ColumnName) select col)
                    {
                        // Tracked columns are compared by string form, so DBNull matches an empty
                        // string.
                        item[dc.ColumnName] = row_find[dc.ColumnName];
                    }
                    item.AcceptChanges();
                    // Each changed account is committed in memory and saved through the provider.
                    envLic.UpdLicSchet(new LicSchetItem(item));
                }
            }
        }

        private void LicHistory_Load(object sender, EventArgs e)
        {
            // The grids are bound here, on Load, to the BindingSources built in the constructor.
            this.ugTn.DataSource = this.bindTn;
            this.ugChange.DataSource = this.bindChange;

            // IDPERS and the COLUMN field name are technical keys and stay hidden.
            this.ugTn.DisplayLayout.Bands[0].Columns["IDPERS"].Hidden = true;
            this.ugChange.DisplayLayout.Bands[0].Columns["IDPERS"].Hidden = true;
            this.ugChange.DisplayLayout.Bands[0].Columns["COLUMN"].Hidden = true;

            // The column keys come from the current accounts table; they must match the TN and
            // NAME columns that CompareHistory copied from the same typed table schema.
            this.ugTn.DisplayLayout.Bands[0].Columns[Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName].CellActivation = Activation.NoEdit;
            this.ugTn.DisplayLayout.Bands[0].Columns[Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName].CellActivation = Activation.NoEdit;

            // All shown columns except CHECK are read-only, so the user can only tick or untick
            // items.
            this.ugChange.DisplayLayout.Bands[0].Columns["NAME"].CellActivation = Activation.NoEdit;
            this.ugChange.DisplayLayout.Bands[0].Columns["LS"].CellActivation = Activation.NoEdit;
            this.ugChange.DisplayLayout.Bands[0].Columns["LH"].CellActivation = Activation.NoEdit;

            this.ugTn.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.ugChange.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        private void bindTn_PositionChanged(object sender, EventArgs e)
        {
            if (this.bindTn.DataSource != null)
            {
                DataRowView curr = this.bindTn.Current as DataRowView;
                if (curr != null)
                {
                    // Filters field differences to the selected account: a current row with IDPERS
                    // 17 gives the filter "IDPERS = 17".
                    this.bindChange.Filter = "IDPERS = " + curr.Row["IDPERS"];
                }
            }
        }

        /// <summary>
        /// Робож список полів для відстежування при зміні значень у відкриваємому періоді
        /// </summary>
        public static List<string> GetHistoryColumns()
        {
            // A new list is built on every call, so callers may not share or change it. Only
            // columns named here are compared in CompareHistory or copied back from history, and a
            // name that is not a column of the accounts table is never matched.
            return new List<string>()
            {
                "NUM",
                "SEX",
                "NUMTEL",
                "WOFEE",
                "TAXINSPNUM",
                "WORKBOOK",
                "DATEADD",
                "DATEEND",
                "SPFU",
                "SPD",
                "NRC",
                "EMAIL",
                "MOBTEL",
                "EDRPOU",
                "DEPID",
                "LASTNAME",
                "FIRSTNAME",
                "MIDDLENAME",
                "UKR_GROMAD",
                "TN",
                "SALARY",
                "SPSOST",
                "POST",
                "GRAPHIC",
                "STSTRAX",
                "INVALID",
                "ACCEXPENSES",
                "RISEMINZP",
                "CATPENS",
                "RANK",
                "NOTINDEXING",
                "PRIVDOX",
                "PRIVCHRN",
                "RNSTRAX",
                "CDVO",
                "PROFNAME",
                "PROFZKPP",
                "PROFKP"
            };
        }

        private void ubIgnore_Click(object sender, EventArgs e)
        {
            // The button already carries DialogResult.Ignore, so the modal dialog still returns
            // Ignore after this Close.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, then the base form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the accounts grid docked left, a splitter, the differences grid
        /// filling the rest, and the message label and button panel at the bottom. OK, Ignore and
        /// Cancel set the DialogResult that CompareHistory reads, and OK is also the accept button.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicHistory));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pChange = new System.Windows.Forms.Panel();
            this.ugChange = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ulChange = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pTn = new System.Windows.Forms.Panel();
            this.ugTn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ulLS = new Infragistics.Win.Misc.UltraLabel();
            this.ulMsg = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubIgnore = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            this.pChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugChange)).BeginInit();
            this.pTn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugTn)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(759, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pChange);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.pTn);
            this.panel1.Controls.Add(this.ulMsg);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(749, 400);
            this.panel1.TabIndex = 1;
            // 
            // pChange
            // 
            this.pChange.Controls.Add(this.ugChange);
            this.pChange.Controls.Add(this.ulChange);
            this.pChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pChange.Location = new System.Drawing.Point(222, 0);
            this.pChange.Name = "pChange";
            this.pChange.Size = new System.Drawing.Size(527, 308);
            this.pChange.TabIndex = 4;
            // 
            // ugChange
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugChange.DisplayLayout.Appearance = appearance1;
            this.ugChange.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ugChange.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugChange.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugChange.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugChange.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugChange.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugChange.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugChange.DisplayLayout.MaxColScrollRegions = 1;
            this.ugChange.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugChange.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugChange.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugChange.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugChange.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugChange.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugChange.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugChange.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugChange.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugChange.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugChange.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugChange.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugChange.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugChange.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugChange.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugChange.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugChange.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugChange.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugChange.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugChange.Location = new System.Drawing.Point(0, 22);
            this.ugChange.Name = "ugChange";
            this.ugChange.Size = new System.Drawing.Size(527, 286);
            this.ugChange.TabIndex = 48;
            this.ugChange.Text = "ultraGrid1";
            // 
            // ulChange
            // 
            appearance13.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance13.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance13.FontData.SizeInPoints = 10F;
            this.ulChange.Appearance = appearance13;
            this.ulChange.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulChange.Location = new System.Drawing.Point(0, 0);
            this.ulChange.Name = "ulChange";
            this.ulChange.Size = new System.Drawing.Size(527, 22);
            this.ulChange.TabIndex = 1;
            this.ulChange.Text = "Розбіжності історії особових рахунків у відкриваємому періоді";
            this.ulChange.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(221, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 308);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // pTn
            // 
            this.pTn.Controls.Add(this.ugTn);
            this.pTn.Controls.Add(this.ulLS);
            this.pTn.Dock = System.Windows.Forms.DockStyle.Left;
            this.pTn.Location = new System.Drawing.Point(0, 0);
            this.pTn.Name = "pTn";
            this.pTn.Size = new System.Drawing.Size(221, 308);
            this.pTn.TabIndex = 2;
            // 
            // ugTn
            // 
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugTn.DisplayLayout.Appearance = appearance14;
            this.ugTn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ugTn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ugTn.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugTn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ugTn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugTn.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugTn.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ugTn.DisplayLayout.MaxColScrollRegions = 1;
            this.ugTn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugTn.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugTn.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ugTn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugTn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ugTn.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugTn.DisplayLayout.Override.CellAppearance = appearance21;
            this.ugTn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugTn.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ugTn.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.ugTn.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ugTn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugTn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ugTn.DisplayLayout.Override.RowAppearance = appearance24;
            this.ugTn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugTn.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ugTn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugTn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugTn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugTn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugTn.Location = new System.Drawing.Point(0, 22);
            this.ugTn.Name = "ugTn";
            this.ugTn.Size = new System.Drawing.Size(221, 286);
            this.ugTn.TabIndex = 48;
            this.ugTn.Text = "ultraGrid1";
            // 
            // ulLS
            // 
            appearance26.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance26.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance26.FontData.SizeInPoints = 10F;
            this.ulLS.Appearance = appearance26;
            this.ulLS.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulLS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulLS.Location = new System.Drawing.Point(0, 0);
            this.ulLS.Name = "ulLS";
            this.ulLS.Size = new System.Drawing.Size(221, 22);
            this.ulLS.TabIndex = 1;
            this.ulLS.Text = "Особові рахунки";
            this.ulLS.UseAppStyling = false;
            // 
            // ulMsg
            // 
            appearance27.ForeColor = System.Drawing.Color.Red;
            this.ulMsg.Appearance = appearance27;
            this.ulMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ulMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulMsg.Location = new System.Drawing.Point(0, 308);
            this.ulMsg.Name = "ulMsg";
            this.ulMsg.Size = new System.Drawing.Size(749, 59);
            this.ulMsg.TabIndex = 1;
            this.ulMsg.Text = resources.GetString("ulMsg.Text");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ubOK);
            this.panel2.Controls.Add(this.ubCancel);
            this.panel2.Controls.Add(this.ubIgnore);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 367);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(749, 33);
            this.panel2.TabIndex = 0;
            // 
            // ubOK
            // 
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Location = new System.Drawing.Point(415, 6);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(107, 23);
            this.ubOK.TabIndex = 0;
            this.ubOK.Text = "Зберегти зміни";
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(640, 6);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(107, 23);
            this.ubCancel.TabIndex = 2;
            this.ubCancel.Text = "Скасувати";
            // 
            // ubIgnore
            // 
            this.ubIgnore.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubIgnore.Appearance.Options.UseFont = true;
            this.ubIgnore.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.ubIgnore.Location = new System.Drawing.Point(528, 6);
            this.ubIgnore.Name = "ubIgnore";
            this.ubIgnore.Size = new System.Drawing.Size(107, 23);
            this.ubIgnore.TabIndex = 1;
            this.ubIgnore.Text = "Ігнорувати зміни";
            this.ubIgnore.Click += new System.EventHandler(this.ubIgnore_Click);
            // 
            // LicHistory
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 400);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "LicHistory";
            this.Text = "Зміни в історії особових рахунків";
            this.Load += new System.EventHandler(this.LicHistory_Load);
            this.panel1.ResumeLayout(false);
            this.pChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugChange)).EndInit();
            this.pTn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugTn)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

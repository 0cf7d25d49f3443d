/*
 * Lets the user browse reference books and edit their rows: a grouped list on the left picks a
 * table, and the grid on the right shows it. HandBooks_Load fills the explorer bar from
 * IRefBook.GetZvitSprList, keeping only PAY entries. Activating a list item loads that table
 * through IRefBook.GetSpr and binds it to grdHB through dtbindingSource. InsertRow, UpdateRow and
 * DeleteRow write to the server through IRefBook, then raise the IsChangeDT/IsChangeHot flags and
 * reload the hot handbooks. The ZRPHBINCTAXRATE table gets extra handling, because its rows are
 * split between standard rows (FIRM 0) and rows for one firm.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using EvreTix;
using EvreTix.Utl;
using ZvitClientInterface;
using PayPublishedObjects;
using PayPublishedObjects.Envr;
using MELVILIA.Config;
using ZvitData;

namespace PayGUI.PayTools.HandBook
{
    public partial class HBTotals : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Sits between the loaded DataTable and grdHB. The row edit methods and the text filter
        /// work through its Current, AddNew and Filter members. The same instance is reused, and
        /// only its DataSource changes on each item activation.
        /// </summary>
        private BindingSource dtbindingSource;
        /// <summary>
        /// Key of the grid column that the text filter last used. It is kept so that filtering goes
        /// on in that column after the grid loses its active cell. While it is empty, non-empty
        /// text with no active cell sets no filter.
        /// </summary>
        private string _columnName;
        /// <summary>
        /// Passed as is to every GetSpr call. It holds two null entries and the current firm value
        /// read in the constructor.
        /// </summary>
        private ArrayList arrayFilter;
        private GridController _GridCtrl;
        /// <summary>
        /// Sets whether the copy and filter_off toolbar buttons are enabled in UpdateMenu.
        /// </summary>
        private bool isVisibleOther;
        /// <summary>
        /// Set to true by SetRefreshHb after a successful insert, update or delete on certain
        /// tables. This class never sets it back to false.
        /// </summary>
        public bool IsChangeDT;
        /// <summary>
        /// Set by SetRefreshHb together with IsChangeDT, but only for the second, wider list of
        /// table names.
        /// </summary>
        public bool IsChangeHot;
        /// <summary>
        /// Backing field for IsChange. In UpdateMenu it decides whether the save button is enabled.
        /// </summary>
        private bool _isChange;

        public bool IsChange
        {
            get
            {
                return _isChange;
            }
            set
            {
                this._isChange = value;
            }
        }

        /// <summary>
        /// True unless the last loaded table had dtreadonly set to true. It gates add, edit,
        /// delete, filter_on and find in UpdateMenu, and double-click editing in
        /// dgvDictionary_DoubleClickRow.
        /// </summary>
        private bool _isVisibleTool = true;
        /// <summary>
        /// InitializeComponent must run first, because grdHB and ebLeft are created there. The
        /// handlers, the creation filter and GridController all attach to those instances.
        /// </summary>
        public HBTotals()
        {
            InitializeComponent();

            this.dtbindingSource = new BindingSource();
            this.dtbindingSource.ListChanged +=
                new System.ComponentModel.ListChangedEventHandler(dtbindingSource_ListChanged);
            this.grdHB.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.dgvDictionary_DoubleClickRow);

            this._columnName = string.Empty;

            this.ebLeft.CreationFilter = new ExplorerBarCrtFltr(0);
            this.arrayFilter = new ArrayList() { null, null, Client.Globals.CurrentFirm };
            // GridController wraps grdHB. Find, filter and RefreshView calls all go through this
            // one instance.
            this._GridCtrl = new GridController(this.grdHB);
            this.Translate();
        }

        #region ITabUserControl2 Members

        /// <summary>
        /// Always returns true, so the tab closes without a prompt even when IsChange is set.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// Returns a fixed caption. The setter ignores any value it is given.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Довідники";
            }
            set
            {
            }
        }

        /// <summary>
        /// Passes the refresh to the grid controller so that its filter state matches the grid.
        /// </summary>
        public void RefreshView()
        {
            this._GridCtrl.ActualizeFilterState();
        }

        /// <summary>
        /// Copies this control's flags onto toolbar buttons owned by the main window. A name lookup
        /// can return null, for example when the tool is absent, and that button is then skipped.
        /// </summary>
        public void UpdateMenu()
        {
            var t = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (t != null)
            {
                t.SharedProps.Enabled = this._isVisibleTool;
            }

            t = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (t != null)
            {
                t.SharedProps.Enabled = this._isVisibleTool;
            }

            t = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (t != null)
            {
                t.SharedProps.Enabled = this._isVisibleTool;
            }

            t = Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (t != null)
            {
                t.SharedProps.Enabled = isVisibleOther;
            }

            t = Client.Globals.MainWindow.GetButtonToolByName("save");
            if (t != null)
            {
                t.SharedProps.Enabled = this._isChange;
            }

            t = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (t != null)
            {
                t.SharedProps.Enabled = this._isVisibleTool;
            }

            t = Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (t != null)
            {
                t.SharedProps.Enabled = isVisibleOther;
            }

            t = Client.Globals.MainWindow.GetButtonToolByName("find");
            if (t != null)
            {
                t.SharedProps.Enabled = this._isVisibleTool;
            }
        }

        #endregion

        private void Translate()
        {
        }

        /// <summary>
        /// Runs only when the bound table carries a dtreadonly extended property equal to false.
        /// Tables without that property get no filter or button handling here. InsertRow also calls
        /// this method directly with a null argument, which is fine because e is never read.
        /// </summary>
        void dtbindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (this.dtbindingSource.DataSource != null &&
                (this.dtbindingSource.DataSource as DataTable).ExtendedProperties.Contains("dtreadonly") &&
                !Convert.ToBoolean((this.dtbindingSource.DataSource as DataTable).ExtendedProperties["dtreadonly"]))
            {
                // For the income-tax-rate table the FIRM filter is rebuilt on each list change.
                // When the firm keeps its own rates and CurrentFirm is 12, the filter becomes
                // "FIRM  = 12". Otherwise it is "FIRM  = 0", which shows the standard rows.
                if ((this.dtbindingSource.DataSource as DataTable).TableName == "ZRPHBINCTAXRATE")
                {
                    string firm;

                    if ((MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit)) as PayInterface.IZrpInit).IsCustomSpr("ZRPHBINCTAXRATE", Client.Globals.CurrentFirm))
                        firm = " = " + Client.Globals.CurrentFirm.ToString();
                    else
                        firm = " = 0";

                    // EndEdit commits any pending edit before the filter is replaced. The global
                    // hot handbooks are then cleared and loaded again so that they pick up the
                    // rate change.
                    this.dtbindingSource.EndEdit();
                    this.dtbindingSource.RemoveFilter();
                    this.dtbindingSource.Filter = $"FIRM {firm}";
                    EnvrManager.Instance()._EnvrHotSpr.ClearSprGlobal();
                    EnvrManager.Instance()._EnvrHotSpr.InitSprGlobal();
                }
                else
                {
                    this.dtbindingSource.Filter = string.Empty;
                }

                // Edit and delete make sense only when the filtered list has at least one row. Add
                // stays enabled for any editable table.
                if (this.dtbindingSource.List.Count == 0)
                {
                    var t = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = false;
                    }

                    t = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = false;
                    }
                }
                else
                {
                    var t = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = true;
                    }

                    t = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = true;
                    }
                }


                var t1 = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                if (t1 != null)
                {
                    t1.SharedProps.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sets up the grid through SetPropGrid, then builds one explorer-bar group per distinct
        /// group name. Each group holds a single list view.
        /// </summary>
        private void HandBooks_Load(object sender, EventArgs e)
        {
            PayGUI.PayEnv.Env.Instance().EnvView.SetPropGrid(this.grdHB, true, 0);

            /*
             * Загрузка списка ЗВИТ-довідников с учётом групп
             */
            Dictionary<string, Dictionary<string, string>> hbList = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook).GetZvitSprList();
            // Only a placeholder. Each accepted entry replaces it with a new or an existing group.
            var group = new UltraExplorerBarGroup();
            foreach (var hb in hbList)
            {
                // An entry is shown when its group is set, its apptype parses to SubSysType.PAY,
                // and the group is not "hbHidden". Dictionary indexing throws on a missing key, so
                // each entry needs group, apptype and name keys. Enum.Parse throws when apptype is
                // not a SubSysType name.
                if (hb.Value["group"] != null &&
                    (ZvitInterface.SubSysType)(Enum.Parse(typeof(ZvitInterface.SubSysType), hb.Value["apptype"])) == ZvitInterface.SubSysType.PAY &&
                    hb.Value["group"] != "hbHidden")
                {
                    // The first entry of a group creates the group and its list view. Later
                    // entries reuse it. Other methods reach the list view as
                    // Container.Controls[0], so it must stay the group's first child control.
                    if (!this.ebLeft.Groups.Exists(hb.Value["group"]))
                    {
                        group = this.ebLeft.Groups.Add(hb.Value["group"], hb.Value["groupName"]);
                        var t = new Infragistics.Win.UltraWinListView.UltraListView();
                        var scolor = Client.Globals.MainWindow.GetSubSysSubColor(ZvitInterface.SubSystems.PAY);
                        t.ItemSettings.ActiveAppearance.BackColor = scolor;
                        t.ItemSettings.ActiveAppearance.BackColor2 = scolor;
                        t.DrawFilter = new ZvitColorSelection(t);
                        t.Name = "ulv" + hb.Value["group"];
                        t.Dock = DockStyle.Fill;
                        t.ViewSettingsList.MultiColumn = false;
                        t.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
                        t.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
                        t.ItemSettings.HideSelection = false;
                        t.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulv_ItemActivated);
                        t.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
                        t.SubItemColumns.Add("MainCol");
                        t.SubItemColumns[0].Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
                        group.Container.Controls.Add(t);
                    }
                    else
                    {
                        group = this.ebLeft.Groups[hb.Value["group"]];
                    }
                    // The draw filter is set again on each item added, both for new groups and for
                    // existing ones.
                    var t1 = group.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView;
                    t1.DrawFilter = new ZvitColorSelection(t1);
                    // The item key is the dictionary key. ulv_ItemActivated and the row edit
                    // methods parse it as an integer book id.
                    t1.Items.Add(hb.Key, hb.Value["name"]).SubItems[0].Value = hb.Value["name"];
                }
            }

            /*
             * Установка активного итема и выделение его же
             */
            if (this.ebLeft.Groups.Count > 0)
            {
                // Selects the first group and makes its first item active. Items[0] always exists
                // here, because a group is only created while adding an item to it.
                this.ebLeft.ActiveGroup = this.ebLeft.Groups[0];
                (this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).ActiveItem = (this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).Items[0];
                (this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).SelectedItems.Add((this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).Items[0], true);
            }
        }
        /*
         * Накладывает фильтр на элементы итоговой таблицы
         */
        private void SetZrpHbInctaxrateFilter(System.Data.DataTable dt)
        {
            // Applies the same firm rule as dtbindingSource_ListChanged, but directly on the
            // table's DefaultView.RowFilter. Tables with any other name are left as they are.
            if (dt.TableName == "ZRPHBINCTAXRATE")
            {
                if ((MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit)) as PayInterface.IZrpInit).IsCustomSpr("ZRPHBINCTAXRATE", Client.Globals.CurrentFirm))
                    dt.DefaultView.RowFilter = $"[FIRM] = {Client.Globals.CurrentFirm.ToString()}";
                else
                    dt.DefaultView.RowFilter = "[FIRM] = 0";
            }
        }

        /// <summary>
        /// Loads the table for the activated book and configures the grid for it. The order is:
        /// fetch, sort, check for null, decode column params, read-only state, bind, then
        /// per-column layout.
        /// </summary>
        private void ulv_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            var f = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook;
            var message = string.Empty;
            /*
             * Выгружаем нужный результат из БД
             */
            DataTable dt = null;
            try
            {
                // int.Parse of the item key sits inside the try, so a non-numeric key is reported
                // by the generic message box. When GetSpr returns null, the text in message is
                // shown further down.
                dt = f.GetSpr(int.Parse(e.Item.Key), this.arrayFilter, Client.Globals.CurrentFirm, true, false, out message);
            }
            catch (Exception err)
            {
                // These are the English and Russian texts of the DataTable error raised when a
                // unique constraint cannot be applied. They get a specific message; any other
                // exception shows its full text. Either way the grid keeps the previous table.
                if (err.Message.Equals("These columns don't currently have unique values.") ||
                    err.Message.Equals("Эти столбцы в данный момент не содержат уникальных значений."))
                    MsgBox.Show("Неможливо відкрити. Довідник містить неунікальні записи.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                else
                    MsgBox.Show(err.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            //фильтрация Zrp_Hb_Maxfot,Zrp_Hb_Minslr
            if ((dt != null) && (dt.TableName == "ZRPHBMAXFOT" || dt.TableName == "ZRPHBMINSLR" || dt.TableName == "ZRPHBMINTAX" || dt.TableName == "ZRPHBMINWAGE" || dt.TableName == "ZRPHBINDPRICES" || dt.TableName == "ZRPHBINCTAXRATE"))
            {
                // A DataTable binds through its DefaultView, so this sort reaches the grid. These
                // tables list their newest DT_BEG first.
                dt.DefaultView.Sort = $"{"DT_BEG"} DESC";
            }

            //Фильтрация таблицы ZRPHBHOLIDAY,ZRPHBCHEV
            if ((dt != null) && (dt.TableName == "ZRPHBHOLIDAY" || dt.TableName == "ZRPHBCHEV"))
            {
                // Holiday-type tables sort by ascending date, and ZRPHBSCHET sorts by NUM in the
                // next block.
                dt.DefaultView.Sort = $"{"DT_BEG"}";
            }

            if ((dt != null) && dt.TableName == "ZRPHBSCHET")
            {
                dt.DefaultView.Sort = $"{"NUM"}";
            }

            // The sort blocks above check for null themselves. This is where a failed load stops,
            // after GetSpr's message is shown.
            if (dt == null)
            {
                MsgBox.Show(message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            //десериализация свойств столбцов
            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The binder limits which types the formatter resolves while deserializing.
            bf.Binder = new MELVILIA.Common.KnownTypesBinder();
            foreach (DataColumn dc in dt.Columns)
            {
                // A "params" property arrives as a string. It is turned back into bytes with code
                // page 1251, deserialized, and stored in place of the string, so later readers of
                // the column find the object. An exception from Deserialize is not caught in this
                // method.
                if (dc.ExtendedProperties.Count > 0 && dc.ExtendedProperties.ContainsKey("params"))
                {
                    var byteArray = dc.ExtendedProperties["params"];
                    var memStream = new System.IO.MemoryStream(System.Text.Encoding.GetEncoding(1251).GetBytes(byteArray.ToString()));
                    memStream.Seek(0, System.IO.SeekOrigin.Begin);
                    var obj = bf.Deserialize(memStream);
                    dc.ExtendedProperties["params"] = obj;
                }
            }

            //запрет на доавление записей в некоторые справочники
            if (dt.ExtendedProperties.Contains("dtreadonly"))
            {
                if (Convert.ToBoolean(dt.ExtendedProperties["dtreadonly"]))
                {
                    this._isVisibleTool = false;
                    var t = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = this._isVisibleTool;
                    }

                    t = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = this._isVisibleTool;
                    }

                    t = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = this._isVisibleTool;
                    }
                }
                else
                {
                    this._isVisibleTool = true;

                    var t = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = this._isVisibleTool;
                    }

                    t = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = this._isVisibleTool;
                    }

                    t = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                    if (t != null)
                    {
                        t.SharedProps.Enabled = this._isVisibleTool;
                    }
                }
            }

            // The grid's DataSource is set to null before the binding source is assigned. That way
            // the assignment is a real change even though the same BindingSource object is reused,
            // and the grid takes the new table's columns.
            this.dtbindingSource.DataSource = dt;
            this.grdHB.DataSource = null;
            this.grdHB.DataSource = this.dtbindingSource;
            // Clears any grid filter left over from the previous table.
            this._GridCtrl.FilterOff();
            // Every DataColumn is assumed to have a grid column of the same name in band 0.
            // Doubles and decimals display with two decimals, so 1234.5 shows as "1,234.50".
            // ZRPHBEVZCORR uses three decimals instead, so the same value shows as "1,234.500".
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.DataType == Type.GetType("System.Double") || dc.DataType == Type.GetType("System.Decimal"))
                {
                    this.grdHB.DisplayLayout.Bands[0].Columns[dc.ColumnName].Format = "#,##0.00";
                    if ((this.dtbindingSource.DataSource != null) && (this.dtbindingSource.DataSource as DataTable).TableName == "ZRPHBEVZCORR")
                    {
                        this.grdHB.DisplayLayout.Bands[0].Columns[dc.ColumnName].Format = "#,##0.000";
                    }
                }
                // Date cells cannot be activated in the grid. Dates are changed only through the
                // edit dialog.
                if (dc.DataType == Type.GetType("System.DateTime"))
                {
                    this.grdHB.DisplayLayout.Bands[0].Columns[dc.ColumnName].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
                /*
                 * Скрытие фиксированных столбцов справочника
                 */
                if (dc.ExtendedProperties.Contains("invisible"))
                {
                    // Columns marked invisible stay hidden. All other columns are shown again and
                    // sized to their visible rows, because a column hidden for one table must not
                    // stay hidden for the next.
                    this.grdHB.DisplayLayout.Bands[0].Columns[dc.ColumnName].Hidden = true;
                }
                else
                {
                    this.grdHB.DisplayLayout.Bands[0].Columns[dc.ColumnName].Hidden = false;
                    this.grdHB.DisplayLayout.Bands[0].Columns[dc.ColumnName].PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                }
            }
        }

        /// <summary>
        /// Переинициализация горячих справочников
        /// </summary>
        /// <param name="hb"></param>
        private static void RefreshHotHb(string hb)
        {
            // ZRPHBEVZCORR also reloads the global hot handbooks. Every table then reloads the
            // regular hot handbooks.
            if (hb == "ZRPHBEVZCORR")
            {
                PayGUI.PayEnv.Env.Instance().Handbooks.ReinitHotSprGlobal();
            }
            PayGUI.PayEnv.Env.Instance().Handbooks.ReinitHotSpr();
        }

        /// <summary>
        /// Deletes the current row on the server first, then removes it locally. AcceptChanges
        /// drops the deleted row from the table so that it does not stay pending as a deletion. The
        /// grid is refreshed even when the user cancels.
        /// </summary>
        public void DeleteRow()
        {
            if (this.dtbindingSource.Current == null)
                return;

            DataRow dr = (this.dtbindingSource.Current as DataRowView).Row;
            // Type 1 in CheckCustom is the delete check. It refuses standard income-tax rates.
            if (!CheckCustom(dr, 1))
                return;

            DataRowView drv = this.dtbindingSource.Current as DataRowView;

            // The CODE value is the row key that the server delete uses and the check against
            // personnel data receives.
            string key = drv["CODE"].ToString();
            /*
             * Для довідника спецстажу нельзя удалить запись, если она связанна с кадр.даными
             */
            if (Convert.ToInt32(((this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).ActiveItem).Key) == 490 &&
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IPersonSpr)) as ZvitInterface.IPersonSpr).ExistsPersonsMin(Convert.ToInt32(key)))
            {
                MsgBox.Show("Увага! Запис не може бути видалено, оскільки він використовується у кадрових даних працівника");
                return;
            }

            if (MsgBox.Show("Ви дійсно бажаєте видалити запис?", Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook).DeleteRow(
                    Client.Globals.CurrentFirm,
                    key,
                    Convert.ToInt32((this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).ActiveItem.Key));
                drv.Delete();

                drv.Row.Table.AcceptChanges();
                this.SetRefreshHb(drv.Row.Table.TableName);
                RefreshHotHb(drv.Row.Table.TableName);
            }

            this.grdHB.Refresh();
            this.dtbindingSource.ResetBindings(false);
        }

        /// <summary>
        /// AddNew creates a pending row, and the dialog edits it. On OK the row is stored on the
        /// server. On cancel, the unnumbered else branch below deletes the pending row again.
        /// </summary>
        public void InsertRow()
        {
            DataRow dr;

            if (this.dtbindingSource.Current != null)
            {
                DataRow dr1 = (this.dtbindingSource.Current as DataRowView).Row;
                // The type 2 check runs only when a current row exists. For income-tax rates it
                // asks for confirmation before the firm's first own rate is added.
                if (!CheckCustom(dr1, 2))
                    return;
            }

            dr = (this.dtbindingSource.AddNew() as DataRowView).Row;

            using var hbmod = new HandBookModif(true);
            hbmod.LoadForm(dr);
            hbmod.ShowDialog();

            if (hbmod.DialogResult == DialogResult.OK)
            {
                var zrh = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook;
                // -1 stands in for the key until the server returns the real CODE. The firm goes
                // into FIRM, or into IDORG when the table has no FIRM column.
                dr["CODE"] = -1;

                if (dr.Table.Columns.Contains("FIRM"))
                    dr["FIRM"] = Client.Globals.CurrentFirm;
                else if (dr.Table.Columns.Contains("IDORG"))
                    dr["IDORG"] = Client.Globals.CurrentFirm;

                try
                {
                    // ZRPHBEVZCORR rows always start on the first day of a month. A DT_BEG on day
                    // 17 becomes day 1 of the same month and year.
                    if (dr.Table.TableName == "ZRPHBEVZCORR")
                    {
                        var dt = (DateTime)dr["DT_BEG"];
                        dr["DT_BEG"] = new DateTime(dt.Year, dt.Month, 1);
                    }

                    // Adding the row to the table puts it in the Added state, so GetChanges below
                    // returns it.
                    dr.Table.Rows.Add(dr);
                    var systems = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit)) as PayInterface.IZrpInit;
                    // The custom-rate state is read before the insert. It therefore tells whether
                    // the firm already had its own rates before this row was added.
                    var isCustInctaxRate = (systems != null && systems.IsCustomSpr("ZRPHBINCTAXRATE", Client.Globals.CurrentFirm));

                    // The server receives the table's pending changes and returns the new key,
                    // which replaces -1. AcceptChanges then marks everything unchanged, so the
                    // next GetChanges holds only newer rows.
                    dr["CODE"] = zrh.InsertRow(Convert.ToInt32((this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).ActiveItem.Key), dr.Table.GetChanges(), Client.Globals.CurrentFirm);
                    dr.Table.AcceptChanges();

                    // When this insert gives the firm its first own rate, each row that GetHistory
                    // returns for the new row's DT_BEG is copied as a row for this firm. Each copy
                    // is inserted on its own and gets its own server CODE.
                    if (dr.Table.TableName == "ZRPHBINCTAXRATE" && !isCustInctaxRate)
                    {
                        var hist = systems.GetHistory("ZRPHBINCTAXRATE", DateTime.Parse(dr["DT_BEG"].ToString()));
                        var dt = this.dtbindingSource.DataSource as DataTable;
                        foreach (var item in hist.Rows)
                        {
                            var newRow = dt.NewRow();
                            newRow["DT_BEG"] = (item as DataRow)["DT_BEG"];
                            newRow["RSUM"] = (item as DataRow)["RSUM"];
                            newRow["FIRM"] = Client.Globals.CurrentFirm;
                            newRow["CODE"] = -1;
                            dt.Rows.Add(newRow);
                            newRow["CODE"] = zrh.InsertRow(Convert.ToInt32((this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).ActiveItem.Key), dt.GetChanges(), Client.Globals.CurrentFirm);
                            newRow.Table.AcceptChanges();
                        }
                    }

                    this.SetRefreshHb(dr.Table.TableName);
                    RefreshHotHb(dr.Table.TableName);

                    // Reapplies the FIRM filter and the button states after the insert. Nothing
                    // else triggers this for changes made through code.
                    this.dtbindingSource_ListChanged(this, null);
                }
                catch (Exception exc)
                {
                    // For a ConstraintException the message names the captions of all unique
                    // columns except CODE, joined with no separator. Any other exception shows its
                    // own message instead. A row that is not Unchanged is then removed through
                    // Current, which is expected to be the new row.
                    string s = "Поле \"";
                    foreach (DataColumn dc in (this.dtbindingSource.DataSource as DataTable).Columns)
                    {
                        if (dc.Unique && dc.ColumnName != "CODE")
                        {
                            s += dc.Caption;
                        }
                    }
                    s += "\" з таким значенням вже існує";
                    if (!(exc is ConstraintException))
                        s = exc.Message;

                    MsgBox.Show(s, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (dr.RowState != DataRowState.Unchanged)
                        (this.dtbindingSource.Current as DataRowView).Delete();

                    MELVILIA.Config.Logger.LogException("InsertRow", exc);
                }
            }
            else
            {
                (this.dtbindingSource.Current as DataRowView).Delete();
            }

            this.grdHB.Refresh();
            this.dtbindingSource.ResetBindings(false);
        }

        /// <summary>
        /// The dialog edits the current row in place. On OK, the table's pending changes go to the
        /// server under the CODE read before the dialog opened, and are then accepted locally.
        /// </summary>
        public void UpdateRow()
        {
            if (this.dtbindingSource.Current == null)
                return;

            DataRow dr = (this.dtbindingSource.Current as DataRowView).Row;
            // Type 3 in CheckCustom is the update check. It refuses standard income-tax rates.
            if (!CheckCustom(dr, 3))
                return;

            string key = dr["CODE"].ToString();
            using var hbmod = new HandBookModif(false);
            hbmod.LoadForm(dr);
            hbmod.ShowDialog();
            if (hbmod.DialogResult == DialogResult.OK)
            {
                var zrh = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook;
                zrh.UpdateRow(Client.Globals.CurrentFirm, key, Convert.ToInt32((this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).ActiveItem.Key), dr.Table.GetChanges());
                dr.Table.AcceptChanges();
                this.SetRefreshHb(dr.Table.TableName);
                RefreshHotHb(dr.Table.TableName);
            }

            this.grdHB.Refresh();
        }

        /// <summary>
        /// Applies only to ZRPHBINCTAXRATE; any other table passes. Types 1 (delete) and 3 (update)
        /// read the row by CODE from GetHB and refuse it when FIRM is 0. GetHB is expected to
        /// return that row. Type 2 (insert) asks for OK or Cancel only while the firm has no own
        /// rates yet.
        /// </summary>
        private bool CheckCustom(DataRow dr, int type)
        {
            if (dr.Table.TableName == "ZRPHBINCTAXRATE")
            {
                var systems = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit)) as PayInterface.IZrpInit;

                switch (type)
                {
                    case 1:
                        {
                            var arr = systems.GetHB("ZRPHBINCTAXRATE", new List<string>(), new Dictionary<string, string>() { { "CODE", dr["CODE"].ToString() } });
                            if (Convert.ToInt32(arr.Rows[0]["FIRM"]) == 0)
                            {
                                MsgBox.Show("Стандартну ставку не можна видалити.\nДля включення режиму ведення списку нестандартних ставок додайте нову ставку.", MessageBoxButtons.OK);
                                return false;
                            }

                            break;
                        }
                    case 2:
                        {
                            if (!(systems != null && systems.IsCustomSpr("ZRPHBINCTAXRATE", Client.Globals.CurrentFirm)))
                            {
                                return MsgBox.Show("При додаванні нестандартної ставки ПДФО розрахунок для даної установи буде відбуватись за цією ставкою.", Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;
                            }

                            break;
                        }
                    case 3:
                        {
                            var arr = systems.GetHB("ZRPHBINCTAXRATE", new List<string>(), new Dictionary<string, string>() { { "CODE", dr["CODE"].ToString() } });
                            if (Convert.ToInt32(arr.Rows[0]["FIRM"]) == 0)
                            {
                                MsgBox.Show("Стандартну ставку не можна редагувати.\nДля включення режиму ведення списку нестандартних ставок додайте нову ставку.", MessageBoxButtons.OK);
                                return false;
                            }

                            break;
                        }
                }
            }

            return true;
        }

        /// <summary>
        /// Filters on the active cell's column, or on the last filtered column. The value is first
        /// converted to text, so numbers and dates match too. Typing 12 in column SUM gives
        /// "Convert(SUM, 'System.String') LIKE '%12%'". Empty text removes the filter.
        /// </summary>
        private void toolStripTxtFilter_TextChanged(object sender, EventArgs e)
        {
            var txt = sender as ToolStripTextBox;
            if (string.IsNullOrEmpty(txt.Text))
            {
                this.dtbindingSource.Filter = string.Empty;
                return;
            }
            var value = EscapeLikeValue(txt.Text);
            if (this.grdHB.ActiveCell != null)
            {
                this._columnName = this.grdHB.ActiveCell.Column.Key;
                /*
                 * Фильтр реализуем так, поскольку в датабловом фильтре на тип наложено ограничение.
                 */
                this.dtbindingSource.Filter = $"Convert({this._columnName}, 'System.String') LIKE '%{value}%'";
            }
            else
            {
                if (!string.IsNullOrEmpty(this._columnName))
                {
                    this.dtbindingSource.Filter = $"Convert({this._columnName}, 'System.String') LIKE '%{value}%'";
                }
            }
        }

        /// <summary>
        /// Экранирование значения для выражения LIKE фильтра
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            var sb = new System.Text.StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        #region Загрузка нужного справочника по смене группы
        /// <summary>
        /// Loads and selects the first book of the newly selected group. An empty group changes
        /// nothing, and the grid keeps the previous table.
        /// </summary>
        private void ebLeft_SelectedGroupChanged(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
        {
            if ((e.Group.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).Items.Count != 0)
            {
                this.ulv_ItemActivated(sender, new Infragistics.Win.UltraWinListView.ItemActivatedEventArgs((e.Group.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).Items[0]));
                (e.Group.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).SelectedItems.Clear();
                (e.Group.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).SelectedItems.Add((e.Group.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).Items[0]);
                (this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).ActiveItem = (this.ebLeft.ActiveGroup.Container.Controls[0] as Infragistics.Win.UltraWinListView.UltraListView).Items[0];
            }
        }
        #endregion

        /// <summary>
        /// A double-click opens the edit dialog only while add, edit and delete are allowed for the
        /// loaded table.
        /// </summary>
        private void dgvDictionary_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            /*
             * Если запрещено добавлять, то и изменять запрещено
             */
            if (this._isVisibleTool)
            {
                this.UpdateRow();
            }
        }
        #region Грид контроллер

        /// <summary>
        /// Search and search-next go straight to the grid controller.
        /// </summary>
        public void Find_Execute()
        {
            this._GridCtrl.Search();
        }

        public void FindNext_Execute()
        {
            this._GridCtrl.SearchNext();
        }

        /// <summary>
        /// When the table has a NAME column, the grid switches to a filter row, and NAME defaults
        /// to a Contains match. The controller then turns filtering on.
        /// </summary>
        public void FilterOn_Execute()
        {
            if (this.grdHB.DisplayLayout.Bands[0].Columns.Exists("NAME"))
            {
                this.grdHB.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
                this.grdHB.DisplayLayout.Bands[0].ColumnFilters["NAME"].Column.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            }

            this._GridCtrl.FilterOn();
        }

        /// <summary>
        /// Turns filtering off through the grid controller.
        /// </summary>
        public void FilterOff_Execute()
        {
            this._GridCtrl.FilterOff();
        }
        #endregion

        /// <summary>
        /// Установка флагов необходимости обновления данных на грид
        /// </summary>
        private void SetRefreshHb(string table)
        {
            if (table.ToUpper() == "ZRPHBHOLIDAY" || table.ToUpper() == "ZRPHBCHWRKDAY" || table.ToUpper() == "ZRPHBPOSTING")
                this.IsChangeDT = true;
            if (table.ToUpper() == "ZRPHBCHEMPLOY" || table.ToUpper() == "ZRPHBCHFATALITY" || table.ToUpper() == "ZRPHBCHPENS" ||
                table.ToUpper() == "ZRPHBCHSOCINS" || table.ToUpper() == "ZRPHBUSEDOX" || table.ToUpper() == "ZRPHBCHEV" || table.ToUpper() == "ZRPHBINDPRICES" ||
                table.ToUpper() == "ZRPHBMAXFOT" || table.ToUpper() == "ZRPHBMINWAGE" ||
                table.ToUpper() == "ZRPHBMINTAX" || table.ToUpper() == "ZRPHBMINSLR" || table.ToUpper() == "ZRPHBINCTAXRATE" || table.ToUpper() == "ZRPHBPOSTING" ||
                table.ToUpper() == "ZRPHBFOPRIV")
            {
                this.IsChangeDT = true;
                this.IsChangeHot = true;
            }
        }
    }
}

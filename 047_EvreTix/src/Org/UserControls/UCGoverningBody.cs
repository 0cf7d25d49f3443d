using System;
using System.Windows.Forms;
using System.ComponentModel;
using ZvitData;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.Org.UserControls
{
    /// <summary>
    /// Описывает контрол для компоненты Орган управления.
    /// </summary>
    public partial class UCGoverningBody : UserControl
    {
        private const string BtnShow = "show";
        private const string BtnClear = "clear";
        private event GoverningBodySelectChange OnChange;
        private long _code;
        private Infragistics.Win.UltraWinGrid.UltraGrid _grid;
        private string _oldValue;

        /// <summary>
        /// Инициализирует новый экземпляр класса <seealso cref="UCGoverningBody"/>.
        /// </summary>
        public UCGoverningBody()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Происходит когда происходит выбор Органа управления.
        /// </summary>
        public event GoverningBodySelectChange SelectChange
        {
            add { OnChange += value; }
            remove { OnChange -= value; }
        }

        /// <summary>
        /// Gets or sets источник данных <see cref="BindingSource"/>.
        /// </summary>
        [Category("Орган управления"), DisplayName("Источник данных")]
        public BindingSource GoverningBodyBindingSource
        {
            get { return this.orgBs; }
            set
            {
                // Only the field is swapped. The editors' designer bindings and the
                // DataSourceChanged handler stay on the instance created in InitializeComponent.
                this.orgBs = value;
                // An empty DataMember is given "ORG", the same member the designer binding source
                // uses.
                this.CheckIfDataMemberNull();
            }
        }

        /// <summary>
        /// Gets or sets код органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Код организации")]
        [DefaultValue(-1)]
        public long Code
        {
            get { return this._code; }
            set
            {
                // Every assignment reloads data, and the stored value may be replaced by the bound
                // ORGFND code.
                this._code = value;
                this.RefreshData();
            }
        }

        /// <summary>
        /// Gets or sets элемент управления - Номер органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Элемент управления - Номер органа управления")]
        public UltraTextEditor GoverningBodyNumberCtrl
        {
            get { return this.eNumber; }
            set { this.eNumber = value; }
        }

        /// <summary>
        /// Gets or sets элемент управления - Название органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Элемент управления - Название органа управления")]
        public UltraTextEditor GoverningBodyNameCtrl
        {
            get { return this.eName; }
            set { this.eName = value; }
        }

        /// <summary>
        /// Gets or sets номер органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Номер органа управления")]
        [DefaultValue("")]
        public string GoverningBodyNumberText
        {
            get { return this.eNumber.Text; }
            set { this.eNumber.Text = value; }
        }

        /// <summary>
        /// Gets or sets название органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Название органа управления")]
        [DefaultValue("")]
        public string GoverningBodyNameText
        {
            get { return this.eName.Text; }
            set { this.eName.Text = value; }
        }

        /// <summary>
        /// Gets or sets значение видимости элемента управления номер органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Видимость элемента управления номер органа управления")]
        [DefaultValue(true)]
        public bool NumberVisible
        {
            get { return this.eNumber.Visible; }
            set { this.eNumber.Visible = value; }
        }

        /// <summary>
        /// Gets or sets значение видимости элемента управления название органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Видимость элемента управления название органа управления")]
        [DefaultValue(true)]
        public bool NameVisible
        {
            get { return this.eName.Visible; }
            set { this.eName.Visible = value; }
        }

        /// <summary>
        /// Gets or sets значение видимости кнопки выбор органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Видимость кнопки выбор органа управления")]
        [DefaultValue(true)]
        public bool SelectButtonVisible
        {
            get { return this.eName.ButtonsRight[BtnShow].Visible; }
            set { this.eName.ButtonsRight[BtnShow].Visible = value; }
        }

        /// <summary>
        /// Gets or sets значение видимости кнопки очистка органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Видимость кнопки очистка органа управления")]
        [DefaultValue(true)]
        public bool ClearButtonVisible
        {
            get { return this.eName.ButtonsRight[BtnClear].Visible; }
            set { this.eName.ButtonsRight[BtnClear].Visible = value; }
        }

        /// <summary>
        /// Gets or sets значение доступности кнопки выбор органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Доступность кнопки выбор органа управления")]
        [DefaultValue(true)]
        public bool SelectButtonEnabled
        {
            get { return this.eName.ButtonsRight[BtnShow].Enabled; }
            set { this.eName.ButtonsRight[BtnShow].Enabled = value; }
        }

        /// <summary>
        /// Gets or sets значение доступности кнопки очистка органа управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Доступность кнопки очистка органа управления")]
        [DefaultValue(true)]
        public bool ClearButtonEnabled
        {
            get { return this.eName.ButtonsRight[BtnClear].Enabled; }
            set { this.eName.ButtonsRight[BtnClear].Enabled = value; }
        }

        /// <summary>
        /// Gets or sets грид к которому привязан элемент управления.
        /// </summary>
        [Category("Орган управления"), DisplayName("Грид к которому привязан элемент управления")]
        public Infragistics.Win.UltraWinGrid.UltraGrid Grid
        {
            get { return this._grid; }

            set
            {
                // The same grid is ignored so its handler is not subscribed twice. A previous grid
                // is unsubscribed before the new one is hooked.
                if (this._grid == value) return;
                if (this._grid != null)
                {
                    this._grid.BeforeEnterEditMode -= this.GridBeforeEnterEditMode;
                }

                this._grid = value;
                if (this._grid != null)
                {
                    this._grid.BeforeEnterEditMode += this.GridBeforeEnterEditMode;
                }
            }
        }

        /// <summary>
        /// Gets or sets поле названия используемое при Grid
        /// </summary>
        [Category("Орган управления"), DisplayName("Поле названия")]
        [DefaultValue("")]
        public string GridFieldName { get; set; }

        /// <summary>
        /// Gets or sets поле идентификатора используемое при Grid
        /// </summary>
        [Category("Орган управления"), DisplayName("Поле идентификатора")]
        [DefaultValue("")]
        public string GridFieldCode { get; set; }

        /// <summary>
        /// Возвращает значение свойства OnChange.
        /// </summary>
        /// <returns>Возвращает <paramref name="true"/> если значение свойства равно <paramref name="null"/> иначе <paramref name="false"/>.</returns>
        public bool IsSelectChangeNull()
        {
            return OnChange == null;
        }

        /// <summary>
        /// Возвращает значение свойства DataSource.
        /// </summary>
        /// <returns>Возвращает <paramref name="true"/> если значение свойства равно <paramref name="null"/> иначе <paramref name="false"/>.</returns>
        public bool IsBindingSourceNull()
        {
            return this.orgBs.DataSource == null;
        }

        /// <summary>
        /// Обновляет данные.
        /// </summary>
        private void RefreshData()
        {
            // Pending edits from bound editors are pushed into the data set before the ORGFND row
            // is read. Without this, a code typed but not yet committed would be missed.
            this.orgBs.EndEdit();
            var oldDs = this.orgBs.DataSource as OrgDS;
            if (oldDs != null && oldDs.ORGFND.Count > 0 && oldDs.ORGFND[0].RowState != DataRowState.Deleted)
            {
                // When the bound data set has a live ORGFND row, its ORG replaces whatever was
                // just assigned to Code. The bound data therefore wins over the setter argument.
                this._code = oldDs.ORGFND[0].ORG;
            }

            // With no code set, both editors are emptied before the organisation is reloaded.
            if (this.Code <= 0)
            {
                this.eNumber.Text = string.Empty;
                this.eName.Text = string.Empty;
            }

            var facade = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IOrg)) as ZvitInterface.IOrg;
            // Without an IOrg provider the method stops here. The local data set keeps its
            // previous contents and only the texts may have been cleared.
            if (facade == null) return;
            this.orgOneDS.Clear();
            // A code of zero or less loads the current firm instead, so the local data set is
            // refilled with one organisation either way. Clear before Merge keeps only that
            // result.
            this.orgOneDS.Merge(facade.GetOrgByCode(this.Code > 0L ? this.Code : ZvitClientInterface.Client.Globals.CurrentFirm));
        }

        /// <summary>
        /// Обработчик события нажатия кнопки ввода.
        /// </summary>
        /// <param name="sender"> Источник события. </param>
        /// <param name="e"> Аргументы события. </param>
        private void ENameEditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            this.SelectGoverningBody(e.Button.Key);
        }

        /// <summary>
        /// Вспомогательный метод проверяет значения свойства DataMember и в случае пустого значения присваивает ему значение по умолчанию.
        /// </summary>
        private void CheckIfDataMemberNull()
        {
            if (string.IsNullOrEmpty(this.orgBs.DataMember))
            {
                this.orgBs.DataMember = "ORG";
            }
        }

        /// <summary>
        /// Метод выбора Органа управления.
        /// </summary>
        /// <param name="key">Ключ кнопки нажатие которой вызвало данный метод-выбор или сброс Органа управления.</param>
        private void SelectGoverningBody(string key)
        {
            // An empty local data set is reloaded first. The checks after it read
            // orgBs.DataSource, which can be a different data set if the binding source was
            // replaced.
            if (this.orgOneDS == null || this.orgOneDS.ORG.Count == 0) this.RefreshData();

            if (this.orgBs.DataSource == null) return;
            this.orgBs.EndEdit();
            var ds = this.orgBs.DataSource as OrgDS;
            if (ds == null || ds.ORG.Count == 0) return;

            if (key == UCGoverningBody.BtnShow)
            {
                var admin = ds.ORG[0].IsADMINNull() ? "" : ds.ORG[0].ADMIN;
                var userRow = FormZvitSpr.GetRecord("hbadmin", admin);
                // Only a result with more than one entry is applied. Otherwise the row keeps its
                // values, but the change event below still fires.
                if (userRow.Count > 1)
                {
                    // DBNull from the directory becomes an empty string, so a pick never leaves
                    // ADMIN or ADMINNAME as DBNull. Clearing, by contrast, writes DBNull.
                    ds.ORG[0].ADMIN = userRow["NUM"] == DBNull.Value ? string.Empty : userRow["NUM"].ToString();
                    ds.ORG[0].ADMINNAME = userRow["NAME"] == DBNull.Value ? string.Empty : userRow["NAME"].ToString();
                    this.eName.Text = userRow["NAME"] == DBNull.Value ? string.Empty : userRow["NAME"].ToString();
                }
            }
            else
            {
                // Every key other than "show" takes this path, so any unknown button key clears
                // the value.
                ds.ORG[0]["ADMIN"] = DBNull.Value;
                ds.ORG[0]["ADMINNAME"] = DBNull.Value;
                this.ClearValue();
            }

            // Subscribers receive the data set after both picking and clearing, whether or not
            // anything changed.
            this.InvokeOnChange(new GoverningBodyEventArgs(ds));
        }

        /// <summary>
        /// Вспомогательный метод вызывающий событие <seealso cref="OnChange"/>
        /// </summary>
        /// <param name="e"> Аргументы события.</param>
        private void InvokeOnChange(GoverningBodyEventArgs e)
        {
            // The event is raised only when there are subscribers.
            if (!this.IsSelectChangeNull())
            {
                this.OnChange.Invoke(this, e);
            }
        }

        /// <summary>
        /// Вспомогательный метод для сброса значения Органа управления.
        /// </summary>
        private void ClearValue()
        {
            this.eNumber.Clear();
            this.eName.Clear();
        }

        /// <summary>
        /// Обработчик события изменения источника данных.
        /// </summary>
        /// <param name="sender"> Источник события. </param>
        /// <param name="e"> Аргументы события. </param>
        private void OrgBsDataSourceChanged(object sender, EventArgs e)
        {
            // The designer sets DataSource before hooking this handler, so the initial load comes
            // from Load rather than from here.
            this.RefreshData();
        }

        /// <summary>
        /// Обработчик события перехода в режим редактирования ячейки грида привязанного к данному элементу.
        /// </summary>
        /// <param name="sender"> Источник события. </param>
        /// <param name="e"> Аргументы события. </param>
        private void GridBeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var grid = this.Grid;
            var combo = this;
            if (grid.ActiveRow.IsDataRow)
            {
                var cell = grid.ActiveCell;
                if (cell == null) return;
                var elem = cell.GetUIElement(grid.ActiveRowScrollRegion, grid.ActiveColScrollRegion) as CellUIElement;
                if (elem == null) return;
                // The cell rectangle is relative to the grid, and adding the grid's Location moves
                // it into the grid parent's coordinates. The overlay lines up only while this
                // control shares that parent.
                var left = elem.RectInsideBorders.Location.X + grid.Location.X;
                var top = elem.RectInsideBorders.Location.Y + grid.Location.Y;
                var width = elem.RectInsideBorders.Width;
                var height = elem.RectInsideBorders.Height;
                if (cell.Column.Key == this.GridFieldName || cell.Column.Key == this.GridFieldCode)
                {
                    combo.SetBounds(left, top, width, height);
                    // A null or DBNull code becomes 0, which RefreshData treats as no selection.
                    combo.Code = cell.Row.Cells[this.GridFieldCode].Value == null || cell.Row.Cells[this.GridFieldCode].Value == DBNull.Value ? 0L : Convert.ToInt64(cell.Row.Cells[this.GridFieldCode].Value);
                    combo.Tag = cell;
                    combo.Visible = true;
                    combo.Focus();
                    combo.BringToFront();
                    // Cancelling keeps the grid's own cell editor closed, because this control is
                    // shown over the cell instead.
                    e.Cancel = true;
                }
                else if (combo.Visible)
                {
                    cell.Row.Cells[this.GridFieldCode].Value = combo.Code;
                    cell.Row.Cells[this.GridFieldName].Value = combo.GoverningBodyNameText;
                    combo.Visible = false;
                }
            }
        }

        /// <summary>
        /// Обработчик события потери фокуса.
        /// </summary>
        /// <param name="sender"> Источник события. </param>
        /// <param name="e"> Аргументы события. </param>
        private void UcGoverningBodyLeave(object sender, EventArgs e)
        {
            try
            {
                if (this.Grid != null && this.GoverningBodyBindingSource != null)
                {
                    var combo = this;
                    var cell = combo.Tag as UltraGridCell;
                    if (cell == null || cell.Row == null || cell.Row.Cells.Count == 0) return;
                    // Tag is cleared before writing, so one overlay session commits its values
                    // only once even if Leave and Enter both fire.
                    combo.Tag = null;
                    cell.Row.Cells[this.GridFieldCode].Value = combo.Code;
                    cell.Row.Cells[this.GridFieldName].Value = combo.GoverningBodyNameText;
                    combo.Visible = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Обработчик события сброса нажатия для всего элемента. Нажимается например клавиша Enter.
        /// </summary>
        /// <param name="sender"> Источник события. </param>
        /// <param name="e"> Аргументы события. </param>
        private void UcGoverningBodyKeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.Grid == null || this.GoverningBodyBindingSource == null) return;
            // Only the Enter key, carriage return, commits the value into the grid.
            if (e.KeyChar != '\r') return;
            var combo = this;
            var source = this.GoverningBodyBindingSource;
            var cell = combo.Tag as UltraGridCell;
            if (cell == null) return;
            combo.Tag = null;
            cell.Row.Cells[this.GridFieldCode].Value = combo.Code;
            cell.Row.Cells[this.GridFieldName].Value = combo.GoverningBodyNameText;
            // A row with a negative index has no place in the grid's rows collection yet. A real
            // row is added through the binding source and then located in the grid so it can be
            // made active.
            if (cell.Row.Index < 0)
            {
                // AddNew can return something other than a DataRowView. In that case the grid row
                // keeps the values written above and no row is activated.
                var rowView = source.AddNew() as DataRowView;
                if (rowView != null)
                {
                    rowView.Row[this.GridFieldCode] = combo.Code;
                    rowView.Row[this.GridFieldName] = combo.GoverningBodyNameText;

                    // The table must have a primary key. Only its first column is used, and the
                    // match compares values as strings.
                    string primaryKey = rowView.Row.Table.PrimaryKey[0].ColumnName;
                    foreach (UltraGridRow r in this.Grid.Rows)
                    {
                        if (r.Cells[primaryKey].Value.ToString() != rowView[primaryKey].ToString()) continue;
                        this.Grid.ActiveRow = r;
                        break;
                    }
                }
            }

            combo.Visible = false;
        }

        /// <summary>
        /// Обработчик события активации текстового поля.
        /// </summary>
        /// <param name="sender"> Источник события. </param>
        /// <param name="e"> Аргументы события. </param>
        private void ENumberEnter(object sender, EventArgs e)
        {
            // The number is captured on entry so that leaving the field searches only when the
            // text actually changed.
            this._oldValue = this.eNumber.Text;
        }

        /// <summary>
        /// Обработчик события потери активации текстового поля.
        /// </summary>
        /// <param name="sender"> Источник события. </param>
        /// <param name="e"> Аргументы события. </param>
        private void ENumberLeave(object sender, EventArgs e)
        {
            if (this._oldValue == this.eNumber.Text) return;
            // An empty number passes this check and is searched as well.
            if (!this.CheckIfStringContainSymbols(this.eNumber.Text)) return;
            this.SearchByNumber(this.eNumber.Text);
        }

        /// <summary>
        /// Обработчик события нажатия клавиши для активного текстового поля.
        /// </summary>
        /// <param name="sender"> Источник события. </param>
        /// <param name="e"> Аргументы события. </param>
        private void ENumberKeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses in the number editor are raised again on the control itself. This is
            // what lets Enter typed in the number field reach the grid commit handler.
            this.OnKeyPress(e);
        }

        /// <summary>
        /// Метод поиска по номеру.
        /// </summary>
        /// <param name="number">Номер введенный в поле.</param>
        private void SearchByNumber(string number)
        {
            this.orgBs.EndEdit();
            var ds = this.orgBs.DataSource as OrgDS;
            if (ds == null || ds.ORG.Count == 0) return;
            var userRow = ZvitInterface.ObjHelper.GetManageUsersData.GetHbAdminRow(number);
            // Unlike a directory pick, which needs more than one entry, a single entry here is
            // enough to apply the result.
            if (userRow.Count <= 0) return;
            ds.ORG[0].ADMIN = userRow["num"] == DBNull.Value ? string.Empty : userRow["num"].ToString();
            ds.ORG[0].ADMINNAME = userRow["name"] == DBNull.Value ? string.Empty : userRow["name"].ToString();
            this.eName.Text = userRow["name"] == DBNull.Value ? string.Empty : userRow["name"].ToString();
        }

        /// <summary>
        /// Вспомогательный метод проверяет строку на содержание символов.
        /// </summary>
        /// <param name="d">строка</param>
        /// <returns>Возвращает <paramref name="true"/> если строка пуста или содержит символы иначе <paramref name="false"/>.</returns>
        private bool CheckIfStringContainSymbols(string d)
        {
            // Null or empty input counts as valid and returns true.
            if (string.IsNullOrEmpty(d)) return true;

            for (var i = 0; i < 10; i++)
            {
                d.Replace(i.ToString(), string.Empty);
            }

            return d.Length != 0;
        }

        /// <summary>
        /// Обработчик события загрузки формы.
        /// </summary>
        /// <param name="sender"> Источник события. </param>
        /// <param name="e"> Аргументы события. </param>
        private void UCGoverningBody_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure during the first load is swallowed, so the control still appears,
                // showing whatever the editors held.
                this.RefreshData();
            }
            catch
            {
                // ignored
            }
        }
    }

    /// <summary>
    /// Представляет данные для события GoverningBodySelectChange.
    /// </summary>
    public class GoverningBodyEventArgs : EventArgs
    {
        /// <summary>
        /// Набор данных организации.
        /// </summary>
        public readonly OrgDS OrgDs;

        /// <summary>
        /// Проверяет на значение null свойство OrgDS.
        /// </summary>
        /// <returns>Возвращает значение false или true.</returns>
        public bool IsOrgDsNull() { return OrgDs == null; }

        /// <summary>
        /// Инициализирует новый экземпляр класса <seealso cref="GoverningBodyEventArgs"/>.
        /// </summary>
        /// <param name="ds">Строго-типизированный набор (DataSet) данных <seealso cref="OrgDS"/>.</param>
        public GoverningBodyEventArgs(OrgDS ds)
        {
            this.OrgDs = ds;
        }
    }
}

/*
 * Shows every work group in a grid as a pick-list dialog and lets the user add, edit or delete
 * groups from its toolbar. The constructor loads the groups once into a BindingSource bound to the
 * grid, preselects the user's current group and builds a GridController for search and filtering.
 * Toolbar clicks are routed by tool key to the edit handlers, which work on the BindingSource's
 * current row and send changes to the user service. After the dialog closes with OK, the caller
 * reads Selected and SelectedName, which come from the grid's active row.
 */
using System;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Adm
{
    public partial class FormSelWorkGroup : FormZBase
    {
        #region Private Fields

        /// <summary>
        /// The user row passed in; only its IDWG value is read, to preselect the current work
        /// group.
        /// </summary>
        private UsersDS.UserRow _dataRow;
        /// <summary>
        /// Sits between the work-group table and the grid, so its Current row follows the grid's
        /// active row that the edit and delete handlers act on.
        /// </summary>
        private readonly System.Windows.Forms.BindingSource _bs;
        private readonly GridController _gridCtrl;

        #endregion

        #region Public Properties

        /// <summary>
        /// Code of the active grid row as text, or an empty string when no row is active, as after
        /// Cancel on an empty list.
        /// </summary>
        public string Selected => ugWorkGroup.ActiveRow == null
            ? string.Empty : ugWorkGroup.ActiveRow.Cells["CODE"].Value.ToString();

        /// <summary>
        /// Trimmed name of the active row, or an empty string when no row is active.
        /// </summary>
        public string SelectedName => ugWorkGroup.ActiveRow == null
            ? string.Empty : ugWorkGroup.ActiveRow.Cells["NAME"].Value.ToString().Trim();

        #endregion

        #region ctor

        /// <summary>
        /// Конструктор формы выбора рабочей группы
        /// </summary>
        /// <param name="row"></param>
        public FormSelWorkGroup(UsersDS.UserRow row)
        {
            _dataRow = row;
            //Создаем BindingSource.
            _bs = new System.Windows.Forms.BindingSource();

            // The BindingSource already exists here because it is readonly and the data must be
            // bound right after the designer controls are built.
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.WebClient)
            {
                // Меняем стили кнопок
                Common.UI.CustomControls.SetButtonsStyle(new[] { btCancel });
            }

            //Заполнения BindingSource данными из функции получения информации по всем рабочим группам...
            _bs.DataSource = ZvitInterface.ObjHelper.GetUser.GetWorkgroupInfo();
            ugWorkGroup.DataSource = _bs;
            UltraGridBand band = ugWorkGroup.DisplayLayout.Bands[0];

            // The code stays in the data for lookups and Selected but is hidden from the user.
            band.Columns["CODE"].Hidden = true;
            band.Columns["NAME"].Header.Caption = AdmResource.Name;
            band.Columns["COMMENT"].Header.Caption = AdmResource.Comment;

            //Сортируем по наименованию.
            band.SortedColumns.Add("NAME", false);

            // A DBNull check on the indexer comes first because reading row.IDWG directly would
            // throw on a null column.
            if (row["IDWG"] != DBNull.Value)
            {
                foreach (UltraGridRow gRow in ugWorkGroup.Rows)
                {
                    // Codes are compared as strings, so a numeric IDWG of 5 matches a CODE cell
                    // whose text is "5"; only the first match is activated.
                    if (gRow.Cells["CODE"].Value.ToString() == row.IDWG.ToString())
                    {
                        ugWorkGroup.ActiveRow = gRow;
                        break;
                    }
                }
            }
            // Created after binding and sorting so the controller wraps the grid with its final
            // columns.
            _gridCtrl = new GridController(ugWorkGroup);

            // Swaps toolbar images using the key-to-image map in _customRes.
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBar(tbMeneger, _customRes, false);
        }

        #endregion

        #region Events

        /// <summary>
        /// Обработка двойного клика
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugWorkGroup_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Setting DialogResult closes the modal dialog as if OK were pressed, so a
            // double-click picks the clicked row.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void tbMeneger_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "tsbtnAdd":
                    this.tsbAdd_Click(sender, e);
                    break;
                case "tsbtnEdit":
                    this.tsbUpdate_Click(sender, e);
                    break;
                case "tsbtnDelete":
                    this.tsbDelete_Click(sender, e);
                    break;
                case "bntFind":
                    _gridCtrl.Search();
                    break;
                case "tsbtnFilterOn":
                    // The filter row and a StartsWith default for the name column are set before
                    // FilterOn, so typing "Ad" keeps names beginning with "Ad".
                    if (this.ugWorkGroup.DisplayLayout.Bands[0].Columns.Exists("NAME"))
                    {
                        this.ugWorkGroup.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
                        this.ugWorkGroup.DisplayLayout.Bands[0].ColumnFilters["NAME"].Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                    }
                    _gridCtrl.FilterOn();
                    break;
                case "tsbtnFilterOff":
                    _gridCtrl.FilterOff();
                    break;
            }
        }

        private void DeleteRow()
        {
            if (ugWorkGroup.ActiveRow != null)
            {
                if (ZvitClientInterface.MsgBox.Show(AdmResource.QuDeleteRow, ZvitClientInterface.Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                {
                    // The code is read from the BindingSource's current row, not from the grid,
                    // before asking the server to delete it.
                    var idUser = Convert.ToInt64(((System.Data.DataRowView)this._bs.Current)["CODE"]);
                    var dataRow = _bs.Current as System.Data.DataRowView;

                    if (!ZvitInterface.ObjHelper.GetUser.DeleteWorkgroup(idUser))
                    {
                        ZvitClientInterface.MsgBox.Show(AdmResource.Impossible, ZvitClientInterface.Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        // On refusal the row is restored to its last accepted state and stays in
                        // the grid.
                        dataRow.Row.RejectChanges();
                    }
                    else
                    {
                        dataRow.Row.Delete();
                        // Accepting on the whole table removes the deleted row for good, so it is
                        // not sent again as a pending deletion.
                        dataRow.Row.Table.AcceptChanges();
                        ugWorkGroup.Refresh();
                    }
                }
            }
        }

        private void InsertRow()
        {
            // AddNew creates a pending row that is not yet part of the table until EndEdit.
            System.Data.DataRowView newrow = this._bs.AddNew() as System.Data.DataRowView;
            if (FormEditWorkGroup.Edit(newrow, AdmResource.WorkGroupAdd))
            {
                // The whole table is sent, and the returned value becomes the new row's code.
                newrow["CODE"] = ZvitInterface.ObjHelper.GetUser.UpdateWorkgroup(newrow.Row.Table);
                newrow.EndEdit();
                newrow.Row.Table.AcceptChanges();
                ugWorkGroup.Refresh();
            }
        }

        private void UpdateRow()
        {
            if (ugWorkGroup.ActiveRow != null)
            {
                System.Data.DataRowView dataRow = this._bs.Current as System.Data.DataRowView;
                if (FormEditWorkGroup.Edit(dataRow, AdmResource.WorkGroupEdit))
                {
                    // The whole table is sent with the edited row; the changes are not accepted
                    // afterwards, so they stay marked as modified.
                    ZvitInterface.ObjHelper.GetUser.UpdateWorkgroup(dataRow.Row.Table);
                    ugWorkGroup.Refresh();
                }
            }
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            this.InsertRow();
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            this.UpdateRow();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            this.DeleteRow();
        }

        #endregion

        /// <summary>
        /// Maps each toolbar tool key to an image name; keys that do not match a tool key keep
        /// their default image.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> _customRes = new System.Collections.Generic.Dictionary<string, string>() {
            {"tsbtnDelete", "delete_item"},
            {"tsbtnAdd", "add_item"},
            {"bntFind", "find"},
            {"tsbtnEdit", "edit_item"},
            {"tsbtnFilterOn", "filter_on"},
            {"tsbtnFilterOff", "filter_off"}};
    }
}

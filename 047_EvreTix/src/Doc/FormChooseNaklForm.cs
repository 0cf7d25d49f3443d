/*
 * Lists form codes with their names in a grid whose Code column is hidden, and lets the user pick
 * one. The constructor fills a DataTable from the dictionary and binds it to the grid. Enter, a
 * row double-click or the OK button set DialogResult to OK, and Escape or Cancel set it to Cancel.
 * On closing with OK, the handler copies the chosen row's code into a field that FormCode returns,
 * so callers read FormCode after the dialog closes.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using ZvitInterface;

using ZvitData;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using Common.UI;
#endregion

namespace EvreTix.Doc
{
    #region Класс FormChooseNaklForm
    public partial class FormChooseNaklForm : FormZBase
    {
        #region Поля
        private long _FormCode;
        #endregion

        #region Конструктор
        public FormChooseNaklForm(Dictionary<Int64, string> formCharCodes)
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.Dll)
                CustomControls.SetButtonsStyle(ubCancel);
            CenterToParent();

            this.UGCharCodes.DoubleClickRow += new DoubleClickRowEventHandler(this.UGNaklForm_DoubleClickRow);
            this.UGCharCodes.KeyDown += new KeyEventHandler(this.UGNaklForm_KeyDown);

            DataTable dt = new DataTable();
            // Keys go into an Int16 column, so each dictionary key must fit that range.
            dt.Columns.Add("Code", typeof(Int16));
            dt.Columns.Add("Name");

            foreach (KeyValuePair<Int64, string> entry in formCharCodes)
            {
                dt.Rows.Add(entry.Key, entry.Value);
            }

            UGCharCodes.DataSource = dt;
            this.FormClosed += new FormClosedEventHandler(FormChooseNaklForm_FormClosed);
        }
        #endregion

        #region Обработка событий формы
        private void FormChooseNaklForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any result other than OK leaves _FormCode unchanged, 0 unless set before.
            if (this.DialogResult == DialogResult.OK)
            {
                if (UGCharCodes.ActiveCell != null)
                {
                    _FormCode = Convert.ToInt32(UGCharCodes.ActiveCell.Row.Cells["Code"].Value);
                }
                // Checked after the active cell so the active row's code wins when both exist;
                // with neither, FormCode stays 0.
                if (UGCharCodes.ActiveRow != null)
                {
                    _FormCode = Convert.ToInt32(UGCharCodes.ActiveRow.Cells["Code"].Value);
                }
            }
        }

        private void UGNaklForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, which runs
            // FormChooseNaklForm_FormClosed.
            if (e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        private void UGNaklForm_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        #endregion
        #region Свойства
        public Int64 FormCode
        {
            get { return _FormCode; }
        }
        #endregion
    }
    #endregion
}

/*
 * Shows a modal dialog for editing one fund-accrual row. Edit creates the form, hands it the row
 * and the IsExtSum flag, and shows it. On Load, Translate sets the captions and SetDetail fills
 * the read-only code, name and calculation-sum fields and the editable percent and sum through
 * GetValue. After OK, Edit writes the percent and the sum back through SetValue, into EXTSUM when
 * IsExtSum is set and into RSUM otherwise.
 */
using System;
 
using System.Windows.Forms;

using PayData;
using Common.UI;

namespace PayGUI.PayCalcPaper
{
    public partial class EditFund : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Ознака використання ExtSum.
        /// </summary>
        public bool IsExtSum;

        /// <summary>
        /// Запис про нарахування до фонду.
        /// </summary>
        public Funds.CALCFUNDRow rowFund;


        public EditFund()
        {
            InitializeComponent();

            // Outside standalone interop mode the cancel button gets the shared button style; in
            // standalone mode it keeps the designer look.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Standalone)
                CustomControls.SetButtonsStyle(ubCancel);
        }

        internal static bool Edit(Funds.CALCFUNDRow row, bool extsum)
        {
            bool c = false;
            // Both fields must be assigned before ShowDialog, because the Load handler reads
            // rowFund and IsExtSum to fill the editors.
            EditFund e = new EditFund();
            e.Text = "Редагування нарахування до фонду";
            e.IsExtSum = extsum;
            e.rowFund = row;
            e.ShowDialog();
            if (e.DialogResult == DialogResult.OK)
            {
                // Values are read from the editors after the dialog closes but before Dispose; a
                // cancelled dialog leaves the row unchanged and returns false.
                Funds.CALCFUNDDataTable dt = row.Table as Funds.CALCFUNDDataTable;
                e.SetValue(dt.RPERCENTColumn.ColumnName, e.umePercent.Value);
                if (e.IsExtSum)
                    e.SetValue(dt.EXTSUMColumn.ColumnName, e.umeRSum.Value);
                else
                    e.SetValue(dt.RSUMColumn.ColumnName, e.umeRSum.Value);
                c = true;
            }
            e.Dispose();
            return c;

        }

        private void Translate()
        {
            // Replaces the designer placeholder captions such as ultraButton1 and ultraButton2.
            this.ubCancel.Text = "Скасувати";
            this.ubOK.Text = "Зберегти";
            this.ulCalcSum.Text = "Сума для розрахунку :";
            this.ulPercent.Text = "Відсоток :";
            this.ulRSum.Text = "Сума нарахування :";
        }

        private void EditFund_Load(object sender, EventArgs e)
        {
            Translate();
            SetDetail();
        }

        /// <summary>
        /// Відображення деталей про нарахування до фонду.
        /// </summary>
        private void SetDetail()
        {
            Funds.CALCFUNDDataTable dt = rowFund.Table as Funds.CALCFUNDDataTable;
            this.uteCharcode.Value = GetValue(dt.CHARCODEColumn.ColumnName);
            this.uteName.Value = GetValue(dt.NAMEColumn.ColumnName);
            this.uteSumCalc.Value = GetValue(dt.RSUMCALCColumn.ColumnName);
            this.umePercent.Value = GetValue(dt.RPERCENTColumn.ColumnName);
            
            if (IsExtSum)
                this.umeRSum.Value = GetValue(dt.EXTSUMColumn.ColumnName);
            else
                this.umeRSum.Value = GetValue(dt.RSUMColumn.ColumnName);
        }

        /// <summary>
        /// Отримати значення з поля по його назві.
        /// </summary>
        private string GetValue(string colname)
        {
            string c = String.Empty;
            // A missing column or a DBNull value yields an empty string.
            if (rowFund.Table.Columns.Contains(colname) && rowFund[colname] != DBNull.Value)
            {
                if (rowFund.Table.Columns[colname].DataType == System.Type.GetType("System.DateTime"))
                {
                    c = DateTime.Parse(rowFund[colname].ToString()).ToShortDateString();
                }
                else if (rowFund.Table.Columns[colname].DataType == System.Type.GetType("System.Double"))
                {
                    // Doubles show two decimals and decimals three, so 12.3456 becomes 12.35 in a
                    // Double column and 12.346 in a Decimal column.
                    c = String.Format("{0:0.00}", Double.Parse(rowFund[colname].ToString()));
                }
                else if (rowFund.Table.Columns[colname].DataType == System.Type.GetType("System.Decimal"))
                {
                    c = String.Format("{0:0.000}", Decimal.Parse(rowFund[colname].ToString()));
                }
                else
                {
                    c = rowFund[colname].ToString();
                }
            }
            return c;
        }

        /// <summary>
        /// Записати значення у поле по його назві.
        /// </summary>
        private void SetValue(string colname, object value)
        {
            if (!rowFund.Table.Columns.Contains(colname))
                return;
            // Null, DBNull or whitespace-only input clears the field to DBNull. Other values are
            // converted from their string form to the column type, so "15.5" stored in a Double
            // column becomes 15.5, parsed under the current culture.
            if (value == null || value == DBNull.Value || value.ToString().Trim().Length == 0)
                rowFund[colname] = DBNull.Value;
            else
                rowFund[colname] = Convert.ChangeType(value.ToString(), rowFund.Table.Columns[colname].DataType);
        }

    }
}

using System.Windows.Forms;

using TXTextControl;

using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// The size of a new table (columns and rows). Written from its callers in the designer: shown with the text
    /// control it inserts a plain table there (InsertTable), or asked through <see cref="RunFormInsertTable"/> for the
    /// size of a document's table (InsertDocTable), -1 and -1 when cancelled.
    /// </summary>
    public class FormInsertRTFTable : FormZBase
    {
        private readonly NumericUpDown _Columns = new NumericUpDown { Minimum = 1, Maximum = 50, Value = 2, Left = 120, Top = 12 };
        private readonly NumericUpDown _Rows = new NumericUpDown { Minimum = 1, Maximum = 500, Value = 2, Left = 120, Top = 44 };

        public FormInsertRTFTable()
        {
            Text = "Вставити таблицю";
            Width = 280;
            Height = 170;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label { Text = "Стовпців:", Left = 12, Top = 14, Width = 100 });
            Controls.Add(new Label { Text = "Рядків:", Left = 12, Top = 46, Width = 100 });
            Controls.Add(_Columns);
            Controls.Add(_Rows);
            Button ok = new Button { Text = "OK", Left = 60, Top = 84 };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 150, Top = 84 };
            ok.Click += (sender, e) =>
            {
                if (Tx == null || Tx.Tables.Add((int)_Rows.Value, (int)_Columns.Value))
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The text control the table goes into; with none the dialog only asks the size.</summary>
        public TextControl Tx { get; set; }

        public int ColumnCount { get { return (int)_Columns.Value; } }

        public int RowCount { get { return (int)_Rows.Value; } }

        public static void RunFormInsertTable(out int columnCount, out int rowCount)
        {
            columnCount = -1;
            rowCount = -1;
            using (FormInsertRTFTable form = new FormInsertRTFTable())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    columnCount = form.ColumnCount;
                    rowCount = form.RowCount;
                }
            }
        }
    }
}

using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace PayGUI.PayTools.Finder
{
    /// <summary>
    /// The choice among the records a search found (Find: the persons or kinds of pay matching the text): the records are
    /// listed, the one chosen (OK or a double click) is handed back as its fields by column name; closing hands back none.
    /// </summary>
    public class FindRes : Form
    {
        private readonly DataGridView grid = new DataGridView();

        private FindRes(DataTable table)
        {
            Text = "Результати пошуку";
            StartPosition = FormStartPosition.CenterParent;
            Width = 640;
            Height = 400;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.DataSource = table;
            grid.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "Вибрати", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The chosen record's fields by column name, empty when the window is closed without a choice.
        /// </summary>
        public static Dictionary<string, object> RunFindRes(DataTable table)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            using (FindRes form = new FindRes(table))
            {
                if (form.ShowDialog() == DialogResult.OK && form.grid.CurrentRow != null)
                {
                    DataRowView row = form.grid.CurrentRow.DataBoundItem as DataRowView;
                    if (row != null)
                        foreach (DataColumn column in table.Columns)
                            result[column.ColumnName] = row[column.ColumnName];
                }
            }
            return result;
        }
    }
}

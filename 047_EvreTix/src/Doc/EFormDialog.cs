using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report.Control;

namespace EvreTix.Doc
{
    /// <summary>
    /// The editors' dialog mode (UCDocEdit, UCDocEdit2: the view's dialog button): the field of the printed view's
    /// current cell in a window of its own, its value edited there and written back to the document on OK (a table's
    /// field in the cell's line). A read-only document only shows it. Written from its two callers.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class EFormDialog : Form
    {
        private readonly TextBox _Value = new TextBox { Location = new Point(12, 32), Size = new Size(396, 20) };

        private EFormDialog(string caption, string value, bool readOnly)
        {
            Text = "Поле документа";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 96);
            Controls.Add(new Label { Text = caption, Location = new Point(12, 10), Size = new Size(396, 18) });
            _Value.Text = value;
            _Value.ReadOnly = readOnly;
            Controls.Add(_Value);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(240, 62) };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Location = new Point(328, 62) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Shows the cell's field; true when a new value was written into the document (the caller then rebuilds the
        /// view). No field in the cell, a line the table does not hold, a read-only document or no change: false.
        /// </summary>
        public static bool ShowForm(VisualDocument doc, MELVILIA.Report.Report report, CellInfo cellInfo, bool readOnly)
        {
            if (doc == null || cellInfo == null || !cellInfo.HasValue)
                return false;
            IDocumentRow row = doc;
            string caption = cellInfo.FieldName;
            if (!string.IsNullOrEmpty(cellInfo.TableName))
            {
                IDocumentTable table = doc.GetTable(cellInfo.TableName);
                if (table == null || cellInfo.Line < 1 || cellInfo.Line > table.GetRowCount())
                    return false;
                row = table.GetRow(cellInfo.Line - 1);
                caption = string.Format("{0}, рядок {1}: {2}", cellInfo.TableName, cellInfo.Line, cellInfo.FieldName);
            }
            string oldValue = Convert.ToString(row.GetValue(cellInfo.FieldName));
            using (EFormDialog form = new EFormDialog(caption, oldValue, readOnly))
            {
                if (form.ShowDialog() != DialogResult.OK || readOnly || form._Value.Text == oldValue)
                    return false;
                row.SetValue(cellInfo.FieldName, form._Value.Text);
                return true;
            }
        }
    }
}

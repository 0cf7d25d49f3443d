using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// The document's data (its data set, ZDocumentImplData.GetDocumentDS) as the editor's "view data sets" tool shows
    /// it: the tables to choose from, the chosen one's rows in a grid, read only.
    /// </summary>
    public class FormViewDocDatasets : FormZBase
    {
        public FormViewDocDatasets(DataSet documentData)
        {
            Text = documentData == null ? "Дані документа" : "Дані документа: " + documentData.DataSetName;
            Size = new Size(800, 560);
            ListBox tables = new ListBox();
            tables.Dock = DockStyle.Left;
            tables.Width = 200;
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            Controls.Add(grid);
            Controls.Add(tables);
            if (documentData != null)
                foreach (DataTable table in documentData.Tables)
                    tables.Items.Add(table.TableName);
            tables.SelectedIndexChanged += (s, e) =>
                grid.DataSource = tables.SelectedItem == null ? null : documentData.Tables[(string)tables.SelectedItem];
            if (tables.Items.Count > 0)
                tables.SelectedIndex = 0;
        }
    }
}

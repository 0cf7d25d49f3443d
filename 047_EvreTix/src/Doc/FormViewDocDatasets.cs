using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Doc
{
	/// <summary>
	/// The document's data set as it stands (the editors' "view the data sets" tool): a page a table, its rows in a
	/// grid, for reading.
	/// </summary>
	public class FormViewDocDatasets : FormZBase
	{
		public FormViewDocDatasets(DataSet ds)
		{
			Text = "Набори даних документа";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(900, 600);
			var tabs = new TabControl { Dock = DockStyle.Fill };
			if (ds != null) {
				foreach (DataTable table in ds.Tables) {
					var page = new TabPage(table.TableName + " (" + table.Rows.Count + ")");
					page.Controls.Add(new DataGridView {
						Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
						DataSource = table
					});
					tabs.TabPages.Add(page);
				}
			}
			Controls.Add(tabs);
		}
	}
}

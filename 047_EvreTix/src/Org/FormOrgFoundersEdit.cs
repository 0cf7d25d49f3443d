using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;

namespace EvreTix.Org
{
	/// <summary>
	/// The editor of a founder of the organisation (a row of UCOrg's founders page): each of the row's own fields
	/// as text (not its keys CODE and ORG), and the founder's addresses (the rows of ORGADRFND that name the
	/// founder's code, where that table has such a column). OK keeps the edit; Cancel drops it. Written from its
	/// caller (UCOrg.Events); laid out in code.
	/// </summary>
	public class FormOrgFoundersEdit : FormZBase
	{
		private FormOrgFoundersEdit(DataRowView row, long code, DataTable adrFndTable)
		{
			Text = "Засновник";
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(520, 420);
			TableLayoutPanel fields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			foreach (DataColumn col in row.Row.Table.Columns)
			{
				if (col.ColumnName == "CODE" || col.ColumnName == "ORG" || col.ReadOnly)
					continue;
				TextBox box = new TextBox { Dock = DockStyle.Fill, Name = col.ColumnName };
				box.DataBindings.Add("Text", row, col.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged, String.Empty);
				fields.Controls.Add(new Label { Text = String.IsNullOrEmpty(col.Caption) ? col.ColumnName : col.Caption, AutoSize = true, Anchor = AnchorStyles.Left });
				fields.Controls.Add(box);
			}
			Controls.Add(fields);
			if (adrFndTable != null && adrFndTable.Columns.Contains("ORGFND"))
			{
				DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
					DataSource = new DataView(adrFndTable) { RowFilter = "ORGFND = " + code } };
				Controls.Add(grid);
				grid.BringToFront();
			}
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
			Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.AddRange(new Control[] { cancel, ok });
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>Edits the founder's row; false when the user cancels (the row's edit is dropped).</summary>
		public static bool Edit(DataRowView row, long code, DataTable adrFndTable, OrgDS orgDS)
		{
			using (FormOrgFoundersEdit form = new FormOrgFoundersEdit(row, code, adrFndTable))
			{
				if (form.ShowDialog() != DialogResult.OK)
				{
					row.CancelEdit();
					return false;
				}
				row.EndEdit();
				return true;
			}
		}
	}
}

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Nakl
{
	/// <summary>
	/// The partners that documents name and the directories lack, one row each (EDRPOU, IPN, name, department), with
	/// what to do with each in its "st" column: nothing, add to the partners (contragent) or to the address book
	/// (addr), as the callers then do it; the user edits the choice and the name, OK goes on.
	/// </summary>
	public class FormPartnerAddrBookEdit : FormZBase
	{
		private FormPartnerAddrBookEdit(DataTable dt)
		{
			Text = "Нові контрагенти";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(760, 420);
			var grid = new DataGridView {
				Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
			};
			var st = new DataGridViewComboBoxColumn { DataPropertyName = "st", HeaderText = "Дія", ValueMember = "Value", DisplayMember = "Text" };
			var choices = new DataTable();
			choices.Columns.Add("Value", typeof(int));
			choices.Columns.Add("Text", typeof(string));
			choices.Rows.Add((int)StEnum.none, "Не додавати");
			choices.Rows.Add((int)StEnum.contragent, "До контрагентів");
			choices.Rows.Add((int)StEnum.addr, "До адресної книги");
			st.DataSource = choices;
			grid.Columns.Add(st);
			AddText(grid, dt, "edrpou", "ЄДРПОУ", true);
			AddText(grid, dt, "ipn", "ІПН", true);
			AddText(grid, dt, "name", "Найменування", false);
			AddText(grid, dt, "dept_pok", "Філія", true);
			grid.DataSource = dt;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(grid);
			Controls.Add(buttons);
		}

		private static void AddText(DataGridView grid, DataTable dt, string column, string header, bool readOnly)
		{
			if (dt.Columns.Contains(column)) {
				grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = column, HeaderText = header, ReadOnly = readOnly });
			}
		}

		/// <summary>Shows the rows to choose what to do with each; true on OK (the table holds the choices).</summary>
		public static bool CallFormPartnerAddrBookEdit(DataTable dt)
		{
			using (var form = new FormPartnerAddrBookEdit(dt)) {
				return form.ShowDialog() == DialogResult.OK;
			}
		}
	}
}

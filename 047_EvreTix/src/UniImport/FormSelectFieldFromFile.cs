using System;
using System.Data;
using System.Windows.Forms;

using ZvitClientInterface;

namespace EvreTix.UniImport
{
	/// <summary>
	/// The choice of one of the import file's fields (the FLDIMP of the template table's rows) for a key field of the
	/// template.
	/// </summary>
	public class FormSelectFieldFromFile : FormZBase
	{
		private ListBox lbFields;
		private Button btnOK;
		private Button btnCancel;

		public FormSelectFieldFromFile()
		{
			lbFields = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
			btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
			pnlButtons.Controls.Add(btnOK);
			pnlButtons.Controls.Add(btnCancel);
			Controls.Add(lbFields);
			Controls.Add(pnlButtons);
			Text = UniImp.FieldImp;
			Width = 320;
			Height = 400;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			lbFields.DoubleClick += (s, e) => { if (lbFields.SelectedItem != null) DialogResult = DialogResult.OK; };
		}

		/// <summary>True when a field is chosen; column is then its name.</summary>
		public static bool CallFormSelectFieldFromFile(DataView fields, out string column)
		{
			column = null;
			using (FormSelectFieldFromFile frm = new FormSelectFieldFromFile())
			{
				if (fields != null)
				{
					foreach (DataRowView row in fields)
					{
						string name = Convert.ToString(row["FLDIMP"]);
						if (!string.IsNullOrEmpty(name) && !frm.lbFields.Items.Contains(name))
							frm.lbFields.Items.Add(name);
					}
				}
				if (frm.ShowDialog() == DialogResult.OK && frm.lbFields.SelectedItem != null)
				{
					column = frm.lbFields.SelectedItem.ToString();
					return true;
				}
			}
			return false;
		}
	}
}

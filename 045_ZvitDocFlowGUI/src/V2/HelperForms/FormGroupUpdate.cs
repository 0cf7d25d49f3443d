using System;
using System.Windows.Forms;

namespace ZvitDocFlowGUI.V2.HelperForms
{
	/// <summary>
	/// Asks the codes the register's group change writes into the chosen tax invoices and appendixes 2 (the register's
	/// group update): the goods' and services' codes, the rows' tags, the person, the tax and benefit codes, whether the
	/// goods are imported (unset: left as they are), and whether all the register's documents are taken. An empty box
	/// changes nothing. The date is the register's period start, from which the invoices are taken.
	/// </summary>
	public class FormGroupUpdate : Form
	{
		private static readonly string[] Captions =
		{
			"Код УКТ ЗЕД", "Код с/г продукції", "Код ДКПП", "Одиниця виміру", "Код одиниці виміру", "Ознака рядка",
			"КС", "КБ", "Податковий номер особи", "Особа", "Код ставки", "Код пільги",
		};

		private readonly TextBox[] boxes = new TextBox[Captions.Length];
		private readonly CheckBox cbImported = new CheckBox { Text = "Імпортні товари", ThreeState = true, CheckState = CheckState.Indeterminate };
		private readonly CheckBox cbWithoutTax = new CheckBox { Text = "Змінювати рядки без ПДВ" };
		private readonly CheckBox cbSelectAll = new CheckBox { Text = "Усі документи реєстру" };

		public FormGroupUpdate(DateTime dateFrom)
		{
			Text = "Групова зміна кодів з " + dateFrom.ToString("dd.MM.yyyy");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			int top = 10;
			for (int i = 0; i < Captions.Length; i++, top += 28)
			{
				Controls.Add(new Label { Text = Captions[i], Left = 10, Top = top + 4, Width = 170 });
				boxes[i] = new TextBox { Left = 185, Top = top, Width = 200 };
				Controls.Add(boxes[i]);
			}
			foreach (CheckBox cb in new[] { cbImported, cbWithoutTax, cbSelectAll })
			{
				cb.SetBounds(10, top, 375, 22);
				Controls.Add(cb);
				top += 26;
			}
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 215, Top = top + 6, Width = 80 };
			Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 305, Top = top + 6, Width = 80 };
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new System.Drawing.Size(395, top + 40);
		}

		public string UktZed => boxes[0].Text.Trim();
		public string Agriculturial => boxes[1].Text.Trim();
		public string DKPP => boxes[2].Text.Trim();
		public string UnitsServices => boxes[3].Text.Trim();
		public string UnitsServicesNum => boxes[4].Text.Trim();
		public string CodeTag => boxes[5].Text.Trim();
		public int? Ks => Number(boxes[6]);
		public int? Kb => Number(boxes[7]);
		public string PersonCode => boxes[8].Text.Trim();
		public string Person => boxes[9].Text.Trim();
		public string CodeTax => boxes[10].Text.Trim();
		public string Lgot => boxes[11].Text.Trim();
		public bool? Imported => cbImported.CheckState == CheckState.Indeterminate ? (bool?)null : cbImported.Checked;
		public bool ChangeWithoutTax => cbWithoutTax.Checked;
		public bool SelectAll => cbSelectAll.Checked;

		private static int? Number(TextBox box)
		{
			return int.TryParse(box.Text.Trim(), out int value) ? value : (int?)null;
		}
	}
}

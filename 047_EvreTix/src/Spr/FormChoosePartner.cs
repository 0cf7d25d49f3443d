using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Spr
{
	/// <summary>
	/// The choice among the partners of the book that match a received document's partner (RefBookUpdaterClient's
	/// conflict of stored partners): one row each (code, EDRPOU, IPN, name, department); OK gives the chosen row's
	/// partner code. With the error flag the user is told that the document names another EDRPOU, which the chosen
	/// partner then takes.
	/// </summary>
	public class FormChoosePartner : FormZBase
	{
		private readonly DataGridView _Grid;

		public FormChoosePartner(PartnerInfo[] partners, bool hasError)
		{
			Text = "Вибір контрагента";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(700, 360);
			_Grid = new DataGridView
			{
				Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
			};
			_Grid.Columns.Add("EDRPOU", "ЄДРПОУ");
			_Grid.Columns.Add("IPN", "ІПН");
			_Grid.Columns.Add("NAME", "Найменування");
			_Grid.Columns.Add("DEPT", "Філія");
			if (partners != null)
				foreach (PartnerInfo partner in partners)
					_Grid.Rows[_Grid.Rows.Add(partner.EDRPOU, partner.IPN, partner.Name, partner.Dept)].Tag = partner.PartnerId;
			_Grid.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) { DialogResult = DialogResult.OK; Close(); } };
			var label = new Label
			{
				Dock = DockStyle.Top, Height = 40, Padding = new Padding(6),
				Text = hasError
					? "У довіднику кілька контрагентів з такими реквізитами, а документ містить інший код ЄДРПОУ. Оберіть контрагента: йому буде записано код ЄДРПОУ з документа."
					: "У довіднику кілька контрагентів з такими реквізитами. Оберіть контрагента документа."
			};
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(_Grid);
			Controls.Add(label);
			Controls.Add(buttons);
		}

		/// <summary>The chosen partner's code (PartnerInfo.PartnerId); 0 when no row is chosen.</summary>
		public long Code
		{
			get { return _Grid.CurrentRow == null || _Grid.CurrentRow.Tag == null ? 0 : (long)_Grid.CurrentRow.Tag; }
		}
	}
}

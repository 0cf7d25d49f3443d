using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Nakl
{
	/// <summary>
	/// The register's footer totals entered by hand: one line a column (its caption and its value, as the register's
	/// table gives them in "caption"/"val"); on OK each entry's "val" takes the text typed.
	/// </summary>
	public class FormExAccIn : FormZBase
	{
		private readonly List<Dictionary<string, string>> _Items;
		private readonly List<TextBox> _Edits = new List<TextBox>();

		private FormExAccIn(List<Dictionary<string, string>> items)
		{
			_Items = items;
			Text = "Підсумки реєстру";
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
			foreach (var item in items) {
				table.Controls.Add(new Label { Text = item["caption"], AutoSize = true, Anchor = AnchorStyles.Left });
				var edit = new TextBox { Text = item["val"], Dock = DockStyle.Fill, TextAlign = HorizontalAlignment.Right };
				_Edits.Add(edit);
				table.Controls.Add(edit);
			}
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(table);
			Controls.Add(buttons);
			ClientSize = new Size(520, System.Math.Min(600, 60 + 28 * items.Count));
		}

		/// <summary>Shows the totals; on OK writes the typed values back into the entries and gives true.</summary>
		public static bool CallFormExAccIn(List<Dictionary<string, string>> items)
		{
			using (var form = new FormExAccIn(items)) {
				if (form.ShowDialog() != DialogResult.OK) {
					return false;
				}
				form.Apply();
				return true;
			}
		}

		private void Apply()
		{
			for (int i = 0; i < _Items.Count; i++) {
				_Items[i]["val"] = _Edits[i].Text.Trim();
			}
		}
	}
}

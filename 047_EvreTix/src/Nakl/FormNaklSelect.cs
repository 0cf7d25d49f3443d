using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Nakl
{
	/// <summary>
	/// The invoices' selection (UCNaklSelect, the register's selection tab) in a window of its own, over a register of
	/// its own (not embedded, not fake), as the register's NaklSelect opens it.
	/// </summary>
	public class FormNaklSelect : FormZBase
	{
		public FormNaklSelect()
		{
			Text = "Вибір податкових накладних";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(900, 600);
			var select = new UCNaklSelect(new DocNaklRst(false, false, false)) { Dock = DockStyle.Fill };
			Controls.Add(select);
		}
	}
}

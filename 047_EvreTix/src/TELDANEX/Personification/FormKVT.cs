using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.TELDANEX.Personification
{
	/// <summary>
	/// The window a document's receipt is shown in: the callers add the receipt's control (USKVT), docked to fill
	/// it, and show it as a dialog.
	/// </summary>
	public class FormKVT : FormZBase
	{
		public FormKVT()
		{
			Text = "Квитанція";
			ClientSize = new Size(640, 480);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
		}
	}
}

using System.Windows.Forms;

using ZvitClientInterface;

namespace EvreTix.TELDANEX.Personification
{
	/// <summary>The window that shows a receipt (the receipt's view, USKVT, that the caller docks into it).</summary>
	public class FormKVT : FormZBase
	{
		public FormKVT()
		{
			Text = "Квитанція";
			ClientSize = new System.Drawing.Size(640, 480);
			StartPosition = FormStartPosition.CenterScreen;
		}
	}
}

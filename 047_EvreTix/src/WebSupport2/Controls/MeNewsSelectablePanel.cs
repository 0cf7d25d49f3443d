/*
 * Panel that can take focus: a mouse press focuses it, and the Up and Down arrows reach its key
 * handlers instead of moving focus.
 */
using System.Windows.Forms;

namespace EvreTix.WebSupport2.Controls
{
	public class MeNewsSelectablePanel : Panel
	{
		public MeNewsSelectablePanel() : base()
		{
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			base.OnMouseDown(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			if(keyData == Keys.Up || keyData == Keys.Down)
			{
				return true;
			}

			return base.IsInputKey(keyData);
		}

	}

}

using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.WebChat.Controls
{
	/// <summary>
	/// One message of the support chat as the list shows it: the sender's name over the text, the user's own messages on
	/// the right.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class WebChatMessage : Control
	{
		private readonly Label _Name = new Label { AutoSize = true, Dock = DockStyle.Top };
		private readonly Label _Text = new Label { AutoSize = true, Dock = DockStyle.Top };

		public WebChatMessage(WebChatItem item, Font nameFont, Font textFont, int width)
		{
			ListViewItem = item;
			_Name.Font = nameFont;
			_Text.Font = textFont;
			_Name.Text = item.DisplayName;
			_Text.Text = item.Message;
			_Text.MaximumSize = new Size(width, 0);
			ContentAlignment align = item.IsMyMessage ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
			_Name.TextAlign = _Text.TextAlign = align;
			Controls.Add(_Text);
			Controls.Add(_Name);
			Width = width;
			Height = _Name.PreferredHeight + _Text.GetPreferredSize(new Size(width, 0)).Height + 8;
		}

		/// <summary>The message shown.</summary>
		public WebChatItem ListViewItem { get; }
	}
}

using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.WebChat.Controls
{
	/// <summary>
	/// The messages of the support chat, one under another; the list grows in height with them (its panel scrolls).
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class WebChatListView : Control
	{
		public Font NameFont { get; set; } = new Font("Verdana", 10F, FontStyle.Bold);

		public Font TextFont { get; set; } = new Font("Verdana", 10F);

		/// <summary>The messages shown, in their order.</summary>
		public IEnumerable<WebChatMessage> Messages => Controls.OfType<WebChatMessage>().OrderBy(m => m.Top);

		public void AppendItem(WebChatItem item)
		{
			var message = new WebChatMessage(item, NameFont, TextFont, Width) { Top = Height, Left = 0 };
			message.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(message);
			Height = message.Bottom;
		}

		public void AppendItems(IEnumerable<WebChatItem> items)
		{
			foreach (WebChatItem item in items)
				AppendItem(item);
		}

		public void ClearItems()
		{
			foreach (Control control in Controls.OfType<WebChatMessage>().ToList())
			{
				Controls.Remove(control);
				control.Dispose();
			}
			Height = 0;
		}

		/// <summary>The messages shown, to keep as the chat's history.</summary>
		public List<WebChatItem> GetActualItems()
		{
			return Messages.Select(m => m.ListViewItem).ToList();
		}
	}
}

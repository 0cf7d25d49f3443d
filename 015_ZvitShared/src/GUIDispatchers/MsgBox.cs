using System;
using System.Windows.Forms;
using MELVILIA.Config;

namespace ZvitShared.GUIDispatchers
{
	/// <summary>
	/// The message box of the shared mechanics: shown where a user works; where the code runs without
	/// one (the service's automatic processing), the message goes to the log and no button is taken. A host program
	/// that shows messages on its own window sets Host (the client's MsgBoxClient).
	/// </summary>
	public static class MsgBox
	{
		/// <summary>The host program's message box (text, caption, buttons, icon), when it shows them itself; null: a plain one.</summary>
		public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Host { get; set; }

		public static DialogResult Show(string text)
		{
			return Show(text, null, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, MessageBoxIcon icon)
		{
			return Show(text, null, MessageBoxButtons.OK, icon);
		}

		public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(text, null, buttons, icon);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			if (!Environment.UserInteractive)
			{
				Logger.LogWarning("MsgBox.Show", text);
				return DialogResult.None;
			}
			if (Host != null)
				return Host(text, caption, buttons, icon);
			return MessageBox.Show(text, caption ?? string.Empty, buttons, icon);
		}
	}
}

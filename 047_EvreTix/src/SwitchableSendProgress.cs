using System.Windows.Forms;
using ZvitShared.Mechanics;

namespace EvreTix
{
	/// <summary>
	/// The main window's wait panel that a sending or signing of documents switches from stage to stage (preparing,
	/// signing, sending ...) from its own thread: each text replaces the one shown, an empty text hides it.
	/// </summary>
	public class SwitchableSendProgress : ISwitchableSendProgress
	{
		private object _Wait;

		public void SafeShowWait(string text)
		{
			Form main = Client.Globals.MainForm;
			if (main != null && main.InvokeRequired) {
				main.Invoke(new MethodInvoker(() => Switch(text)));
			} else {
				Switch(text);
			}
		}

		private void Switch(string text)
		{
			var window = Client.Globals.MainWindow;
			if (window == null) {
				return;
			}
			if (_Wait != null) {
				window.HideWait(_Wait);
				_Wait = null;
			}
			if (!string.IsNullOrEmpty(text)) {
				_Wait = window.ShowWait(text);
			}
		}
	}
}

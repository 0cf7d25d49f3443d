using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.CorrespondenceJournal
{
	/// <summary>
	/// A line that tells who last started or stopped the automatic processing, from which machine and when, and when
	/// its next pass is due.
	/// </summary>
	[ToolboxItem(false)]
	public class UCStatusBanner : UserControl
	{
		private readonly Label lblStatus;

		public UCStatusBanner()
		{
			lblStatus = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
			Controls.Add(lblStatus);
			Size = new Size(400, 24);
		}

		/// <summary>Shows the operation's initiator; with none the line is empty.</summary>
		public void Update(OperationInitiator initiator)
		{
			if (initiator == null)
			{
				lblStatus.Text = string.Empty;
				return;
			}
			string text = string.Format("{0}: {1} ({2}), {3:dd.MM.yyyy HH:mm}",
				initiator.State == AutoProcState.Started ? "Запущено" : "Зупинено",
				initiator.UserName, initiator.MachineName, initiator.OperTime);
			if (initiator.State == AutoProcState.Started && initiator.NextStart.HasValue)
				text += string.Format("; наступний запуск {0:HH:mm}", initiator.NextStart.Value);
			lblStatus.Text = text;
		}
	}
}

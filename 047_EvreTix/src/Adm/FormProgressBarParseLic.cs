using System.Windows.Forms;

namespace EvreTix.Adm
{
	/// <summary>
	/// The progress of reading the details of each licence key while FormSelOrgLic fills its list: one step a key.
	/// </summary>
	public class FormProgressBarParseLic : ZvitClientInterface.FormZBase
	{
		private readonly ProgressBar progressBar;

		public FormProgressBarParseLic(int count)
		{
			progressBar = new ProgressBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = count };
			Controls.Add(progressBar);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ControlBox = false;
			Width = 360;
			Height = 80;
		}

		public void UpdateProgress()
		{
			if (progressBar.Value < progressBar.Maximum)
				progressBar.Value++;
		}
	}
}

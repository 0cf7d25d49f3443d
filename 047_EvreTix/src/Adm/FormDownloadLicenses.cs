using System;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitInterface.ExeCryptor;

namespace EvreTix.Adm
{
	/// <summary>
	/// Receives the licence keys of a firm from the licence server (ILicences). The dialog ends with OK and the list in
	/// LicList when the server answered, and with Abort after showing the error when it failed.
	/// </summary>
	public class FormDownloadLicenses : ZvitClientInterface.FormZBase
	{
		private readonly string _edrpou;
		private readonly string _dept;

		public LicList LicList { get; private set; }

		public FormDownloadLicenses(string edrpou, string dept)
		{
			_edrpou = edrpou;
			_dept = dept;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Width = 360;
			Height = 80;
			Load += FormDownloadLicenses_Load;
		}

		private void FormDownloadLicenses_Load(object sender, EventArgs e)
		{
			try
			{
				var licences = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ILicences)) as ILicences;
				LicList = licences.GetLicList(ZvitClientInterface.Client.Globals.UserID, _edrpou, _dept,
					ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C, false, "");
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				ZvitClientInterface.MsgBox.Show(ex.Message, MessageBoxIcon.Error);
				DialogResult = DialogResult.Abort;
			}
		}
	}
}

/*
 * Supplies the control's tool icon resource tables, the grid double-click delegate type, and the
 * handler that changes a certificate key's password. The handler reads the certificate from the
 * grid's active row, asks for the old and new passwords in a dialog, runs the change through the
 * long-process helper, and reports a non-zero result with its error text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using ZvitData;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using Infragistics.Win.UltraWinDock;
using System.Runtime.Remoting.Activation;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;
using DevExpress.XtraEditors.Controls;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
{
	public partial class UCAsignCert : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ICustomToolCaption, IFilterConfigOperator, ICertRefreshCtrl,ZvitInterface.ISubSysFilter
	{
		static Dictionary<string, string> _customRes = new Dictionary<string, string>
		{
			{ "DelCert", "delete_item" },{ "LoadCert", "add_item" },{ "LoadFromInternet", "load_from_internet" },{ "SetFilter", "filter_on" },{ "DelFilter", "filter_off" }
		};
		/// <summary>
		/// Holds the same keys as the table above; only LoadFromInternet maps to a different icon
		/// name.
		/// </summary>
		static Dictionary<string, string> _customRes1C = new Dictionary<string, string>
		{
			{ "DelCert", "delete_item" },{ "LoadCert", "add_item" },{ "LoadFromInternet", "download" },{ "SetFilter", "filter_on" },{ "DelFilter", "filter_off" }
		};

		public delegate void CertGridDblClickHandler(ZvitData.CertDS.CERTIFRow row);

		private void changePswdcomand_Click(object sender, EventArgs e)
		{
			UAExtCertInfo info = (UAExtCertInfo)UaGrid.ActiveRow.ListObject;
			FormSmartIdEnterNewPswd frm = new FormSmartIdEnterNewPswd();
			if (frm.ShowDialog() == DialogResult.OK)
			{
				// These are declared outside the lambda so the return code and error text set
				// inside it can be read once the helper returns.
				int ret = 0;
				string errStr = "";

				Globals.showInfoInLongProcess(() =>
				{
					ret = UniCryptDepository.ChangePassword(Globals.UserID, info.subjectKeyIdentifier, frm.OldPwd, frm.NewPwd);
					errStr = UniCryptDepository.LastErrorStr;
				},Globals.LocalRm.GetString("UAPasswordChange"));
				
				// Zero means success and shows nothing; any other code is formatted into the
				// message together with the last error string.
				if (ret != 0)
				{
					Globals.ShowMessage(
						Globals.LocalRm.GetString("UAPasswordChangeErrorCaption"),
						string.Format(Globals.LocalRm.GetString("UAPasswordChangeErrorText"),ret,errStr)
						, MessageBoxIcon.Error, MessageBoxButtons.OK);
				}
			}
			
		}

	}
}

/*
 * Shows a modal list of certificate rows and reports whether the user chose to delete them all;
 * ShowDialog builds the form, binds the rows to the grid, hides unlisted columns, and returns true
 * only on OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
	public partial class FormDelOldCerts : ZvitClientInterface.FormZBase
	{
		private static string[] VISI_COLS = { "ISNAME", "ISSUERNAME", "DTEND", "EDRPOU", "DRFO" };

		private FormDelOldCerts(List<ZvitData.CertDS.CERTIFRow> certifs)
		{
			InitializeComponent();

			// ініціювати кнопки
			if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.Portal)
			{
				Common.UI.CustomControls.SetButtonsStyle(btCancel);
			}

			ugCert.DataSource = certifs;

			foreach (UltraGridColumn aColumn in ugCert.DisplayLayout.Bands[0].Columns)
			{
				// Keys are upper-cased first, so a column stays visible only if it matches a
				// VISI_COLS entry, whatever the designer set.
				aColumn.Hidden = Array.IndexOf(VISI_COLS, aColumn.Key.ToUpper()) < 0;
			}
		}

		public static bool ShowDialog(List<ZvitData.CertDS.CERTIFRow> certifs)
		{
			using (var frm = new FormDelOldCerts(certifs))
			{
				// The form is disposed after the dialog closes, so only the result escapes.
				return frm.ShowDialog() == DialogResult.OK;
			}
		}
	}
}

/*
 * Maps a numeric proxy authentication index to ProxyAuthType, copies the OCSP and CRL
 * signature-check flags into checkboxes, and handles a change of signature key type. On that
 * change it reloads the check flags for the global key type and, when signer settings already
 * exist, rebuilds them from the current firm's signer certificates and reinitializes the settings
 * control.
 */
using System;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.MessageParsingData;
using ZvitData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

namespace EvreTix {
  public partial class FormCompanyParams : FormZBase {

    #region Private methods
		private ProxyAuthType GetAuthType(int n) {
			switch(n) {
				case 0: { return ProxyAuthType.None; }
        case 1: { return ProxyAuthType.Ntlm; }
        case 2: { return ProxyAuthType.Digest; }
        case 3: { return ProxyAuthType.Basic; }
				// Any index outside 0 to 3, including negatives, falls back to Default.
				default: { return ProxyAuthType.Default; }
			}
		}
    // Загрузка параметров проверки подписи
    private void LoadChkParams(int sighKeyType) {
      SignCheckParams signChkParams;
      MELVILIAEnvironment.GetObject<IDocSignStatus>().LoadChkParams(sighKeyType, out signChkParams);
      cbUseOSCP.Checked = signChkParams.CheckByOCSP;
      cbUseCrl.Checked = signChkParams.CheckByCRL;
    }
		// Обработка событий
    private void cbSighKeyType_SelectedValueChanged(object sender, EventArgs e) {
      LoadChkParams((int)Globals.SignKeyType);
      // Null settings are left null, so only the check flags are refreshed.
      if (signSettData!=null) {        
        ISignSettings signSettingsProv = MELVILIAEnvironment.GetObject<ISignSettings>();
        CertDS.CERTIFDataTable certif = MELVILIAEnvironment.GetObject<ICert>().GetOrgCertReestr(Globals.CurrentFirmEDRPOU, CertAppointment.Signer);
        // The previous settings are replaced, not merged, with signers picked from the certificate
        // table.
        signSettData = signSettingsProv.AutoLoadSigners(certif, Globals.IsCurrFirmJur);
        ucSignSettings.Init(Globals.CurrentFirm, Globals.IsCurrFirmJur, signSettData, null, true);
      }
    }

  #endregion
  }
}

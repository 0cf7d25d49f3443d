/*
 * Prepares a send context for outgoing mail. Init stores the wait object and address type, loads
 * the mail settings and the current firm's organisation row, and sets the SO and encryption flags.
 * It then runs certificate setup and then special-operation setup, returning false as soon as
 * either one fails.
 */
using MELVILIA.Config;

using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.Resource;

namespace EvreTix.Signing;

internal class SendParams2 : ZvitShared.Mechanics.SendContext
{

  public SendParams2() : base(Globals.Ctx)
  {
  }

  public bool Init(object wait, MailAddrType addrType, bool soEnabled,
      bool hideMsgBoxes,
   CertDS.CERTIFRow cert_row)
  {
    var org = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;

    _WaitObject = wait;
    _AddrType = addrType;
    if (Globals.InteropMode != PrgInteropMode.WinService)
      Globals.MainWindow.UpdateWaitCaption(WaitObject, MailResource.WaitConfigSett);
    var mailer = new Mailer(Globals.Ctx);
    MailSettings = mailer.GetMailSettings();
    _HideMsgBoxes = hideMsgBoxes;
    var orgTbl = org.GetOrgInfo(Globals.CurrentFirm, Globals.CurrentFirmEDRPOU);
    // This assumes GetOrgInfo returns at least one row; an empty table makes Rows[0] throw.
    _OrgRow = orgTbl.Rows[0] as OrgDS.ORGRow;
    // For EDS addresses, a non-null, non-zero USESDOMAIL on the organisation forces SO on and
    // overrides the soEnabled argument.
    if (AddrType == MailAddrType.EDS && !OrgRow.IsUSESDOMAILNull() && OrgRow.USESDOMAIL != 0)
      _SoEnabled = true;
    else
      _SoEnabled = soEnabled;
    CryptMail = false;
    if (addrType == MailAddrType.ESTART)
      CryptMail = true;
    if (!InitOrgCert(cert_row)) 
      return false;
    if (!InitSpecOp(true)) 
      return false;
    if (SpecOpUse == SpecOpUse.Required)
      OpIntf = MELVILIAEnvironment.GetObject<ISpecOp>();
    return true;
  }

}

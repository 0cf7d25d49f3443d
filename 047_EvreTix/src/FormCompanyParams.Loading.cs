/*
 * Fills the company-parameters form for the firm in Client.Globals.CurrentFirm when it opens.
 * Values come from global client settings, the firm's ORG row, its mail-server row, the current
 * user's proxy data, and several service-parameter sources. Some change handlers are detached
 * around assignments, and _LockEMailChanged is raised while mail fields load, so that loading does
 * not run edit logic. Other handlers are called directly with null arguments so that dependent
 * controls follow the loaded values. SomethingChanged is cleared only after all values are set,
 * and change tracking is attached after that, so loading itself does not count as an edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;

namespace EvreTix {
  public partial class FormCompanyParams : ZvitClientInterface.FormZBase {
    /// <summary>
    /// Runs as the form's Load handler; every control and field it writes must already exist, and
    /// the password editors and tab flags it reads must be set up by then.
    /// </summary>
    private void FormCompanyParams_Load(
      object sender,
      EventArgs e)
    {
      var workAreaOfScreen= Screen.GetWorkingArea(this);   // визначаємо видиму(чи робочу) частину екрану
      // установка розмірів вікна потрібного сабвіжну
      if (workAreaOfScreen.Height<Height)   // сабвіжн зменшений
      {
        // Shrinks the form to the working area minus 6 pixels, then moves it so its bottom edge
        // sits on the working area's bottom; e.g. a working area 1040 high starting at 0 and a
        // form 1200 high give Height 1034 and Y = 1040 - 1034 = 6, while X stays unchanged.
        Height=workAreaOfScreen.Height-6;
        Location=new Point(Location.X,workAreaOfScreen.Bottom-Size.Height);
      }// if (workAreaOfScreen.Height<Height)

      // The password editors collected here are handed to SetEventsToPwdFields at the very end,
      // after change tracking is reset.
      pwdFields=new List<UltraTextEditor>()
      {
        edPOPPasw,
        edSMTPPasw,
        utEdProxyPwd,
        tbSEVOVVPwd,
        tbxSIURPwd,
        uteNbuApiPwd,
      };

      cbUseOCSP_TSP.Checked=ObjHelper.GetGlobalConfig.UseOcspTsp;
      var orgs=MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IOrg)) as ZvitInterface.IOrg;

      // The handler is detached so that assigning the loaded start date does not run
      // dtpDateBeg_ValueChanged; it is attached again right after.
      dtpDateBeg.ValueChanged-=dtpDateBeg_ValueChanged;
      // an organisation without a start of work (DateTime.MinValue, below the picker's range) shows the one its wizard writes: January 1 of this year
      dtpDateBeg.Value=Client.Globals.WorkDateBeg==DateTime.MinValue ? new DateTime(DateTime.Now.Year,1,1) : Client.Globals.WorkDateBeg;
      dtpDateBeg.ValueChanged+=dtpDateBeg_ValueChanged;

      uceAllowGrpReturn.Checked=Client.Globals.AllowGrpReject;
      uceCanEditSyncPartner.Checked=Client.Globals.LowEDKPriority;
      uneFetchRowCountRNN.Value=Client.Globals.FetchRowCntRNN;
      uChEdSendPartnerIfReg.Checked=Client.Globals.SendPartnerIfReg;

      // Index 1 is picked when sign images are binarized, otherwise index 0.
      uceImgView.SelectedIndex=Client.Globals.BinarizeSignImages ? 1 : 0;
      // The check box shows the inverse of the stored restriction flag.
      uceMergedDocEditAllow.Checked=!Client.Globals.MergedRstRestrictions;

      uceDuplicateArchived.Checked=ObjHelper.GetGlobalConfig.SaveDuplicatesForArchivedNakl;
      // The connection check runs only outside OFFICE interop mode; in OFFICE mode the box is
      // hidden without calling it.
      uceDuplicateArchived.Visible=(Client.Globals.InteropMode!=PrgInteropMode.OFFICE)? EvreTix.ArchiveMngr.UCArchiveMngr.CheckConnection() : false;
      LoadConnectionType();
      LoaduosAdd2Transport();
      cbSdo2.Checked=Client.Globals.UseSdo2;

      // If the firm has no ORG row, the whole block below is skipped and those controls keep their
      // designer values.
      var orgParams=orgs.GetOrgByCode(Client.Globals.CurrentFirm);
      if (orgParams.ORG.Rows.Count!=0)
      {
        var param=orgParams.ORG[0];
        // Each flag below follows one rule: a null or 0 column leaves the box unchecked, and any
        // other value checks it.
        uceRTFPrintStamps.Checked=!param.IsPRINTIMGSIGNNull() && param.PRINTIMGSIGN!=0;
        uceRTFPrintStatuses.Checked=!param.IsPRINTIMGSTAMPNull() && param.PRINTIMGSTAMP!=0;
        ucePartnerName.Checked=!param.IsPRINTNAMEPARTNERNull() && param.PRINTNAMEPARTNER!=0;
        cbMultisend.Checked=!param.IsMULTISENDNull() && param.MULTISEND!=0;
        cbCDOCCNTUSR.Checked=!param.IsCDOCCNTUSRNull() && param.CDOCCNTUSR!=0;
        cbSendToMainOrg.Checked=!param.IsMAINORGSENDNull() && param.MAINORGSEND!=0;

        uceCheckSigner.Checked=!param.IsNNSIGNERCHECKNull() && param.NNSIGNERCHECK!=0;
        uceRTFCheckSigner.Checked=!param.IsRTFSIGNERCHECKNull() && param.RTFSIGNERCHECK!=0;
        uceRROCheckSigner.Checked=!param.IsRROSIGNERCHECKNull() && param.RROSIGNERCHECK!=0;
        cbSignStampStrong.Checked=!param.IsSIGNSTAMPSTRONGNull() && param.SIGNSTAMPSTRONG!=0;

        // Init gets whether AUTOEXPORTPDF is set and its value, or 0 when it is null.
        PdfParams.Init(!param.IsAUTOEXPORTPDFNull(),param.IsAUTOEXPORTPDFNull() ? 0 : param.AUTOEXPORTPDF);
        // The column is read through the indexer, so a null value arrives as DBNull and its
        // ToString gives an empty path.
        PdfParams.PdfExpPath=param["PDFEXPPATH"].ToString();
        // A null or non-positive interval turns timed export off (-1) and export on mail receipt
        // on; e.g. 30 gives interval 30 with on-receipt export off, while 0 gives -1 with it on.
        if(param.IsPDFEXPORTINTERVALNull() || param.PDFEXPORTINTERVAL<=0)
        {
          PdfParams.AutoExportInterval=-1;
          PdfParams.AutoExportOnRcvMail=true;
        }// if(param.IsPDFEXPORTINTERVALNull() || param.PDFEXPORTINTERVAL<=0)
        else
        {
          PdfParams.AutoExportInterval=param.PDFEXPORTINTERVAL;
          PdfParams.AutoExportOnRcvMail=false;
        }// if(param.IsPDFEXPORTINTERVALNull() || param.PDFEXPORTINTERVAL<=0) ... else
        // The change handler is attached only after the PDF values are filled, so these
        // assignments are not reported through it.
        PdfParams.ChangesHandler=Somethingchanged;

        // This runs before the checks below that read cbSendToMainOrg and cbAutoSendKVTToMain.
        MainOrgFlagsFromDB(param);

        // EndUpdate sits in finally so the list leaves update mode even if building the items
        // throws.
        edMainXchgCert.BeginUpdate();
        try
        {
          StringBuilder sb=new StringBuilder();
          // The list is rebuilt with at most two items, the director first and then the chief
          // accountant, each added only when its tax number is non-empty; each item's Tag holds
          // that tax number.
          edMainXchgCert.Items.Clear();
          if(!param.IsLEADINDTAXNull() && !string.IsNullOrEmpty(param.LEADINDTAX))
          {
            // One StringBuilder serves both items, so it is emptied before each one; the name is
            // appended only when present, e.g. tax 123 with name N gives "Директор 123 N".
            sb.Length=0;
            sb.Append("Директор ");
            sb.Append(param.LEADINDTAX);
            if(!param.IsLEADFIONull())
            {
              sb.Append(" ");
              sb.Append(param.LEADFIO);
            }// if(!param.IsLEADFIONull())
            edMainXchgCert.Items.Add(sb.ToString()).Tag=param.LEADINDTAX;
          }// if(!param.IsLEADINDTAXNull() && !string.IsNullOrEmpty(param.LEADINDTAX))
          if(!param.IsCHIEFACCINDTAXNull() && !string.IsNullOrEmpty(param.CHIEFACCINDTAX))
          {
            sb.Length=0;
            sb.Append("Бухгалтер ");
            sb.Append(param.CHIEFACCINDTAX);
            if(!param.IsCHIEFACCFIONull())
            {
              sb.Append(" ");
              sb.Append(param.CHIEFACCFIO);
            }// if(!param.IsCHIEFACCFIONull())
            edMainXchgCert.Items.Add(sb.ToString()).Tag=param.CHIEFACCINDTAX;
          }// if(!param.IsCHIEFACCINDTAXNull() && !string.IsNullOrEmpty(param.CHIEFACCINDTAX))
        }// try
        finally
        {
          edMainXchgCert.EndUpdate();
        }

        // The main-organisation address is loaded only when either sending option is on; otherwise
        // the field and its Tag are cleared.
        if(cbSendToMainOrg.Checked || cbAutoSendKVTToMain.Checked)
        {
          var zMail=MELVILIAEnvironment.GetObject<ZvitInterface.IZMail>();
          if(param.IsMAINORGMAILNull())
          {
            edMainOrgAddr.Clear();
            edMainOrgAddr.Tag=null;
          }// if(param.IsMAINORGMAILNull())
          else
          {
            // The stored column is cast to long for the lookup; only the first returned row is
            // used, its e-mail fills the text and its CODE goes to Tag.
            var rdr=zMail.GetAddrByCode((long)param.MAINORGMAIL);
            if(rdr!=null && rdr.Count>0)
            {
              edMainOrgAddr.Text=rdr[0].IsRCVEMAILNull() ? string.Empty : rdr[0].RCVEMAIL;
              edMainOrgAddr.Tag=rdr[0].CODE;
            }// if(rdr!=null && rdr.Count>0)
            else
            {
              edMainOrgAddr.Clear();
              edMainOrgAddr.Tag=null;
            }// if(rdr!=null && rdr.Count>0) ... else
          }// if(param.IsMAINORGMAILNull()) ... else
        }// if(cbSendToMainOrg.Checked || cbAutoSendKVTToMain.Checked)
        else
        {
          edMainOrgAddr.Clear();
          edMainOrgAddr.Tag=null;
        }// if(cbSendToMainOrg.Checked ... else

        if(cbSendToMainOrg.Checked)
        {
          if(param.IsMAINORGXCHGSERTNull())
          {
            edMainXchgCert.Clear();
            edMainXchgCert.Tag=null;
          }// if(param.IsMAINORGXCHGSERTNull())
          else
          {
            // -1 clears the selection when the stored value matches neither tax number; a director
            // match selects 0, and an accountant match selects the last item, which wins if both
            // match.
            int idx=-1;
            if(!param.IsLEADINDTAXNull() && (param.MAINORGXCHGSERT==param.LEADINDTAX))
            {
              idx=0;
            }// if(param.MAINORGXCHGSERT==param.LEADINDTAX)

            if(!param.IsCHIEFACCINDTAXNull() && (param.MAINORGXCHGSERT==param.CHIEFACCINDTAX))
            {
              idx=edMainXchgCert.Items.Count-1;
            }// if(!param.IsCHIEFACCINDTAXNull() && (param.MAINORGXCHGSERT==param.CHIEFACCINDTAX))
            edMainXchgCert.SelectedIndex=idx;
          }// if(param.IsMAINORGXCHGSERTNull()) ... else
          // A null department clears the box; otherwise ReloadDeptPdr is given the stored value.
          if(param.IsDEPTPDRNull())
          {
            cbDeptPdr.Clear();
            cbDeptPdr.Tag=null;
          }// if(param.IsDEPTPDRNull()) ... else
          else
          {
            ReloadDeptPdr(param.DEPTPDR);
          }// if(param.IsDEPTPDRNull()) ... else
        }// if(cbSendToMainOrg.Checked)
        else
        {
          edMainXchgCert.Clear();
          edMainXchgCert.Tag=null;
          cbDeptPdr.Clear();
          cbDeptPdr.Tag=null;
        }// if(param.cbSendToMainOrg.Checked) ... else
        // The address stays editable when either option is on, but certificate and department need
        // cbSendToMainOrg itself.
        edMainOrgAddr.Enabled=cbSendToMainOrg.Checked || cbAutoSendKVTToMain.Checked;
        edMainXchgCert.Enabled=cbSendToMainOrg.Checked;
        cbDeptPdr.Enabled=cbSendToMainOrg.Checked;
        // The auto-send box copies the Enabled state of cbSendToMainOrg, not its check state.
        cbAutoSendKVTToMain.Enabled=cbSendToMainOrg.Enabled;

        // This flag is inverted: a null or 0 column checks the box.
        cbProcPtaxMessages.Checked=param.IsPROCPTAXNull() || (param.PROCPTAX==0);

        cbUseSdoSync.Checked=ObjHelper.GetSpecOp.GetSdoUseSync(Client.Globals.CurrentFirm);

        // Checked only for a non-null value of at least 1; e.g. 0 or -1 leave it unchecked.
        uChEdUseShortCurrency.Checked=!param.IsUSESHORTCURRENCYNull() && !(param.USESHORTCURRENCY<1);
        uChEdCheckForNewPatches.Checked=Client.Globals.HasUpdaterTimer;

        // The whole && expression is the ternary's condition, so a stored non-zero hide flag
        // unchecks the box and a null or 0 flag checks it; lines below copy both results into the
        // globals during loading.
        uChEdNdsRegLimit.Checked=!param.IsREGLIMITHIDENull() && (param.REGLIMITHIDE!=0)? false : true;
        uChSowExciseSpoiler.Checked=!param.IsEXCISESPOILERHIDENull() && (param.EXCISESPOILERHIDE!=0)? false : true;
        Client.Globals.ShowRegLimit=uChEdNdsRegLimit.Checked;
        Client.Globals.ShowExciseSpoiler=uChSowExciseSpoiler.Checked;
      }// if(orgParams.ORG.Rows.Count!=0)

      // The lock stays raised while mail fields are filled and is dropped in finally even if
      // loading throws.
      _LockEMailChanged=true;
      try
      {
        // Завантаження параметрів серверів пошти
        var emailParams=(MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IZMail)) as ZvitInterface.IZMail).GetMailSettings(Client.Globals.CurrentFirm);
        ZvitData.MailAddrBookDS.MAILSERVERSRow mailRow;
        // When the firm has no mail settings, a new row with CODE 0 is added to the table, so
        // mailRowS always refers to a row.
        if(emailParams.Rows.Count==0)
        {
          mailRow=emailParams.NewRow() as ZvitData.MailAddrBookDS.MAILSERVERSRow;
          mailRow.CODE=0;
          emailParams.Rows.Add(mailRow);
        }// if(emailParams.Rows.Count==0)
        else
        {
          mailRow=emailParams.Rows[0] as ZvitData.MailAddrBookDS.MAILSERVERSRow;
        }// if(emailParams.Rows.Count==0) ... else

        // A null or 0 protocol selects index 0 and any other value selects index 1; the check near
        // the end compares the selected text with "POP3".
        cbProto.SelectedIndex=mailRow.IsPROTONull() || mailRow.PROTO==0 ? 0 : 1;
        edPOPSrv.Text=mailRow.IsPOP3_SERVERNull() ? string.Empty : mailRow.POP3_SERVER;
        edPOPLogin.Text=mailRow.IsPOP3_LOGINNull() ? string.Empty : mailRow.POP3_LOGIN;
        // Stored passwords are passed through XOREncoding.Decode with a key for each protocol
        // before being shown.
        edPOPPasw.Text=mailRow.IsPOP3_PASSNull() ? string.Empty : ZvitInterface.Utl.XOREncoding.Decode(mailRow.POP3_PASS,"<POP3_PASSWORD_KEY>");
        cbPOPssl.Checked=(!mailRow.IsPOP3_SSLNull()) && (mailRow.POP3_SSL!=0);
        cbPOPAuth.Checked=(!mailRow.IsPOP3_AUTHNull()) && (mailRow.POP3_AUTH!=0);
        // A missing port falls back to 110 here and 25 for SMTP below.
        edPOPPort.Value=mailRow.IsPOP3_PORTNull() ? 110 : mailRow.POP3_PORT;

        edSMTPSrv.Text=mailRow.IsSMTP_SERVERNull() ? string.Empty : mailRow.SMTP_SERVER;
        edSMTPLogin.Text=mailRow.IsSMTP_LOGINNull() ? string.Empty : mailRow.SMTP_LOGIN;
        edSMTPPasw.Text=mailRow.IsSMTP_PASSNull() ? string.Empty : ZvitInterface.Utl.XOREncoding.Decode(mailRow.SMTP_PASS,"<SMTP_PASSWORD_KEY>");
        cbSMTPssl.Checked=(!mailRow.IsSMTP_SSLNull()) && (mailRow.SMTP_SSL!=0);
        cbSMTPAuth.Checked=(!mailRow.IsSMTP_AUTHNull()) && (mailRow.SMTP_AUTH != 0);
        edSMTPPort.Value=mailRow.IsSMTP_PORTNull() ? 25 : mailRow.SMTP_PORT;
        edEMail.Text=mailRow.IsEMAILNull() ? string.Empty : mailRow.EMAIL;

        // Detaching the Before-change handler lets the stored value be set without running
        // cbClearMBox_BeforeCheckStateChanged.
        cbClearMBox.BeforeCheckStateChanged -= cbClearMBox_BeforeCheckStateChanged;
        cbClearMBox.Checked=!mailRow.IsCLEARMBOXNull() && (mailRow.CLEARMBOX!=0);
        cbClearMBox.BeforeCheckStateChanged += cbClearMBox_BeforeCheckStateChanged;

        // These two application flags need a value above 0, unlike the != 0 tests on other flags.
        useAzureApp.Checked=(!mailRow.IsOWN_APPLICATIONNull()) && (mailRow.OWN_APPLICATION>0);
        AzureAppId_Ute.Text=mailRow.IsAPPLICATION_IDNull() ? string.Empty : mailRow.APPLICATION_ID;
        AzureTenantId_Ute.Text=mailRow.IsTENANT_IDNull() ? string.Empty : mailRow.TENANT_ID;
        // Enabled states come from the UseAzureApp and UseGoogleApp properties, read after the
        // check boxes are filled.
        AzureAppId_Ute.Enabled=UseAzureApp;
        AzureTenantId_Ute.Enabled=UseAzureApp;

        useGoogleCloudApp.Checked=(!mailRow.IsOWN_GOOGLE_APPLICATIONNull()) && (mailRow.OWN_GOOGLE_APPLICATION>0);
        GoogleClientId_Ute.Text=mailRow.IsCLIENT_IDNull() ? string.Empty : mailRow.CLIENT_ID;
        GoogleClientSecret_Ute.Text=mailRow.IsCLIENT_SECRETNull() ? string.Empty : mailRow.CLIENT_SECRET;
        GoogleClientId_Ute.Enabled=UseGoogleApp;
        GoogleClientSecret_Ute.Enabled=UseGoogleApp;

        ceOAuth2.Checked=(!mailRow.IsOAUTHNull()) && (mailRow.OAUTH!=0);

        // The row is kept in mailRowS, together with the CODE 0 row created above when there were
        // no settings.
        this.mailRowS=mailRow;
      }// try
      finally
      {
        _LockEMailChanged=false;
      }

      uCheckEditorPrintDokRek.Checked=Client.Globals.PrintDocRek;
      uChEdCheckUsrLoginProcess.Checked=Client.Globals.СheckUsrLoginProcess;
      uceFillSigner.Checked=Client.Globals.FillSigner;
      ugrpFillSigners.Enabled=uceFillSigner.Checked;
      urbPrintQRcode.Checked=Client.Globals.ShowSigner;

      // Without SpecOP the tab is removed from the tab control and from the navigation list;
      // IndexOf gives -1 when the list has no such item, which the guard skips.
      if(!Client.Globals.UseSpecOP)
      {
        ultraTabCtrlNotify.Tabs.Remove(ultraTabCtrlNotify.Tabs[TAB_SPECOP]);
        var idx=lvNav.Items.IndexOf(TAB_SPECOP);
        if(idx>=0)
        {
          lvNav.Items.RemoveAt(idx);
        }// if(idx>=0)
      }// if(!ZvitClientInterface.Client.Globals.UseSpecOP)

      var usr=ObjHelper.GetUser;
      var isAdmin=usr.CheckUserAdministrator(Client.Globals.UserID);

      // Only an administrator may change the login-process check.
      uChEdCheckUsrLoginProcess.Enabled=isAdmin;

      cbSaveBackup.Checked=Client.Globals.NeedSaveBackup;
      uTEdDstDir.Text=Client.Globals.BackupDir;

      cbShowNewReps.Checked=Client.Globals.ShowNewRepsInRst;
      cbShowChildInPacks.Checked=Client.Globals.ShowChildInPacks;

      // With no user row the proxy globals keep their earlier values and only fill the controls
      // below.
      var dt=MELVILIAEnvironment.GetObject<ZvitInterface.IUser>().GetUserData(((int)Client.Globals.UserID));
      if(dt.Count>0)
      {
        var drUsr=dt[0];
        // A null or empty URL column is stored as null, not as an empty string.
        Client.Globals.ProxyUrl=drUsr["PXURL"].ToString(); if(Client.Globals.ProxyUrl==string.Empty) { Client.Globals.ProxyUrl=null; }
        // Without a stored PX mode the mode is taken from the URL: a URL gives USE_PROXY and none
        // gives NO_PROXY.
        if(drUsr.IsNull("PX"))
        {
          Client.Globals.UseProxy=string.IsNullOrEmpty(Client.Globals.ProxyUrl) ? ProxyUsageVariant.NO_PROXY : ProxyUsageVariant.USE_PROXY;
        }//if(drUsr.IsNull("PX"))
        else
        {
          Client.Globals.UseProxy=(ProxyUsageVariant)Convert.ToInt16(drUsr["PX"]);
        }//if(drUsr.IsNull("PX")) ... else
        // Null columns become empty strings through ToString on DBNull.
        Client.Globals.ProxyLogin=drUsr["PXLOGIN"].ToString();
        Client.Globals.ProxyPwd=drUsr["PXPWD"].ToString();
        Client.Globals.ProxyDomain=drUsr["PXDOMAIN"].ToString();
        // A null SPLITLOGIN counts as true; a null SHOWALLEVENTS below counts as false.
        Client.Globals.IsSplitLogin=drUsr.IsNull("SPLITLOGIN") || Convert.ToBoolean(drUsr["SPLITLOGIN"]);
        Client.Globals.ShowAllUsersEventsInJournal=!drUsr.IsNull("SHOWALLEVENTS") && Convert.ToInt16(drUsr["SHOWALLEVENTS"])!=0;
      }// if(dt.Count>0)

      utEdProxyLogin.Text=Client.Globals.ProxyLogin;
      utEdProxyPwd.Text=Client.Globals.ProxyPwd;
      uceBreakDomain.Checked=Client.Globals.IsSplitLogin;
      uteDomainName.Text=Client.Globals.ProxyDomain;
      // PA_AUTO maps to list index 4; every other auth type uses its numeric value as the index.
      if(Client.Globals.ProxyAuthType==ProxyAuthType.PA_AUTO)
      {
        uceA10nSettings.SelectedIndex=4;
      }// if(ZvitClientInterface.Client.Globals.ProxyAuthType==ZvitInterface.ProxyAuthType.PA_AUTO)
      else
      {
        uceA10nSettings.SelectedIndex=(short)Client.Globals.ProxyAuthType;
      }// if(ZvitClientInterface.Client.Globals.ProxyAuthType==ZvitInterface.ProxyAuthType.PA_AUTO) ... else

      if(!String.IsNullOrEmpty(Client.Globals.ProxyUrl))
      {
        Uri uri;
        if(!Uri.TryCreate(Client.Globals.ProxyUrl,UriKind.Absolute,out uri))
        {
          MELVILIA.Config.Logger.LogError("FormCompanyParams",$"Неправильна адреса проксі сервера \"{Client.Globals.ProxyUrl}\"");
          utEdProxyUrl.Text=string.Empty;
        }// if(!Uri.TryCreate(ZvitClientInterface.Client.Globals.ProxyUrl, UriKind.Absolute, out uri))
        else
        {
          utEdProxyUrl.Text=uri.Host;
          unEdProxyPort.Value=uri.Port;
        }// if(!Uri.TryCreate(ZvitClientInterface.Client.Globals.ProxyUrl, UriKind.Absolute, out uri)) ... else
      }// if(!String.IsNullOrEmpty(ZvitClientInterface.Client.Globals.ProxyUrl))
      else
      {
        utEdProxyUrl.Text=string.Empty;
      }// if(!String.IsNullOrEmpty(ZvitClientInterface.Client.Globals.ProxyUrl)) ... else
      uceSavePwd.Checked=Client.Globals.SaveSignKeyPwd;

      // Authorization is shown as on whenever a proxy login is stored.
      chkEdAuthorization.Checked=!string.IsNullOrEmpty(Client.Globals.ProxyLogin);
      // The proxy-usage handler is run once directly before its value is assigned, and the
      // authorization handler then brings its dependent controls into line.
      uosProxyUsage_ValueChanged(null,null);
      uosProxyUsage.Value=(int)Client.Globals.UseProxy;
      chkEdAuthorization_CheckedChanged(null,null);

      var cParams=MELVILIAEnvironment.GetObject<ZvitInterface.ICorpParams>().Params;
      cbCorpAutoCreateAbsentOrg.Checked=cParams.AutoCreateAbsentOrg;
      // The stored enum values are used directly as list indexes.
      cbCorpDuplReps.SelectedIndex=(int)cParams.DuplReps;
      cbCorpSendKvt2.SelectedIndex=(int)cParams.SendKvt2;
      cbCorpUpdateOrgs.Checked=cParams.UpdateOrgs;

      var signSettBLL=MELVILIAEnvironment.GetObject<ZvitInterface.ISignSettings>();
      signSettData=signSettBLL.GetAllSettings(Client.Globals.CurrentFirm);
      // The loaded settings are kept in signSettData and passed to the sign-settings control for
      // the current firm.
      ucSignSettings.Init(Client.Globals.CurrentFirm,Client.Globals.IsCurrFirmJur,signSettData,null,true);

      // This object's CanRunModule decides below whether SIUR autoload and NBU access are allowed.
      var config=MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();

      // SIUR
      var dt1=orgs.GetOrgSIURPrm(Client.Globals.CurrentFirm,calledFromFrm: false);
      // Each SIUR column is copied only when it is not DBNull; a null column leaves its control as
      // it was.
      if(dt1!=null && dt1.Rows!=null && dt1.Rows.Count>0)
      {
        var row=dt1.Rows[0];
        if(row["ISUSESIUR"].GetType().Name!="DBNull") { btChIsUseSIUR.Checked=(Convert.ToInt16(row["ISUSESIUR"])>0); }
        if(row["ADRRSRW"].GetType().Name!="DBNull") { tbxSIURIpAddr.Text=row["ADRRSRW"].ToString(); }
        // The port goes through its string form, with "0" handled apart from the integer
        // conversion.
        if(row["PORT"].GetType().Name!="DBNull") { tbxSIURPort.Value=(row["PORT"].ToString()=="0") ? 0 : Convert.ToInt32(row["PORT"].ToString()); }
        if(row["LOGIN"].GetType().Name!="DBNull") { tbxSIURLogin.Text=row["LOGIN"].ToString(); }
        if(row["PWD"].GetType().Name!="DBNull") { tbxSIURPwd.Text=row["PWD"].ToString(); }
        if(row["ISAUTOLOAD"].GetType().Name!="DBNull")
        {
          // Autoload is shown as on only when CanRunModule allows SIUR and demo mode is off;
          // otherwise it is off whatever is stored, and the handler is detached meanwhile.
          chbtAutoGetSIURPrmTime.CheckedChanged-=chbtAutoGetSIURPrmTime_CheckedChanged;
          chbtAutoGetSIURPrmTime.Checked=config.CanRunModule(Client.Globals.CurrentFirm,SubSystems.SIUR)
            && !Client.Globals.DemoMode
            ?
            Convert.ToBoolean(row["ISAUTOLOAD"])
            : false;
          chbtAutoGetSIURPrmTime.CheckedChanged+=chbtAutoGetSIURPrmTime_CheckedChanged;
        }
        if(row["LOADTIME"].GetType().Name!="DBNull")
        {
          tmspAutoGetSIURPrmTime.Value=Convert.ToDateTime(row["LOADTIME"]);
        }
      }// if(dt1!=null && dt1.Rows!=null && dt1.Rows.Count>0)

      // The SIUR state is refreshed only after all SIUR values are in place.
      SetBtChIsUseSIURState();
      btReFillAllSIURTable.Visible=Client.Globals.InZvit;
      // Сервіс відправки звітності через оператора ЕЗ
      SEVOVVPrm=orgs.GetOrgSEVOVVPrm(Client.Globals.CurrentFirm);
      // A null result leaves the login, password and check box as they were.
      if(SEVOVVPrm!=null)
      {
        tbSEVOVVLogin.Text=SEVOVVPrm.Login;
        tbSEVOVVPwd.Text=SEVOVVPrm.Passw;
        uceUseSevOvv.Checked=SEVOVVPrm.EnablePrm>0;
      }// if(SEVOVVPrm!=null)

      // The result is kept in canNBURport; when false the NBU parameters are not read and their
      // editors and test button are disabled.
      canNBURport=(!Client.Globals.DemoMode)
        && config.CanRunModule(Client.Globals.CurrentFirm,SubSystems.NBUREP);
      if(canNBURport)
      {
        NBUPrm=ObjHelper.NBUStat.GetOrgNBUPrm(Client.Globals.CurrentFirm);
        if(NBUPrm!=null)
        {
          uteNbuApiLogin.Text=NBUPrm.Login;
          uteNbuApiPwd.Text=NBUPrm.Pwd;
        }// if(NBUPrm!=null)
      }// if(canNBURport)
      else {
        uteNbuApiLogin.Enabled=false;
        uteNbuApiPwd.Enabled=false;
        ubNbuApiTest.Enabled=false; }

      // The sign key type is cast to int for LoadChkParams.
      LoadChkParams((int)Client.Globals.SignKeyType);

      // Only the first true flag opens its tab, checked in the order document flow, proxy,
      // signing, common; with none set no tab is activated.
      if(showOnSDOTAB) { ActivatelvNavTab(TAB_DOCFLOW); } else
      if(showProxyTab) { ActivatelvNavTab(TAB_PROXY); } else
      if(showSigningTab) { ActivatelvNavTab(TAB_SIGNING); } else
      if(showCommonsTab) { ActivatelvNavTab(TAB_COMMON); }

      ucheEnableBackUp.Checked=BackConf.EnableChoose;
      utePathToBackUps.Text=BackConf.BackupDir;
      byte onlyFiles=BackConf.StoreOnlyOfFiles;
      // Store-only is checked when backups are enabled and a positive file count is stored.
      ucheStorBackUps.Checked=(ucheEnableBackUp.Checked && onlyFiles>0);
      // The count is copied only when it lies inside the editor's range; e.g. with a range of 1 to
      // 10 a stored 15 keeps the box checked but leaves the editor's value unchanged.
      if((ucheStorBackUps.Checked) && (onlyFiles>=Convert.ToByte(uneCountStor.MinValue)) && (onlyFiles<=Convert.ToByte(uneCountStor.MaxValue)))
      {
        uneCountStor.Value=BackConf.StoreOnlyOfFiles;
      }// if((ucheStorBackUps.Checked) && (onlyFiles>=Convert.ToByte(uneCountStor.MinValue)) && (onlyFiles<=Convert.ToByte(uneCountStor.MaxValue)))

      // Both page-number flags come back through out parameters, and the handler then syncs the
      // controls that depend on them.
      ObjHelper.GetUser.GetPrintPageNumsSettings(Client.Globals.UserID,out bool printPages,out bool printFirst);
      ucbPrintFirstPageNum.Checked=printFirst;
      ucePrintNumberPageRNN.Checked=printPages;
      ucePrintNumberPageRNN_CheckedChanged(null,null);

      // The data filter is set on the ENABLED column before the auto-number table is bound below.
      ugAutoNum.DisplayLayout.Bands[0].Columns["ENABLED"].Editor.DataFilter=new NumBoolDataFilter();

      // A new dataset takes a merged copy of the firm's auto-number parameters, and the
      // period-type handler is attached only after binding.
      _RTFDocSett=new ZvitData.RTFDocDS();
      _RTFDocSett.RDAUTONUM.Merge(ObjHelper.GetRTFs.GetAutoNumParams(Client.Globals.CurrentFirm));
      bsAutoNum.DataSource=_RTFDocSett.RDAUTONUM;
      cbPerType.ValueChanged+=cbPerType_ValueChanged;
      // Save and Accept both start disabled once loading ends.
      sbSave.Enabled=false;
      sbAccept.Enabled=false;

      // загрузка номера документа в передвіряємої накладної
      naklParamsDS.NAKL_DEFAULTS.Merge(ObjHelper.GetNakl.GetNaklDefaultsTables(Client.Globals.CurrentFirm));
      // These handlers are called directly so their dependent controls follow the loaded values.
      ucForAdd_CheckedChanged(null,null);
      ucForPN_CheckedChanged(null,null);
      uosUseSignCheck_ValueChanged(null,null);
      uosUseSignCheckAdd2_ValueChanged(null,null);

      // The e-mail handler runs once when POP3 is selected and the server name, compared in upper
      // case, contains the literal checked here.
      if(cbProto.SelectedItem.DisplayText=="POP3" && (edPOPSrv.Text.ToUpper().Contains("UKR.NET")))
      {
        edEMail_TextChanged(null,null);
      }

      LoadLogLevel();
      // The flag is cleared before AddEvent and the password events are attached, so changes made
      // during loading are not counted as edits.
      SomethingChanged=false;
      AddEvent();
      SetEventsToPwdFields(pwdFields);

      // The view of the system parameters is logged as an EV_VIEW event.
      Client.Globals.CurrentEvent(ZvitInterface.LogEnum.EV_VIEW,"Параметри системи");
    }// private void FormCompanyParams_Load
  }
}

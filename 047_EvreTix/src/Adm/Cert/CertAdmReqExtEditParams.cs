/*
 * Drives the editor for a certificate request under administrator review: it reports which actions
 * are still open, carries out accept, reject and comment actions, serves attached files and
 * journal rows, and highlights form fields that disagree with the signer's certificate. Every
 * server exchange takes the same route. An ICertAdm request buffer is encrypted for _ServerCert
 * with UniCryptWrapper.CryptEncrypt, sent through InvokeServer, decrypted with the stored
 * transport key and parsed by CertAdmHelper.DocFromResp. Accept and reject also sign the request
 * body or the rejection text, with a key chosen by SelectSignerCert or taken from ActionParams in
 * AcceptReject. The signer certificate is compared with the document once, on the first field
 * paint, and that fills a sorted list of differing field names.
 */
using DevExpress.XtraEditors;
using MELVILIA.Config;
using ICSharpCode.SharpZipLib.BZip2;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Doc;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Cert;
using ZvitInterface.Doc;
using ZvitInterface.UniCrypt;
using ZvitShared.Helpers;
using DocSigner = EvreTix.Doc.DocSigner;

namespace EvreTix.Adm.Cert
{
  /// <summary>
  /// Holds one request's state for the editor. The transport certificate, key and password passed
  /// in are used for every encrypted exchange, separately from any signing key.
  /// </summary>
  class CertAdmReqExtEditParams : DocEditParams
  {
    /// <summary>
    /// Administrator inspection status codes: 0 means no decision yet, 1 approval and 2 rejection.
    /// These match the captions built in OnGetActionText and the status sent by MakeSaveRplReq.
    /// </summary>
    private const int SttInspNo = 0;
    private const int SttInspOk = 1;
    private const int SttInspDel = 2;
    /// <summary>
    /// Gateway status codes, read the same way as the inspection codes. This class only shows them
    /// in captions and never sends them.
    /// </summary>
    private const int SttGateNo = 0;
    private const int SttGateOk = 1;
    private const int SttGateDel = 2;

    private long _RId;
    private long? _IJCode;
    private int _SttInsp;
    private int _SttGate;
    private DateTime _ImpDate;
    private List<string> _Files;
    /// <summary>
    /// Request body that is signed as-is when the request is accepted.
    /// </summary>
    private byte[] _Body;
    /// <summary>
    /// _Kvt and _Notarized are only served as card journal rows, with codes 2 and 1.
    /// </summary>
    private byte[] _Kvt;
    private byte[] _Notarized;
    /// <summary>
    /// _CertBuffer, _CertSKeyBuffer and _CertSKeyPwd form the transport key that encrypts requests
    /// and decrypts replies. _ServerCert is the request recipient and the fallback sender
    /// certificate when a reply carries none.
    /// </summary>
    private byte[] _CertBuffer;
    private byte[] _CertSKeyBuffer;
    private byte[] _ServerCert;
    private string _CertSKeyPwd;
    /// <summary>
    /// When this is null, no comparison is made and no field is highlighted.
    /// </summary>
    private UAExtCertInfo? _SignerCert;
    /// <summary>
    /// Set at the start of the first comparison, so CompareSignerCert runs at most once per
    /// instance.
    /// </summary>
    private Boolean _CertCompared;
    /// <summary>
    /// Kept sorted by CompareSignerCert because OnBackFieldPaint looks names up with BinarySearch.
    /// </summary>
    private List<string> _ChangedFields;

    public DateTime ImpDate { get { return _ImpDate; } }
    public List<string> Files { get { return _Files; } }
    /// <summary>
    /// The error tab is always hidden. Assignments still reach the base, though this getter ignores
    /// them.
    /// </summary>
    public override bool EnableErrorTab { get => false ; set => base.EnableErrorTab = value; }
    public override bool ShowNotesTab { get => false ; }
    public override bool ShowPropsTab { get => false ; }
    public override bool ShowAttachmentsTab { get => true ; }

    /// <summary>
    /// _CertCompared starts false so that the first field paint triggers the signer comparison, and
    /// the changed-field list starts empty.
    /// </summary>
    public CertAdmReqExtEditParams(long rid, long? ijCode, int sttInsp, int sttGate, DateTime impDate,
      byte[] certBuffer, byte[] certSKeyBuffer, byte[] serverCert, string certSKeyPwd, List<string> files, byte[] body, byte[] notarized, byte[] kvt, UAExtCertInfo? signerCert)
    {
      _RId = rid;
      _IJCode = ijCode;
      _SttInsp = sttInsp;
      _SttGate = sttGate;
      _ImpDate = impDate;
      _Files = files;
      _Body = body;
      _Notarized = notarized;
      _Kvt = kvt;
      _CertBuffer = certBuffer;
      _CertSKeyBuffer = certSKeyBuffer;
      _ServerCert = serverCert;
      _CertSKeyPwd = certSKeyPwd;
      _SignerCert = signerCert;
      _CertCompared = false;
      _ChangedFields = new List<string>();
    }

    /// <summary>
    /// Picks one of three texts from the two statuses. Example: _SttInsp 2 with _SttGate 1 gives
    /// caption lines for administrator rejection and gateway approval, and no actions. _SttInsp 1
    /// with _SttGate 0 adds a line saying the gateway has not processed the request yet. _SttInsp 0
    /// lists accept, reject and comment, whatever _SttGate holds.
    /// </summary>
    public override void OnGetActionText(ZvitInterface.ZDocumentImplData doc, GetActionTextEventArgs e)
    {
      e.Performed = true;
      e.CaptionText = String.Empty;
      e.Text = String.Empty;
      if (_SttInsp != SttInspNo && _SttGate != SttGateNo)
      {
        e.Text = "Наступні дії відсутні";
        // Status values other than 1 or 2 add no caption line.
        switch (_SttInsp)
        {
          case SttInspOk:
            e.CaptionText += "Погоджено адміністратором" + DocEditAction.BR;
            break;
          case SttInspDel:
            e.CaptionText += "Відхилено адміністратором" + DocEditAction.BR;
            break;
        }
        switch (_SttGate)
        {
          case SttGateOk:
            e.CaptionText += "Погоджено шлюзом" + DocEditAction.BR;
            return;
          case SttGateDel:
            e.CaptionText += "Відхилено шлюзом" + DocEditAction.BR;
            return;
        }
        return;
      }
      if (_SttInsp != SttInspNo)
      {
        e.Text = "Наступні дії відсутні";
        switch (_SttInsp)
        {
          case SttInspOk:
            e.CaptionText += "Погоджено адміністратором" + DocEditAction.BR;
            break;
          case SttInspDel:
            e.CaptionText += "Відхилено адміністратором" + DocEditAction.BR;
            break;
        }
        e.CaptionText += "Документ очікує обробки шлюзом" + DocEditAction.BR;
        return;
      }
      e.CaptionText = "Документ очікує обробки";
      e.Text = DocEditAction.DOT + CertReqDocEditAction.AcceptReq + DocEditAction.BR +
               DocEditAction.DOT + CertReqDocEditAction.RejectReq + DocEditAction.BR +
               DocEditAction.DOT + DocEditAction.LeaveComment + DocEditAction.BR;
    }

    /// <summary>
    /// Handles the Accept, Reject and Comment action names; any other name only marks the event
    /// performed. Accept and reject share the steps after the switch, while Comment finishes inside
    /// its own case.
    /// </summary>
    public override void OnAction(ZvitInterface.ZDocumentImplData doc, ActionEventArgs ea)
    {
      bool accepted = ea.Name == "Accept";
      byte[] buffer;
      byte[] signature;
      byte[] certSrv = null;
      byte[] certBuffer;
      byte[] sKeyBuffer;
      string sKeyPwd;
      string certName;
      int resCrc;
      ICertAdm admCert = MELVILIAEnvironment.GetObject<ICertAdm>();

      ea.Performed = true;
      // ReloadDocProps stays false. On success the document tab is closed instead.
      ea.ReloadDocProps = false;
      switch (ea.Name)
      {
        case "Accept":
        case "Reject":
          if (accepted)
            buffer = _Body;
          else
          {
            // Rejection needs a reason, and cancelling the dialog ends the action before any key
            // is chosen.
            using (FormInput fi = FormInput.RunArm(Properties.Resources.AnswerText))
            {
              if (fi.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK)
                return;
              // The reason gets a fixed rejection header and is encoded in Windows-1251, the same
              // code page AcceptReject uses for ap.Message.
              buffer = Encoding.GetEncoding(1251).GetBytes("ДОКУМЕНТ ВІДХИЛЕНО\r\n\r" + fi.GetText);
            }
          }
          break;
        case "Comment":
          string comment;
          using (FormInput fi = FormInput.RunArmComment(Properties.Resources.CommentText))
          {
            if (fi.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK)
              return;
            comment = fi.GetText ?? String.Empty;
          }
          // Here the chosen certificate only supplies the signer name put into the comment
          // request. The request itself is encrypted with the stored transport key.
          if (!SelectSignerCert(out certBuffer, out sKeyBuffer, out sKeyPwd, out certName))
            return;
          buffer = admCert.AddARCommentReq(_RId, comment, certName);
          int resCrcAC = UniCryptWrapper.CryptEncrypt(buffer, out signature, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
          if (resCrcAC != 0)
          {
            MsgBox.Show("Помилка шифрування запиту: " + resCrcAC.ToString());
            return;
          }
          // For a comment, only a thrown exception is reported; the reply buffer is not decrypted
          // or parsed.
          try
          {
            buffer = admCert.InvokeServer(Globals.UserID, signature);
          }
          catch (Exception exc)
          {
            MsgBox.Show("Помилка виклику сервера: " + exc.Message);
          }
          return;
        default:
          return;
      }
      // Signing uses the key picked here, not the transport key, so the server receives the
      // administrator's own signature over the body or the rejection text.
      if (!SelectSignerCert(out certBuffer, out sKeyBuffer, out sKeyPwd, out certName))
        return;
      resCrc = UniCryptWrapper.MakeSign(buffer, out signature, sKeyBuffer, certBuffer, sKeyPwd, Globals.InteropMode);
      if (resCrc != 0)
      {
        MsgBox.Show("Помилка підписання: " + resCrc.ToString());
        return;
      }
      // The signature, the decision code (1 for accept, 2 for reject) and the signer name are
      // packed into the save request.
      buffer = admCert.MakeSaveRplReq(_RId, accepted ? SttInspOk : SttInspDel, signature, certName);
      // The variable signature is reused. It now holds the encrypted request, and after
      // CryptDecrypt it holds the plain reply.
      resCrc = UniCryptWrapper.CryptEncrypt(buffer, out signature, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
      if (resCrc != 0)
      {
        MsgBox.Show("Помилка шифрування запиту: " + resCrc.ToString());
        return;
      }
      try
      {
        buffer = admCert.InvokeServer(Globals.UserID, signature);
      }
      catch (Exception exc)
      {
        MsgBox.Show("Помилка виклику сервера: " + exc.Message);
        return;
      }
      // A reply of the crypt type carries the sender's certificate, which GetCryptCert extracts
      // for decryption. Any other reply type is decrypted against _ServerCert.
      if (UniCryptWrapper.Buffer_GetType(buffer) == VALRERELBuffType.Crypt)
      {
        resCrc = UniCryptWrapper.GetCryptCert(ref buffer, ref certSrv);
        if (resCrc != 0)
        {
          MsgBox.Show("Помилка розбору відповіді, помилка отримання сертифікату шифрування: " + resCrc.ToString());
          return;
        }
      }
      else
        certSrv = _ServerCert;
      resCrc = UniCryptWrapper.CryptDecrypt(buffer, ref signature, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd, certSrv);
      if (resCrc != 0)
      {
        MsgBox.Show("Помилка розшифрування відповіді: " + resCrc.ToString());
        return;
      }
      string msg;
      // The success test below checks the result of DocFromResp, so msg is shown only when the
      // reply could not be parsed as a successful answer.
      if (CertAdmHelper.DocFromResp(signature, out msg) == null)
      {
        MsgBox.Show(msg);
        return;
      }
      // Only a successfully parsed reply reaches this point, and the tab showing this request is
      // then closed.
      MsgBox.Show("Заявку передано для подальшої обробки");
      CloseCurrentDocument();
    }
    /// <summary>
    /// Hides every listed toolbar button that exists and disables export, so toolbar editing,
    /// signing and import commands are not offered for this request.
    /// </summary>
    public override void OnUpdateMenu(IUCDocEdit ucDocEdit, EventArgs e)
    {
      ButtonTool tool;
      IMainWindow mainForm = Globals.MainWindow;
      string[] itemNames = new string[] { "add", "edit", "del",
          "add_rec", "edit_rec", "del_rec", "groupby_action",
          "find", "save", "check_doc", "filter_on",
          "sort_rec", "copy_rec", "refresh_sysfld", "recalc_doc",
          "copy", "sign_reestr", "sign_reestr2", "recalc_doc",
          "autocalc_doc", "copy", "import",
          "save_crypt_doc", "set_sign_reestr", "send_to_1C"
        };
      foreach (string itemName in itemNames)
      {
        tool = mainForm.GetButtonToolByName(itemName);
        if (tool != null)
          tool.SharedProps.Visible = false;
      }
      tool = mainForm.GetButtonToolByName("export");
      tool.SharedProps.Enabled = false;
    }

    /// <summary>
    /// Denies the two signing-related settings. Other types, and events with no SettingsType, leave
    /// CanAccess as the caller set it.
    /// </summary>
    public override void OnAccessSettingCheck(IUCDocEdit ucDocEdit, AccessSettingsEventArgs e)
    {
      if (e.SettingsType.HasValue)
      {
        switch (e.SettingsType.Value)
        {
          case SettingsType.VALRERELSigns:
          case SettingsType.IsVALRERELCertReqOffice:
            e.CanAccess = false;
            return;
          default: return;
        }
      }
    }
    /// <summary>
    /// Builds the journal from scratch on each call. Row code 1 carries _Notarized and appears only
    /// when that array exists and the administrator rejected the request. Row code 2 carries _Kvt
    /// whenever it exists. Example: _SttInsp 1 with both arrays set yields only row 2.
    /// </summary>
    public override void OnUpdateCardJournal(IUCDocEdit ucDocEdit, UpdateCardJournalEventArgs e)
    {
      e.Performed = true;
      e.Journal = new DocJournalDS.CARDJOURNALOPERDataTable();
      if (_Notarized != null && _SttInsp == SttInspDel)
      {
        DocJournalDS.CARDJOURNALOPERRow row = e.Journal.NewCARDJOURNALOPERRow();
        row.CODE = 1;
        row.CARDCODE = 0;
        row.KVTNUM = 2;
        row.OPERTYPE = 7;
        row.DATAFILE = _Notarized;
        row.FILENAME = String.Empty;
        row.RCVCERTSERIAL = String.Empty;
        row.NOTES = String.Empty;
        e.Journal.AddCARDJOURNALOPERRow(row);
        // AcceptChanges marks the added row unchanged, so the table holds no pending insertions.
        e.Journal.AcceptChanges();
      }
      if (_Kvt != null)
      {
        DocJournalDS.CARDJOURNALOPERRow row = e.Journal.NewCARDJOURNALOPERRow();
        row.CODE = 2;
        row.CARDCODE = 0;
        row.KVTNUM = 3;
        row.OPERTYPE = 8;
        row.DATAFILE = _Kvt;
        row.FILENAME = String.Empty;
        row.RCVCERTSERIAL = String.Empty;
        row.NOTES = String.Empty;
        e.Journal.AddCARDJOURNALOPERRow(row);
        e.Journal.AcceptChanges();
      }
    }
    /// <summary>
    /// Rebuilds a single row using the codes from OnUpdateCardJournal. Code 1 is returned without
    /// the status check, and any other code yields an empty table.
    /// </summary>
    public override void OnGetCardJournalByCode(IUCDocEdit ucDocEdit, OnGetCardJournalByCodeEventArgs e)
    {
      e.Performed = true;
      e.Journal = new DocJournalDS.CARDJOURNALOPERDataTable();
      if (e.RowCode == 1)
      {
        DocJournalDS.CARDJOURNALOPERRow row = e.Journal.NewCARDJOURNALOPERRow();
        row.CODE = 1;
        row.CARDCODE = 0;
        row.KVTNUM = 2;
        row.OPERTYPE = 7;
        row.DATAFILE = _Notarized;
        row.FILENAME = String.Empty;
        row.RCVCERTSERIAL = String.Empty;
        row.NOTES = String.Empty;
        e.Journal.AddCARDJOURNALOPERRow(row);
        e.Journal.AcceptChanges();
      }
      else
        if (e.RowCode == 2)
      {
        DocJournalDS.CARDJOURNALOPERRow row = e.Journal.NewCARDJOURNALOPERRow();
        row.CODE = 2;
        row.CARDCODE = 0;
        row.KVTNUM = 3;
        row.OPERTYPE = 8;
        row.DATAFILE = _Kvt;
        row.FILENAME = String.Empty;
        row.RCVCERTSERIAL = String.Empty;
        row.NOTES = String.Empty;
        e.Journal.AddCARDJOURNALOPERRow(row);
        e.Journal.AcceptChanges();
      }
    }

    /// <summary>
    /// The comparison waits until a document is attached and then runs once. Each painted field is
    /// tinted when its name is in the sorted list.
    /// </summary>
    public override void OnBackFieldPaint(IUCDocEdit ucDocEdit, MELVILIA.Report.Document.DocumentReportFieldPaintEventArgs e)
    {
      if (!_CertCompared && ucDocEdit.Doc != null)
        CompareSignerCert(ucDocEdit.Doc.GetDocumentInstance());
      if (_ChangedFields.BinarySearch(e.Field) >= 0)
        e.Color = Color.Moccasin;
    }

    #region NT-79 Файли

    /// <summary>
    /// Fetches one attached file by name through the encrypted exchange and returns its unpacked
    /// bytes. It returns null after showing a message on any failure, and also returns null when
    /// the reply has no file content.
    /// </summary>
    public byte[] GetFile(string fname)
    {
      byte[] certBuffer = null;
      ICertAdm admCert = MELVILIAEnvironment.GetObject<ICertAdm>();
      // The wait indicator is removed in finally, so every return path, including errors, clears
      // it.
      object newCursor = Globals.MainWindow.ShowWait("Зачекайте...");
      // Lets the window repaint so the wait indicator appears before the blocking server call.
      Application.DoEvents();
      try
      {
        byte[] buffer = admCert.MakeGetFileReq(_RId, fname);
        int resCrc = UniCryptWrapper.CryptEncrypt(buffer, out byte[] Crypt, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
        if (resCrc != 0)
        {
          MsgBox.Show("Помилка шифрування запиту: " + resCrc.ToString());
          return null;
        }
        try
        {
          buffer = admCert.InvokeServer(Globals.UserID, Crypt);
        }
        catch (Exception exc)
        {
          MsgBox.Show("Помилка виклику сервера: " + exc.Message);
          return null;
        }
        if (UniCryptWrapper.Buffer_GetType(buffer) == VALRERELBuffType.Crypt)
        {
          resCrc = UniCryptWrapper.GetCryptCert(ref buffer, ref certBuffer);
          if (resCrc != 0)
          {
            MsgBox.Show("Помилка розбору відповіді, помилка отримання сертифікату шифрування: " + resCrc.ToString());
            return null;
          }
        }
        else
          certBuffer = _ServerCert;
        resCrc = UniCryptWrapper.CryptDecrypt(buffer, ref Crypt, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd, certBuffer);
        if (resCrc != 0)
        {
          MsgBox.Show("Помилка розшифрування відповіді: " + resCrc.ToString());
          return null;
        }
        XmlDocument xdoc = CertAdmHelper.DocFromResp(Crypt, out string msg);
        if (xdoc == null)
        {
          MsgBox.Show(msg);
          return null;
        }
        buffer = null;
        string sv;
        XmlNode node = xdoc.SelectSingleNode("result/data/file");
        // Only the text of the first child of result/data/file is read. It holds Base64 of a BZip2
        // stream.
        if (node != null && node.FirstChild != null && !string.IsNullOrEmpty(sv = node.FirstChild.Value))
        {
          buffer = Convert.FromBase64String(sv);
          using (MemoryStream src = new MemoryStream(buffer))
            using (MemoryStream dst = new MemoryStream(buffer.Length * 3))
            {
              // Passing true closes both streams, and MemoryStream.ToArray still returns the data
              // after closing.
              BZip2.Decompress(src, dst, true);
              buffer = dst.ToArray();
            }
        }
        return buffer;
      }
      finally
      {
        Globals.MainWindow.HideWait(newCursor);
      }
    }

    #endregion

    #region helper methods
    /// <summary>
    /// Returns a signing certificate, key, password and signer name. When IsVALRERELCertReqOffice
    /// is set and a key is found for the CertReqOffice sign state, that key is used without asking.
    /// Otherwise the user picks from the organisation's certificates for that state, and cancelling
    /// returns false with every output null.
    /// </summary>
    private bool SelectSignerCert(out byte[] certBuffer, out byte[] sKeyBuffer, out string sKeyPwd, out string certName)
    {
      MELVILIAEnvironment.GetObject<ICert>();
      CertDS.CERTIFDataTable orgCerts = ZvitShared.Helpers.MailerCommons.GetOrgCertBySignLevel(Globals.Ctx, DocSignState.CertReqOffice, true);
      DocSigner.CertSKeyInfo keyInfo = null;
      if (Globals.IsVALRERELCertReqOffice)
        keyInfo = DocSigner.GetCertKeyInfoBySignInfo(DocSignState.CertReqOffice, (string)null, CertAppointment.Sign, null);
      if (keyInfo != null)
      {
        certBuffer = ((CertInfo)keyInfo.CertSk).Cert;
        sKeyBuffer = keyInfo.CertSk.Sk;
        sKeyPwd = keyInfo.CertSk.Pwd;
        certName = ((CertInfo)keyInfo.CertSk).SignerName;
        return true;
      }
      using (FormSelectCert fsc = new FormSelectCert(DocSignState.CertReqOffice, orgCerts, null))
      {
        if (fsc.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK)
        {
          certBuffer = null;
          sKeyBuffer = null;
          sKeyPwd = null;
          certName = null;
          return false;
        }
        certBuffer = fsc.SelCertBuffer;
        sKeyBuffer = fsc.SelSKeyBuffer;
        sKeyPwd = fsc.SelSKeyPwd;
        certName = fsc.CertName;
      }
      return true;
    }
    /// <summary>
    /// Closes the first open tab, of either editor control type, whose EditParams is this instance.
    /// If no tab matches, nothing happens.
    /// </summary>
    private void CloseCurrentDocument()
    {
      foreach (UserControl uc in Globals.MainWindow.TabUserControls)
      {
        UCDocMain2 ucd = uc as UCDocMain2;
        UCDocEdit2 ucde = uc as UCDocEdit2;
        if (ucd != null && ucd.EditParams == this)
        {
          Globals.MainWindow.CloseControl(ucd);
          return;
        }
        if (ucde != null && ucde.EditParams == this)
        {
          Globals.MainWindow.CloseControl(ucde);
          return;
        }
      }
    }
    /// <summary>
    /// Compares each form field with the matching certificate attribute, treating a null field as
    /// empty, and records the names that differ.
    /// </summary>
    private void CompareSignerCert(MELVILIA.Document.VisualDocument vDoc)
    {
      _CertCompared = true;
      _ChangedFields.Clear();

      if (!_SignerCert.HasValue)
        return;
      string ss = vDoc.GetStringValue("P_PIB")??String.Empty;
      if (ss!= _SignerCert.Value.Name)
        _ChangedFields.Add("P_PIB");
      ss = vDoc.GetStringValue("NUM")??String.Empty;
      // NUM is checked against EDRPOU for certificates with the PublicOrganizationService usage
      // flag, and against DRFO otherwise.
      if ((_SignerCert.Value.ExtKeyUsage & ExtKeyUsageType.PublicOrganizationService) != 0)
      {
        if (ss != _SignerCert.Value.EDRPOU)
          _ChangedFields.Add("NUM");
      }
      else
      { if (ss != _SignerCert.Value.DRFO)
          _ChangedFields.Add("NUM"); }
      ss = vDoc.GetStringValue("FIO_POS")??String.Empty;
      // A surname that contains a space is taken as the full name; otherwise surname and given
      // name are joined. So Surname X with GivenName Y Z must match X Y Z. Certificates of Type 2
      // never flag this field.
      if (_SignerCert.Value.Surname.Contains(" "))
      {
        if (ss != _SignerCert.Value.Surname && _SignerCert.Value.Type != 2)
          _ChangedFields.Add("FIO_POS");
      }
      else
        if (ss != (_SignerCert.Value.Surname + " " + _SignerCert.Value.GivenName) && _SignerCert.Value.Type != 2)
        _ChangedFields.Add("FIO_POS");
      ss = vDoc.GetStringValue("POS")??String.Empty;
      if (ss != _SignerCert.Value.Title)
        _ChangedFields.Add("POS");
      ss = vDoc.GetStringValue("ORG_NAME")??String.Empty;
      if (ss != _SignerCert.Value.OrganizationName)
        _ChangedFields.Add("ORG_NAME");
      ss = vDoc.GetStringValue("ORG_EDRPOU")??String.Empty;
      if (ss != _SignerCert.Value.EDRPOU)
        _ChangedFields.Add("ORG_EDRPOU");
      ss = vDoc.GetStringValue("ORG_DEPT")??String.Empty;
      if (ss != _SignerCert.Value.OrganizationalUnitName)
        _ChangedFields.Add("ORG_DEPT");
      ss = vDoc.GetStringValue("ORG_OBL")??String.Empty;
      if (ss != _SignerCert.Value.Obl)
        _ChangedFields.Add("ORG_OBL");
      ss = vDoc.GetStringValue("ORG_CITY")??String.Empty;
      if (ss != _SignerCert.Value.Rayon)
        _ChangedFields.Add("ORG_CITY");
      ss = vDoc.GetStringValue("ORG_ZIP")??String.Empty;
      if (ss != _SignerCert.Value.PostalCode)
        _ChangedFields.Add("ORG_ZIP");
      ss = vDoc.GetStringValue("ORG_ADR")??String.Empty;
      if (ss != _SignerCert.Value.Adres)
        _ChangedFields.Add("ORG_ADR");
      ss = vDoc.GetStringValue("ORG_EMAIL")??String.Empty;
      if (ss != _SignerCert.Value.Email)
        _ChangedFields.Add("ORG_EMAIL");

      // Sorting last keeps the BinarySearch in OnBackFieldPaint correct.
      _ChangedFields.Sort();
    }
    #endregion

    #region External with params
    /// <summary>
    /// Non-interactive accept or reject. The signer key and rejection text come from ap, so no
    /// dialogs are shown. It returns false on any crypto or server failure. Otherwise it returns
    /// whether the decoded reply reports success.
    /// </summary>
    public bool AcceptReject(ZvitInterface.ZDocumentImplData doc, ActionParams ap)
    {
      byte[] buffer, signature, certSrv = null;
      ICertAdm admCert;
      // AutoAccept also counts as accept. Any other name, such as Reject, signs ap.Message as the
      // rejection text.
      bool accepted = ap.ActionName== "Accept"
                   || ap.ActionName== "AutoAccept";
          if (accepted)
            buffer = _Body;
          else
            buffer = Encoding.GetEncoding(1251).GetBytes(ap.Message);
      byte[] certBuffer = ap.SelCertBuffer;
      byte[] certSKeyBuffer = ap.SelSKeyBuffer;
      string certSKeyPwd = ap.SelSKeyPwd;
      if (UniCryptWrapper.MakeSign(buffer, out signature, certSKeyBuffer, certBuffer, certSKeyPwd, Globals.InteropMode) != 0)
        return false;
      admCert = MELVILIAEnvironment.GetObject<ICertAdm>();
      buffer = admCert.MakeSaveRplReq(_RId, accepted ? SttInspOk : SttInspDel, signature, ap.SelCertName);
      if (UniCryptWrapper.CryptEncrypt(buffer, out signature, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd) != 0)
        return false;
      // Exceptions from the server call are swallowed and reported only as false.
      try
      {
        buffer = admCert.InvokeServer(Globals.UserID, signature);
      }
      catch
      {
        return false;
      }
      if (UniCryptWrapper.Buffer_GetType(buffer) == VALRERELBuffType.Crypt)
      {
        if (UniCryptWrapper.GetCryptCert(ref buffer, ref certSrv) != 0)
          return false;
      }
      else
        certSrv = _ServerCert;
      if (UniCryptWrapper.CryptDecrypt(buffer, ref signature, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd, certSrv) != 0)
        return false;
      return CertAdmHelper.DocFromResp(signature, out System.String msg) != null;
    }

    #endregion
  }
}

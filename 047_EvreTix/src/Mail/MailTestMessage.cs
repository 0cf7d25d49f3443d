/*
 * Sends a test message for the current organisation to the form recipients that match its form
 * parts, then reports the result of a connection check to the document-flow servers. TestCurOrg
 * collects settings and parts, then calls Send. Send builds one packed payload and runs the
 * delivery on a worker thread, while the calling thread keeps the UI responsive and watches
 * NeedStopSending. The worker passes its results back through a shared SendThParams object and
 * waits on a ManualResetEvent that PauseState controls between recipients. Each recipient's
 * outcome is appended to a text report that is returned to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Collections.Generic;

using ZvitData;
using static ZvitData.MailAddrBookDS;
using static ZvitData.TmplDS;

using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using MELVILIA.Config;
using MELVILIA.Common;

namespace EvreTix.Mail {
  public class MailTestMessage : IDisposable {
    /// <summary>
    /// Read by both the waiting loop in Send and the worker thread; setting it stops the wait and
    /// makes the worker return at its next check.
    /// </summary>
    public bool NeedStopSending { get; set; }

    /// <summary>
    /// {0} is filled with the organisation code in MakeBlock.
    /// </summary>
    private const string MESSAGE = @"<?xml version=""1.0"" encoding=""windows-1251""?> <DECLARHEAD>  <TIN>{0}</TIN>  <C_DOC>J05</C_DOC>  <C_DOC_SUB>006</C_DOC_SUB>  <C_DOC_VER>1</C_DOC_VER>  <REQUEST_TYPE>5</REQUEST_TYPE> </DECLARHEAD> <DECLARBODY> </DECLARBODY>";

    public class PartList : List<int> {
    }
    /// <summary>
    /// Параметры передачи в функцию отправки
    /// </summary>
    private class SendThParams  {
      /// <summary>
      /// One instance is shared by the calling thread and the worker; the worker writes Ret and
      /// ErrMsg, and Send reads them after the join loop ends.
      /// </summary>
      public IZMail MailIntf;
      public PartList Parts;
      /// <summary>Имя временного файла</summary>
      public string FileName;
      /// <summary>Сообщение и заголовок в байтах</summary>
      public byte[] Message;
      public bool Ret;
      public string ErrMsg;
      public IWebGate WebGateIntf;
      public UpdateProgressHandler Progress;
      /// <summary>
      /// Same event object as _PauseSendEvent, so PauseState changes reach the worker.
      /// </summary>
      public ManualResetEvent PauseSyncEvent;
    }

    private string _EDRPOU;

    private MailAddrBookDS.MAILSERVERSRow _MailRow;

    public MailTestMessage(string edrpou, MailAddrBookDS.MAILSERVERSRow mailRow) {
      _EDRPOU = edrpou;
      _MailRow = mailRow;
    }

    public void Dispose() {
      _MailRow = null;
      _PauseSendEvent.Close();
    }

    /// <summary>
    /// Created signalled, so sending starts unpaused.
    /// </summary>
    private ManualResetEvent _PauseSendEvent = new ManualResetEvent(true);
    private bool _PauseState;
    /// <summary>
    /// True resets the event, so the worker blocks at WaitOne before the next recipient. False sets
    /// it, and sending resumes.
    /// </summary>
    public bool PauseState {
      get { return _PauseState; }
      set {
        _PauseState = value;
        if (_PauseState) {
          _PauseSendEvent.Reset();
        } else {
          _PauseSendEvent.Set();
        }
      }
    }

    /// <summary>
    /// Shows a wait indicator and checks that mail settings and form-part settings exist; a missing
    /// one shows an error box and returns false. It then sends with the first mail server row and
    /// shows the send report followed by the connection check. The finally block always hides the
    /// indicator.
    /// </summary>
    public static bool TestCurOrg() {
      object wt = null;
      try {
        wt = Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.MailResource.WaitSend);
        (wt as UserControl).Refresh();

        var mail = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
        var repIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;

        var parts = new PartList();

        var mailSet = mail.GetMailSettings(Client.Globals.CurrentFirm);
        if ((mailSet == null) || mailSet.Rows.Count < 1) {
          MsgBox.Show("Відсутні налаштування пошти!", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }

        var prtUsr = repIntf.GetFormPrtUsrByOrg(Client.Globals.CurrentFirm);
        if ((prtUsr == null) || prtUsr.Rows.Count < 1) {
          MsgBox.Show("Відсутні налаштування коплектності бланків!", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        } else {
          foreach (FORMPRTUSRRow row in prtUsr.Rows) {
            // Part 4 is never added, and repeated part codes are added only once.
            if (!parts.Contains(row.PART) && (row.PART != 4)) {
              parts.Add(row.PART);
            }
          }
        }

        using (var snd = new MailTestMessage(Client.Globals.CurrentFirmEDRPOU, mailSet.Rows[0] as MailAddrBookDS.MAILSERVERSRow)) {
          String errP;
          bool retState = snd.Send(parts, null, out errP);
          errP += "\n\n" + snd.checkDocFlow();
          MsgBox.Show(errP, MessageBoxButtons.OK, MessageBoxIcon.Information);
          return retState;
        }
      } finally {
        if (wt != null) {
          Client.Globals.MainWindow.HideWait(wt);
        }
      }
    }

    /// <summary>
    /// Runs two checks and turns them into a text report. The first is a synchronous
    /// special-operations check. The second is a certificate check on a separate thread, limited in
    /// time. Any exception replaces the whole report with one error line.
    /// </summary>
    private string checkDocFlow()
    {
      var specOpHandler = new ZvitShared.Services.SpecOpLikeHandler(Client.Globals.Ctx);
      ZvitShared.Helpers.SDOConnectErrKind errKind;

      try
      {
        string errMsg = null;
        var speCheckResult = ZvitShared.Helpers.SpecOpHelper.CanUseSpecOp(Client.Globals.Ctx, out errKind, out errMsg);
        bool checkDocFlowConnRes = false;
        string docFlowCheckMessage = null;
        var docFlowPostamtIface = MELVILIAEnvironment.GetObject<IDocFlowPostamt>();

        {
          // The lambda writes into the captured locals checkDocFlowConnRes and
          // docFlowCheckMessage, which are read further down.
          var checkingThread = new Thread(() => checkDocFlowConnRes = docFlowPostamtIface.CheckLoadCertificate(ZvitClientInterface.Client.Globals.UserID, out docFlowCheckMessage));
          checkingThread.Start();

          // Ждем завершения проверки, но не дольше 3-х секунд
          int step = 0;
          // Join(300) is retried while step is under 10, pumping UI messages between tries, so the
          // wait lasts about three seconds at most.
          for (; !checkingThread.Join(300) && step < 10; step++)
            Application.DoEvents();

          // Если проверка не закончилась - прерываем поток
          if (step == 10 && checkingThread.IsAlive)
          {
            try
            {
              checkingThread.Interrupt();
            }
            catch { }
          }
        }

        var result = new StringBuilder();
        result.AppendLine("Протокол перевірки з'єднання із серверами документообігу");


        if (speCheckResult == ZvitShared.Helpers.SpecOpUse.Ok)
        {
          result.AppendLine("Перевірка з'єднання з платформою ПТАХ пройшла успішно");
        }
        else
        {
          string errText = null;

          switch (errKind)
          {
            case ZvitShared.Helpers.SDOConnectErrKind.ConnectionError:
              errText = "Помилка з'єднання з віддаленим сервером";
              break;
            case ZvitShared.Helpers.SDOConnectErrKind.CertIsNotValid:
              errText = "Помилка формування тестового запиту за допомогою UniCrypt.";
              break;
            case ZvitShared.Helpers.SDOConnectErrKind.ServerIsClosed:
              errText = "Обслуговування платформою ПТАХ неможливе";
              break;
            default:
              errText = "Невідома помилка";
              break;
          }

          result.AppendLine("При перевірці з'єднання з платформою ПТАХ виникла помилка:");
          result.AppendLine(errText);

          if (!string.IsNullOrEmpty(errMsg))
          {
            // Drops the last two characters of the message: a 5-character text keeps 3, and texts
            // of 2 characters or fewer are kept whole.
            result.Append(errMsg.Length > 2 ? errMsg.Substring(0, errMsg.Length - 2) : errMsg);
          }
        }
       
        result.AppendLine();
        
        {
          if (checkDocFlowConnRes)
          {
            result.AppendLine("Перевірка з'єднання із сервером ДПС пройшла успішно.");
          }
          else
          {
            result.AppendLine("При перевірці з'єднання із сервером ДПС виникла помилка:");
            // Falls back to a generic connection error when the check gave no text.
            if (!string.IsNullOrEmpty(docFlowCheckMessage))
            {
              result.AppendLine(docFlowCheckMessage);
            }
            else
            {
              result.AppendLine("Помилка з'єднання з віддаленим сервером");
            }
          }
        }
        
        return result.ToString();
      }
      catch (Exception exc)
      {
        return "При перевірці з'єднання виникла помилка:\r\n " + exc.Message;
      }
    }

    /// <summary>
    /// Removes parts 33 and 1 from the caller's own list before use, then prepares the parameters
    /// and starts the worker. The calling thread polls Join every 100 ms and pumps UI messages.
    /// When NeedStopSending is set, it stops waiting and returns the report as it stands.
    /// </summary>
    public bool Send(PartList parts, UpdateProgressHandler progressHandler, out string errProto) {
      var param = new SendThParams();
      if (parts != null) {
        // отчеты в сгенерированную пачку не добавляем
        parts.Remove(33);
        if (parts.Contains(1)) {
          parts.Remove(1);
        }

      }
      param.MailIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
      param.Parts = parts;
      // The payload and its file name are built once and sent unchanged to every recipient.
      param.Message = MakeBlock(out param.FileName);
      param.Ret = true;
      param.ErrMsg = string.Empty;
      param.WebGateIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IWebGate)) as IWebGate;
      param.Progress = progressHandler;
      param.PauseSyncEvent = _PauseSendEvent;

      var sndTh = new Thread(Send);
      sndTh.Start(param);
      while (!sndTh.Join(100)) {
        if (NeedStopSending) {
          // Detaching the handler keeps the worker from raising further progress calls after the
          // caller has stopped waiting.
          param.Progress = null;
          break;
        }
        Application.DoEvents();
      }
      errProto = param.ErrMsg;
      return param.Ret;
    }

    /// <summary>
    /// Worker body. It picks one recipient per part and tries each in turn; a failure is noted in
    /// the report and the loop moves on. Any exception that escapes is logged and marks the result
    /// as failed.
    /// </summary>
    private void Send(object p) {
      try {
        SendThParams param = p as SendThParams;
        param.Ret = true;

        (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IWebGate)) as IWebGate).InitWebGageSpecOption();

        // With no form recipients it returns at once, leaving Ret true and ErrMsg empty.
        var recDt = param.MailIntf.GetAddrListByType(MailAddrType.Form, 0, string.Empty);
        if ((recDt == null) || (recDt.Rows.Count == 0)) {
          return;
        }

        List<ADDRBOOKRow> mailRcv = new List<ADDRBOOKRow>();
        foreach (int part in param.Parts) {
          // Only the first matching row is used for each part, and parts with no match are
          // skipped.
          DataRow[] rws = recDt.Select(string.Format("RCVTYPE = {0} AND RCVPARENT = '{1}'", 1, part));
          if (rws.Length >= 1) {
            mailRcv.Add(rws[0] as ADDRBOOKRow);
          }
        }

        int sndFp = 0;
        bool needSearkFileTransfer = false;
        foreach (ADDRBOOKRow dr in mailRcv) {
          if (param.PauseSyncEvent != null) {
            // Blocks here while paused, before any work on the next recipient.
            param.PauseSyncEvent.WaitOne();
          }

          if (NeedStopSending) {
            return;
          }

          // Прогресс
          if (param.Progress != null) {
            try {
              // Exceptions thrown by the progress handler are swallowed, so they never interrupt
              // sending.
              param.Progress(mailRcv.Count, sndFp, dr["RCVNAME"].ToString());
            } catch { }
          }

          bool needAuth = (!_MailRow.IsSMTP_AUTHNull() && (_MailRow.SMTP_AUTH != 0) && !_MailRow.IsSMTP_LOGINNull() && (_MailRow.SMTP_LOGIN != string.Empty) && !_MailRow.IsSMTP_PASSNull());
          // With a direct connection the web gate is tried first, and email is the fallback;
          // otherwise only email is used.
          if (Client.Globals.UseDirectConnection) {
            #region При полном доступе попытаемся обойти контроль трафика - часто не работает
            try {
              // Запрос адреса с почтового сервера
              var tmpMail = new ZvitShared.Mechanics.Mailer(Client.Globals.Ctx).GetMailSettings();
              // The sender address comes from the mailer settings when they hold one, otherwise
              // from the mail server row.
              string remMail = (((tmpMail == null) || tmpMail.IsEMAILNull()) ? (_MailRow["EMAIL"].ToString()) : (tmpMail.EMAIL));

              param.WebGateIntf.Send(Client.Globals.UserID, dr.WEBSERVICEADDR, param.FileName, remMail, param.Message);
              param.ErrMsg += string.Format("Адресату {0} відправленно тестове повідомлення, \nбез використанням керування трафіком.\r\n\r\n", dr.RCVNAME);
              needSearkFileTransfer = true;
            } catch {
              try {
                param.MailIntf.SendEmail(new EmailSendOptions {
                  IdOrg = Client.Globals.CurrentFirm,
                  Recipient = dr.RCVEMAIL,
                  Subject = null, 
                  Text = null, 
                  IsHtml = false, 
                  Attachments = new List<(string name, byte[] content)> {
                    (param.FileName, param.Message)
                  },
                  AttachFiles = null,
                  UserId = Client.Globals.UserID
                });
                param.ErrMsg += string.Format("Адресату {0} відправленно тестове повідомлення, \nз використанням керування трафіком.\r\n\r\n", dr.RCVNAME);
                needSearkFileTransfer = true;
              } catch (Exception ex) {
                String exMsg = ex.Message;
                try {
                  // For remoting errors the message is taken from two levels of inner exception;
                  // if that chain is missing, the outer message is kept.
                  if (ex.Source == "CoreRemoting")
                    exMsg = ex.InnerException.InnerException.Message;
                } catch { }
                param.ErrMsg += string.Format("Помилка відправки повідомлення адресату {0}.\nТекст помилки: {1}.\r\n\r\n", dr.RCVNAME, exMsg);
                param.Ret = false;
              }
            }
            #endregion
          } else {
            #region И сразу пытаемся послать по почте
            try {
              param.MailIntf.SendEmail(new EmailSendOptions {
                IdOrg = Client.Globals.CurrentFirm,
                Recipient = dr.RCVEMAIL,
                Subject = null, 
                Text = null, 
                IsHtml = false, 
                Attachments = new List<(string name, byte[] content)> {
                  (param.FileName, param.Message)
                },
                AttachFiles = null,
                UserId = Client.Globals.UserID
              });
              param.ErrMsg += string.Format("Адресату {0} відправленно тестове повідомлення, \nз використанням керування трафіком.\r\n\r\n", dr.RCVNAME);
              needSearkFileTransfer = true;
            } catch (Exception ex) {
              param.ErrMsg += string.Format("Помилка відправки повідомлення адресату {0}.\nТекст помилки: {1}.\r\n\r\n", dr.RCVNAME, ex.Message);
              param.Ret = false;
            }
            #endregion
          }

          // Counts every recipient attempted, whether it succeeded or failed, so progress moves on
          // either way.
          sndFp++;
          if (NeedStopSending) {
            return;
          }

          if (param.Progress != null) {
            try {
              param.Progress(mailRcv.Count, sndFp, null);
            } catch { }
          }
        }

        // Set only after at least one successful send, so the hint about collecting replies
        // appears only then.
        if (needSearkFileTransfer) {
          param.ErrMsg += "\nЧерез певний час подбайте про прийом відповідей.\nДля цього скористайтесь пунктом головного меню\n\"Файл\" - \"Отримати повідомлення\".";
        }
      } catch (Exception exc) {
        MELVILIA.Config.Logger.LogException(exc);
        ((SendThParams)p).Ret = false;
        ((SendThParams)p).ErrMsg += exc.Message;
      }
    }

    /// <summary>
    /// Formats the XML and encodes it in code page 1251, then packs it with LZMA. The packed block
    /// is registered in the signing registry under a new file name. The result is a mail header
    /// followed by the packed block.
    /// </summary>
    private byte[] MakeBlock(out string fileName) {
      var hdr = new MailHeader(false, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Ukr, 1);
      // A new uppercase GUID plus ".XML" on each call, so each test gets a distinct file name.
      fileName = System.Guid.NewGuid().ToString().ToUpper() + ".XML";

      var sendIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

      // Блок сообщения
      string msg = string.Format(MESSAGE, _EDRPOU);
      byte[] buff = Encoding.GetEncoding(1251).GetBytes(msg);
      byte[] lzmaBuff;
      ZipPacker.PackXmlLZMA(buff, out lzmaBuff);
      buff = lzmaBuff;
      sendIntf.SetDocumentToSigningReestr(0, buff, fileName, 3);

      // Заголовок
      hdr.Add(MailHeader.HeaderKeys.FileName, fileName);
      hdr.Add(MailHeader.HeaderKeys.Edrpou, _EDRPOU);
      hdr.Add(MailHeader.HeaderKeys.Subject, "1");
      var hdrBuff = hdr.GetBlock();

      // A header of H bytes and a body of B bytes give an H+B array, with the body starting at
      // offset H.
      var fullBuff = new byte[hdrBuff.Length + buff.Length];
      hdrBuff.CopyTo(fullBuff, 0);
      buff.CopyTo(fullBuff, hdrBuff.Length);
      return fullBuff;
    }
  }
}

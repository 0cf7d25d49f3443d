/*
 * Exchanges report documents between the local database and an online server through an XML
 * request and response protocol, with every request going through Transfer. Each public entry
 * point first calls Init, which caches the server certificate and the user's enciphering
 * certificate and key in static fields. Uploads are encrypted with those certificates and that
 * key, and downloads are processed with the same key. SendDocuments reorders the chosen cards so
 * parents come before children, then signs, encrypts and uploads each card on a worker thread.
 * GetServerData lists server documents and marks the ones that may not be imported, and
 * PutSelectedServerDocumentsToLocalDB downloads and imports the chosen ones. Results accumulate in
 * a shared static protocol dictionary and in cancel and error flags, which each run clears and
 * finally shows to the user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using MELVILIA.Common;
using MELVILIA.Config;

using ZvitData;

using ZvitInterface;
using MessageParsingData = ZvitInterface.MessageParsingData;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitShared.Helpers;
using ZvitShared.MessageParsing;


using Application = System.Windows.Forms.Application;
using Convert = System.Convert;

namespace EvreTix.Doc
{
	/// <summary>
	/// Every member is static, so the cached certificates, the protocol dictionary and the flags
	/// are shared by all callers in the process and survive from one run to the next.
	/// </summary>
	public class OnlineManager
  {
    #region MivenoOnline

    /// <summary>
    /// Result codes the server reports in the result element. ResponceResult parses the text into
    /// this type, and each non-OK value changes how the current run proceeds.
    /// </summary>
    public enum OnlineResult
    {
      OK = 0,
      Error = 1,
      /// <summary>
      /// For this code ResponceResult sets the cancel flag, so the send or import loop stops after
      /// the current document.
      /// </summary>
      ErrorStop = 2,
      /// <summary>
      /// For this code ResponceResult sets the cancel flag and throws. The surrounding catch blocks
      /// either show the message or log it.
      /// </summary>
      ErrorThrow = 3,
      ErrorEx = 4,
      ErrorOrgNotFound = 5, // Кoд 5 передається якщо не знайдено картку підприємства,
      // отримувач документу повинен вирішити що в такому разі робити
    };

    /// <summary>
    /// Server certificate taken from the getcert response and used as the recipient certificate
    /// when encrypting uploads. Init treats this field together with CertForEncipher as its cache:
    /// once both are non-null, no request is made.
    /// </summary>
    private static byte[] MivenoOnlineCert = null;
    /// <summary>
    /// The user's own enciphering certificate bytes, taken from the certificate row that matches
    /// the key chosen in Init. They are passed to encryption and also sent base64-encoded in getdoc
    /// requests.
    /// </summary>
    private static byte[] CertForEncipher = null;
    /// <summary>
    /// Key buffer, token and password chosen in Init. They are used both to encrypt uploads and to
    /// process downloaded documents.
    /// </summary>
    private static DocSigner.CertSKeyInfo EncipherKeyInfo = null;

    /// <summary>
    /// Month first, then day, then four-digit year. The backslashes mark the dots as literal
    /// characters.
    /// </summary>
    private static string _formatDate = "MM\\.dd\\.yyyy";
    /// <summary>
    /// Same date layout followed by 24-hour time. It is used to write dates into requests and, with
    /// the invariant culture, to parse dates back from docinfo elements.
    /// </summary>
    private static string _formatDateTime = "MM\\.dd\\.yyyy HH:mm:ss";

    private static IReps _Reps;
    private static ZvitInterface.IDateComparer _dateComparer = null;
    /// <summary>
    /// Resolved lazily from the environment's provider on first use. Transfer sends every request
    /// through this object.
    /// </summary>
    private static ZvitInterface.IDateComparer dateComparer
    {
      get
      {
        if (_dateComparer == null)
        {
          _dateComparer = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IDateComparer)) as ZvitInterface.IDateComparer;
        }
        return _dateComparer;
      }
    }

    /// <summary>
    /// Repository service for card lookup, export and saving, fetched on first use and cached after
    /// that.
    /// </summary>
    private static IReps Reps
    {
      get
      {
        if (_Reps == null)
        {
          _Reps = MELVILIAEnvironment.GetObject<IReps>();
        }
        return _Reps;
      }
    }

    /// <summary>
    /// Sends one request for the current firm and user and returns the raw response bytes. Any
    /// exception is swallowed and becomes null, so every caller treats null as "no response" and
    /// stops without parsing anything.
    /// </summary>
    private static byte[] Transfer(byte[] file)
    {
      try
      {
        return dateComparer.Transfer(Globals.CurrentFirm, Globals.UserID, file);
      }
      catch { }
      return null;
    }

    /// <summary>
    /// Attached to the progress window's cancel button by both long-running loops. It sets the flag
    /// only after a confirmed Yes, and the loops check the flag between documents, so the document
    /// in progress still finishes.
    /// </summary>
    private static void ProgressCancelButtonClicked(object sender, EventArgs args)
    {
      if (MsgBox.Show("Перервати процес імпорту документів?\nВсі вже імпортовані документи будуть збережені.",
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
      {
        return;
      }
      
      _IsProcessCancelled = true;
    }

    /// <summary>
    /// Protocol text for the current run, keyed by card code; import errors use negative keys
    /// instead. Add throws on a key that is already present. Runs clear the dictionary at the start
    /// and again after the protocol is shown.
    /// </summary>
    private static Dictionary<long, string> dictImpSuccessProtocol = new Dictionary<long, string>();
    /// <summary>
    /// Set by the cancel button, by ResponceResult for the stop, throw and missing-organisation
    /// codes, and by Init when the certificate dialog is cancelled. Public methods use it to return
    /// quietly instead of reporting a connection error.
    /// </summary>
    private static bool _IsProcessCancelled = false;
    /// <summary>
    /// Set by ResponceResult on any non-OK code and by SendDocuments on an exception outside the
    /// worker threads. Only SendDocuments reads it, to put an error header at the top of its
    /// protocol.
    /// </summary>
    private static bool _IsError = false;

    /// <summary>
    /// Uploads one card. It checks that the card may be sent, exports it to a file body, signs it
    /// at the given signing level, encrypts the signed bytes and posts a senddocument request. A
    /// protocol entry is added when the card is refused or the server answers. If signing fails,
    /// encryption returns non-zero or no response arrives, nothing is recorded for the card. Called
    /// on a worker thread started by SendDocuments.
    /// </summary>
    private static void SendDocument(long cardCode, DocSigner signer, ZvitInterface.SignInfo topSignState)
    {
      byte[] responseArray;
      // A card code without a row is skipped and gets no protocol entry.
      ZvitData.RepDS.CARDFULLDataTable t = Reps.GetCardByCardId(cardCode, false);
      if (t == null || t.Count == 0)
        return;
      ZvitData.RepDS.CARDFULLRow rw = t[0];
      List<long> _NeedUpdatedCards = null;
      ZDocExpItem export;
      // A refused card gets a protocol entry with its document id, form code, name and period, and
      // is never exported.
      if (!CanSendToServer(rw))
      {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine(string.Format("Документ з ідентифікатором \"{0}\" - неможливо передати на сервер.", rw.DOCID));
        sb.AppendLine(string.Format(GalsaRix.ImportMess2, Reps.GetCHARCODEByFormCode(rw.FORM).Replace("\n", "").Replace("\r", "").Trim()));
        sb.AppendLine(string.Format(GalsaRix.ImportMess2_2, rw.IsDOCNAMENull() ? "" : rw.DOCNAME));
        sb.AppendLine(string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(rw.PERDATE, (EPeriodType) rw.PERTYPE, true)));
        dictImpSuccessProtocol.Add(cardCode, sb.ToString());
        return;
      }
      // Form code 0 is exported through the portable XML path, which writes a temporary file
      // identified by a guid. Other forms use the V3 export with classifiers, which fills export
      // directly.
      if (Reps.GetFormCodeByCardCode(cardCode) == 0)
      {
        List<ZvitInterface.RTFDoc.PrimaryDocInfoMin> listPrimaryDocInfoMin = new List<ZvitInterface.RTFDoc.PrimaryDocInfoMin>
        {
          new ZvitInterface.RTFDoc.PrimaryDocInfoMin
          {
            ExpKind = ZvitInterface.RTFDoc.PrimaryDocKind.Unknown,
            FormCode = 0,
            CardCode = cardCode
          }
        };
        export = new ZDocExpItem();
        Guid guid = ObjHelper.GetReps.ExportPortableXML(listPrimaryDocInfoMin, Globals.CurrentFirm, Globals.UserID);
        IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
        try
        {
          using (MemoryStream fileBytesInMemory = new MemoryStream())
          {
            // The temp file's bytes become the export body. The finally block deletes the temp
            // file even if reading it fails.
            var bytes = progress.ReadTempFileStream(guid);
            fileBytesInMemory.Write(bytes, 0, bytes.Length);
            export.FileBody = fileBytesInMemory.ToArray();
          }
        }
        finally
        {
          progress.DeleteTempFile(guid);
        }
      }
      else
      {
        Reps.ExportListToXmlV3WithClassif(new List<long> { cardCode }, true, out export, out _NeedUpdatedCards);
      }

      // A new, unsaved sign row carries the exported body into MakeDocSign. After signing,
      // SIGNFILE holds the signed bytes that are encrypted next.
      ZvitData.RepDS.DOCSIGNDataTable docSign = new ZvitData.RepDS.DOCSIGNDataTable();
      signer.docSignRow = (ZvitData.RepDS.DOCSIGNRow)docSign.NewRow();
      signer.docSignRow.CODE = 0;
      signer.docSignRow.STATE = 0;
      signer.docSignRow.CARDCODE = cardCode;
      signer.docSignRow.SIGNFILE = export.FileBody;
      signer.docSignRow.SIGNNUM = 0;
      if (signer.MakeDocSign(topSignState, false, 0, true, SubSystems.ReportsSubSys, true, true, true, null, false, false, null, null))
      {
        byte[] cryptFile = null;
        // CryptEncrypt returns 0 on success. The server certificate is the recipient, and the
        // user's enciphering certificate and key are the sender.
        if (ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(
          Globals.UserID, signer.docSignRow.SIGNFILE, out cryptFile,
          MivenoOnlineCert, CertForEncipher, EncipherKeyInfo.SKeyBuffer, EncipherKeyInfo.CertSk.Token, EncipherKeyInfo.SKeyPwd) == 0)
        {
          // The card's local status, send status and creation and modification dates are sent
          // along with the encrypted body.
          responseArray = Transfer(MakeSendDocumentXML(cryptFile, rw.STATUS, rw.SENDSTT, rw.CRTDATE, rw.MODDATE));
          if (responseArray != null)
          {
            string _ResultMessage;
            // show is false here, so no error box appears for each document; the server's message
            // goes into the protocol instead. The missing-organisation and throw codes still act
            // inside ResponceResult.
            if (ResponceResult(XmlUtils.Load(responseArray), false, out _ResultMessage))
            {
              StringBuilder sb = new StringBuilder();
              sb.AppendLine(string.Format("Документ з ідентифікатором \"{0}\" - передано на сервер успішно.", rw.DOCID));
              sb.AppendLine(string.Format(GalsaRix.ImportMess2, Reps.GetCHARCODEByFormCode(rw.FORM).Replace("\n", "").Replace("\r", "").Trim()));
              sb.AppendLine(string.Format(GalsaRix.ImportMess2_2, rw.IsDOCNAMENull() ? "" : rw.DOCNAME));
              sb.AppendLine(string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(rw.PERDATE, (EPeriodType)rw.PERTYPE, true)));
              dictImpSuccessProtocol.Add(Convert.ToInt64(cardCode), sb.ToString());
            }
            else
            {
              StringBuilder sb = new StringBuilder();
              sb.AppendLine(_ResultMessage);
              sb.AppendLine(string.Format(GalsaRix.ImportMess2, Reps.GetCHARCODEByFormCode(rw.FORM).Replace("\n", "").Replace("\r", "").Trim()));
              sb.AppendLine(string.Format(GalsaRix.ImportMess2_2, rw.IsDOCNAMENull() ? "" : rw.DOCNAME));
              sb.AppendLine(string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(rw.PERDATE, (EPeriodType)rw.PERTYPE, true)));
              dictImpSuccessProtocol.Add(Convert.ToInt64(cardCode), sb.ToString());
            }
          }
        }

      }
    }

    /// <summary>
    /// Rewrites cardCodeList before sending so that linked documents travel together, with each
    /// parent placed before its children. It iterates over a snapshot because the list is edited
    /// inside the loop, and skips codes that an earlier step has already removed. Codes appended
    /// during the loop are not examined themselves.
    /// </summary>
    private static void CheckParent(List<long> cardCodeList)
    {
      List<long> _Temp = new List<long>();
      _Temp.AddRange(cardCodeList);
      foreach (long cardCode in _Temp)
      {
        if (!cardCodeList.Contains(cardCode)) continue;

        // Card codes with no row are dropped from the list.
        ZvitData.RepDS.CARDFULLDataTable t = Reps.GetCardByCardId(cardCode, false);
        if (t == null || t.Count == 0)
        {
          cardCodeList.Remove(cardCode);
        }
        else
        {
          ZvitData.RepDS.CARDFULLRow rw = t[0];
          // A card with PACKPRNT set is treated as a parent: it and every card whose parent it is
          // are moved to the end of the list, parent first.
          if (!rw.IsPACKPRNTNull() && rw.PACKPRNT > 0)
          {
            AddParentAndChild(cardCode, cardCodeList);
          }
          else if (!rw.IsIDPARENTNull() && rw.IDPARENT > 0)
          {
            // A child whose parent is not yet listed pulls in the parent and all of the parent's
            // children. If the parent is already listed, the child stays where it is.
            if (!cardCodeList.Contains((long) rw.IDPARENT))
            {
              AddParentAndChild((long) rw.IDPARENT, cardCodeList);
            }
          }
          else
          {
            // For a top-level yearly contribution form, the form and its children are either kept
            // together, moved to the end with the parent first, or all removed with one protocol
            // entry for the parent when the server state forbids sending. Other top-level cards
            // stay in place.
            if (ContibutionFunc.IsContributionFormYrl((long) rw.FORM))
            {
              if (CanSendToServer(rw))
              {
                AddParentAndChild(cardCode, cardCodeList);
              }
              else
              {
                cardCodeList.Remove(cardCode);
                using (DataTable dtChild = Reps.GetCardCodesByIdParent(cardCode))
                {
                  if (dtChild != null)
                  {
                    foreach (DataRow childRow in dtChild.Rows)
                    {
                      if (childRow["CODE"] != null && childRow["CODE"] != DBNull.Value)
                      {
                        cardCodeList.Remove(Convert.ToInt64(childRow["CODE"]));
                      }
                    }
                  }
                }
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("Документ з ідентифікатором \"{0}\" - неможливо передати на сервер.", rw.DOCID));
                sb.AppendLine(string.Format(GalsaRix.ImportMess2, Reps.GetCHARCODEByFormCode(rw.FORM).Replace("\n", "").Replace("\r", "").Trim()));
                sb.AppendLine(string.Format(GalsaRix.ImportMess2_2, rw.IsDOCNAMENull() ? "" : rw.DOCNAME));
                sb.AppendLine(string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(rw.PERDATE, (EPeriodType)rw.PERTYPE, true)));
                dictImpSuccessProtocol.Add(cardCode, sb.ToString());
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Moves parentCardCode and then each positive child code to the end of the list, removing any
    /// earlier copy first. This keeps each code unique and puts the children after their parent.
    /// Example: list [5, 7], where parent 5 has children 7 and 9, becomes [7, 5], then [5, 7], then
    /// [5, 7, 9].
    /// </summary>
    private static void AddParentAndChild(long parentCardCode, List<long> cardCodeList)
    {
      if (cardCodeList.Contains(parentCardCode))
      {
        cardCodeList.Remove(parentCardCode);
      }
      cardCodeList.Add(parentCardCode);

      using (DataTable dt = Reps.GetCardCodesByIdParent(parentCardCode))
      {
        if (dt != null && dt.Rows.Count > 0)
        {
          foreach (DataRow rw in dt.Rows)
          {
            if (rw["CODE"] != null && rw["CODE"] != DBNull.Value)
            {
              long viewsCardCode = Convert.ToInt64(rw["CODE"]);
              if (viewsCardCode > 0)
              {
                if (cardCodeList.Contains(viewsCardCode))
                {
                  cardCodeList.Remove(viewsCardCode);
                }
                cardCodeList.Add(viewsCardCode);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Decides whether a local card may be uploaded. RNN forms, cards with send status 4 to 8 and
    /// cards without a document id are refused. Otherwise the server is asked about the same
    /// document id.
    /// </summary>
    private static bool CanSendToServer(ZvitData.RepDS.CARDFULLRow rw)
    {
      if (NaklFunction.IsRNNForm(rw.FORM))
        return false;
      ZvitInterface.DataForDateComparer datac = null;
      int srcSendStt = rw.IsSENDSTTNull() ? 0 : rw.SENDSTT;
      if (srcSendStt > 3 && srcSendStt < 9)
      {
        return false;
      }
      string docId = rw.IsDOCIDNull() ? string.Empty : rw.DOCID;
      if (string.IsNullOrEmpty(docId))
      {
        return false;
      }
      // A failed request and "no matching record on the server" both make GetDocInfoFromServer
      // return false, so the card counts as sendable in either case. Only an existing server
      // record is compared by status.
      return !GetDocInfoFromServer(docId, out datac) ||
        CheckSendStt(srcSendStt, datac.SentStat);
    }

    /// <summary>
    /// Upload rule comparing the local send status with the server's. Local 4–8 is final and never
    /// sent. Local below 4, or 12, goes only if the server shows 0 or 12. Local 9 goes unless the
    /// server also shows 9, and local 10 goes if the server shows below 4 or 12. Everything else is
    /// refused. Example: local 2 with server 12 gives true; local 10 with server 5 gives false.
    /// </summary>
    private static bool CheckSendStt(int srcSendStt, int dstSendStt)
    {
      if (srcSendStt > 3 && srcSendStt < 9) //srcSendStt = (4, 5, 6, 7 и 8) - финальный статус
      {
        return false;
      }

      if (srcSendStt < 4 || srcSendStt == 12)
      {
        if (dstSendStt == 0 || dstSendStt == 12)
        {
          return true;
        }
      }

      if (srcSendStt == 9 && dstSendStt != 9)
      {
        return true;
      }
      if (srcSendStt == 10)
      {
        if (dstSendStt < 4 || dstSendStt == 12)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Import rule comparing a server record with the local send status. Each refusal sets Locked
    /// and a reason text on the record. Server 4–8 locks. Server below 4, or 12, imports over local
    /// 0 or 12 and locks over local 1–10. Server 9 imports unless local is also 9, and local 9
    /// otherwise locks. Server 10 imports over local below 4 or 12. Local 4–10 otherwise locks, and
    /// any remaining pair gets the generic reason. Example: server 11 with local 0 passes no test
    /// and gets the generic reason.
    /// </summary>
    private static bool CheckSendStt(ZvitInterface.DataForDateComparer src, int dstSendStt)
    {
      int srcSendStt = src.SentStat;
      if (srcSendStt > 3 && srcSendStt < 9)
      {
        src.Locked = true;
        src.LockedText = "Неможливо імпортувати! Документ відправлено з MiveNo-Online";
        return false;
      }
      if (srcSendStt < 4 || srcSendStt == 12)
      {
        if (dstSendStt == 0 || dstSendStt == 12)
        {
          return true;
        }
      }
      if (srcSendStt < 4 || srcSendStt == 12)
      {
        if (dstSendStt > 0 && dstSendStt < 11)
        {
          src.Locked = true;
          src.LockedText = "Неможливо імпортувати! На документ накладено підписи в MiveNo";
          return false;
        }
      }
      if (srcSendStt == 9 && dstSendStt != 9)
      {
        return true;
      }
      if (dstSendStt == 9)
      {
        src.Locked = true;
        src.LockedText = "Неможливо імпортувати! Документ вже здано в MiveNo";
        return false;
      }
      if (srcSendStt == 10)
      {
        if (dstSendStt < 4 || dstSendStt == 12)
        {
          return true;
        }
      }
      if (dstSendStt > 3 && dstSendStt < 11)
      {
        src.Locked = true;
        src.LockedText = "Неможливо імпортувати! Документ відправлено або вже має фінальну квитанцію в MiveNo";
        return false;
      }
      src.Locked = true;
      src.LockedText = "Неможливо імпортувати! Стан документа не дозволяє імпорт";
      return false;
    }
    /// <summary>
    /// Marks which listed server documents may not be imported. It walks the list from the end and
    /// evaluates only top-level records, meaning no parent id or one of at most 15 characters. Each
    /// is compared with the local card that has the same document id, whose status defaults to 0
    /// when there is no such card. A refused record copies its Locked flag and text to records
    /// later in the list whose parent id equals its document id. Records the server already marked
    /// as locked are skipped. Finally the list is sorted by the element type's own comparison.
    /// </summary>
    private static void CheckResiveFromToServer(List<DataForDateComparer> list)
    {
      for (int i = list.Count - 1; i > -1; i--)
      {
        DataForDateComparer src = list[i];
        if (src.Locked) continue;

        if (string.IsNullOrEmpty(src.IdParent) || src.IdParent.Length <= 15)
        {
          string srcDocd = src.DocId;
          int dstSentStt = 0;
          ZvitData.RepDS.CARDFULLDataTable t = Reps.GetCardByDocId(srcDocd, DocMoveType.RepDoc, false);
          if (t != null && t.Count > 0)
          {
            dstSentStt = t[0].IsSENDSTTNull() ? 0 : t[0].SENDSTT;
          }
          if (!CheckSendStt(src, dstSentStt))
          {
            for (int j = list.Count - 1; j > i; j--)
            {
              if (src.DocId == list[j].IdParent)
              {
                list[j].Locked = src.Locked;
                list[j].LockedText = src.LockedText;
              }
            }
          }
        }
      }
      list.Sort();
    }

    /// <summary>
    /// Asks the server about one document id and returns true with a fresh copy of the matching
    /// docinfo. Parsed ids are upper-cased, so docId must already be upper-case to match. No
    /// response, an error code, a missing docinfos node or no match all return false. Exceptions
    /// are shown only when InZvit is set and also give false. The copy carries only the fields
    /// passed to the constructor; parent id and lock fields are not copied.
    /// </summary>
    private static bool GetDocInfoFromServer(string docId, out ZvitInterface.DataForDateComparer datac)
    {
      datac = null;
      try
      {
        byte[] response = Transfer(MakeGetDocInfoByDocIdXML(docId));
        if (response == null)
        {
          return false;
        }
        XmlDocument partDoc = XmlUtils.Load(response);
        if (!ResponceResult(partDoc)) return false;

        XmlNode docinfos = partDoc.SelectSingleNode("/responce/docinfos");
        if (docinfos == null)
        {
          return false;
        }
        foreach (DataForDateComparer src in ParseDocInfos(docinfos))
        {
          if (src.DocId == docId)
          {
            datac = new DataForDateComparer(src.DocId, src.DocName, src.CharCode, src.SentStat,
              src.LastUpdateDate, src.LastModificatedDate, src.Status);
            return true;
          }
        }
      }
      catch (Exception ex)
      {
        if (Globals.InZvit)
        {
          MsgBox.Show(ex.Message);
        }
      }
      return false;
    }
    /// <summary>
    /// Downloads one document, processes it with the user's enciphering key, imports it into the
    /// local database and records the outcome in the protocol. Called on a worker thread from
    /// PutSelectedServerDocumentsToLocalDB. Any exception ends the work on this document and is
    /// shown only when InZvit is set.
    /// </summary>
    private static void GetDocFromServer(string docId)
    {
      byte[] response;
      XmlDocument mainDoc;
      XmlNode docsNode;
      byte[] body;
      MessageParsingData.OpInfo opInfo = default(MessageParsingData.OpInfo);

      try
      {
        response = Transfer(MakeGetDocXML(docId));
        if (response == null)
        {
          return;
        }
        mainDoc = XmlUtils.Load(response);
        if (!ResponceResult(mainDoc))
        {
          return;
        }
        docsNode = mainDoc.SelectSingleNode("/responce/docs/doc");
        if (docsNode == null || docsNode.FirstChild == null)
        {
          return;
        }

        // The first child of the doc element holds the base64 payload. ParseOpBlock processes it
        // with the enciphering certificate and key, with CRL and OCSP checks turned off, and
        // returns the document body while filling opInfo.
        body = Convert.FromBase64String(docsNode.FirstChild.Value);
        SignCheckParams scp = new SignCheckParams();
        scp.CheckByCRL = false;
        scp.CheckByOCSP = false;
        body = DocOpParser.ParseOpBlock(body, false, scp, Globals.UserID,
          ref opInfo, EncipherKeyInfo?.CertSk?.Cert, EncipherKeyInfo.SKeyBuffer,
          EncipherKeyInfo.SKeyPwd, true, false, false, EncipherKeyInfo?.CertSk?.Token);
        IReps Reps = MELVILIAEnvironment.GetObject<IReps>();
        List<string> _ToXMLDocError = new List<string>();
        // The body is imported as a report document named after the document id with an .XML
        // suffix, for the current firm. Results come back as one item per imported file.
        List<ZDocImpItem> LastImport = Reps.ImportUNIXMLDoc($"{docId}.XML", body, null,
          Globals.CurrentFirm, false, false, null, Globals.UserID, ZvitInterface.DocMoveType.RepDoc, true, false, _ToXMLDocError);
        List<DataForDateComparer> list = new List<DataForDateComparer>();
        // The same response also carries docinfos. Their dates, send status and status are written
        // onto each local card that has a matching document id.
        docsNode = mainDoc.SelectSingleNode("/responce/docinfos");
        if (docsNode != null)
        {
          ParseDocInfos(docsNode, list);
        }
        foreach (DataForDateComparer src in list)
        {
          string docId1 = src.DocId;
          ZvitData.RepDS.CARDFULLDataTable t = Reps.GetCardByDocId(docId1, DocMoveType.RepDoc, false);
          if (t.Count > 0)
          {
            ZvitData.RepDS.CARDFULLRow rwOld = t[0];
            rwOld.MODDATE = src.LastModificatedDate;
            rwOld.CRTDATE = src.CrtDate;
            rwOld.SENDSTT = src.SentStat;
            rwOld.STATUS = src.Status;
            Reps.SaveFullCardInfo(t, false);
          }
        }
        // Error lines get negative keys that count down from minus one minus the current number of
        // entries, so each one is new. Example: with 3 entries already present, the first error
        // key is -4, then -5, and so on.
        int cnt = -1 - dictImpSuccessProtocol.Count;
        foreach (ZDocImpItem importData in LastImport)
        {
          if (importData.HasError)
          {
            dictImpSuccessProtocol.Add(cnt--, string.Format("При імпорті файла {0}.xml виникла помилка.\n", docId));
            foreach (string s in importData.ErrorList)
            {
              dictImpSuccessProtocol.Add(cnt--, s);
            }
          }
          else
          {
            // When the import produced no protocol text, a standard entry with the document id,
            // form code, name and period is built. Otherwise the import's own protocol is stored
            // under the card code.
            if (string.IsNullOrEmpty(importData.pImpProtocol))
            {
              StringBuilder sb2 = new StringBuilder();
              sb2.AppendLine(string.Format(GalsaRix.ImportMess1, docId));
              sb2.AppendLine(string.Format(GalsaRix.ImportMess2, importData.pImpFilesFormCharCode.Replace("\n", "").Replace("\r", "").Trim()));
              sb2.AppendLine(string.Format(GalsaRix.ImportMess2_2, importData.pImpFilesDocName));
              sb2.AppendLine(string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(importData.pImpFilesPerDate, (EPeriodType)importData.pImpFilesPerType, true)));
              dictImpSuccessProtocol.Add(Convert.ToInt64(importData.pImpFilesCardCode), sb2.ToString());
            }
            else
            {
              dictImpSuccessProtocol.Add(Convert.ToInt64(importData.pImpFilesCardCode), importData.pImpProtocol);
            }
          }
        }
      }
      catch (Exception ex)
      {
        if (Globals.InZvit)
        {
          MsgBox.Show(ex.Message);
        }
      }
    }

    /// <summary>
    /// Checks a response and shows a message box for ordinary errors.
    /// </summary>
    private static bool ResponceResult(XmlDocument doc)
    {
      string resultMessage;
      return ResponceResult(doc, true, out resultMessage);
    }
    /// <summary>
    /// Reads the result code from a response and returns true only for OK. Enum.Parse accepts a
    /// name such as "OK" or a number such as "0", and throws on text that is neither. Any other
    /// code sets the error flag; the stop and throw codes also cancel the run, and the throw code
    /// raises an exception. message receives the text of the server's message element, or stays
    /// empty if that element is absent.
    /// </summary>
    private static bool ResponceResult(XmlDocument doc, bool show, out string message)
    {
      message = string.Empty;
      XmlNode rst = doc.SelectSingleNode("/responce/result");
      // A response without a result node counts as a failure, but it neither sets the error flag
      // nor shows anything.
      if (rst == null || rst.FirstChild == null)
      {
        return false;
      }
      string strRst = rst.FirstChild.Value.Trim();
      OnlineResult code = OnlineResult.ErrorThrow;
      try
      {
        code = (OnlineResult)Enum.Parse(typeof(OnlineResult), strRst);
      }
      catch
      {
        throw;
      }
      if (code == OnlineResult.OK)
      {
        return true;
      }
      _IsError = true;
      if (code == OnlineResult.ErrorStop)
      {
        _IsProcessCancelled = true;
      }
      if (code == OnlineResult.ErrorThrow)
      {
        _IsProcessCancelled = true;
        throw new Exception("Помилка передачи даних. Код: " + strRst);
      }
      // The numeric code is included only when InZvit is set. The server message and the support
      // text are appended only when a message element exists.
      string txt = "";
      if (Globals.InZvit)
      {
        txt = "Код: " + strRst;
      }
      rst = doc.SelectSingleNode("/responce/message");
      if (rst != null && rst.FirstChild != null)
      {
        message = rst.FirstChild.Value;
        txt = txt + "\n\n" + rst.FirstChild.Value + "\n\n" + Globals.MainWindow.SuppText;
      }
      // When the organisation card is missing, the user is offered to upload it through SendOrg.
      // The run is cancelled either way, and the generic error box is not shown even when show is
      // true.
      if (code == OnlineResult.ErrorOrgNotFound)
      {
        txt += "\n\nБажаете передати картку установи в МдокОнлайн?";
        if (MsgBox.Show(txt,
          "Запит", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          SendOrg();
        }
        _IsProcessCancelled = true;
        return false;
      }
      if (show)
        MsgBox.Show(txt, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      return false;
    }

    /// <summary>
    /// Convenience overload that fills and returns a new list.
    /// </summary>
    private static List<DataForDateComparer> ParseDocInfos(XmlNode node)
    {
      List<DataForDateComparer> list = new List<DataForDateComparer>();
      ParseDocInfos(node, list);
      return list;
    }
    /// <summary>
    /// Turns each docinfo child element into one record and ignores other element names. Unknown
    /// field tags are ignored, and fields that are not present keep their defaults. Numeric fields
    /// that fail to parse keep their defaults. Dates must match the date-time format exactly;
    /// otherwise ParseExact throws and the caller's catch ends the request.
    /// </summary>
    private static void ParseDocInfos(XmlNode node, List<DataForDateComparer> list)
    {
      foreach (XmlNode docinfo in node.ChildNodes)
      {
        if (docinfo.Name == "docinfo")
        {
          DataForDateComparer item = new DataForDateComparer();
          foreach (XmlNode n in docinfo.ChildNodes)
          {
            switch (n.Name)
            {
              case "DOCID":
                // Ids are trimmed and upper-cased so that document ids and parent ids compare
                // consistently in CheckResiveFromToServer.
                item.DocId = n.FirstChild.Value.Trim().ToUpper();
                break;
              case "IDPARENT":
                if (n.FirstChild == null)
                {
                  break;
                }
                item.IdParent = n.FirstChild.Value.Trim().ToUpper();
                break;
              case "CHARCODE":
                if (n.FirstChild == null) break;
                item.CharCode = n.FirstChild.Value.Trim();
                break;
              case "SENDSTT":
                int sentStt = 0;
                if (!int.TryParse(n.FirstChild.Value, out sentStt))
                {
                  break;
                }
                item.SentStat = sentStt;
                break;
              case "DOCNAME":
                if (n.FirstChild == null) break;
                item.DocName = n.FirstChild.Value;
                break;
              case "MODDATE":
                item.LastModificatedDate=DateTime.ParseExact(n.FirstChild.Value, _formatDateTime, System.Globalization.CultureInfo.InvariantCulture);
                break;
              case "CRTDATE":
                item.CrtDate = DateTime.ParseExact(n.FirstChild.Value, _formatDateTime, System.Globalization.CultureInfo.InvariantCulture);
                break;
              case "STATUS":
                int status = 0;
                if (!int.TryParse(n.FirstChild.Value, out status))
                {
                  break;
                }
                item.Status = status;
                break;
              case "LASTUPDATE":
                item.LastUpdateDate = DateTime.ParseExact(n.FirstChild.Value, _formatDateTime, System.Globalization.CultureInfo.InvariantCulture);                
                break;
              // Both tags set Locked, which is true only for the value 1.
              case "NOTUSED":
              case "LOCKED":
                int locked = 0;
                if (n.FirstChild == null || !int.TryParse(n.FirstChild.Value, out locked))
                {
                  break;
                }
                item.Locked = locked == 1;
                break;
              // All three tags fill the same reason text, so a later tag in the same docinfo
              // overwrites an earlier one.
              case "LOCKEDTEXT":
              case "CAUSENAME":
              case "COUSENAME":
                if (n.FirstChild != null)
                {
                  item.LockedText = n.FirstChild.Value;
                }
                break;
            }
          }
          list.Add(item);
        }
      }
    }

    #region Xml message makers

    /// <summary>
    /// Every request uses the same envelope: request, version, the command name, then params with
    /// the firm's edrpou and dept values. Flush is required before ToArray because the writer
    /// buffers its output.
    /// </summary>
    private static byte[] MakeInitXML()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        using (XmlTextWriter xrw = new XmlTextWriter(stream, Encoding.UTF8))
        {
          xrw.WriteStartDocument();
          xrw.WriteStartElement("request");
          xrw.WriteElementString("version", Globals.PrgVersionRaw.Trim());
          xrw.WriteElementString("name", "getcert");
          xrw.WriteStartElement("params");
          xrw.WriteElementString("edrpou", Globals.CurrentFirmEDRPOU);
          xrw.WriteElementString("dept", Globals.CurrentFirmDept);
          xrw.WriteEndElement();
          xrw.WriteEndElement();
          xrw.WriteEndDocument();
          xrw.Flush();
          return stream.ToArray();
        }
      }
    }
    /// <summary>
    /// sendorg request. The organisation body arrives already encrypted and is sent base64-encoded.
    /// </summary>
    private static byte[] MakeOrgXML(byte[] orgBody)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        using (XmlTextWriter xrw = new XmlTextWriter(stream, Encoding.UTF8))
        {
          xrw.WriteStartDocument();
          xrw.WriteStartElement("request");
          xrw.WriteElementString("version", Globals.PrgVersionRaw.Trim());
          xrw.WriteElementString("name", "sendorg");
          xrw.WriteStartElement("params");
          xrw.WriteElementString("edrpou", Globals.CurrentFirmEDRPOU);
          xrw.WriteElementString("dept", Globals.CurrentFirmDept);
          xrw.WriteElementString("org", Convert.ToBase64String(orgBody));
          xrw.WriteEndElement();
          xrw.WriteEndElement();
          xrw.WriteEndDocument();
          xrw.Flush();
          return stream.ToArray();
        }
      }
    }
    /// <summary>
    /// senddocument request. Dates are written in the date-time format and statuses as decimal
    /// text.
    /// </summary>
    private static byte[] MakeSendDocumentXML(byte[] docBody, int status, int sendstt, DateTime crtdate, DateTime moddate)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        using (XmlTextWriter xrw = new XmlTextWriter(stream, Encoding.UTF8))
        {
          xrw.WriteStartDocument();
          xrw.WriteStartElement("request");
          xrw.WriteElementString("version", Globals.PrgVersionRaw.Trim());
          xrw.WriteElementString("name", "senddocument");
          xrw.WriteStartElement("params");
          xrw.WriteElementString("edrpou", Globals.CurrentFirmEDRPOU);
          xrw.WriteElementString("dept", Globals.CurrentFirmDept);
          xrw.WriteElementString("document", Convert.ToBase64String(docBody));
          xrw.WriteElementString("status", status.ToString());
          xrw.WriteElementString("sendstt", sendstt.ToString());
          xrw.WriteElementString("crtdate", crtdate.ToString(_formatDateTime));
          xrw.WriteElementString("moddate", moddate.ToString(_formatDateTime));
          xrw.WriteEndElement();
          xrw.WriteEndElement();
          xrw.WriteEndDocument();
          xrw.Flush();
          return stream.ToArray();
        }
      }
    }
    /// <summary>
    /// Only the date part of each bound is written, so the 23:59 finish time from
    /// GetServerDocuments reaches the server as just that day. The result part is sent as its
    /// integer value.
    /// </summary>
    private static byte[] MakeGetDocInfoByDateXML(DateTime todayStart, DateTime todayFinish, OnlineRstPart rstPart)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        using (XmlTextWriter xrw = new XmlTextWriter(stream, Encoding.UTF8))
        {
          xrw.WriteStartDocument();
          xrw.WriteStartElement("request");
          xrw.WriteElementString("version", Globals.PrgVersionRaw.Trim());
          xrw.WriteElementString("name", "getdocinfobydate");
          xrw.WriteStartElement("params");
          xrw.WriteElementString("edrpou", Globals.CurrentFirmEDRPOU);
          xrw.WriteElementString("dept", Globals.CurrentFirmDept);
          xrw.WriteElementString("startdate", todayStart.ToString(_formatDate));
          xrw.WriteElementString("finishdate", todayFinish.ToString(_formatDate));
          xrw.WriteElementString("rstpart", Convert.ToInt32(rstPart).ToString());
          xrw.WriteEndElement();
          xrw.WriteEndElement();
          xrw.WriteEndDocument();
          xrw.Flush();
          return stream.ToArray();
        }
      }
    }
    /// <summary>
    /// Sends the period date in the date format, and the period type and result part as integers.
    /// </summary>
    private static byte[] MakeGetDocInfoByPeriodXML(DateTime perDate, ZvitInterface.EPeriodType perType, OnlineRstPart rstPart)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        using (XmlTextWriter xrw = new XmlTextWriter(stream, Encoding.UTF8))
        {
          xrw.WriteStartDocument();
          xrw.WriteStartElement("request");
          xrw.WriteElementString("version", Globals.PrgVersionRaw.Trim());
          xrw.WriteElementString("name", "getdocinfobyperiod");
          xrw.WriteStartElement("params");
          xrw.WriteElementString("edrpou", Globals.CurrentFirmEDRPOU);
          xrw.WriteElementString("dept", Globals.CurrentFirmDept);
          xrw.WriteElementString("perioddate", perDate.ToString(_formatDate));
          xrw.WriteElementString("periodtype", Convert.ToInt32(perType).ToString());
          xrw.WriteElementString("rstpart", Convert.ToInt32(rstPart).ToString());
          xrw.WriteEndElement();
          xrw.WriteEndElement();
          xrw.WriteEndDocument();
          xrw.Flush();
          return stream.ToArray();
        }
      }
    }

    private static byte[] MakeGetDocInfoByDocIdXML(string docId)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        using (XmlTextWriter xrw = new XmlTextWriter(stream, Encoding.UTF8))
        {
          xrw.WriteStartDocument();
          xrw.WriteStartElement("request");
          xrw.WriteElementString("version", Globals.PrgVersionRaw.Trim());
          xrw.WriteElementString("name", "getdocinfobydocid");
          xrw.WriteStartElement("params");
          xrw.WriteElementString("edrpou", Globals.CurrentFirmEDRPOU);
          xrw.WriteElementString("dept", Globals.CurrentFirmDept);
          xrw.WriteElementString("docid", docId);
          xrw.WriteEndElement();
          xrw.WriteEndElement();
          xrw.WriteEndDocument();
          xrw.Flush();
          return stream.ToArray();
        }
      }
    }
    /// <summary>
    /// getdoc request. It includes the user's enciphering certificate, whose key GetDocFromServer
    /// later uses to process the returned document.
    /// </summary>
    private static byte[] MakeGetDocXML(string docId)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        using (XmlTextWriter xrw = new XmlTextWriter(stream, Encoding.UTF8))
        {
          xrw.WriteStartDocument();
          xrw.WriteStartElement("request");
          xrw.WriteElementString("version", Globals.PrgVersionRaw.Trim());
          xrw.WriteElementString("name", "getdoc");
          xrw.WriteStartElement("params");
          xrw.WriteElementString("edrpou", Globals.CurrentFirmEDRPOU);
          xrw.WriteElementString("dept", Globals.CurrentFirmDept);
          xrw.WriteElementString("certforencipherbody", Convert.ToBase64String(CertForEncipher));
          xrw.WriteElementString("docid", docId);
          xrw.WriteEndElement();
          xrw.WriteEndElement();
          xrw.WriteEndDocument();
          xrw.Flush();
          return stream.ToArray();
        }
      }
    }

    #endregion

    /// <summary>
    /// Prepares the certificates once per process and returns true at once when both are cached.
    /// Otherwise it sends getcert, stores the server certificate and picks the top signing level:
    /// the last entry of the firm's sign queue, or the report signer if the queue is empty. It then
    /// lists organisation certificates usable for enciphering at that level and lets the user
    /// choose one. It returns true only when the chosen key's certificate row is found and
    /// CertForEncipher is set.
    /// </summary>
    public static bool Init()
    {
      if (MivenoOnlineCert != null && CertForEncipher != null)
      {
        return true;
      }
      // Cleared here so that a cancel left over from a previous run does not look like a cancel
      // during this initialisation.
      _IsProcessCancelled = false;
      try
      {
        byte[] response = Transfer(MakeInitXML());
        if (response == null)
        {
          return false;
        }
        XmlDocument mainDoc = XmlUtils.Load(response);
        string resultMessage;
        if (!ResponceResult(mainDoc, true, out resultMessage)) return false;

        XmlNode certNode = mainDoc.SelectSingleNode("/responce/certbody");
        if (certNode != null && certNode.FirstChild != null)
        {
          MivenoOnlineCert = Convert.FromBase64String(certNode.FirstChild.Value);
          SignInfo[] si = DocSignHelper.CreateSignQueueList(Globals.CurrentFirm, ZFormPartSubSys.Undefinded);
          SignInfo topSignState = si == null || si.Length == 0 ? new SignInfo(DocSignState.ReportSigner) : si[si.Length - 1];
          ZvitData.CertDS.CERTIFDataTable certInfo = MailerCommons.GetOrgCertBySignLevelForEncipher(Globals.Ctx, topSignState.SignState, true);
          if (certInfo != null && certInfo.Rows.Count != 0)
          {
            FormSelectCert form = new FormSelectCert(topSignState.SignState, certInfo);
            if (form.ShowDialog() == DialogResult.OK)
            {
              if (form.CertSKeyInfo != null)
              {
                EncipherKeyInfo = form.CertSKeyInfo;
                // The chosen key is matched to its certificate row by DRFO and serial, and that
                // row's certificate data becomes the enciphering certificate.
                var drs = certInfo.Select(string.Format("DRFO='{0}' AND SERIAL= '{1}'", EncipherKeyInfo.DRFO, EncipherKeyInfo.CertSerial));
                if (drs.Length != 0)
                {
                  CertForEncipher = (drs[0] as ZvitData.CertDS.CERTIFRow).CERTDATA;
                  return true;
                }
              }
            }
            else if (form.DialogResult == DialogResult.Cancel)
            {
              _IsProcessCancelled = true;
            }
          }
        }
      }
      catch (Exception ex)
      {
        if (Globals.InZvit)
        {
          MsgBox.Show(ex.Message);
        }
      }
      return false;
    }

    /// <summary>
    /// Uploads the current firm's organisation card. Its data set is written as XML, encrypted with
    /// the same certificates as a document and sent in a sendorg request. A success message appears
    /// only after an OK result; if encryption fails, nothing is shown. ResponceResult also calls
    /// this method when the server reports a missing organisation.
    /// </summary>
    public static void SendOrg()
    {
      if (!Init())
      {
        if (_IsProcessCancelled)
        {
          return;
        }
        MsgBox.Show("Помилка з'єднання з сервером.\n" + Globals.MainWindow.SuppText);
        return;
      }
      OrgDS t = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgByCode(Globals.CurrentFirm);
      byte[] orgXmlBytes;
      using (MemoryStream stream = new MemoryStream())
      {
        t.WriteXml(stream);
        orgXmlBytes = stream.ToArray();
      }
      try
      {
        byte[] cryptFile;
        if (ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(
          Globals.UserID, orgXmlBytes, out cryptFile,
          MivenoOnlineCert, CertForEncipher, EncipherKeyInfo.SKeyBuffer, EncipherKeyInfo.CertSk.Token, EncipherKeyInfo.SKeyPwd) == 0)
        {
          byte[] response = Transfer(MakeOrgXML(cryptFile));
          if (response == null)
          {
            return;
          }
          string _ResponceResultMsg;
          if (!ResponceResult(XmlUtils.Load(response), true, out _ResponceResultMsg))
          {
            return;
          }
          MsgBox.Show("Картка підприємства успішно передана в MiveNo-Online");
        }
      }
      catch (Exception ex)
      {
        if (Globals.InZvit)
        {
          MsgBox.Show(ex.Message);
        }
      }
    }

    /// <summary>
    /// Uploads the given cards and then shows a protocol of the outcome. After Init it resets the
    /// flags, opens a cancellable progress window and reorders the caller's own list with
    /// CheckParent. Each card is sent on its own worker thread while this thread waits, so only one
    /// document is in flight at a time. The crypto transaction covers the whole loop and is closed
    /// in finally.
    /// </summary>
    public static void SendDocuments(List<long> cardCodeList)
    {
      if (!Init())
      {
        if (_IsProcessCancelled)
        {
          return;
        }
        MsgBox.Show("Помилка з'єднання з сервером.\n" + Globals.MainWindow.SuppText);
        return;
      }
      // Reset only after Init, because a cancel raised during Init has already been handled above.
      _IsProcessCancelled = false;
      _IsError = false;
      // The progress maximum uses the count before CheckParent, which may add or remove codes; the
      // progress updates pass the current count.
      object handle = Globals.MainWindow.ShowProgressCanceled("Відбувається передача даних.\nЗачекайте декілька хвилин ...", cardCodeList.Count, ProgressCancelButtonClicked);
      dictImpSuccessProtocol.Clear();

      CheckParent(cardCodeList);

      try
      {
        DocSigner.BeginCryptoTrans(false);
        SignInfo[] si = DocSignHelper.CreateSignQueueList(Globals.CurrentFirm, ZFormPartSubSys.Undefinded);
        // Same choice of top signing level as in Init: the last entry of the sign queue, or the
        // report signer if there is none.
        SignInfo topSignState = si == null || si.Length == 0 ? new SignInfo(DocSignState.ReportSigner) : si[si.Length - 1];
        DocSigner signer = new DocSigner(ZFormPartSubSys.Forms, SubSystems.ReportsSubSys);
        int i = 1;
        foreach (long cardCode in cardCodeList)
        {
          if (_IsProcessCancelled)
          {
            break;
          }
          Globals.MainWindow.UpdateProgress(handle, cardCodeList.Count, i++);
          Thread t = new Thread(() =>
          {
            try
            {
              // Exceptions from one document are logged and do not stop the others; only the
              // cancel flag ends the loop.
              SendDocument(cardCode, signer, topSignState);
            }
            catch (Exception ex)
            {
              Logger.LogException(ex);
            }
          });
          t.Start();
          // Join with a one-second timeout returns false while the thread is still running.
          // DoEvents in between processes window messages, so the progress window and its cancel
          // button stay responsive.
          while (!t.Join(1000))
          {
            Application.DoEvents();
          }

          // Checked again after the document, so a cancel raised during it, by the button or by a
          // server code, stops the loop before the next card.
          if (_IsProcessCancelled)
          {
            break;
          }
        }
      }
      catch
      {
        // An exception outside the worker threads ends the run and marks it as failed.
        _IsProcessCancelled = true;
        _IsError = true;
      }
      finally
      {
        DocSigner.EndCryptoTrans();
        Globals.MainWindow.HideProgress(handle);
      }

      // When any error occurred, the protocol starts with an error header and the support text,
      // with null characters replaced by spaces. Every stored entry follows.
      StringBuilder sb = new StringBuilder();
      if (_IsError)
      {
        sb.AppendLine("При передачі звітів виявлено помилки.");
        if (!string.IsNullOrEmpty(Globals.MainWindow.SuppText))
        {
          sb.AppendLine(Globals.MainWindow.SuppText.Replace('\0', ' ').Trim());
        }
        sb.AppendLine();
      }
      foreach (var succ in dictImpSuccessProtocol)
      {
        sb.AppendLine(succ.Value);
      }
      dictImpSuccessProtocol.Clear();
      // Leading line breaks are removed, and if no text remains, no protocol window opens.
      string protocol = sb.ToString().TrimStart(new char[] { '\n', '\r' });
      if (!string.IsNullOrEmpty(protocol))
      {
        FormTextPrm.CallFormTextPrm(DateTime.Now.Year, protocol,
          "Протокол передачі звітів на сервер.", $"Protocol[{DateTime.Now.ToString("dd.MM.yyyy HH-mm")}]");
      }
    }

    /// <summary>
    /// Lists server documents whose dates fall in the given range and marks the ones that may not
    /// be imported. After a failed Init, no response or an error result it returns an empty list.
    /// If parsing throws part-way, the list keeps the records read so far, unmarked, and the
    /// exception is shown only when InZvit is set.
    /// </summary>
    public static List<DataForDateComparer> GetServerData(DateTime todayStart, DateTime todayFinish, OnlineRstPart rstPart)
    {
      List<DataForDateComparer> list = new List<DataForDateComparer>();
      if (!Init())
      {
        if (_IsProcessCancelled)
        {
          return list;
        }
        MsgBox.Show("Помилка з'єднання з сервером.\n" + Globals.MainWindow.SuppText);
        return list;
      }
      try
      {
        byte[] response = Transfer(MakeGetDocInfoByDateXML(todayStart, todayFinish, rstPart));
        if (response == null)
        {
          return list;
        }
        XmlDocument partDoc = XmlUtils.Load(response);
        if (!ResponceResult(partDoc))
        {
          return list;
        }
        XmlNode docinfos = partDoc.SelectSingleNode("/responce/docinfos");
        if (docinfos != null)
        {
          ParseDocInfos(docinfos, list);
        }
        CheckResiveFromToServer(list);
      }
      catch (Exception ex)
      {
        if (Globals.InZvit)
        {
          MsgBox.Show(ex.Message);
        }
      }
      return list;
    }

    /// <summary>
    /// Same flow as the date overload, except that the server selects documents by period date and
    /// period type.
    /// </summary>
    public static List<DataForDateComparer> GetServerData(DateTime perDate, ZvitInterface.EPeriodType perType, OnlineRstPart rstPart)
    {
      List<DataForDateComparer> list = new List<DataForDateComparer>();
      if (!Init())
      {
        if (_IsProcessCancelled)
        {
          return list;
        }
        MsgBox.Show("Помилка з'єднання з сервером.\n" + Globals.MainWindow.SuppText);
        return list;
      }
      try
      {
        byte[] response = Transfer(MakeGetDocInfoByPeriodXML(perDate, perType, rstPart));
        if (response == null)
        {
          return list;
        }
        XmlDocument partDoc = XmlUtils.Load(response);
        if (!ResponceResult(partDoc))
        {
          return list;
        }
        XmlNode docinfos = partDoc.SelectSingleNode("/responce/docinfos");
        if (docinfos != null)
        {
          ParseDocInfos(docinfos, list);
        }
        CheckResiveFromToServer(list);
      }
      catch (Exception ex)
      {
        if (Globals.InZvit)
        {
          MsgBox.Show(ex.Message);
        }
      }
      return list;
    }
    /// <summary>
    /// Downloads and imports each selected document id in order, one worker thread at a time, while
    /// window messages keep being processed. A confirmed cancel, or a server stop code, ends the
    /// loop after the current document. The collected protocol is then shown as an import protocol.
    /// </summary>
    public static void PutSelectedServerDocumentsToLocalDB(List<string> selectedDocsGuidsList,
                                                           List<int>    selectedDocSentSttList,
                                                           List<DateTime> selectedDocModDateList)
    {
      if (!Init())
      {
        if (_IsProcessCancelled)
        {
          return ;
        }
        ZvitClientInterface.MsgBox.Show("Помилка з'єднання з сервером.\n" + ZvitClientInterface.Client.Globals.MainWindow.SuppText);
        return ;
      }
      dictImpSuccessProtocol.Clear();
      _IsProcessCancelled = false;
      object handle = Globals.MainWindow.ShowProgressCanceled("Відбувається передача даних.\nЗачекайте декілька хвилин ...",
                                                               selectedDocsGuidsList.Count, ProgressCancelButtonClicked);
      try
      {
        for (int i = 0; i < selectedDocsGuidsList.Count; i++)
        {
          // Progress advances before the cancel check, so the bar can move one step for a document
          // that is then skipped.
          Globals.MainWindow.UpdateProgress(handle, selectedDocsGuidsList.Count, i + 1);
          if (_IsProcessCancelled)
          {
            break;
          }
          string docId = selectedDocsGuidsList[i];
          Thread t = new Thread(() =>
          {
            GetDocFromServer(docId);
          });
          t.Start();
          while (!t.Join(1000))
          {
            Application.DoEvents();
          }
          if (_IsProcessCancelled)
          {
            break;
          }
        }
      }
      finally
      {
        Globals.MainWindow.HideProgress(handle);
      }

      StringBuilder sb = new StringBuilder();
      foreach (var succ in dictImpSuccessProtocol)
      {
        sb.AppendLine(succ.Value);
      }
      dictImpSuccessProtocol.Clear();
      string protocol = sb.ToString().TrimStart(new char[] { '\n', '\r' });
      if (!string.IsNullOrEmpty(protocol))
      {
        FormTextPrm.CallFormTextPrm(DateTime.Now.Year, protocol,
          ZvitInterface.Doc.DocEdit.ImportProtoCaption, $"ImportProtocol[{DateTime.Now.ToString("dd.MM.yyyy HH-mm")}]");
      }
    }

    /// <summary>
    /// Entry point for fetching documents from the server. It refuses in demo mode, initialises,
    /// then lists server documents from three days before today up to 23:59 today and lets the user
    /// choose in a selection form. It returns true only when the user confirms and the import has
    /// run. Example: for day D the window is D−3 at 00:00 to D at 23:59, though the request carries
    /// only the two dates.
    /// </summary>
    public static bool GetServerDocuments(OnlineRstPart rstPart, object parent)
    {
      if (DocManager.IsSubSysDemoMode(Globals.CurrentFirm, false))
      {
        MsgBox.Show(LicenseMessage.GetWarnMessage(), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }

      if (!Init())
      {
        if (_IsProcessCancelled)
        {
          return false;
        }
        ZvitClientInterface.MsgBox.Show("Помилка з'єднання з сервером.\n" + ZvitClientInterface.Client.Globals.MainWindow.SuppText);
        return false;
      }
      DateTime todayStart = DateTime.Today.AddDays(-3);
      DateTime todayFinish = DateTime.Today.AddHours(23).AddMinutes(59);
      using (FormSelectSiteDocks dockSiteDocs = new FormSelectSiteDocks(GetServerData(todayStart, todayFinish, rstPart), todayStart, todayFinish, parent))
      {
        dockSiteDocs.rstPart = rstPart;
        if (dockSiteDocs.ShowDialog() == DialogResult.OK)
        {
          PutSelectedServerDocumentsToLocalDB(dockSiteDocs.selectedDocsGuidsList, dockSiteDocs.selectedDocSentSttList, dockSiteDocs.selectedDocModDateList);
          return true;
        }
      }
      return false;
    }

    #endregion
  }
}

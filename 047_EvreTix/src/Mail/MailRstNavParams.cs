/*
 * Builds the navigation folders for one document direction and counts the documents that fall into
 * each one. The constructor stores the route and part mode, then adds one filter item per folder;
 * the output route gets one extra folder. Rebuild fills each item's send-state and status lists
 * for the route. CalcCount then queries one month of counts from the server and adds each row to
 * every folder whose lists match it. GetParts turns the same count table into a list of document
 * types, each flagged when it has unread documents.
 */
using System;
using System.Collections.Generic;

using ZvitInterface;
using ZvitClientInterface;
using ZvitInterface.RTFDoc;
using static ZvitData.RTFDocDS;


namespace EvreTix.Mail {
  /// <summary>Параметры навигации по документам</summary>
  public class MailRstNavParams : Dictionary<PDRstFilter, MailNavFltrItem> {
    /// <summary>
    /// Document direction; it decides which folders are created and which state rules Rebuild
    /// applies.
    /// </summary>
    protected RTFDocRoute _Route;

    /// <summary>
    /// Part code passed to the count query in CalcCount.
    /// </summary>
    protected RTFDocPart _RtfPartMode;

    /// <summary>
    /// Both fields are assigned before InitFilterItemsList runs, because that method reads _Route
    /// to choose the folder set.
    /// </summary>
    public MailRstNavParams(RTFDocRoute route, RTFDocPart rtfPartMode) {
      _Route = route;
      _RtfPartMode = rtfPartMode;
      InitFilterItemsList();
    }

    /// <summary>Инициализация</summary>
    protected virtual void InitFilterItemsList() {
      //Common
      Add(PDRstFilter.All, new MailNavFltrItem(_Route, PDRstFilter.All, GalsaRix.RstNav1, GalsaRix.RstNav1));

      //  Отдельно вытилилась папка "В подготовке"
      if (_Route == RTFDocRoute.Output) {
        // The output route has a separate preparation caption and is the only route that gets the
        // Answered folder.
        Add(PDRstFilter.Prep, new MailNavFltrItem(_Route, PDRstFilter.Prep, GalsaRix.PrepStt, GalsaRix.PrepSttOne));
        Add(PDRstFilter.Answered, new MailNavFltrItem(_Route, PDRstFilter.Answered, GalsaRix.RstNav15, GalsaRix.RstNavOne15));
      } else {
        // Other routes reuse the Prep key with the editing caption, so each key is still added
        // exactly once; a second Add of the same key would throw.
        Add(PDRstFilter.Prep, new MailNavFltrItem(_Route, PDRstFilter.Prep, GalsaRix.EditStt, GalsaRix.PrepSttOne));
      }

      Add(PDRstFilter.Prepared, new MailNavFltrItem(_Route, PDRstFilter.Prepared, GalsaRix.RstNav6, GalsaRix.RstNavOne6));
      Add(PDRstFilter.Signed, new MailNavFltrItem(_Route, PDRstFilter.Signed, GalsaRix.RstNav7, GalsaRix.RstNavOne7));
      Add(PDRstFilter.Sent, new MailNavFltrItem(_Route, PDRstFilter.Sent, GalsaRix.RstNav8, GalsaRix.RstNavOne8));
      Add(PDRstFilter.Processing, new MailNavFltrItem(_Route, PDRstFilter.Processing, GalsaRix.RstNav19, GalsaRix.RstNavOne19));
      Add(PDRstFilter.Controlling, new MailNavFltrItem(_Route, PDRstFilter.Controlling, ZvitShared.Resource.RTFDocRes.RstNav21, ZvitShared.Resource.RTFDocRes.RstNavOne21));
      Add(PDRstFilter.Complete, new MailNavFltrItem(_Route, PDRstFilter.Complete, GalsaRix.RstNav18, GalsaRix.RstNav18));
      Add(PDRstFilter.Errors, new MailNavFltrItem(_Route, PDRstFilter.Errors, GalsaRix.RstNav11, GalsaRix.RstNavOne11));
      Add(PDRstFilter.Received, new MailNavFltrItem(_Route, PDRstFilter.Received, ZvitShared.Resource.RTFDocRes.RstNav17, ZvitShared.Resource.RTFDocRes.RstNavOne17));
      Add(PDRstFilter.Delivered, new MailNavFltrItem(_Route, PDRstFilter.Delivered, ZvitShared.Resource.RTFDocRes.RstNav18, ZvitShared.Resource.RTFDocRes.RstNavOne18));
      Add(PDRstFilter.NotDelivered, new MailNavFltrItem(_Route, PDRstFilter.NotDelivered, ZvitShared.Resource.RTFDocRes.RstNav20, ZvitShared.Resource.RTFDocRes.RstNavOne20));
      Add(PDRstFilter.NotProduce, new MailNavFltrItem(_Route, PDRstFilter.NotProduce, ZvitShared.Resource.RTFDocRes.RstNav19, ZvitShared.Resource.RTFDocRes.RstNavOne19));
    }

    /// <summary>Перестроить папки по направлению документов</summary>
    public virtual void Rebuild() {
      // A route other than Input or Output leaves every item's lists and counters as they were.
      if (_Route == RTFDocRoute.Input) {
        RebuildIn();
      } else if (_Route == RTFDocRoute.Output) {
        RebuildOut();
      } 
    }

    // построить папки по входящим
    protected void RebuildIn() {
      // Each item is fully reset first, so calling Rebuild again replaces the previous rules
      // instead of adding to them.
      foreach (KeyValuePair<PDRstFilter, MailNavFltrItem> kvp in this) {
        kvp.Value.States.Clear();
        kvp.Value.Statuses.Clear();
        kvp.Value.HasUnread = false;
        kvp.Value.Count = 0;

        switch (kvp.Key) {
          case PDRstFilter.Sent:
            kvp.Value.States.Add(DocSendStt.SendToOpr);
            break;

          case PDRstFilter.Received:
            kvp.Value.States.Add(DocSendStt.RcvedInOpr);
            break;

          case PDRstFilter.Delivered:
            kvp.Value.States.Add(DocSendStt.ReadInOpr);
            break;

          case PDRstFilter.NotDelivered:
            kvp.Value.States.Add(DocSendStt.NotProducedInOpr);
            break;

          case PDRstFilter.NotProduce:
            kvp.Value.States.Add(DocSendStt.RejectedInOpr);
            break;

          case PDRstFilter.Processing:
            kvp.Value.States.Add(DocSendStt.ProducedInOpr);
            break;

          case PDRstFilter.Complete:
            kvp.Value.States.Add(DocSendStt.AcceptedInOpr);
            break;

          case PDRstFilter.Errors:
            kvp.Value.States.Add(DocSendStt.HaveErrInOpr);
            break;

          // Prep needs the CreatedInOpr state and one of the two editing statuses; CalcCount
          // requires both lists to match.
          case PDRstFilter.Prep:
            kvp.Value.States.Add(DocSendStt.CreatedInOpr);
            kvp.Value.Statuses.Add(DocStatus.Edit);
            kvp.Value.Statuses.Add(DocStatus.OnCoordDeny);
            break;

          case PDRstFilter.Prepared:
            kvp.Value.States.Add(DocSendStt.PreparedInOpr);
            break;

          case PDRstFilter.Signed:
            kvp.Value.States.Add(DocSendStt.SignedInOpr);
            break;

          // Controlling collects two send states, so a row in either state is counted here.
          case PDRstFilter.Controlling:
            kvp.Value.States.Add(DocSendStt.ControllingInOpr);
            kvp.Value.States.Add(DocSendStt.AnsweredInOpr);
            break;

          // All gets empty lists, and CalcCount treats an empty States list as matching every row.
          case PDRstFilter.All:
          default :
            break;
        }
      }
    }

    // построить папки по исходящим
    protected void RebuildOut() {
      // Same rules as RebuildIn, plus the Answered case, whose key only exists on the output
      // route.
      foreach (KeyValuePair<PDRstFilter, MailNavFltrItem> kvp in this) {
        kvp.Value.States.Clear();
        kvp.Value.Statuses.Clear();
        kvp.Value.HasUnread = false;
        kvp.Value.Count = 0;

        switch (kvp.Key) {
          case PDRstFilter.Sent:
            kvp.Value.States.Add(DocSendStt.SendToOpr);
            break;

          case PDRstFilter.Received:
            kvp.Value.States.Add(DocSendStt.RcvedInOpr);
            break;

          case PDRstFilter.Delivered:
            kvp.Value.States.Add(DocSendStt.ReadInOpr);
            break;

          case PDRstFilter.NotDelivered:
            kvp.Value.States.Add(DocSendStt.NotProducedInOpr);
            break;

          case PDRstFilter.NotProduce:
            kvp.Value.States.Add(DocSendStt.RejectedInOpr);
            break;

          case PDRstFilter.Processing:
            kvp.Value.States.Add(DocSendStt.ProducedInOpr);
            break;

          case PDRstFilter.Complete:
            kvp.Value.States.Add(DocSendStt.AcceptedInOpr);
            break;

          case PDRstFilter.Errors:
            kvp.Value.States.Add(DocSendStt.HaveErrInOpr);
            break;

          case PDRstFilter.Prep:
            kvp.Value.States.Add(DocSendStt.CreatedInOpr);
            kvp.Value.Statuses.Add(DocStatus.Edit);
            kvp.Value.Statuses.Add(DocStatus.OnCoordDeny);
            break;

          case PDRstFilter.Prepared:
            kvp.Value.States.Add(DocSendStt.PreparedInOpr);
            break;

          case PDRstFilter.Signed:
            kvp.Value.States.Add(DocSendStt.SignedInOpr);
            break;

          // Answered shares CreatedInOpr with Prep and is told apart only by the Prepared status.
          // A CreatedInOpr row with status Prepared counts in All and Answered, but not in Prep,
          // whose statuses are Edit and OnCoordDeny.
          case PDRstFilter.Answered:
            kvp.Value.States.Add(DocSendStt.CreatedInOpr);
            kvp.Value.Statuses.Add(DocStatus.Prepared);
            break;

          case PDRstFilter.Controlling:
            kvp.Value.States.Add(DocSendStt.ControllingInOpr);
            kvp.Value.States.Add(DocSendStt.AnsweredInOpr);
            break;

          case PDRstFilter.All:
          default :
            break;
        }
      }
    }

    /// <summary>Рассчитать количество</summary>
    public virtual RDRSTCNTDataTable CalcCount(DateTime perDate, short docType) {
      // Counters are cleared before every query, so the totals always reflect only the latest
      // table.
      foreach (KeyValuePair<PDRstFilter, MailNavFltrItem> kvp in this) {
        kvp.Value.Count = 0;
        kvp.Value.HasUnread = false;
      }

      var rstParams = new RTFGalsaRixParams();
      rstParams.IDOrg = Client.Globals.CurrentFirm;
      rstParams.UserID = Client.Globals.UserID;
      // Moves back to the first day of perDate's month: on day 15, AddDays(1 - 15) goes back 14
      // days. DateEnd is then the first day of the next month.
      rstParams.DateBeg = perDate.AddDays(1 - perDate.Day);
      rstParams.DateEnd = rstParams.DateBeg.AddMonths(1);
      rstParams.Route = _Route;
      rstParams.PartCode = _RtfPartMode;
      // Both filters are left null, so the server returns rows for all states and statuses. Folder
      // matching is done on the client below.
      rstParams.DocSendStts = null;
      rstParams.DocStatuses = null;
      RDRSTCNTDataTable dtCnt = MELVILIA.Config.MELVILIAEnvironment.GetObject<IRTFs>().GetGalsaRixCount(rstParams);

      foreach (RDRSTCNTRow row in dtCnt) {
        int cnt = row.CNT;
        int uRead = row.UREADCNT;
        
        DocSendStt prtState;
        // Rows without a send state, or whose state cannot be cast, are skipped and do not count
        // in any folder, not even All.
        if (!row.IsSENDSTTNull()) {
          try {
            prtState = (DocSendStt)row.SENDSTT;
          } catch {
            continue;
          }

          DocStatus? prtStatus;
          if (row.IsSTATUSNull()) {
            prtStatus = null;
          } else {
            try {
              // A status that fails the cast is treated as null, and a null status passes every
              // folder's status check.
              prtStatus = (DocStatus)row.STATUS;
            } catch {
              prtStatus = null;
            }
          }

          // One row can add to several folders, for example All plus the matching state folder.
          // The folders' counts therefore do not add up to the table total.
          foreach (KeyValuePair<PDRstFilter, MailNavFltrItem> kvp in this) {
            if (kvp.Value.States.Count == 0 || kvp.Value.States.Contains(prtState)) {
              if (!prtStatus.HasValue || kvp.Value.Statuses.Count == 0 || (prtStatus.HasValue && kvp.Value.Statuses.Contains(prtStatus.Value))) {
                kvp.Value.Count += cnt;

                // HasUnread is only ever switched on inside this loop, so one row with unread
                // documents is enough to mark the folder.
                if (!kvp.Value.HasUnread) {
                  kvp.Value.HasUnread = (uRead > 0);
                }
              }
            }
          }
        }
      }

      return dtCnt;
    }


    /// <summary>
    /// The first entry is the "all" part with DocTypeCode -1. After that comes one entry per
    /// distinct DOCTYPECODE in the count table that the type directory also contains. The directory
    /// is chosen by part mode.
    /// </summary>
    public static PartList GetParts(RDRSTCNTDataTable cntTable, RTFDocPart rtfPartMode) {
      var retValues = new PartList();
      PartInfo prtInfo;

      System.Data.DataTable types;
      if (rtfPartMode == RTFDocPart.HBPC) {
        types = ZvitShared.TextControl.Utils.GetHBPCType(false);
      } else {
        types = ZvitShared.AutomaticProcessing.Settings.AutoProcHelper.GetHBSDOCType(false);
      }

      List<short> prtCodes = new List<short>();

      prtInfo = new PartInfo();
      prtInfo.Part = rtfPartMode;
      prtInfo.Name = ZvitShared.Resource.RTFDocRes.StateAll;
      prtInfo.DocTypeCode = -1;
      retValues.Add(prtInfo);
      foreach (RDRSTCNTRow dr in cntTable) {
        // prtCodes stops duplicates. A code missing from the directory is never added to it, so it
        // is looked up again for each of its rows and always skipped.
        if (!prtCodes.Contains(dr.DOCTYPECODE)) {
          System.Data.DataRow[] fndTypes = types.Select("CODE=" + dr.DOCTYPECODE.ToString());
          if ((fndTypes != null) && (fndTypes.Length > 0)) {
            prtInfo = new PartInfo();
            // The part is taken from the first row that has this type code.
            prtInfo.Part = (RTFDocPart)dr.PARTCODE;
            prtInfo.Name = fndTypes[0]["NAME"].ToString();
            prtInfo.DocTypeCode = dr.DOCTYPECODE;

            // Unread counts are summed over every row with this type code. For example, rows with
            // UREADCNT 0 and 2 give 2, so HasUnread is true.
            System.Data.DataRow[] dt = cntTable.Select("DOCTYPECODE=" + dr.DOCTYPECODE.ToString());
            int unRead = 0;
            foreach (System.Data.DataRow drTest in dt) {
              unRead += (drTest as RDRSTCNTRow).UREADCNT;
            }

            prtInfo.HasUnread = (unRead > 0);
            
            retValues.Add(prtInfo);

            prtCodes.Add(dr.DOCTYPECODE);
          }
        }
      }

      return retValues;
    }
  }
}

/*
 * Switches the route of documents after a configured interval and sends them to ДПС, or only lists
 * them. The constructor does the route switch and loads the affected items and a progress counter.
 * Run shows the list, then sends on a worker thread inside a crypto transaction while the UI
 * thread keeps pumping messages. ShowOutdated lists outdated documents without sending, and
 * SwitchRoutesOnly runs the constructor just for its route switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using ZvitInterface;
using ZvitShared.Resource;
using System.Windows.Forms;
using ZvitClientInterface;
using MELVILIA.Config;
using ZvitShared.Mechanics;
using ZvitData;

namespace EvreTix.Nakl
{
  class PartnerIdentifier
  {
    public string Edrpou;
    public string Dept;
    public string IPN;
    public string CodeNDS;
  }

  public class NaklGovSender
  {
    /// <summary>
    /// Codes returned by the route switch; stays null when switching is disabled, which
    /// HasNaklToSend treats like an empty list.
    /// </summary>
    List<long> _CardCodes;
    int _SwitchInterval;
    SendingMsgCounters _Counters;
    List<NaklMainTableItem> _NaklMainTableItems;
    static bool runned;

    public bool HasNaklToSend
    {
      get { return _CardCodes != null && _CardCodes.Count > 0; }
    }

    /// <summary>
    /// Returns early when switching is off or the interval is zero or negative. The interval is
    /// multiplied by 24 before the call, so 3 becomes 72. Items and counters are created only when
    /// codes come back, so callers must check HasNaklToSend before using them.
    /// </summary>
    public NaklGovSender(bool outdated)
    {
      _SwitchInterval = Client.Globals.SwitchNaklRouteInterval;
      if (!Client.Globals.SwitchNaklRoute || _SwitchInterval <= 0)
        return;
      _CardCodes = ObjHelper.GetNakl.SwitchNaklDocRoute(Client.Globals.CurrentFirm, _SwitchInterval*24, outdated);
      if (HasNaklToSend)
      {
        _NaklMainTableItems = ObjHelper.GetNakl.GetMainTableDataList(_CardCodes);
        _Counters = new SendingMsgCounters();
        _Counters.MessageSent += new SendingMsgCounters.MessageSendHandler(_Counters_MessageSent);
      }
    }

    void _Counters_MessageSent(int allCnt, int curMsg)
    {
      // Math.Min keeps the shown position within the total, so message 12 of 10 shows as 10.
      Client.Globals.MainWindow.UpdateStatusProgress("Відправка ПН в ДПС",  allCnt, Math.Min(allCnt, curMsg));
    }

    void NaklGovSender_StatusHandler(object sender, AutoProcessLoggerEventArgs e)
    {
    }

    /// <summary>
    /// Thread entry point: it takes an object because Thread.Start passes one parameter, and any
    /// other type returns at once. It sends the loaded items and builds the protocol from the
    /// result.
    /// </summary>
    public static void SendThProc(object prm)
    {
      NaklGovSender ths = prm as NaklGovSender;
      if (ths == null)
        return;
      NaklMainTableList lst = new NaklMainTableList();
      lst.AddRange(ths._NaklMainTableItems);
      RTFDoc.PDRstUtils.BuildAndShowProtocol(NaklManager.Shared.SendNaklToDPAAction(lst, false, -1, true,
        true, true, ths._Counters,
        1, null, null, false, false, null, null, null, false, false, null),
           false, true);
    }

    /// <summary>
    /// The new object is discarded; only the constructor's route switch matters.
    /// </summary>
    public static void SwitchRoutesOnly()
    {
      NaklGovSender snd = new NaklGovSender(false);
    }

    /// <summary>
    /// Passes true to the constructor and adds a line saying these documents can no longer be sent;
    /// nothing is sent.
    /// </summary>
    public static void ShowOutdated()
    {
      NaklGovSender snd = new NaklGovSender(true);
      if (snd.HasNaklToSend)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append(string.Format(NaklResource.StuckedNaklDocs, snd._SwitchInterval));
        sb.Append("\r\n");
        sb.Append("Дані документи не можуть бути відправлені в ДПС через перевищення строку подачі");
        sb.Append("\r\n");
        foreach (NaklMainTableItem itm in snd._NaklMainTableItems)
        {
          sb.Append(itm.DocName);
          sb.Append("\r\n");
        }
        System.Windows.Forms.Form txtFrm = Client.Globals.MainWindow.CreateForm<FormTextPrm>(sb.ToString(), NaklResource.AutoSendDPA);
        Client.Globals.MainWindow.SafeShowDialog(txtFrm);
      }
    }

    public static void Run()
    {
      // Guards against re-entry, since Application.DoEvents below lets a UI action call Run again
      // mid-send.
      if (runned)
        return;
      try
      {
        runned = true;
        NaklGovSender snd = new NaklGovSender(false);
        if (snd.HasNaklToSend)
        {
          StringBuilder sb = new StringBuilder();
          sb.Append(string.Format(NaklResource.StuckedNaklDocs, snd._SwitchInterval));
          sb.Append("\r\n");
          foreach (NaklMainTableItem itm in snd._NaklMainTableItems)
          {
            sb.Append(itm.DocName);
            sb.Append("\r\n");
          }
          System.Windows.Forms.Form txtFrm = Client.Globals.MainWindow.CreateForm<FormTextPrm>(sb.ToString(), NaklResource.AutoSendDPA);
          Client.Globals.MainWindow.SafeShowDialog(txtFrm);
          try
          {
            // The crypto transaction spans the whole worker run; the finally ends it even if
            // starting or waiting throws.
            Doc.DocSigner.BeginCryptoTrans(false);
            Thread th = new Thread(SendThProc);
            Client.Globals.MainWindow.ShowStatusProgress("Відправка ПН в ДПС");
            th.Start(snd);
            // Waits in 300 ms slices and handles pending window messages between them, keeping the
            // main window responsive until the thread ends.
            while (!th.Join(300))
              Application.DoEvents();
          }
          finally
          {
            Doc.DocSigner.EndCryptoTrans();
          }
        }
      }
      finally
      {
        // The status bar is hidden only when CheckMailLocks returns true. The runned flag is
        // cleared in every case, so a failed run does not block later ones.
        if (MELVILIAEnvironment.GetObject<IZMail>().CheckMailLocks(Client.Globals.CurrentFirm, Client.Globals.BlockUserID))
          Client.Globals.MainWindow.HideStatusProgress();
        runned = false;
      }
    }
  }
}

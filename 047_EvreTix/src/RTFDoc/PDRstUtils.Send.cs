using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitShared.Mechanics;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The sending of the chosen documents to their partners from a register: the documents that may go
    /// (the firm's, not sent yet; or, sent again, those already sent) go through the primary documents'
    /// sender (RtfDocManagerShared) one call for all, the others are named; the protocol of those that failed
    /// is shown. The register's three actions bracket the sending: before (hold its reloads), after (release
    /// them) and the refresh at the end; any of them may be null.
    /// </summary>
    public static partial class PDRstUtils
    {
        public static void SendPartner(DocInfoList docInfoList, SubSystemSettingsCollection accessSettings, Action backAction, Action frontAction, Action refreshAction)
        {
            if (docInfoList == null || docInfoList.Count == 0 || !IsUserAccessible(SettingsType.FormRTFDocSend, accessSettings, true))
                return;
            List<string> blocked = new List<string>();
            List<long> cards = new List<long>();
            foreach (DocInfo info in docInfoList)
            {
                if (CanProcessSendOperation(info, Client.Globals.CurrentFirm, blocked))
                    cards.Add(info.CardCode);
            }
            if (blocked.Count > 0)
                MsgBox.Show("Не можуть бути відправлені:" + Environment.NewLine + string.Join(Environment.NewLine, blocked), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Send(cards, backAction, frontAction, refreshAction);
        }

        public static void SendAgain(DocInfoList docInfoList, Action backAction, Action frontAction, Action refreshAction)
        {
            if (docInfoList == null || docInfoList.Count == 0)
                return;
            List<long> cards = new List<long>();
            foreach (DocInfo info in docInfoList)
            {
                if (info != null && info.CanResendPartner)
                    cards.Add(info.CardCode);
            }
            Send(cards, backAction, frontAction, refreshAction);
        }

        private static void Send(List<long> cards, Action backAction, Action frontAction, Action refreshAction)
        {
            if (cards.Count == 0)
                return;
            SendProto proto;
            backAction?.Invoke();
            try
            {
                proto = new RtfDocManagerShared(Client.Globals.Ctx).SendDocumentList(cards, false, true, canQueryCert: true);
            }
            finally
            {
                frontAction?.Invoke();
            }
            BuildAndShowProtocol(proto, true);
            refreshAction?.Invoke();
        }
    }
}

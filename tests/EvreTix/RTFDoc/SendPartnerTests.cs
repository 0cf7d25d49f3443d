/*
 * Drives PDRstUtils.SendPartner over two documents, one not yet sent and one already sent. While
 * it runs, the global context, the current firm and the server objects are replaced. The test
 * checks that the only server call is the licence check, that one modal dialog appears and that
 * the refresh callback runs once. A WinForms timer closes each modal dialog it finds and records
 * its title, so the blocking call can return; the finally block restores the context and firm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// Sending primary documents to their partners from a register (PDRstUtils.SendPartner, as the document flow's
    /// registers call it): a document already sent is named as one that cannot go; for the other the sender asks the
    /// licence first, and the licence stand-in refuses, so no document is read, signed or sent.
    /// </summary>
    public class SendPartnerTests
    {
        [Fact]
        public void TheLicenceRefusalStopsTheSendingBeforeAnyDocumentIsRead()
        {
            var calls = new List<string>();
            var shown = new List<string>();
            int refreshed = 0;
            Ctx previousCtx = Globals.Ctx;
            long previousFirm = Globals.CurrentFirm;
            // Both the context's FirmCode and CurrentFirm are 7, the number the recorded
            // CanProcess call is expected to carry as its first argument.
            Globals.Ctx = new CtxDetached { IdUser = 3, FirmCode = 7, GetWarnMessageHandler = () => "Ліцензію не знайдено" };
            Globals.CurrentFirm = 7;
            var closer = new Timer { Interval = 200 };
            closer.Tick += delegate
            {
                // The timer ticks on the UI thread inside the dialog's modal loop, so closing the
                // last modal form here lets the blocked call inside SendPartner go on.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                shown.Add(dialog.Text);
                dialog.Close();
            };
            try
            {
                // ReadRTFDocData is served only to be recorded: any read after the licence check
                // would add to calls and fail the first assertion.
                using (new ServedObjects()
                    .Serve<IGlobalConfig>("get_InteropMode", a => PrgInteropMode.Normal)
                    .Serve<IProtect>("CanProcess", a => { calls.Add("CanProcess " + a[0]); return new RefusingProtect().CanProcess((long)a[0], (bool)a[1]); })
                    .Serve<IRTFs>("ReadRTFDocData", a => { calls.Add("ReadRTFDocData"); return new PrimaryDocInfoList(); }))
                {
                    closer.Start();
                    var docs = new PDRstUtils.DocInfoList
                    {
                        new PDRstUtils.DocInfo(DocSendStt.NotSend, null, null, null, 2) { CardCode = 55, DocName = "Акт", DocNum = "1" },
                        new PDRstUtils.DocInfo(DocSendStt.Sent, null, null, null, 2) { CardCode = 56, DocName = "Акт", DocNum = "2" },
                    };

                    PDRstUtils.SendPartner(docs, null, null, null, () => refreshed++);

                    // Only the licence check ran, once, for firm 7.
                    Assert.Equal(new[] { "CanProcess 7" }, calls);
                    Assert.Single(shown);
                    // The refresh callback still runs once although nothing was read or sent.
                    Assert.Equal(1, refreshed);
                }
            }
            finally
            {
                closer.Dispose();
                Globals.Ctx = previousCtx;
                Globals.CurrentFirm = previousFirm;
            }
        }
    }
}

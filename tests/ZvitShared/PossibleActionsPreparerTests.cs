/*
 * Checks the action links that PossibleActionsPreparer.FillTabAction writes for a checked incoming
 * document of form 5 and card 7, with IReps answering the form's CHARCODE and the send-state
 * names. The Actions helper builds the document, catches the caption and HTML that the callback
 * gets, and pulls the href of each link with a regular expression. The test compares those hrefs
 * by send state, by whether the document is opened and by demo mode.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitShared
{
    /// <summary>
    /// The props tab's actions of a state body's receipt (PossibleActionsPreparer.FillTabAction through
    /// DocPropsHelperCom.SetDefaultActionLabels): links whose names the views parse as DocActions.
    /// </summary>
    [Collection("CurrentConfig")]
    public class PossibleActionsPreparerTests
    {
        /// <summary>
        /// Returns the hrefs in the order they appear and hands back the caption through the out
        /// parameter.
        /// </summary>
        static List<string> Actions(AutoProcCtx ctx, DocSendStt sendStt, bool forOpenedDoc, out string caption)
        {
            // The card row is marked as not in the trash.
            var card = new RepDS().CARDTable.NewCARDRow();
            card.INTRASH = 0;
            var doc = new ZDocumentImplData { FormCode = 5, FCardCode = 7, FDocSendStt = sendStt, FStatus = DocStatus.Checked, FCardData = card };
            string capt = null, actions = null;
            // The callback stores the caption and the actions' HTML for the steps below.
            PossibleActionsPreparer.FillTabAction(ctx, doc, RTFDocRoute.IN, null, false, forOpenedDoc, (c, a) => { capt = c; actions = a; });
            caption = capt;
            var hrefs = new List<string>();
            // Matches only tags written exactly as <a href="...">, taking the text between the
            // quotes.
            foreach (Match m in Regex.Matches(actions, "<a href=\"([^\"]+)\">"))
                hrefs.Add(m.Groups[1].Value);
            return hrefs;
        }

        [Fact]
        public void ReceiptOffersItsActionsAsDocActionsLinksAndSendsNothingInTheDemoMode()
        {
            // GetCardSttNames supplies these names, which the asserts expect to find in the
            // caption.
            var names = new DocJournalDS.CARDSENDSTTDataTable();
            names.AddCARDSENDSTTRow((long)DocSendStt.NotSend, "Не відправлено");
            names.AddCARDSENDSTTRow((long)DocSendStt.Sended, "Відправлено");
            var server = new ServerObjects();
            server.Objects[typeof(IReps)] = new ServerCalls(typeof(IReps), (name, args) =>
                name == "GetCHARCODEByFormCode" ? "KVT00101" : name == "GetCardSttNames" ? (object)names : null);
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                var ctx = new AutoProcCtx { FirmCode = 3, IdUser = 4 };

                List<string> hrefs = Actions(ctx, DocSendStt.NotSend, false, out string caption);
                Assert.Contains("Не відправлено", caption);
                // Every href must parse as DocActions; the href itself is the failure message.
                Assert.All(hrefs, h => Assert.True(Enum.TryParse(h, out DocActions _), h));
                // View, Send and CancelSign must come first, in that order.
                Assert.Equal(new[] { "View", "Send", "CancelSign" }, hrefs.GetRange(0, 3));

                // The opened document does not offer to open it; a sent one offers its receipts in the journal.
                Assert.DoesNotContain("View", Actions(ctx, DocSendStt.NotSend, true, out caption));
                // For a sent document, KvtAll is offered and Send is not.
                hrefs = Actions(ctx, DocSendStt.Sended, false, out caption);
                Assert.Contains("KvtAll", hrefs);
                Assert.DoesNotContain("Send", hrefs);
                Assert.Contains("Відправлено", caption);

                // The same context is reused; only DemoMode changes, and with it Send must go.
                ctx.DemoMode = true;
                Assert.DoesNotContain("Send", Actions(ctx, DocSendStt.NotSend, false, out caption));
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}

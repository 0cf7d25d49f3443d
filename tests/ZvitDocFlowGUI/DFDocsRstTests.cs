using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitData.V2;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The document flow register (UCDFDocsRst, a V2 register over UCRstBase): past the licence check, through the server's
    /// objects on the PostgreSQL database, it lists the organisation's documents of this month under the register's type
    /// (DF); its request of paper copies asks only for those not asked yet.
    /// </summary>
    public class DFDocsRstTests
    {
        [Fact]
        public void TheRegisterOpensWithTheServersDocuments()
        {
            GalsaRixTypes asked = GalsaRixTypes.Undefined;
            Opened(prms => asked = prms.RstType, (rst, grid) =>
            {
                Assert.Equal(GalsaRixTypes.DF, asked);
                Assert.Equal(new[] { "РН-12" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
            });
        }

        private const long Org = 920000351, Card = 920000352;

        /// <summary>
        /// The register opened over the server's objects on the PostgreSQL database (DFDocsMgrV2 and the published
        /// objects), the organisation's received invoice of today in the database (a card of no form: the forms' templates
        /// come only from the maker's updates, so its properties cannot be opened and the register asks to refresh); the
        /// message box is answered OK.
        /// </summary>
        private static void Opened(Action<DFDocSeekRstParams> asked, Action<UCDFDocsRst, UltraGrid> check)
        {
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Перша', 'ТОВ Перша')", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@card, @org, 0, 0, @date, 'Рахунок-накладна')",
                "card", Card, "org", Org, "date", DateTime.Today);
            global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM) VALUES (@card, @org, 1, @sdoc, @date, 'РН-12')",
                "card", Card, "org", Org, "sdoc", (int)SDoc.RN, "date", DateTime.Today);
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Org };
            // each message box shown is answered OK
            var boxes = new Timer { Interval = 200 };
            boxes.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                box?.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    services.Add<IStartupConnect>((method, args) => method == "get_isGlobalFB" ? false : (object)null);
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        if (args.Length > 0 && args[0] is DFDocSeekRstParams)
                            asked((DFDocSeekRstParams)args[0]);
                        try { return typeof(IDFDocsV2).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // the organisation chosen as the current one (the main window takes the first of the server's list)
                        Globals.LoadOrgParams(Org);
                        boxes.Start();
                        // What mnuDFDocsRst's handler runs once CanRunModule allows DocFlowRst.
                        UCDFDocsRst.Run();
                        using (var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFDocsRst>()))
                        {
                            try { check(rst, (UltraGrid)rst.Controls.Find("ugDocs", true).Single()); }
                            finally { ExciseLicenseRstTests.StopDelayTimer(rst); }
                        }
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
                boxes.Dispose();
            }
        }

        [Fact]
        public void ThePaperCopiesAreAskedOnlyOfTheDocumentsNotAskedYet()
        {
            var states = new Dictionary<long, PrnQryStt> { { 1, PrnQryStt.Unknown }, { 2, PrnQryStt.Delivered }, { 3, PrnQryStt.Waiting } };
            var host = global::ZvitShared.GUIDispatchers.MsgBox.Host;
            global::ZvitShared.GUIDispatchers.MsgBox.Host = (text, caption, buttons, icon) => DialogResult.OK;
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IRTFs>((method, args) =>
                    {
                        if (method == "GetDocPrnStt")
                            return states[(long)args[0]];
                        if (method == "SaveDocPrnStt")
                            states[(long)args[0]] = (PrnQryStt)args[1];
                        return null;
                    });
                    new PrintQuerySender(new CtxDetached(), new List<long> { 1, 2 }, new List<long> { 3 }).SendQuery(false);
                }
            }
            finally
            {
                global::ZvitShared.GUIDispatchers.MsgBox.Host = host;
            }
            Assert.Equal(new[] { PrnQryStt.Sent, PrnQryStt.Delivered, PrnQryStt.Sent }, states.Values.ToArray());
        }
    }
}

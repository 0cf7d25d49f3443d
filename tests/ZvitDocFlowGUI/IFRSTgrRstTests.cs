/*
 * Checks the IFRS register's list end to end. The test writes a package card and one child card to
 * the test database and sets a detached context for organisation 11. It then registers fake
 * services: most interfaces are forwarded by reflection to server-side objects, and IDFDocsV2
 * answers only GetMinGalsaRix through a real DFDocsMgrV2. The main window is opened, the register
 * is run, and its grid is read. The search parameters the register sent are captured to confirm
 * the ifrs type. The global context is restored in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitServerData;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The IFRS register: it asks the server's IDFDocsV2 (DFDocsMgrV2 over the PostgreSQL test database, across the binary
    /// formatter of its channel) under its type ifrs and lists the organisation's packages with their documents under them;
    /// the current package's properties read its signatures from the server's Reps (none).
    /// </summary>
    public class IFRSTgrRstTests
    {
        // Codes of this test's rows, far above what the sequences hand out.
        private const long Form = 920000101, Card = 920000060;

        [Fact]
        public void TheRegisterListsThePackagesWithTheirDocuments()
        {
            // a package of the general taxonomy's group of this month with one document under it
            System.Transactions.Transaction.Current = null;
            // Rows are written directly, before any fake services exist, so the server manager
            // reads them from the same database.
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Both deletes span code and code + 1, the two rows inserted below, so a repeated
                // run does not collide on these codes.
                db.Execute(con, "DELETE FROM CARD WHERE CODE BETWEEN @card AND @card + 1", "card", Card);
                db.Execute(con, "DELETE FROM FORM WHERE CODE BETWEEN @form AND @form + 1", "form", Form);
                // Form holds the package's form and Form + 1 the document's; the grid later shows
                // the first's NAME and the second's CHARCODE.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'I0001001', 'Загальна таксономія')", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form + 1, 'I0101001', 'Звіт про фінансовий стан')", "form", Form);
                // The package card has no IDPARENT and its period date is the first day of the
                // current month, the month the register opens on.
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@card, 11, @form, 0, @date, 0, 0)",
                    "card", Card, "form", Form, "date", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));
                // IDPARENT = Card puts this document under the package, so the grid shows it in
                // the package row's child band.
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, FORM, IDPARENT, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@card + 1, 11, @form + 1, @card, 0, @date, 0, 0)",
                    "card", Card, "form", Form, "date", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));
            }
            // Saved so the finally block can put back the context other tests rely on.
            Ctx ctx = Globals.Ctx;
            // FirmCode 11 is the IDORG of both inserted cards, so the register asks for this
            // organisation's packages.
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        // GetOrgDateBeg gets a fixed early date; every other IOrg call gets a
                        // one-row list holding organisation 11.
                        if (method == "GetOrgDateBeg")
                            return new DateTime(2023, 1, 1);
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    // the licence stand-in: every module refused, no key
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>()
                        : method.StartsWith("CanProcess") ? KeyChkResult.ErrKeyAbsent : (object)false);
                    var reps = new global::ZvitPublishedObjects.Server.Reps();
                    services.Add<IReps>((method, args) => reps.GetType().GetMethod(method).Invoke(reps, args));
                    // No subsystem settings and no banned subsystems; any other call on this
                    // interface returns null.
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    // the panel's lists and the documents' states: the server's DFDocParams and RTFs
                    var docParams = new global::ZvitPublishedObjects.Server.DFDocParams();
                    services.Add<IDFDocParams>((method, args) => typeof(IDFDocParams).GetMethod(method).Invoke(docParams, args));
                    var rtfs = new global::ZvitPublishedObjects.Server.RTFs();
                    // The method is picked by name and argument count, because a name alone can
                    // match several overloads of IRTFs.
                    services.Add<IRTFs>((method, args) => typeof(IRTFs).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(rtfs, args));
                    var config = new global::ZvitPublishedObjects.Server.GlobalConfig();
                    services.Add<IGlobalConfig>((method, args) => config.GetType().GetMethod(method).Invoke(config, args));
                    // Created in process, so the real server query runs against the test database.
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    // Filled by the fake below so the assertions can see what the register asked
                    // for.
                    DFDocSeekRstParams asked = null;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        // Only the list request is answered; any other IDFDocsV2 call returns
                        // null.
                        if (method != "GetMinGalsaRix")
                            return null;
                        // The parameters go to the server by ref, so asked holds whatever the
                        // server left in them.
                        asked = (DFDocSeekRstParams)args[0];
                        // The result is serialized and read back so the client receives a copy, as
                        // across the channel; a type that cannot be serialized would fail here.
                        var stream = new System.IO.MemoryStream();
                        var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        formatter.Serialize(stream, server.GetMinGalsaRix(ref asked));
                        // Rewound so Deserialize reads from the start of what was just written.
                        stream.Position = 0;
                        return formatter.Deserialize(stream);
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // What mnuIFRSTgrRst's handler runs once CanRunModule allows IFRS.
                        UCIFRSTgrRst.Run();
                        // Running the register opens exactly one UCIFRSTgrRst tab in the main
                        // window.
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCIFRSTgrRst>());
                        // The register's search parameters carry the IFRS register type.
                        Assert.Equal(GalsaRixTypes.ifrs, asked.RstType);
                        // Searched through all nested controls, since the grid is not a direct
                        // child of the register.
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        // Only the package appears among the top rows, named by its form's NAME.
                        Assert.Equal(new[] { "Загальна таксономія" }, grid.Rows.Select(r => (string)r.Cells["DOCNAME"].Value).ToArray());
                        // The first child band of that row holds the one document, identified by
                        // its form's char code.
                        Assert.Equal(new[] { "I0101001" }, grid.Rows[0].ChildBands[0].Rows.Select(r => (string)r.Cells["CHARCODE"].Value).ToArray());
                        // the register's row timer stopped and the register let go before the window
                        ((System.Windows.Forms.Timer)typeof(UCRstBase).GetField("_DelayTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rst)).Dispose();
                        // Disposed before the main window is disposed.
                        rst.Dispose();
                    }
                }
            }
            finally
            {
                // Restored even when an assertion fails, so later tests see the previous context.
                Globals.Ctx = ctx;
            }
        }
    }
}

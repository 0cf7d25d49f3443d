/*
 * Inserts fixed rows straight into the PostgreSQL database, then opens the bank income register
 * against fake services, most of which forward to real server classes running in process. The
 * document rows are read by DFDocsMgrV2 and copied through a binary formatter before the register
 * binds them to its grid. The IDFDocsV2 fake records the conditions of the last row query, which
 * lets the test compare the query before and after a state is picked. The finally block restores
 * the context and deletes the card and form rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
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
    /// The bank income register (Монітор обробки інкасових доручень) over the server's Reps and IDFDocsV2 (DFDocsMgrV2 on the
    /// PostgreSQL test database, across the binary formatter of its channel): it lists the organisation's collection orders
    /// of the month (the forms of the groups J17201, J17202) with the bank's notice under one, its states come from the
    /// server's counters, and the state the user picks narrows the rows it asks to that state's sending states.
    /// </summary>
    public class BankIncRstTests
    {
        // Codes of this test's rows, far above what the sequences hand out.
        private const long Form = 920000301, Card = 920000310;

        [Fact]
        public void ThePickedStateNarrowsTheRowsAskedOfTheServer()
        {
            // Cards are dated on the first day of today's month so that they fall in the month the
            // register lists.
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Clears any ambient transaction so the connection opened next does not enlist in one.
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Clears leftovers of an earlier run first, so the fixed-code inserts below cannot
                // collide. The ranges cover the three cards and the two forms.
                db.Execute(con, "DELETE FROM CARD WHERE CODE BETWEEN @card AND @card + 2", "card", Card);
                db.Execute(con, "DELETE FROM FORM WHERE CODE BETWEEN @form AND @form + 1", "form", Form);
                // The two send states are re-created under known names, because the navigator item
                // is later looked up by the name Відправлені.
                db.Execute(con, "DELETE FROM CARDSENDSTT WHERE CODE IN (@base, @sent)", "base", (int)DocSendStt.SENDSTT_BASE, "sent", (int)DocSendStt.DOCSENDSTT_SEND);
                db.Execute(con, "INSERT INTO CARDSENDSTT (CODE, NAME) VALUES (@base, 'Не відправлені'), (@sent, 'Відправлені')",
                    "base", (int)DocSendStt.SENDSTT_BASE, "sent", (int)DocSendStt.DOCSENDSTT_SEND);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME, GRPCODE) VALUES (@form, 'J1720101', 'Інкасове доручення', 'J17201')", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME, GRPCODE) VALUES (@form + 1, 'J1620101', 'Повідомлення про стан виконання', 'J16201')", "form", Form);
                // Three cards of organisation 11: Card not sent, Card + 1 sent, and Card + 2, the
                // bank's notice, whose IDPARENT is Card + 1.
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@card, 11, @form, 0, @month, 0, @base)",
                    "card", Card, "form", Form, "month", month, "base", (int)DocSendStt.SENDSTT_BASE);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@card + 1, 11, @form, 0, @month, 0, @sent)",
                    "card", Card, "form", Form, "month", month, "sent", (int)DocSendStt.DOCSENDSTT_SEND);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, FORM, IDPARENT, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@card + 2, 11, @form + 1, @card + 1, 0, @month, 0, @base)",
                    "card", Card, "form", Form, "month", month, "base", (int)DocSendStt.SENDSTT_BASE);
            }
            Ctx ctx = Globals.Ctx;
            // Firm 11 matches the cards' IDORG and the one organisation the IOrg fake returns.
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            try
            {
                using (var services = new FakeServices())
                {
                    // GetOrgDateBeg gets a fixed date, and every other IOrg call gets a one-row
                    // list holding organisation 11.
                    services.Add<IOrg>((method, args) =>
                    {
                        if (method == "GetOrgDateBeg")
                            return new DateTime(2023, 1, 1);
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    // the licence stand-in: every module refused
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>() : (object)false);
                    var reps = new global::ZvitPublishedObjects.Server.Reps();
                    // Forwards each IReps call by method name to a real Reps instance through
                    // reflection.
                    services.Add<IReps>((method, args) => reps.GetType().GetMethod(method).Invoke(reps, args));
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    // the panel's lists and the documents' states: the server's DFDocParams and RTFs
                    var docParams = new global::ZvitPublishedObjects.Server.DFDocParams();
                    services.Add<IDFDocParams>((method, args) => typeof(IDFDocParams).GetMethod(method).Invoke(docParams, args));
                    // a sent order's props ask whether a new receipt came for it: none
                    services.Add<IRTFs>((method, args) => method == "get_StatusNames" ? new global::ZvitPublishedObjects.Server.RTFs().StatusNames
                        : method == "CheckDocHasNewRcvKvt" ? false : (object)null);
                    // the server's documents, as its TCP channel hands them over (the binary formatter)
                    var config = new global::ZvitPublishedObjects.Server.GlobalConfig();
                    services.Add<IGlobalConfig>((method, args) => config.GetType().GetMethod(method).Invoke(config, args));
                    // The real documents manager reads the rows inserted above through its own
                    // queries.
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    List<Condition> rowQuery = null;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        // Only GetMinGalsaRix is answered; any other IDFDocsV2 call gets null.
                        if (method != "GetMinGalsaRix")
                            return null;
                        var prms = (DFDocSeekRstParams)args[0];
                        Assert.Equal(GalsaRixTypes.BankInc, prms.RstType);
                        // Queries flagged RetStatusNav fetch the navigator's state counters. Only
                        // row queries are recorded, so rowQuery holds the conditions of the latest
                        // one.
                        if (!prms.RetStatusNav)
                            rowQuery = prms.Conditions.Cast<Condition>().ToList();
                        var stream = new System.IO.MemoryStream();
                        var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        // The server's result goes through serialization and back, so the client
                        // gets a copy built as a remoting channel would build it, not the server's
                        // own objects.
                        formatter.Serialize(stream, server.GetMinGalsaRix(ref prms));
                        stream.Position = 0;
                        return formatter.Deserialize(stream);
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // What mnuBankIncRst's handler runs once CanRunModule allows BankIncRst.
                        UCBankIncRst.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCBankIncRst>());
                        var nav = (UltraListView)rst.Controls.Find("lvNav", true).Single();
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        // Only the two orders are top-level rows, with Card + 1 first. The notice
                        // Card + 2 is not among them.
                        Assert.Equal(new[] { Card + 1, Card }, grid.Rows.Select(r => Convert.ToInt64(r.Cells["CODE"].Value)).ToArray());
                        // The notice appears under its parent Card + 1, in the first row's child
                        // band, by its form code.
                        Assert.Equal(new[] { "J1620101" }, grid.Rows[0].ChildBands[0].Rows.Select(r => (string)r.Cells["CHARCODE"].Value).ToArray());
                        // Before any state is picked, the row query has no SENDSTT condition, so
                        // orders in every state are listed.
                        Assert.DoesNotContain(rowQuery, c => c.Name == "SENDSTT");

                        // the user's click: the item made active, then selected
                        UltraListViewItem sentItem = nav.Items["Відправлені"];
                        nav.ActiveItem = sentItem;
                        sentItem.Selected = true;
                        // After the pick, the latest row query has exactly one SENDSTT condition,
                        // listing only the sent state. It also keeps INTRASH at 0, and the grid is
                        // left with the sent order Card + 1.
                        Condition sent = Assert.Single(rowQuery, c => c.Name == "SENDSTT");
                        Assert.Equal(new[] { DocSendStt.DOCSENDSTT_SEND }, ((IEnumerable<DocSendStt>)sent.Value).ToArray());
                        Assert.Equal(0, Convert.ToInt32(rowQuery.Single(c => c.Name == "INTRASH").Value));
                        Assert.Equal(new[] { Card + 1 }, grid.Rows.Select(r => Convert.ToInt64(r.Cells["CODE"].Value)).ToArray());
                        // Stops the register's delay timer through the excise-licence tests'
                        // helper before the main form is disposed.
                        ExciseLicenseRstTests.StopDelayTimer(rst);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                using (DbConnection con = db.NewConnect()) // its second J1620101 form stays out of the other tests' way
                {
                    // CARDSENDSTT rows are left in place; the next run deletes and re-creates them
                    // before inserting.
                    db.Execute(con, "DELETE FROM CARD WHERE CODE BETWEEN @card AND @card + 2", "card", Card);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE BETWEEN @form AND @form + 1", "form", Form);
                }
            }
        }
    }
}

/*
 * Seeds two parts, a group, three forms and the FORMPRTUSR links for two organisations. It then
 * opens the templates' register in a real FormMain whose services come from FakeServices: IOrg
 * lists one organisation, IProtect refuses, and IReps forwards each call by reflection to an
 * in-process Reps. The register's tree and grid are inspected directly. Settings files the
 * register writes are found by comparing against a snapshot taken before the run, and only those
 * are deleted afterwards.
 */
using System.Linq;
using ezvit;
using EvreTix.Blnk;
using Infragistics.Win.UltraWinTree;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// Підсистеми → Звітність past the licence check, on the PostgreSQL database through the server's Reps: the templates'
    /// register lists the organisation's forms (FORMPRTUSR) under their parts and groups, and in its grid the forms of
    /// the chosen node, another organisation's left out.
    /// </summary>
    public class SelectReportServerTests
    {
        static SelectReportServerTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void TheRegisterListsTheOrganisationsFormsByPartAndGroup()
        {
            // The other organisation is org + 1, whose form must stay out of the register.
            const long org = 900000162;
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Links go first, then forms, parts and the group, so that everything can be
                // inserted again on a rerun.
                db.Execute(con, "DELETE FROM FORMPRTUSR WHERE FORM BETWEEN 900000162 AND 900000164");
                db.Execute(con, "DELETE FROM FORM WHERE CODE BETWEEN 900000162 AND 900000164");
                db.Execute(con, "DELETE FROM PART WHERE CODE IN (900000162, 900000163)");
                db.Execute(con, "DELETE FROM GROUPS WHERE CODE = 900000162");
                db.Execute(con, "INSERT INTO PART (CODE, NAME) VALUES (900000162, 'ДПС'), (900000163, 'ПФУ')");
                db.Execute(con, "INSERT INTO GROUPS (CODE, NAME) VALUES (900000162, 'Податкова звітність')");
                // Forms 900000162 and 900000163 are linked to org under the first part; 900000164
                // is linked to org + 1 under the second part, so that part should not appear.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME, EMAILABLE) VALUES (900000162, 'T0100162', 'Декларація', 1), (900000163, 'T0100163', 'Розрахунок', 0), (900000164, 'T0100164', 'Чужий', 0)");
                db.Execute(con, "INSERT INTO FORMPRTUSR (FORM, IDORG, PART, GRP) VALUES (900000162, @org, 900000162, 900000162), (900000163, @org, 900000162, 900000162), (900000164, @other, 900000163, 900000162)",
                    "org", org, "other", org + 1);
            }
            // the register keeps its tree position and grid layout in the user's settings: what it writes goes afterwards
            string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            // Snapshot of the files already present; only files missing from it are deleted at the
            // end.
            string[] kept = System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings) : new string[0];
            var server = new global::ZvitPublishedObjects.Server.Reps();
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        var orgs = new OrgDS();
                        // A one-row organisation list holding org.
                        orgs.OrgShortList.AddOrgShortListRow(0, org, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    services.Add<IProtect>((method, args) => false); // the licence stand-in: every module refused
                    // Picks the first IReps method matching the called name and argument count,
                    // and invokes it on the local Reps with the same arguments.
                    services.Add<IReps>((method, args) => typeof(IReps).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args));

                    using (var main = new FormMain())
                    {
                        // What mnuSelectReport's handler runs once CanRunModule allows Zvit.
                        UCSelectReport.Run(main);
                        // Run must have added exactly one register tab to the main window.
                        var view = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCSelectReport>());
                        var tree = (UltraTree)view.Controls.Find("uTree", true).Single();
                        // When loading has not filled the tree, the Load handler is invoked by
                        // reflection with null arguments to fill it.
                        if (tree.Nodes.Count == 0)
                            typeof(UCSelectReport).GetMethod("UCSelectReport_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Invoke(view, new object[] { null, null });

                        // One root with one child: only the first part shows, because the second
                        // part's form belongs to the other organisation.
                        UltraTreeNode part = Assert.Single(Assert.Single(tree.Nodes.Cast<UltraTreeNode>()).Nodes.Cast<UltraTreeNode>());
                        Assert.Equal("ДПС", part.Text);
                        // Under that part, the single group node is expected.
                        Assert.Equal("Податкова звітність", Assert.Single(part.Nodes.Cast<UltraTreeNode>()).Text);
                        var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)view.Controls.Find("ugRep3", true).Single();
                        // Sorted before comparing, since the grid's row order is not checked;
                        // T0100164 must be absent.
                        Assert.Equal(new[] { "T0100162", "T0100163" }, grid.Rows.Select(r => (string)r.Cells["CHARCODE"].Value).OrderBy(c => c));
                    }
                }
            }
            finally
            {
                foreach (string file in System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings).Except(kept) : new string[0])
                    System.IO.File.Delete(file);
            }
        }
    }
}

/*
 * Registers the server's reports object once per class, then each test clears its own rows with
 * raw SQL on a fresh connection, asks MELVILIAEnvironment for IPayReports and checks what it
 * returns. The first test seeds system reports (FIRM -1) with the codes T35-1 and T35-2 and gives
 * the firm only T35-1 with a template, so FindLostReports must name T35-2. The second builds a
 * small tree in ZRPHBREPCFG and checks which codes a node's number yields.
 */
using System;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using PayInterface;
using Xunit;
using ZvitServerData;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// The payroll's reports through the server's object (IPayReports, as ifaces.config publishes it) on the PostgreSQL test
    /// database: a firm's report is added with its template, and the system's reports the firm lacks (by their code) are found;
    /// a node of the reports' configuration tree gives the codes of its subtree, a leaf its own.
    /// </summary>
    public class PayReportsTests
    {
        /// <summary>
        /// Runs once before the class's first test: maps IStartupConnect to the single-database
        /// test connection and IPayReports to the server class named by its assembly-qualified
        /// string, so GetObject below builds that class.
        /// </summary>
        static PayReportsTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayReports), "PayPublishedObjects.Server.PayReports, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void AReportIsAddedWithItsTemplateAndTheSystemsReportsTheFirmLacksAreFound()
        {
            // Clears the thread's ambient transaction so the raw connection and the object's calls
            // below are not enlisted in one.
            System.Transactions.Transaction.Current = null;
            const long firm = 920000035;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Removes the firm's reports and only those system reports (FIRM -1) whose codes
                // start with T35, so reruns start from the same rows; other system reports stay,
                // which is why the lost list is filtered to T35 below.
                cmd.CommandText = "DELETE FROM ZRPZVIT WHERE FIRM = " + firm + " OR (FIRM = -1 AND CHARCODE LIKE 'T35%')";
                cmd.ExecuteNonQuery();
            }
            IPayReports reports = MELVILIAEnvironment.GetObject<IPayReports>();
            reports.AddReport(-1, "T35-1", "Відомість", 0, 0, 0, 1, 1, 0, 0, "Відомості", 0);
            reports.AddReport(-1, "T35-2", "Зведення", 0, 0, 0, 1, 1, 0, 0, "Відомості", 0);

            // The code AddReport returns is the key UpdReport and GetTmpl take; the firm gets only
            // T35-1, so of the two system codes T35-2 is the one it lacks.
            int code = reports.AddReport(firm, "T35-1", "Відомість", 0, 0, 0, 1, 1, 0, 0, "Відомості", 0);
            reports.UpdReport(code, "<report/>");

            Assert.Equal("<report/>", reports.GetTmpl(code));
            Assert.Equal("T35-1", reports.GetReports(firm).Single().CHARCODE);
            Assert.Equal(new[] { "T35-2" }, reports.FindLostReports(firm).Select(r => r.CHARCODE).Where(c => c.StartsWith("T35")));
        }

        [Fact]
        public void AConfigurationNodeGivesItsSubtreesCodesOrItsOwnWhenALeaf()
        {
            System.Transactions.Transaction.Current = null;
            int root, child, grandchild, other;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPHBREPCFG WHERE FORM = 'T35'";
                cmd.ExecuteNonQuery();
                // NUM_PARENT refers to a parent's NUM, not its CODE: root is NUM 1, child hangs
                // under 1, grandchild under 2, and other is a second root; RETURNING CODE hands
                // back the generated key.
                cmd.CommandText = "INSERT INTO ZRPHBREPCFG (FORM, NUM, NUM_PARENT, NAME) VALUES ('T35', 1, NULL, 'Розділ') RETURNING CODE";
                root = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.CommandText = "INSERT INTO ZRPHBREPCFG (FORM, NUM, NUM_PARENT, NAME) VALUES ('T35', 2, 1, 'Рядок') RETURNING CODE";
                child = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.CommandText = "INSERT INTO ZRPHBREPCFG (FORM, NUM, NUM_PARENT, NAME) VALUES ('T35', 3, 2, 'Графа') RETURNING CODE";
                grandchild = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.CommandText = "INSERT INTO ZRPHBREPCFG (FORM, NUM, NUM_PARENT, NAME) VALUES ('T35', 4, NULL, 'Інше') RETURNING CODE";
                other = Convert.ToInt32(cmd.ExecuteScalar());
            }
            IPayReports reports = MELVILIAEnvironment.GetObject<IPayReports>();

            // Asked by NUM 1, the root yields its descendants' CODEs, child then grandchild,
            // without its own; NUM 4 has nothing below it, so it yields only its own CODE.
            Assert.Equal(new[] { child, grandchild }, reports.FillCodesListFromCfgTree(920000035, "T35", 1));
            Assert.Equal(new[] { other }, reports.FillCodesListFromCfgTree(920000035, "T35", 4));
        }

        /// <summary>A node of the reports' configuration tree without nodes below it gives no rows of its subtree's kinds of pay.</summary>
        [Fact]
        public void ANodeWithoutNodesBelowGivesNoRowsOfItsSubtree()
        {
            System.Transactions.Transaction.Current = null;
            IPayReports reports = MELVILIAEnvironment.GetObject<IPayReports>();

            Assert.Empty(reports.FillDsFromCfgTree(920000035, "T35-LEAF", 1).Rows);
        }
    }
}

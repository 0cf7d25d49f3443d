/*
 * Exercises the server's departments book against a live database: each test first deletes the
 * rows of its own fixed organisation id, then writes through the published objects and reads back
 * to check the result. Add builds a one-row typed HBDEPART table and hands it to UpdateDept, so
 * each insert takes the same path as an edited table. The first test walks one department tree
 * through insertion, rename and deletion, reusing CODE values read back in earlier steps, so its
 * steps must run in this order.
 */
using System.Data;
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's departments book (the published IDepartment) on the PostgreSQL database of db/pg/create.sh:
    /// departments under departments, each telling whether one lies under it.
    /// </summary>
    public class PgDepartmentBookTests
    {
        private const long Org = 900000019;

        /// <summary>
        /// xUnit builds a new instance for each test, so clearing the ambient transaction here
        /// starts every test on a thread with no transaction.
        /// </summary>
        public PgDepartmentBookTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgDepartmentBookTests()
        {
            // Registers SingleDbStartupConnect as the IStartupConnect type once for the class,
            // before any test reaches the database.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        private static void Add(IDepartment book, object depCode, string num, string name)
        {
            var table = new DepartmentDS.HBDEPARTDataTable();
            DataRow row = table.NewRow();
            // Every row goes under the class's Org; a top-level department is added with
            // DBNull.Value as its parent code.
            row["IDORG"] = Org;
            row["DEPCODE"] = depCode;
            row["NUM"] = num;
            row["NAME"] = name;
            table.Rows.Add(row);
            book.UpdateDept(table);
        }

        [Fact]
        public void DepartmentsUnderDepartmentsAreStoredChangedAndDeleted()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM HBDEPART WHERE IDORG = @org", "org", Org);
            IDepartment book = new Department();

            Add(book, System.DBNull.Value, "02", "Склад");
            // A null parent code reads the top-level departments; the single one is the warehouse
            // just added, and with nothing under it EXS is still null.
            var top = book.GetDepartmentsByIDOrgAndDepCode(Org, null);
            Assert.Equal("Склад", Assert.Single(top).NAME);
            Assert.True(top[0].IsEXSNull());

            // The child's DEPCODE is the CODE the database gave the parent, read back above; once
            // the child is stored, the parent's EXS reads as set.
            Add(book, top[0].CODE, "021", "Склад готової продукції");
            top = book.GetDepartmentsByIDOrgAndDepCode(Org, null);
            Assert.False(top[0].IsEXSNull());
            var under = book.GetDepartmentsByIDOrgAndDepCode(Org, top[0].CODE);
            Assert.Equal("021", Assert.Single(under).NUM);

            under[0].NAME = "Готова продукція";
            book.UpdateDept(under);
            under = book.GetDepartmentsByIDOrgAndDepCode(Org, top[0].CODE);
            Assert.Equal("Готова продукція", under[0].NAME);

            // Deleting the only child and saving must make the parent's EXS null again, as the
            // last assertion checks.
            under[0].Delete();
            book.UpdateDept(under);
            Assert.Empty(book.GetDepartmentsByIDOrgAndDepCode(Org, top[0].CODE));
            Assert.True(book.GetDepartmentsByIDOrgAndDepCode(Org, null)[0].IsEXSNull());
        }
            /// <summary>As the departments' book (UCDepartments) imports a DBF file: its departments are added beside the firm's.</summary>
        [Fact]
        public void ImportedDepartmentsAreAddedToTheFirms()
        {
            const long firm = 900000194;
            // One department already exists, so the import must add beside it: one imported, none
            // failed, two top-level rows in all.
            ZvData.DB.ExecuteNC("DELETE FROM HBDEPART WHERE IDORG = @org", "org", firm);
            ZvData.DB.ExecuteNC("INSERT INTO HBDEPART (IDORG, NUM, NAME) VALUES (@org, '1', 'Офіс')", "org", firm);
            var file = new DataTable("HBDEPART");
            file.Columns.Add("NUM", typeof(string));
            file.Columns.Add("NAME", typeof(string));
            file.Rows.Add("2", "Цех");
            int imported, failed;
            new RefBook().ImportHBDEPARTFromDBF(file, firm, out imported, out failed);

            Assert.Equal(1, imported);
            Assert.Equal(0, failed);
            Assert.Equal(2, new Department().GetDepartmentsByIDOrgAndDepCode(firm, null).Count);
        }
    }
}

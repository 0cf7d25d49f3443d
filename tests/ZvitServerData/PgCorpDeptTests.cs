/*
 * Tests that ICorpDept stores the departments ticked for a form as a boolean column named "CC"
 * plus the form code, and forgets the form once that column is gone. The test seeds a form and two
 * departments, adds the column to the table GetDeptsForms returns and ticks department 02 only. It
 * then saves, reads back the column's caption and ticks, removes the column and saves again.
 */
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;
using DeptTasks = ZvitData.CorpDept.DEPTFORMDataTable;
using DeptTask = ZvitData.CorpDept.DEPTFORMRow;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's tasks of an organisation's departments (the published ICorpDept) on the PostgreSQL database of
    /// db/pg/create.sh: a form column ("CC" and the form's code) ticks the departments that report it.
    /// </summary>
    public class PgCorpDeptTests
    {
        /// <summary>
        /// The organisation of the seeded departments; every delete is keyed on it.
        /// </summary>
        private const long Org = 900000031;
        private const int Form = 900000031;

        public PgCorpDeptTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgCorpDeptTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void FormsTickedForDepartmentsAreStoredAndDroppedWithTheirColumn()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Link rows go before the departments and the form they refer to.
                db.Execute(con, "DELETE FROM CORPDEPTFORM WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM HBDEPART WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0100000', 'Звіт')", "form", Form);
                db.Execute(con, "INSERT INTO HBDEPART (IDORG, NUM, NAME) VALUES (@org, '01', 'Київ')", "org", Org);
                db.Execute(con, "INSERT INTO HBDEPART (IDORG, NUM, NAME) VALUES (@org, '02', 'Львів')", "org", Org);
            }
            ICorpDept corp = new CorpDept();

            // One row per department of the organisation, so two are expected here.
            var tasks = (DeptTasks)corp.GetDeptsForms(Org);
            Assert.Equal(2, tasks.Count);
            // The column name is how a form is tied to the departments: "CC" followed by its code.
            tasks.Columns.Add("CC" + Form, typeof(bool));
            foreach (DeptTask row in tasks)
                row["CC" + Form] = row.DEPTNUM == "02";
            corp.SaveDeptsForms(Org, tasks);

            tasks = (DeptTasks)corp.GetDeptsForms(Org);
            // The caption read back is the form's CHARCODE.
            Assert.Equal("J0100000", tasks.Columns["CC" + Form].Caption);
            foreach (DeptTask row in tasks)
                Assert.Equal(row.DEPTNUM == "02", (bool)row["CC" + Form]);

            // Saving without the column is expected to drop the form from every department.
            tasks.Columns.Remove("CC" + Form);
            corp.SaveDeptsForms(Org, tasks);
            Assert.False(corp.GetDeptsForms(Org).Columns.Contains("CC" + Form));
        }
    }
}

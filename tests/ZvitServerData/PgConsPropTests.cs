/*
 * Tests consolidation setups through Reps, and a form's consolidation rules through IRepData, on
 * PostgreSQL. The first test saves a setup twice under one Guid, finds it in its year's register,
 * reads it back whole, lists its still empty documents and deletes it. The second test replaces a
 * form's rules, first with a table where one row was deleted and then with an empty clone. The
 * third test seeds a form with a main part and a table part, two organisations' quarterly reports
 * and the form's rules. It then saves and consolidates the setup twice, checking the single
 * resulting document's sums after each run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The consolidation setups of the server's IReps on the PostgreSQL database of db/pg/create.sh (CONSPROP).
    /// </summary>
    public class PgConsPropTests
    {
        /// <summary>
        /// Fixed id, so each run can delete the previous run's setup; register rows are matched on
        /// its string form.
        /// </summary>
        private static readonly Guid Id = new Guid("9d1c7a52-0c4e-4f5e-9a41-000000000043");

        public PgConsPropTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgConsPropTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void SavedSetupIsListedInItsPeriodsRegisterAndReadBackWhole()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM CONSPROP WHERE CPID = @id", "id", Id.ToString());
            var perDate = new DateTime(2031, 12, 1);
            var cp = new ConsolidationProperty
            {
                Id = Id, Name = "Річна зведена 0043", GroupName = "Тест", IdOrg = 11, PerType = EPeriodType.Year, PerDate = perDate,
                Forms = new List<ConsolidationForms> { new ConsolidationForms { Code = 101, CharCode = "F0101", Sections = new List<ConsolidationSections> { new ConsolidationSections { FieldName = "KOATUU" } } } },
                Orgs = new List<ConsolidationOrgs> { new ConsolidationOrgs { Code = 12, EDRPOU = "12345678" } }
            };
            IReps reps = new Reps();
            // The second save under the same Id is expected to update in place: the register then
            // lists one row for the Id, carrying the changed name.
            reps.SaveConsProp(cp, 1L);
            cp.Name = "Річна зведена 0043 (зміна)";
            reps.SaveConsProp(cp, 1L);

            // Single throws if the register lists the Id twice or not at all.
            DataRow row = reps.GetConsRst((int)EPeriodType.Year, perDate).Rows.Cast<DataRow>().Single(r => (string)r["CPID"] == Id.ToString());
            Assert.Equal("Річна зведена 0043 (зміна)", row["NAME"]);
            // A year later the setup is not listed, so the register picks setups by the period
            // date it is given.
            Assert.Empty(reps.GetConsRst((int)EPeriodType.Year, perDate.AddYears(1)).Rows.Cast<DataRow>().Where(r => (string)r["CPID"] == Id.ToString()));

            // Reads the setup back by the register's CODE, not by its Guid.
            ConsolidationProperty back = reps.GetConsProp(Convert.ToInt64(row["CODE"]));
            // A CompareTo result of 0 is this test's check that the setup read back matches the
            // one saved; the section is checked on its own next.
            Assert.Equal(0, back.CompareTo(cp));
            Assert.Equal("KOATUU", back.Forms.Single().Sections.Single().FieldName);

            // No document has been made yet, but the empty result still carries an IDPARENT
            // column, whose name is compared in upper case.
            DataTable docs = reps.GetConsDocs(Id.ToString(), PacketFormType.Report);
            Assert.Empty(docs.Rows);
            Assert.Contains("IDPARENT", docs.Columns.Cast<DataColumn>().Select(c => c.ColumnName.ToUpperInvariant()));

            // After deletion GetConsProp is expected to return null for the code.
            reps.DelConsProp(Convert.ToInt64(row["CODE"]), 1L);
            Assert.Null(reps.GetConsProp(Convert.ToInt64(row["CODE"])));
        }

        [Fact]
        public void FormsRulesAreStoredInPlaceOfTheFormerEvenWithoutASortColumn()
        {
            // A form code used only for rules; no FORM row is seeded for it.
            const int form = 900000043;
            var data = DataFactory.GetZInterface<IRepData>();
            // Built by hand with NAME, TABNUM, USED and FUNC only, so no SORT column reaches
            // SetConsRules.
            var rules = new DataTable("CONSRULES");
            rules.Columns.Add("NAME", typeof(string));
            rules.Columns.Add("TABNUM", typeof(short));
            rules.Columns.Add("USED", typeof(short));
            rules.Columns.Add("FUNC", typeof(short));
            rules.Rows.Add("R010", (short)0, (short)1, (short)2);
            rules.Rows.Add("R020", (short)1, (short)0, (short)0);
            data.SetConsRules(form, rules);
            // After the delete only R010 is left in the table. The second save is expected to
            // replace the stored rules rather than add to them.
            rules.Rows[1].Delete();
            data.SetConsRules(form, rules);

            // Single confirms that R020 is gone from the store.
            DataRow row = data.GetConsRules(form).Rows.Cast<DataRow>().Single();
            Assert.Equal("R010", row["NAME"]);
            Assert.Equal((short)2, row["FUNC"]);
            // With no SORT column supplied, the stored SORT is null.
            Assert.Equal(DBNull.Value, row["SORT"]);
            // Clone copies the columns without the rows, so saving it is expected to clear every
            // rule of the form.
            data.SetConsRules(form, rules.Clone());
            Assert.Empty(data.GetConsRules(form).Rows);
        }

        /// <summary>
        /// The run behind the client's licence check (Consolidate.Exec saves the setup and asks IReps.Consolidate): two
        /// organisations' reports of the period become the consolidating organisation's document of the form, its fields
        /// as the form's rules say (summed; the rows of a table grouped by their grouping field; a field not used left
        /// empty), listed with the reports under it; a second run writes the same document anew.
        /// </summary>
        [Fact]
        public void TwoOrganisationsReportsAreSummedIntoOneDocumentByTheFormsRules()
        {
            // The form code, also used to delete this test's cards and FORM row from earlier runs.
            const int form = 900000243;
            var perDate = new DateTime(2031, 3, 1);
            var cpid = new Guid("9d1c7a52-0c4e-4f5e-9a41-000000000243");
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CONSPROP WHERE CPID = @id", "id", cpid.ToString());
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0243', 'Звіт')", "form", form);
                // IF NOT EXISTS keeps both tables between runs. ON DELETE CASCADE lets the CARD
                // delete above clear their rows on the next run.
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0243_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, R010 double precision, R020 integer)");
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0243_TAB1 (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, KOD varchar, SUMA double precision)");
            }
            var reps = new Reps();
            var data = DataFactory.GetZInterface<IRepData>();
            var rules = new DataTable("CONSRULES");
            // NAME is a string; TABNUM, USED and FUNC are shorts.
            foreach (string c in new[] { "NAME", "TABNUM", "USED", "FUNC" })
                rules.Columns.Add(c, c == "NAME" ? typeof(string) : typeof(short));
            // R010 is used with FUNC 0, R020 is not used, and table 1's KOD (FUNC 1) and SUMA
            // (FUNC 0) are both used. The asserts read FUNC 0 as a sum and KOD as the field that
            // rows are grouped on.
            rules.Rows.Add("R010", (short)0, (short)1, (short)0);
            rules.Rows.Add("R020", (short)0, (short)0, (short)0);
            rules.Rows.Add("KOD", (short)1, (short)1, (short)1);
            rules.Rows.Add("SUMA", (short)1, (short)1, (short)0);
            data.SetConsRules(form, rules);
            var orgs = new List<ConsolidationOrgs>();
            // Rows holds KOD and SUMA pairs: the first organisation reports K1 10 and K2 20, the
            // second K1 1.5.
            foreach (var report in new[] { new { Org = 900000244L, R010 = 100.25, R020 = 5, Rows = new object[] { "K1", 10.0, "K2", 20.0 } },
                                           new { Org = 900000245L, R010 = 50.5, R020 = 7, Rows = new object[] { "K1", 1.5 } } })
            {
                // Both reports share the form, quarter and period, so the setup below picks up
                // both.
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = report.Org, FormCode = form, PerType = EPeriodType.Quarter, PerDate = perDate, CrtUserId = 1 });
                using (DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "INSERT INTO FT0243_MAIN (CARDCODE, R010, R020) VALUES (@card, @r010, @r020)", "card", card, "r010", report.R010, "r020", report.R020);
                    // Steps over the pairs two at a time; RECNO counts from 1, so i 0 gives 1 and
                    // i 2 gives 2.
                    for (int i = 0; i < report.Rows.Length; i += 2)
                        db.Execute(con, "INSERT INTO FT0243_TAB1 (CARDCODE, RECNO, KOD, SUMA) VALUES (@card, @n, @kod, @suma)", "card", card, "n", i / 2 + 1, "kod", report.Rows[i], "suma", report.Rows[i + 1]);
                }
                // Only the codes are set, and they name the organisations whose reports are
                // consolidated.
                orgs.Add(new ConsolidationOrgs { Code = report.Org });
            }
            // IdOrg 900000246 is the consolidating organisation, distinct from both reporters; the
            // result document is expected under it.
            var cp = new ConsolidationProperty
            {
                Id = cpid, Name = "Зведена 0243", IdOrg = 900000246, IdUser = 1, PerType = EPeriodType.Quarter, PerDate = perDate, ConsDate = DateTime.Now,
                Forms = new List<ConsolidationForms> { new ConsolidationForms { Code = form, CharCode = "T0243" } }, Orgs = orgs
            };

            // The second pass checks that a repeat run rewrites the same single document instead
            // of adding another.
            for (int run = 0; run < 2; run++)
            {
                reps.SaveConsProp(cp, 1L);
                // Saved again before each run, since the client saves the setup before it
                // consolidates.
                reps.Consolidate(cp);

                // Single: the two runs leave one Report document, not one per run.
                DataRow doc = Assert.Single(reps.GetConsDocs(cpid.ToString(), PacketFormType.Report).Rows.Cast<DataRow>());
                Assert.Equal(900000246L, Convert.ToInt64(doc["ORG"]));
                long code = Convert.ToInt64(doc["CODE"]);
                // The OrgInfo rows list the reports under the document. Their ORG values, sorted,
                // must equal the two codes as added, which are already in ascending order.
                Assert.Equal(orgs.Select(o => o.Code), reps.GetConsDocs(cpid.ToString(), PacketFormType.OrgInfo).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ORG"])).OrderBy(o => o));
                var main = new DataTable();
                var tab1 = new DataTable();
                using (DbConnection con = db.NewConnect())
                {
                    db.FillTable(con, main, "SELECT R010, R020 FROM FT0243_MAIN WHERE CARDCODE = @card", "card", code);
                    db.FillTable(con, tab1, "SELECT KOD, SUMA FROM FT0243_TAB1 WHERE CARDCODE = @card ORDER BY RECNO", "card", code);
                }
                DataRow sums = Assert.Single(main.Rows.Cast<DataRow>());
                // 100.25 + 50.5 = 150.75; R020 is not used, so it is null rather than 5 + 7 = 12.
                Assert.Equal(150.75, sums["R010"]);
                Assert.Equal(DBNull.Value, sums["R020"]);
                // K1 groups 10 + 1.5 = 11.5 and K2 keeps 20. The invariant culture keeps the
                // decimal point whatever the machine's locale.
                Assert.Equal(new[] { "K1 11.5", "K2 20" }, tab1.Rows.Cast<DataRow>().Select(r => r["KOD"] + " " + Convert.ToDouble(r["SUMA"]).ToString(System.Globalization.CultureInfo.InvariantCulture)));
            }
        }
    }
}

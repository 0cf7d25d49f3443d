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
            reps.SaveConsProp(cp, 1L);
            cp.Name = "Річна зведена 0043 (зміна)";
            reps.SaveConsProp(cp, 1L);

            DataRow row = reps.GetConsRst((int)EPeriodType.Year, perDate).Rows.Cast<DataRow>().Single(r => (string)r["CPID"] == Id.ToString());
            Assert.Equal("Річна зведена 0043 (зміна)", row["NAME"]);
            Assert.Empty(reps.GetConsRst((int)EPeriodType.Year, perDate.AddYears(1)).Rows.Cast<DataRow>().Where(r => (string)r["CPID"] == Id.ToString()));

            ConsolidationProperty back = reps.GetConsProp(Convert.ToInt64(row["CODE"]));
            Assert.Equal(0, back.CompareTo(cp));
            Assert.Equal("KOATUU", back.Forms.Single().Sections.Single().FieldName);

            DataTable docs = reps.GetConsDocs(Id.ToString(), PacketFormType.Report);
            Assert.Empty(docs.Rows);
            Assert.Contains("IDPARENT", docs.Columns.Cast<DataColumn>().Select(c => c.ColumnName.ToUpperInvariant()));

            reps.DelConsProp(Convert.ToInt64(row["CODE"]), 1L);
            Assert.Null(reps.GetConsProp(Convert.ToInt64(row["CODE"])));
        }

        [Fact]
        public void FormsRulesAreStoredInPlaceOfTheFormerEvenWithoutASortColumn()
        {
            const int form = 900000043;
            var data = DataFactory.GetZInterface<IRepData>();
            var rules = new DataTable("CONSRULES");
            rules.Columns.Add("NAME", typeof(string));
            rules.Columns.Add("TABNUM", typeof(short));
            rules.Columns.Add("USED", typeof(short));
            rules.Columns.Add("FUNC", typeof(short));
            rules.Rows.Add("R010", (short)0, (short)1, (short)2);
            rules.Rows.Add("R020", (short)1, (short)0, (short)0);
            data.SetConsRules(form, rules);
            rules.Rows[1].Delete();
            data.SetConsRules(form, rules);

            DataRow row = data.GetConsRules(form).Rows.Cast<DataRow>().Single();
            Assert.Equal("R010", row["NAME"]);
            Assert.Equal((short)2, row["FUNC"]);
            Assert.Equal(DBNull.Value, row["SORT"]);
            data.SetConsRules(form, rules.Clone());
            Assert.Empty(data.GetConsRules(form).Rows);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Xunit;
using ZvitInterface;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The Firebird data layer on the database that db/fb/create.sh makes, created by name as DataFactory
    /// creates it (global.xml names PostgreSQL for this process, so the layer gets its connection string
    /// through IDBConnect as DataFactory.CheckConnect hands it).
    /// </summary>
    public class FbDataLayerTests
    {
        // Mono's WCF (the WcfChannel tests' service host) can leave an ambient System.Transactions
        // transaction on the test threads, and the providers would enlist in it; each test here starts
        // without one, as a server request does.
        public FbDataLayerTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        private const long Org = 900000003;

        private static T Create<T>(string type)
        {
            return (T)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB." + type).Unwrap();
        }

        static FbDataLayerTests()
        {
            Create<IDBConnect>("DBConnect").SetConnectionString(new List<ConnectionStringItem>
            {
                new ConnectionStringItem { Value = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8" }
            });
        }

        [Fact]
        public void DepartmentsAreSavedWithGeneratorKeysAndCreatedOnce()
        {
            var db = Create<IZvData>("ZvDataMgr");
            Assert.Equal(RDBMS.FB, db.DbKind);
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBDEPART WHERE IDORG = @org", "org", Org);

                var table = db.FillTable(con, "SELECT * FROM HBDEPART WHERE 1 = 2");
                table.TableName = "HBDEPART";
                foreach (var num in new[] { "1", "2" })
                {
                    // A new row's key stands below one until UpdatePrepare draws it from the generator.
                    var row = table.NewRow();
                    row["CODE"] = -table.Rows.Count;
                    row["IDORG"] = Org;
                    row["NUM"] = num;
                    row["NAME"] = "Відділ " + num;
                    table.Rows.Add(row);
                }
                Assert.True(db.Update(con, table));
                Assert.Equal(Convert.ToInt64(table.Rows[0]["CODE"]) + 1, Convert.ToInt64(table.Rows[1]["CODE"]));
            }

            var spr = Create<IZvitSprData>("ZvitSprDataManager");
            Assert.True(spr.CheckCreateHBDEPART(Org, "2", "Інша назва"));
            Assert.False(spr.CheckCreateHBDEPART(Org, "3", "Склад"));
            var rows = spr.GetDictionaryRowHBDEPART(Org, "3");
            Assert.Equal("Склад", rows.Rows[0]["NAME"]);
            Assert.Equal("Відділ 2", spr.GetDictionaryRowHBDEPART(Org, "2").Rows[0]["NAME"]);
        }
    }
}

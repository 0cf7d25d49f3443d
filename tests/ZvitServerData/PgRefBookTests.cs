using System.Data;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The reference books (the published IRefBook, over config/ZVITSPR.XML) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgRefBookTests
    {
        public PgRefBookTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgRefBookTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As the books' list (UCRefBookList) lists the books, opens the banks' book and adds, reads and deletes a bank.</summary>
        [Fact]
        public void BookIsListedAndItsRowAddedReadAndDeleted()
        {
            IRefBook books = new RefBook();
            Assert.Equal("Банки", books.GetZvitSprList()["1"]["name"]);
            ZvData.DB.ExecuteNC("DELETE FROM HBBANK WHERE NUM = @num", "num", "999999");

            string err;
            DataTable banks = books.GetSpr(1, 0, true, false, out err);
            DataRow row = banks.NewRow();
            row["CODE"] = -1;
            row["NUM"] = "999999";
            row["NAME"] = "Тестовий банк";
            banks.Rows.Add(row);
            long code = books.InsertRow(1, banks.GetChanges(), 0);

            Assert.Equal("Тестовий банк", books.GetRecord(1, code)["NAME"]);
            Assert.Equal(code, System.Convert.ToInt64(books.GetRecord(1, "NUM", "999999")["CODE"]));
            Assert.Equal("Тестовий банк", books.GetRecordByFilter(1, 0, new System.Collections.Generic.Dictionary<string, object> { { "NUM", "999999" } })["NAME"]);
            Assert.Throws<System.ArgumentException>(() => books.GetRecord(1, "PASSWD", "x"));
            Assert.Single(books.GetSpr(1, 0, true, false, out err).Select("NUM = '999999'"));
            books.DeleteRow(0, code.ToString(), 1);
            Assert.Empty(books.GetRecord(1, code));
        }
    }
}

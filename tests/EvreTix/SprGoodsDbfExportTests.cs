using System;
using System.Data;
using System.IO;
using System.Linq;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;
using ZvitInterface.DBF;

namespace Tests.EvreTix
{
    /// <summary>
    /// The goods book's export to GOODS.DBF (GoodsExp.ExportToDBF, as the transfer to Bratavex runs it without its
    /// dialog): the firm's goods (the server's Goods over the PostgreSQL test database) are written without their group and
    /// code columns, and read back as they were.
    /// </summary>
    public class SprGoodsDbfExportTests
    {
        [Fact]
        public void TheFirmsGoodsAreWrittenWithoutGroupAndCode()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sprgoods" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // the firm's goods in a group of it, their codes far above what the sequences hand out
            const long Firm = 920000891;
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM HBGOODSGRP WHERE IDORG = @firm", "firm", Firm);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBGOODSGRP (CODE, IDORG, NUM, NAME) VALUES (@firm, @firm, '1', 'Бакалія')", "firm", Firm);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBGOODS (CODE, GRP, NAME, PRICE) VALUES (@firm, @firm, 'Цукор', 32.5), (@firm + 1, @firm, 'Борошно', 18)", "firm", Firm);
            var server = new global::ZvitPublishedObjects.Server.Goods();
            long firm = global::ZvitClientInterface.Client.Globals.CurrentFirm;
            global::ZvitClientInterface.Client.Globals.CurrentFirm = Firm;
            try
            {
                using (new ServedObjects().Serve<IGoods>("GetGoodsByIdOrg", a => server.GetGoodsByIdOrg(a[0])))
                {
                    Type type = typeof(global::EvreTix.Spr.Department.FormDepartment).Assembly.GetType("EvreTix.Spr.ExportGoods.GoodsExp");
                    object exp = Activator.CreateInstance(type, true);
                    type.GetProperty("Dir").SetValue(exp, dir);
                    type.GetProperty("ExportWithOutShowDialog").SetValue(exp, true);
                    type.GetMethod("ExportToDBF").Invoke(exp, null);
                }
                DataTable read = TDBFImport.GetDataTable(Path.Combine(dir, "GOODS.DBF"), CodePage.Default);
                Assert.False(read.Columns.Contains("CODE"));
                Assert.False(read.Columns.Contains("GRP"));
                Assert.Equal(2, read.Rows.Count);
                Assert.Equal(32.5m, Convert.ToDecimal(read.Select("NAME = 'Цукор'").Single()["PRICE"]));
                Assert.Equal(18m, Convert.ToDecimal(read.Select("NAME = 'Борошно'").Single()["PRICE"]));
            }
            finally
            {
                global::ZvitClientInterface.Client.Globals.CurrentFirm = firm;
                Directory.Delete(dir, true);
            }
        }
    }
}

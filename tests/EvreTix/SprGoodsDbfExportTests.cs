using System;
using System.Data;
using System.IO;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;
using ZvitInterface.DBF;

namespace Tests.EvreTix
{
    /// <summary>
    /// The goods book's export to GOODS.DBF (GoodsExp.ExportToDBF, as the transfer to Bratavex runs it without its
    /// dialog): the firm's goods are written without their group and code columns, and read back as they were.
    /// </summary>
    public class SprGoodsDbfExportTests
    {
        [Fact]
        public void TheFirmsGoodsAreWrittenWithoutGroupAndCode()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sprgoods" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var goods = new DataTable();
            goods.Columns.Add("CODE", typeof(long));
            goods.Columns.Add("GRP", typeof(long));
            goods.Columns.Add("NAME", typeof(string));
            goods.Columns.Add("PRICE", typeof(decimal));
            goods.PrimaryKey = new[] { goods.Columns["CODE"] };
            goods.Rows.Add(1L, 10L, "Цукор", 32.5m);
            goods.Rows.Add(2L, 10L, "Борошно", 18m);
            long firm = global::ZvitClientInterface.Client.Globals.CurrentFirm;
            global::ZvitClientInterface.Client.Globals.CurrentFirm = 9;
            try
            {
                using (new ServedObjects().Serve<IGoods>("GetGoodsByIdOrg", a => Convert.ToInt64(a[0]) == 9 ? goods : null))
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
                Assert.Equal("Борошно", read.Rows[1]["NAME"]);
                Assert.Equal(32.5m, read.Rows[0]["PRICE"]);
            }
            finally
            {
                global::ZvitClientInterface.Client.Globals.CurrentFirm = firm;
                Directory.Delete(dir, true);
            }
        }
    }
}

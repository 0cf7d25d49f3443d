using System;
using System.Linq;
using Xunit;
using ZvitInterface;
using static Tests.ZvitServerDataFB.FbServerMenuTests;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The first steps of the payroll's settings (Заробітна плата → Налаштування) on Firebird, through the application server
    /// on the Firebird database of db/fb/create.sh, as the station calls it.
    /// </summary>
    public class FbPayBooksTests
    {
        /// <summary>
        /// Налаштування → Довідники → Мінімальна заробітна плата → Додати запис: the firm's minimum wage (book 490,
        /// ZRPMINSLRUSER) is stored under a code of the table's own generator and listed for the firm.
        /// </summary>
        [Fact]
        public void AFirmsMinimumWageAddedIsListedOnFirebird()
        {
            const long firm = 920000961;
            Fb("DELETE FROM ZRPMINSLRUSER WHERE FIRM = @firm", "firm", firm);
            Served<IRefBook>("RefBook", books =>
            {
                System.Data.DataTable wages = books.GetSprTable("ZRPMINSLRUSER", "FIRM", firm);
                System.Data.DataRow row = wages.NewRow();
                row["CODE"] = -1;
                row["NAME"] = "Мінімальна 2026";
                row["RSUM"] = 8000.0;
                row["FIRM"] = firm;
                wages.Rows.Add(row);
                long code = books.InsertRow(490, wages.GetChanges(), firm);
                System.Data.DataRow listed = Assert.Single(books.GetSprTable("ZRPMINSLRUSER", "FIRM", firm).Rows.Cast<System.Data.DataRow>());
                Assert.Equal((code, "Мінімальна 2026", 8000.0), (Convert.ToInt64(listed["CODE"]), (string)listed["NAME"], Convert.ToDouble(listed["RSUM"])));
            });
        }
    }
}

using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix;
using EvreTix.Org.Wizard;
using Infragistics.Win.UltraWinEditors;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// Файл → Нова організація, its pension fund's page (UCWORstTeldanex): Далі stays off until Управління ПФУ and
    /// Категорія платника are picked from the books hbpfu and hbpfu03, a row of each shipped with the schema. The
    /// pickers read them from the server's IRefBook (RefBook over config/ZVITSPR.XML and the PostgreSQL test database);
    /// neither book was described nor had a table, so both opened empty and the wizard could not go on.
    /// </summary>
    public class OrgWizardPfuPageTests
    {
        [Fact]
        public void ThePfuOfficeAndThePayersCategoryArePickedAndDaliIsOn()
        {
            System.Transactions.Transaction.Current = null;
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form picker = Application.OpenForms.OfType<FormZvitSpr>().FirstOrDefault(f => f.Visible);
                if (picker == null) return;
                MethodInfo select = typeof(FormZvitSpr).GetMethod("ubtnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                select.Invoke(picker, new object[] { null, EventArgs.Empty });
                if (picker.Visible) picker.Close(); // an empty book: nothing to choose
            };
            try
            {
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprDescByName", a => server.GetZvitSprDescByName((string)a[0]))
                    .Serve<IRefBook>("GetLibraryClassParam", a => server.GetLibraryClassParam(a[0]))
                    .Serve<IRefBook>("GetSpr", a => { string name; DataTable t = server.GetSpr(a[0], (ArrayList)a[1], (long)a[2], (bool)a[3], (bool)a[4], out name); a[5] = name; return t; }))
                using (var wizard = new FormSheetMain())
                {
                    var org = new ManageOrgInstance { IsJur = true };
                    org.OrgDataTable.Rows.Add(org.OrgDataTable.NewRow());
                    var sheet = new UCWORstTeldanex();
                    sheet.CreateSheetSink(org, null).Activate(wizard);
                    var next = (Control)typeof(FormSheetMain).GetField("btnNext", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard);
                    Assert.False(next.Enabled);
                    timer.Start();
                    foreach (string picker in new[] { "utxtTELDANEXCodeName", "utxtPayerCat" })
                        typeof(UCWORstTeldanex).GetMethod(picker + "_EditorButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(sheet, new object[] { null, new EditorButtonEventArgs(new EditorButton("show"), null) });
                    Assert.Equal("26500", org.OrgDataTable[0]["PFUNUM"]);
                    Assert.Equal("Управління ПФУ в Печерському районі м. Києва", org.OrgDataTable[0]["PFUNAME"]);
                    Assert.Equal(5, Convert.ToInt32(org.OrgDataTable[0]["CATPLATNUM"]));
                    Assert.True(next.Enabled);
                }
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// A payer category of number 1 makes Головне управління ПФУ required (utxtPayerCat_ValueChanged): Далі stays off
        /// until it is picked from book 334 (HBPFUOGU of the shipped ZVITSPR.XML), which the user fills in Загальні
        /// довідники; the book was not described, so its picker opened empty and a legal person could not go on.
        /// </summary>
        [Fact]
        public void ACategoryOfNumberOneTakesTheMainPfuOfficeFromBook334()
        {
            System.Transactions.Transaction.Current = null;
            string[] clear = { "DELETE FROM HBPFU WHERE NUM = '26501'", "DELETE FROM HBPFU03 WHERE NUM = 1", "DELETE FROM HBPFUOGU WHERE NUM = '2600'" };
            foreach (string sql in clear)
                global::ZvData.DB.ExecuteNC(sql);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBPFU (NUM, NAME) VALUES ('26501', 'УПФУ в Печерському районі')");
            global::ZvData.DB.ExecuteNC("INSERT INTO HBPFU03 (NUM, NAME) VALUES (1, 'Роботодавець')");
            global::ZvData.DB.ExecuteNC("INSERT INTO HBPFUOGU (NUM, NAME) VALUES ('2600', 'ГУ ПФУ в м. Києві')");
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form picker = Application.OpenForms.OfType<FormZvitSpr>().FirstOrDefault(f => f.Visible);
                if (picker == null) return;
                typeof(FormZvitSpr).GetMethod("ubtnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { null, EventArgs.Empty });
                if (picker.Visible) picker.Close(); // an empty book: nothing to choose
            };
            try
            {
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprDescByName", a => server.GetZvitSprDescByName((string)a[0]))
                    .Serve<IRefBook>("GetLibraryClassParam", a => server.GetLibraryClassParam(a[0]))
                    .Serve<IRefBook>("GetSpr", a => { string name; DataTable t = server.GetSpr(a[0], (ArrayList)a[1], (long)a[2], (bool)a[3], (bool)a[4], out name); a[5] = name; return t; }))
                using (var wizard = new FormSheetMain())
                {
                    var org = new ManageOrgInstance { IsJur = true };
                    org.OrgDataTable.Rows.Add(org.OrgDataTable.NewRow());
                    var sheet = new UCWORstTeldanex();
                    sheet.CreateSheetSink(org, null).Activate(wizard);
                    var next = (Control)typeof(FormSheetMain).GetField("btnNext", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard);
                    timer.Start();
                    Action<string> pick = name => typeof(UCWORstTeldanex).GetMethod(name + "_EditorButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(sheet, new object[] { null, new EditorButtonEventArgs(new EditorButton("show"), null) });
                    pick("utxtTELDANEXCodeName");
                    pick("utxtPayerCat");
                    Assert.Equal(1, Convert.ToInt32(org.OrgDataTable[0]["CATPLATNUM"]));
                    Assert.False(next.Enabled);
                    pick("utxtPFUOGU");
                    Assert.Equal("2600", org.OrgDataTable[0]["PFUOGU"]);
                    Assert.Equal("ГУ ПФУ в м. Києві", org.OrgDataTable[0]["PFUOGUNAME"]);
                    Assert.True(next.Enabled);
                }
            }
            finally
            {
                timer.Dispose();
                foreach (string sql in clear)
                    global::ZvData.DB.ExecuteNC(sql);
            }
        }
    }
}

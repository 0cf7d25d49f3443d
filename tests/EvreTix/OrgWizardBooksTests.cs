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
    /// Файл → Нова організація on a fresh install (db/pg/create.sh): the registration pages keep Далі off until a tax
    /// office (hbtaxinsp), a kind of activity and a KOATUU/KATOTTG code (hbkved, hbkoatuu) are picked (the pension
    /// fund's page: OrgWizardPfuPageTests). Довідники → Загальні довідники is licensed, so no screen fills the books:
    /// they were empty and the wizard stopped at Реєстрація в податковій інспекції.
    /// </summary>
    public class OrgWizardBooksTests
    {
        [Fact]
        public void TheRegistrationPagesPickFromTheShippedBooksAndGoOn()
        {
            System.Transactions.Transaction.Current = null;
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
                    var next = (Control)typeof(FormSheetMain).GetField("btnNext", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard);
                    timer.Start();
                    foreach (var page in new[] { new { Sheet = (Control)new UCWORstDoc(), Pickers = new[] { "utxtTInsp" } },
                        new { Sheet = (Control)new UCWORstOther(), Pickers = new[] { "utxtKvedName", "utxtKoatuu" } } })
                    {
                        ((ISheetSinkProvider)page.Sheet).CreateSheetSink(org, null).Activate(wizard);
                        Assert.False(next.Enabled);
                        foreach (string picker in page.Pickers)
                            page.Sheet.GetType().GetMethod(picker + "_EditorButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(page.Sheet, new object[] { null, new EditorButtonEventArgs(new EditorButton("show"), null) });
                        Assert.True(next.Enabled, page.Sheet.GetType().Name);
                    }
                    Assert.Equal("2650", org.OrgDataTable[0]["TAXINSPNUM"]);
                    Assert.Equal("UA80000000000093317", org.OrgDataTable[0]["KATOTTG"]);
                }
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}

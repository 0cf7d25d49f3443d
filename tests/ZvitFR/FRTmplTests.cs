using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Xunit;
using ZvitFR;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitFR
{
    /// <summary>
    /// The report templates over the server's FRTmpl on the PostgreSQL test database (db/pg/create.sh): the register
    /// as the main menu opens it (behind the licence check),
    /// a system template made in its dialog and a user template made from it as chosen in the
    /// selection dialog, and a template whose
    /// data source queries the database, run and exported to PDF as the register's export does.
    /// </summary>
    public class FRTmplTests
    {
        static FRTmplTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IFRTmpl), typeof(FRTmpl).AssemblyQualifiedName, null, null, false);
        }

        public FRTmplTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        /// <summary>
        /// Answers the next modal dialog that opens: fill gets the dialog's form, then the dialog's
        /// accept button is pressed.
        /// </summary>
        private static Timer Answer(Action<Form> fill)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                fill(dialog);
            };
            timer.Start();
            return timer;
        }

        private static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                if (match(c))
                    return c;
                Control inner = Find(c, match);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        [Fact]
        public void ASystemTemplateIsMadeInItsDialogAndAUserTemplateFromTheChosenOne()
        {
            string charCode = "T" + DateTime.Now.Ticks % 100000000;
            int id;
            using (Answer(form =>
            {
                form.Controls.Find("ute_CharCode", true)[0].Text = charCode;
                form.Controls.Find("ute_Name", true)[0].Text = "Тестовий шаблон";
                ((IButtonControl)form.AcceptButton).PerformClick();
            }))
                id = FormNewSystemFRTmpl.Run(SubSystems.Zvit);
            Assert.True(id > 0);

            // The same code again is refused, so the dialog stays open and is cancelled.
            int again;
            DialogResult afterRefusal = DialogResult.OK;
            using (Answer(form =>
            {
                form.Controls.Find("ute_CharCode", true)[0].Text = charCode;
                form.Controls.Find("ute_Name", true)[0].Text = "Інший";
                using (Answer(box => box.Close()))
                    ((IButtonControl)form.AcceptButton).PerformClick();
                afterRefusal = form.DialogResult;
                form.DialogResult = DialogResult.Cancel;
            }))
                again = FormNewSystemFRTmpl.Run(SubSystems.Zvit);
            Assert.Equal(DialogResult.None, afterRefusal);
            Assert.Equal(0, again);

            // The register offers the system templates in use to choose from, as its "add" does.
            IFRTmpl tmpl = MELVILIAEnvironment.GetObject<IFRTmpl>();
            DataView view = tmpl.GetRst(true).DefaultView;
            view.RowFilter = "system = 1";
            DataRow chosen;
            using (Answer(form =>
            {
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)form.Controls.Find("ulgTmpls", true)[0];
                grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .First(r => ((DataRowView)r.ListObject)["CHARCODE"].Equals(charCode)).Activate();
                ((IButtonControl)form.AcceptButton).PerformClick();
            }))
                chosen = FormSelectFRTmpl.Run(view.ToTable(), false);
            Assert.Equal(id, Convert.ToInt32(chosen["CODE"]));

            int userId = tmpl.AddTmpl(Convert.ToInt32(chosen["CODE"]), chosen["CHARCODE"].ToString(), "Мій шаблон");
            DataRow[] rows = tmpl.GetRst(false).Select("CHARCODE = '" + charCode + "'");
            Assert.Equal(new[] { "1:Тестовий шаблон:Zvit", "0:Мій шаблон:Zvit" },
                rows.Select(r => r["SYSTEM"] + ":" + r["NAME"] + ":" + r["SUBSYSTEMNAME"]).ToArray());
            Assert.Equal(userId, Convert.ToInt32(rows[1]["CODE"]));
        }

        [Fact]
        public void TheRegisterOpenedFromTheMainMenuListsTheTemplates()
        {
            IFRTmpl tmpl = MELVILIAEnvironment.GetObject<IFRTmpl>();
            string charCode = "R" + DateTime.Now.Ticks % 100000000;
            tmpl.AddTmpl(tmpl.AddSystemTmpl(SubSystems.Zvit, charCode, "Системний", -1), charCode, "Користувача");
            using (new Tests.ZvitCorpGUI.ServedObjects()
                .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS())
                .Serve<IProtect>("CanProcess", a => new RefusingProtect().CanProcess((long)a[0], (bool)a[1])))
            using (var main = new ezvit.FormMain())
            {
                // The licence stand-in refuses, so the menu item warns and opens nothing.
                using (Answer(box => box.Close()))
                    Assert.True(main.RunCommand("mnuFRRst"));
                Assert.Empty(main.TabUserControls);

                // Behind the check the register opens as RunFromMain opens it.
                var register = new UCFRRst();
                main.LinkControl(register);
                main.ActivateControl(register);
                var grid = (UltraGrid)register.Controls.Find("ugReps", true)[0];
                UltraGridRow[] rows = grid.Rows.Where(r => charCode.Equals(r.Cells["CHARCODE"].Value)).ToArray();
                Assert.Equal(new object[] { "Системний", "Користувача" }, rows.Select(r => r.Cells["NAME"].Value).ToArray());
                // A system template's name is bold, a user template's row blue.
                Assert.Equal(Infragistics.Win.DefaultableBoolean.True, rows[0].Cells["NAME"].Appearance.FontData.Bold);
                Assert.Equal(System.Drawing.Color.Blue, rows[1].Appearance.ForeColor);
            }
        }

        [Fact]
        public void ATemplateRunsOnTheDatabaseAndItsResultIsExportedToPdf()
        {
            IFRTmpl tmpl = MELVILIAEnvironment.GetObject<IFRTmpl>();
            int id = tmpl.AddSystemTmpl(SubSystems.Zvit, "P" + DateTime.Now.Ticks % 100000000, "Рядки", -1);
            // A data source that asks the database for as many rows as the report's parameter says:
            // 100 lines take two sheets, where a run without the data would take one.
            string frx = "<Report><Dictionary>"
                + "<FRDBConnection Name=\"Підключення до MIVENO\"><TableDataSource Name=\"Rows\" TableName=\"Rows\" SelectCommand=\"SELECT generate_series(1, CAST(@n AS integer)) AS N\">"
                + "<CommandParameter Name=\"n\" DataType=\"0\" Expression=\"[Count]\"/></TableDataSource></FRDBConnection>"
                + "<Parameter Name=\"Count\" Expression=\"100\"/></Dictionary>"
                + "<ReportPage Name=\"Page1\"><DataBand Name=\"Data1\" DataSource=\"Rows\"><TextObject Name=\"Text1\" Text=\"Рядок [Rows.N]\"/></DataBand></ReportPage></Report>";
            DataTable row = tmpl.GetTmpl(id, 1);
            row.Rows[0]["TMPL"] = Encoding.UTF8.GetBytes(frx);
            tmpl.SaveTmpl(row);

            string pdf = Path.Combine(Path.GetTempPath(), "frtmpl-" + id + ".pdf");
            File.Delete(pdf);
            using (Answer(dialog =>
            {
                // The file name's box is the one still empty (the other shows the file type).
                Find(dialog, c => c is ComboBox && c.Text.Length == 0).Text = pdf;
                ((IButtonControl)Find(dialog, c => c is Button && c.Text.Replace("&", "") == "Save")).PerformClick();
            }))
                FRExec.Run(id, 1, FRExec.ExecType.ExportPDF);

            string text = Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF", text);
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(text, @"/Type /Page\b").Count);
        }
    }
}

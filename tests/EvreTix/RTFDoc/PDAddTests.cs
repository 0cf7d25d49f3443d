using System;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using MELVILIA.Config;
using MELVILIA.Document;
using Xunit;
using ZvData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The register's add (the main window's tool "add" on UCPDRst2, which mnuPDRst opens behind its licence check) over
    /// a month with no documents: the template picked in the choice FormRtfDocTemplate, the document made of it by the
    /// server's RTFs and opened in its RTF view, on the PostgreSQL test database.
    /// </summary>
    public class PDAddTests
    {
        // PDMenuTests.InMainWindow's firm
        const long Firm = 930000101;
        const int Group = 930000113;

        static PDAddTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IRTFTmpl), typeof(RTFTmpl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IRTFs), typeof(RTFs).AssemblyQualifiedName, null, null, false);
        }

        private static void Execute(string sql)
        {
            using (DbConnection con = DB.NewConnect())
                DB.Execute(con, sql, "firm", Firm);
        }

        /// <summary>
        /// Clicks the main window's tool while a timer answers the template's choice once it has loaded (its list
        /// is made in its Load, under a wait window) by the action given; any other window that comes up is closed and
        /// named in the failure.
        /// </summary>
        internal static void Click(ezvit.FormMain main, string tool, Action<FormRtfDocTemplate> choose)
        {
            var closed = new System.Collections.Generic.List<string>();
            Exception failed = null;
            FormRtfDocTemplate chosen = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog is FormRtfDocTemplate && chosen == null)
                {
                    // a choice whose Load failed stays open with no list to wait for
                    if (failed != null)
                    {
                        dialog.Close();
                        return;
                    }
                    if (typeof(FormRtfDocTemplate).GetField("_ucRtfDocTmpl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog) == null
                        || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "FormWait"))
                        return;
                    chosen = (FormRtfDocTemplate)dialog;
                    try { choose(chosen); }
                    catch (Exception ex) { failed = failed ?? ex; dialog.Close(); }
                }
                else if (dialog != null)
                {
                    closed.Add(dialog.GetType().Name + ": " + dialog.Text + " " + string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    dialog.Close();
                }
            };
            timer.Start();
            // a failure in the choice's Load would end its modal loop unseen
            System.Threading.ThreadExceptionEventHandler thrown = (s, e) => failed = failed ?? e.Exception;
            Application.ThreadException += thrown;
            Assert.True(main.GetMenuItemByName(tool).SharedProps.Enabled);
            try { main.GetMenuItemByName(tool).PerformClick(); }
            finally { timer.Dispose(); Application.ThreadException -= thrown; }
            if (failed != null)
                throw failed;
            Assert.NotNull(chosen);
            // the register keeps not the choice it showed
            chosen.Dispose();
            Assert.True(closed.Count == 0, string.Join("\n", closed));
        }

        [Fact]
        public void TheRegistersAddMakesTheChosenTemplatesDocumentAndOpensIt()
        {
            System.Transactions.Transaction.Current = null;
            Execute("DELETE FROM RDCARD WHERE IDORG = @firm");
            Execute("DELETE FROM CARD WHERE IDORG = @firm");
            Execute("DELETE FROM ORG WHERE CODE = @firm");
            // the choice's preview reads the firm's system fields from its ORG row
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Акти')");
            // the choice, as the list, reads each template's group
            Execute("DELETE FROM RDTMPLGRP WHERE IDORG = @firm");
            Execute("INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (" + Group + ", NULL, 'Акти', @firm)");
            PDOpenTests.TemplateOfTheFirm(Firm, Group);
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCPDRst2.Run(main);
                    var rst = Assert.IsType<UCPDRst2>(Assert.Single(main.TabUserControls));
                    ((Timer)typeof(UCPDRst2).GetField("timerBlinkNew", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rst)).Stop();

                    Click(main, "add", f =>
                    {
                        var list = (UCRtfDocTemplate)typeof(FormRtfDocTemplate).GetField("_ucRtfDocTmpl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        Assert.NotNull(typeof(UCRtfDocTemplate).GetMethod("FindRowByCharCode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { "AKT931", true }));
                        Assert.True(((Control)typeof(FormRtfDocTemplate).GetField("ubOk", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Enabled);
                        f.DialogResult = DialogResult.OK;
                    });

                    var view = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last());
                    var doc = Assert.IsType<RTFDocument>(view.ParentNavControl.NavDocData.GetDocumentInstance());
                    Assert.NotNull(doc.GetPropertyInfoByName("NUMBER"));
                    long card = view.ParentNavControl.NavDocData.FCardData.CODE;
                    using (DbConnection con = DB.NewConnect())
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT CHARCODE FROM RDCARD WHERE IDORG = " + Firm + " AND CARDCODE = " + card;
                        Assert.Equal("AKT931", cmd.ExecuteScalar());
                    }
                    view.Dispose();
                });
            }
            finally
            {
                Execute("DELETE FROM RDCARD WHERE IDORG = @firm");
                Execute("DELETE FROM CARD WHERE IDORG = @firm");
                Execute("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm");
                Execute("DELETE FROM RDTMPLGRP WHERE IDORG = @firm");
                Execute("DELETE FROM ORG WHERE CODE = @firm");
            }
        }
    }
}

/*
 * Seeds the PostgreSQL test database with three template groups and four templates, points Globals
 * at Firm, and opens FormSelectRTFTmpl for SDoc.PDF_BankSt. The groups are a shared root with
 * IDORG NULL, a child belonging to Firm and a root of another firm. The templates are a current
 * one, an archived one with ARCH_VER 1, one of another document type and one of another firm. The
 * expected tree shows the root with only "Акти" beneath it and no foreign group. Choosing the root
 * must list, among the 910 codes, only ACT910, so the child group's templates count while
 * archived, other-type and other-firm ones do not. The static constructor registers the server's
 * classes in the object provider, so the form's calls reach RTFTmpl on that database.
 */
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Xunit;
using ZvData;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The choice of the template a new primary document is made from, over the server's RTFTmpl on the PostgreSQL
    /// test database (db/pg/create.sh): the groups the firm sees as a tree, and the current templates of the chosen
    /// group and its subgroups of the document's type.
    /// </summary>
    public class FormSelectRTFTmplTests
    {
        /// <summary>
        /// High codes keep the seeded rows apart from other data. They are deleted before
        /// inserting, because nothing removes them after the test.
        /// </summary>
        const long Firm = 910000001, OtherFirm = 910000002;
        const int Root = 910000011, Child = 910000012, Foreign = 910000013;

        static FormSelectRTFTmplTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IRTFTmpl), typeof(RTFTmpl).AssemblyQualifiedName, null, null, false);
        }

        private static T Control<T>(FormSelectRTFTmpl form, string name)
        {
            return (T)typeof(FormSelectRTFTmpl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void TheFirmsGroupsAndTheChosenGroupsTemplatesOfTheTypeAreOffered()
        {
            // Clearing the ambient transaction makes the statements below run outside any
            // enclosing System.Transactions scope.
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DB.NewConnect())
            {
                DB.Execute(con, "DELETE FROM RDTMPLGRP WHERE CODE IN (@a, @b, @c)", "a", Root, "b", Child, "c", Foreign);
                DB.Execute(con, "DELETE FROM RDUSERTMPL WHERE CODE BETWEEN 910000021 AND 910000024");
                // The root's NULL IDORG makes it a group every firm sees; the child hangs under it
                // through PARENT.
                DB.Execute(con, "INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@a, NULL, 'Договори', NULL), (@b, @a, 'Акти', @firm), (@c, NULL, 'Чужі', @other)",
                    "a", Root, "b", Child, "c", Foreign, "firm", Firm, "other", OtherFirm);
                string insert = "INSERT INTO RDUSERTMPL (CODE, CHARCODE, NAME, PARTCODE, ORGCODE, IDGRP, SDOCTYPE, ARCH_VER) VALUES (@code, @charcode, @name, @part, @org, @grp, @sdoc, @arch)";
                DB.Execute(con, insert, "code", 910000021, "charcode", "ACT910", "name", "Акт робіт", "part", (int)RTFDocPart.Body, "org", Firm, "grp", Child, "sdoc", (int)SDoc.PDF_BankSt, "arch", 0);
                DB.Execute(con, insert, "code", 910000022, "charcode", "ACT910OLD", "name", "Акт, стара версія", "part", (int)RTFDocPart.Body, "org", Firm, "grp", Child, "sdoc", (int)SDoc.PDF_BankSt, "arch", 1);
                DB.Execute(con, insert, "code", 910000023, "charcode", "INV910", "name", "Рахунок", "part", (int)RTFDocPart.Body, "org", Firm, "grp", Child, "sdoc", (int)SDoc.Undefined, "arch", 0);
                DB.Execute(con, insert, "code", 910000024, "charcode", "ACT910X", "name", "Акт іншої фірми", "part", (int)RTFDocPart.Body, "org", OtherFirm, "grp", Child, "sdoc", (int)SDoc.PDF_BankSt, "arch", 0);
            }
            Globals.CurrentFirm = Firm;
            Globals.CurrentFirmEDRPOU = "91000001";
            Globals.UserID = 0;

            // Exceptions raised in the form's event handlers and reported through
            // Application.ThreadException are caught here, so Assert.Null(error) fails the test on
            // them; the handler is removed in finally.
            System.Exception error = null;
            System.Threading.ThreadExceptionEventHandler caught = (sender, e) => error = e.Exception;
            Application.ThreadException += caught;
            using (FormSelectRTFTmpl form = new FormSelectRTFTmpl(SDoc.PDF_BankSt))
            try
            {
                form.Show();
                Application.DoEvents();

                UltraTree groups = Control<UltraTree>(form, "utGroups");
                UltraTreeNode root = groups.GetNodeByKey(Root.ToString());
                Assert.NotNull(root);
                Assert.Equal(new[] { "Акти" }, root.Nodes.Cast<UltraTreeNode>().Select(n => n.Text).ToArray());
                Assert.Null(groups.GetNodeByKey(Foreign.ToString()));

                groups.ActiveNode = root;
                UltraGrid templates = Control<UltraGrid>(form, "ugTemplates");
                // Only codes containing "910" are compared, so other templates already in the
                // database do not affect the check.
                Assert.Equal(new[] { "ACT910" }, templates.Rows.Cast<UltraGridRow>()
                    .Select(r => r.Cells["CHARCODE"].Value.ToString()).Where(c => c.Contains("910")).ToArray());
                templates.Rows.Cast<UltraGridRow>().First(r => r.Cells["CHARCODE"].Value.ToString() == "ACT910").Activate();
                // Activating a grid row is what sets the form's CharCode.
                Assert.Equal("ACT910", form.CharCode);
                Assert.Null(error);
            }
            finally
            {
                Application.ThreadException -= caught;
            }
        }
    }
}

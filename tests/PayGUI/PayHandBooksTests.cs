using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELVILIA.Config;
using PayGUI.PayTools.HandBook;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using Tests.ZvitServerData;

namespace Tests.PayGUI
{
    /// <summary>The payroll's books (Налаштування → Довідники) over the server's IRefBook on the PostgreSQL test database.</summary>
    public class PayHandBooksTests
    {
        static PayHandBooksTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As HBTotals adds a department (book 416, HBDEPART, whose name PostgreSQL holds with no length): the add
        /// dialog's Назва takes what the user types.</summary>
        [Fact]
        public void TheDepartmentAddDialogsNameTakesTypedText()
        {
            System.Transactions.Transaction.Current = null;
            string message;
            DataTable book = new RefBook().GetSpr(416, new ArrayList { null, null, 900046101L }, 900046101L, true, false, out message);
            DataRow row = book.NewRow();
            book.Rows.Add(row);
            using (var dialog = new HandBookModif(true))
            {
                typeof(HandBookModif).GetMethod("LoadForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { row });
                dialog.Show();
                TextBox name = dialog.Controls.OfType<TextBox>().Single(t => t.Name.Equals("txtNAME", StringComparison.OrdinalIgnoreCase));
                name.Focus();
                typeof(TextBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(name, new object[] { Message.Create(name.Handle, 0x0102 /* WM_CHAR */, (IntPtr)'x', IntPtr.Zero) });
                Assert.Equal("x", name.Text);
                dialog.Close();
            }
        }
    }
}

/*
 * Checks that the payroll's start-period dialog adds no ZRPHBEXPDATE row for the firm, and does
 * not close with OK, when its OK handler runs and the warning it raises is answered No. Client
 * calls to IPayUni.AddExpDate go to an in-process PayUni. The firm and main-window globals are
 * swapped for the test and restored in finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MELVILIA.Config;
using PayGUI.PayTools.Params;
using PayInterface;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.PayGUI
{
    /// <summary>
    /// The dialog that sets the period the payroll starts from, storing it through the server's IPayUni (PayUni over
    /// the PostgreSQL test database).
    /// </summary>
    public class BeginExpTests
    {
        private const long Firm = 920000321;

        static BeginExpTests()
        {
            // Registers SingleDbStartupConnect as the IStartupConnect type once for the class,
            // before any server object is created.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void ANewPeriodDeclinedAtTheWipeWarningIsNotStored()
        {
            System.Transactions.Transaction.Current = null;
            // Clears the firm's rows first, so only this run can raise the count checked at the
            // end.
            global::ZvData.DB.ExecuteNC("DELETE FROM ZRPHBEXPDATE WHERE FIRM = @firm", "firm", Firm);
            var server = (IPayUni)Activator.CreateInstance(Type.GetType("PayPublishedObjects.Server.PayUni, PayPublishedObjects", true), true);
            // Collects each shown message in Messages and gives Answer, here No, as the user's
            // reply.
            var window = new Tests.EvreTix.ReportEditorOpenTests.MainWindow { Messages = new List<string>(), Answer = DialogResult.No };
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.CurrentFirm = Firm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            try
            {
                using (new ServedObjects().Serve<IPayUni>("AddExpDate", a => { server.AddExpDate((long)a[0], (DateTime)a[1], (DateTime)a[2]); return null; }))
                using (var dialog = new BeginExp { OldStartExp = new DateTime(2020, 1, 1) })
                {
                    dialog.Show();
                    // Runs the private OK handler directly, as a click on the button would.
                    typeof(BeginExp).GetMethod("ubtOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });

                    Assert.Single(window.Messages); // the wipe warning, answered No
                    Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                    Assert.Equal(0L, Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM ZRPHBEXPDATE WHERE FIRM = @firm", "firm", Firm)));
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
            }
        }
    }
}

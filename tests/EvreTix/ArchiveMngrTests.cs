/*
 * Tests the archive manager view in process against PostgreSQL. A static constructor registers a
 * single-database startup connection, and the test seeds a firm with automatic archiving settings
 * and two archive entries, one whose file exists and one whose file does not. A proxy main window
 * answers every call with a default. The test reads the view's private controls by reflection,
 * refreshes the register, disconnects the first archive and checks its stored status. The finally
 * block restores the firm and window and deletes the rows and the temporary file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using EvreTix.ArchiveMngr;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using Xunit;
using ZvData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The archive manager (UCArchiveMngr, the menu's Архів once the licence allows it) over the server's IRDHistory
    /// and IArchive on the PostgreSQL database of db/pg/create.sh.
    /// </summary>
    public class ArchiveMngrTests
    {
        private const long Firm = 900000301;

        static ArchiveMngrTests()
        {
            // Runs once per class load, before any test, so the view's IStartupConnect lookup
            // resolves to the single-database type.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        private sealed class QuietMainWindow : RealProxy
        {
            public QuietMainWindow() : base(typeof(IMainWindow)) { }

            /// <summary>
            /// Every call gets its return type's default: zero, false or an empty struct for value
            /// types, and null for reference types and void.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                return new ReturnMessage(returns.IsValueType && returns != typeof(void) ? Activator.CreateInstance(returns) : null, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Reads a private instance field of the view by name and casts it to T.
        /// </summary>
        private static T Field<T>(object view, string name)
        {
            return (T)typeof(UCArchiveMngr).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
        }

        /// <summary>
        /// The view opens with the firm's automatic archiving settings, finds the archive whose file is gone
        /// disconnected, lists the register with the statuses' names, and its button disconnects the chosen archive.
        /// </summary>
        [Fact]
        public void TheManagerOpensOnTheFirmsArchivesAndDisconnectsOne()
        {
            System.Transactions.Transaction.Current = null;
            string file = Path.GetTempFileName();
            DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @firm", "firm", Firm);
            DB.ExecuteNC("DELETE FROM ARCHIVES WHERE IDORG = @firm", "firm", Firm);
            // These settings are what the view shows on opening: ARCHIVESAVE 1 ticks the checkbox,
            // ARCHIVEPATH fills the path and ARCHIVEPER 2 selects the period with data value 2.
            DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, ARCHIVESAVE, ARCHIVEPATH, ARCHIVEPER) VALUES (@firm, '12345678', 1, @path, 2)", "firm", Firm, "path", Path.GetTempPath());
            // Both entries are stored with status 1. The first points to an existing temporary
            // file, and the second to that name plus ".gone", which does not exist. Their codes
            // are Firm*10+1 and Firm*10+2, and their begin dates are the first of months 1 and 2.
            foreach (var a in new[] { Tuple.Create(1L, "A_20260101-20260131", file), Tuple.Create(2L, "A_20260201-20260228", file + ".gone") })
                DB.ExecuteNC("INSERT INTO ARCHIVES (CODE, IDORG, ARCH_IDENT, DOC_DATE_BEG, ARCH_PATH, ARCH_STATUS) VALUES (@code, @firm, @ident, @beg, @path, 1)",
                    "code", Firm * 10 + a.Item1, "firm", Firm, "ident", a.Item2, "beg", new DateTime(2026, (int)a.Item1, 1), "path", a.Item3);
            long firm = Globals.CurrentFirm;
            Globals.CurrentFirm = Firm;
            UCArchiveMngr._MainWindow = (IMainWindow)new QuietMainWindow().GetTransparentProxy();
            try
            {
                using (var view = new UCArchiveMngr())
                {
                    Assert.True(Field<UltraCheckEditor>(view, "uChAuto").Checked);
                    Assert.Equal(Path.GetTempPath(), Field<UltraTextEditor>(view, "uTEPath").Text);
                    Assert.Equal("2", Convert.ToString(Field<UltraComboEditor>(view, "uCmbPeriod").SelectedItem.DataValue));

                    view.RefreshView();
                    var grid = Field<UltraGrid>(view, "uGridArch");
                    // The entry with the missing file is shown as disconnected even though its
                    // stored status is 1.
                    Assert.Equal(new[] { "Підключений", "Відключений" }, grid.Rows.Select(r => Convert.ToString(r.Cells["ARCH_STATUSNAME"].Value)));
                    grid.ActiveRow = grid.Rows[0];
                    typeof(UCArchiveMngr).GetMethod("uBtnAct_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
                    // The button stores status 2 for the first archive.
                    Assert.Equal(2, Convert.ToInt32(DB.ExecuteScalarNC("SELECT ARCH_STATUS FROM ARCHIVES WHERE ARCH_IDENT = 'A_20260101-20260131'")));
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                UCArchiveMngr._MainWindow = null;
                File.Delete(file);
                DB.ExecuteNC("DELETE FROM ARCHIVES WHERE IDORG = @firm", "firm", Firm);
                DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @firm", "firm", Firm);
            }
        }
    }
}

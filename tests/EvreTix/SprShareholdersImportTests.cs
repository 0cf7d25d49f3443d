/*
 * Runs the founders book's DBF import against the server. The private Writer, built on
 * DBFExportBase, writes a DataTable to PERS.DBF in a temporary folder. The test removes the firm's
 * rows, sets Globals.CurrentFirm to a high test code, and serves IPersonSpr calls by forwarding
 * them by reflection to a real PersonSpr. ImportShareholders is a non-public type, found in
 * FormDepartment's assembly and created with Activator. The results are read back from HBSHARERS
 * and HBOTHERPHYS through Names, and each test restores CurrentFirm and deletes its folder in
 * finally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;
using ZvitInterface.DBF;

namespace Tests.EvreTix
{
    /// <summary>
    /// The founders book's import from a DBF file (ImportShareholders.Import): the file's rows, read in its code page,
    /// go to the server's ImportShareholders for the current firm with an IDORG column added, which keeps them in the
    /// firm's founders (PersonSpr over the PostgreSQL test database); the other persons' list goes to ImportOtherPersons.
    /// </summary>
    public class SprShareholdersImportTests
    {
        /// <summary>
        /// Write puts the table into dir under the name PERS, and the tests then import
        /// dir\PERS.DBF.
        /// </summary>
        private sealed class Writer : DBFExportBase
        {
            public void Write(string dir, DataTable table)
            {
                ExportTable(dir, "PERS", null, table, new StringBuilder(), false, false);
            }
        }

        [Fact]
        public void FileRowsGoToTheServerListOfTheChosenKind()
        {
            // A fresh folder per run, named with a GUID, so no PERS.DBF from another run can be
            // read in its place.
            string dir = Path.Combine(Path.GetTempPath(), "sprshare" + Guid.NewGuid().ToString("N"));
            var source = new DataTable();
            source.Columns.Add("NUM", typeof(string));
            source.Columns.Add("NAME", typeof(string));
            source.Columns.Add("DATEADD", typeof(DateTime));
            source.Rows.Add("9200008931", "Шевченко Тарас", new DateTime(2020, 3, 9));
            // The second row has no DATEADD. Names renders a missing date as an empty string,
            // which gives the trailing space in the expected text.
            source.Rows.Add("9200008932", "Франко Іван", DBNull.Value);
            new Writer().Write(dir, source);
            // the server's PersonSpr over the PostgreSQL test database, for a firm of a code far above what the sequences hand out
            const long Firm = 920000893;
            System.Transactions.Transaction.Current = null;
            // Both lists are cleared first, so the later checks see only what this test imports.
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSHARERS WHERE IDORG = @firm", "firm", Firm);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBOTHERPHYS WHERE IDORG = @firm", "firm", Firm);
            var server = new global::ZvitPublishedObjects.Server.PersonSpr();
            DataTable sent = null;
            // forward turns a method name into a handler that keeps the DataTable from the first
            // argument and then invokes the same IPersonSpr method on server. The call reaches the
            // database, and the test still sees what was sent.
            Func<string, Func<object[], object>> forward = m => a =>
            {
                sent = (DataTable)a[0];
                return typeof(IPersonSpr).GetMethod(m).Invoke(server, a);
            };
            // The firm the import works for is Globals.CurrentFirm. The old value is kept here and
            // put back in finally.
            long firm = global::ZvitClientInterface.Client.Globals.CurrentFirm;
            global::ZvitClientInterface.Client.Globals.CurrentFirm = Firm;
            try
            {
                using (new ServedObjects().Serve<IPersonSpr>("ImportShareholders", forward("ImportShareholders")).Serve<IPersonSpr>("ImportOtherPersons", forward("ImportOtherPersons")))
                {
                    // The type is looked up by name in FormDepartment's assembly, and
                    // CreateInstance with true allows its non-public constructor.
                    Type type = typeof(global::EvreTix.Spr.Department.FormDepartment).Assembly.GetType("EvreTix.Spr.HBShareholders.ImportShareholders");
                    var info = new ImpShareholdersInfo { Path = Path.Combine(dir, "PERS.DBF"), codePage = CodePage.Default, ImpType = ImpShareholdersType.Append, personsType = PersonsType.Shareholders };
                    // Import takes a BackgroundWorker, so one with progress reporting on is
                    // passed; no handlers are attached to it.
                    var result = (ImpPersInfoResult)type.GetMethod("Import").Invoke(Activator.CreateInstance(type, true), new object[] { info, new BackgroundWorker { WorkerReportsProgress = true } });
                    Assert.NotNull(result);
                    // The DBF has only NUM, NAME and DATEADD, so IDORG in the sent table must come
                    // from the import.
                    Assert.True(sent.Columns.Contains("IDORG"));
                    // Append with the shareholders kind stores both file rows in HBSHARERS under
                    // Firm, ordered by NUM, and the other persons' list stays empty.
                    Assert.Equal(new[] { "9200008931 Шевченко Тарас 09.03.2020", "9200008932 Франко Іван " }, Names("HBSHARERS", Firm));
                    Assert.Empty(Names("HBOTHERPHYS", Firm));
                    // The same file imported with the other persons' kind goes to
                    // ImportOtherPersons and puts its two rows into HBOTHERPHYS.
                    info.personsType = PersonsType.OtherPersons;
                    type.GetMethod("Import").Invoke(Activator.CreateInstance(type, true), new object[] { info, new BackgroundWorker { WorkerReportsProgress = true } });
                    Assert.Equal(2, Names("HBOTHERPHYS", Firm).Length);
                }
            }
            finally
            {
                global::ZvitClientInterface.Client.Globals.CurrentFirm = firm;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UpdateKeepsTheFirmsListWhenTheFileCannotBeRead()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sprshare" + Guid.NewGuid().ToString("N"));
            var source = new DataTable();
            source.Columns.Add("NUM", typeof(string));
            source.Columns.Add("NAME", typeof(string));
            source.Rows.Add("9200008942", "Леся Українка");
            new Writer().Write(dir, source);
            // PERS.TXT holds plain text rather than a DBF, which gives the import a file it cannot
            // read.
            File.WriteAllText(Path.Combine(dir, "PERS.TXT"), "9200008942 Леся Українка");
            const long Firm = 920000894;
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSHARERS WHERE IDORG = @firm", "firm", Firm);
            // A founder already kept for the firm. Update must leave it alone when reading fails,
            // and replace it when reading succeeds.
            global::ZvData.DB.ExecuteNC("INSERT INTO HBSHARERS (CODE, NUM, NAME, IDORG) VALUES (nextval('GEN_HBSHARERS_ID'), '9200008941', 'Франко Іван', @firm)", "firm", Firm);
            var server = new global::ZvitPublishedObjects.Server.PersonSpr();
            // This forward passes calls straight to the real PersonSpr without recording what was
            // sent.
            Func<string, Func<object[], object>> forward = m => a => typeof(IPersonSpr).GetMethod(m).Invoke(server, a);
            long firm = global::ZvitClientInterface.Client.Globals.CurrentFirm;
            global::ZvitClientInterface.Client.Globals.CurrentFirm = Firm;
            try
            {
                using (new ServedObjects().Serve<IPersonSpr>("ImportShareholders", forward("ImportShareholders")).Serve<IPersonSpr>("DeleteShareholdersByIdOrg", forward("DeleteShareholdersByIdOrg")))
                {
                    Type type = typeof(global::EvreTix.Spr.Department.FormDepartment).Assembly.GetType("EvreTix.Spr.HBShareholders.ImportShareholders");
                    // bgw_DoWork is invoked directly, so the import runs on this thread with the
                    // ImpShareholdersInfo passed as the DoWorkEventArgs argument.
                    MethodInfo doWork = type.GetMethod("bgw_DoWork", BindingFlags.Instance | BindingFlags.NonPublic);
                    var info = new ImpShareholdersInfo { Path = Path.Combine(dir, "PERS.TXT"), codePage = CodePage.Default, ImpType = ImpShareholdersType.Update, personsType = PersonsType.Shareholders };
                    // Reflection wraps whatever the handler throws in a TargetInvocationException,
                    // hence ThrowsAny. After the throw, the old founder must still be the only
                    // row.
                    Assert.ThrowsAny<Exception>(() => doWork.Invoke(Activator.CreateInstance(type, true), new object[] { new BackgroundWorker { WorkerReportsProgress = true }, new DoWorkEventArgs(info) }));
                    Assert.Equal(new[] { "9200008941 Франко Іван " }, Names("HBSHARERS", Firm));

                    // Pointed at the readable DBF, the same info replaces the old founder with the
                    // file's single row.
                    info.Path = Path.Combine(dir, "PERS.DBF");
                    doWork.Invoke(Activator.CreateInstance(type, true), new object[] { new BackgroundWorker { WorkerReportsProgress = true }, new DoWorkEventArgs(info) });
                    Assert.Equal(new[] { "9200008942 Леся Українка " }, Names("HBSHARERS", Firm));
                }
            }
            finally
            {
                global::ZvitClientInterface.Client.Globals.CurrentFirm = firm;
                // The firm's founders are deleted again, so the inserted row does not outlive the
                // test.
                global::ZvData.DB.ExecuteNC("DELETE FROM HBSHARERS WHERE IDORG = @firm", "firm", Firm);
                Directory.Delete(dir, true);
            }
        }

        // The firm's persons of the book: tax number, name and date of entry.
        private static string[] Names(string table, long firm)
        {
            var rows = new DataTable();
            // Only the firm is a parameter; the table name is joined into the SQL text. Ordering
            // by NUM gives a fixed order to compare against.
            global::ZvData.DB.FillTableNC(rows, "SELECT NUM, NAME, DATEADD FROM " + table + " WHERE IDORG = @firm ORDER BY NUM", "firm", firm);
            // Each row becomes NUM, NAME and the date as dd.MM.yyyy, joined by single spaces. A
            // null date yields an empty string, so such a row ends in a space.
            return rows.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + (r[2] is DateTime d ? d.ToString("dd.MM.yyyy") : "")).ToArray();
        }
    }
}

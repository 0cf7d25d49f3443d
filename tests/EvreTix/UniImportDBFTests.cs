/*
 * Runs a DBF import end to end by calling the import control's worker method directly. It uses the
 * server's UniImp on PostgreSQL and a template saved by PgUniImpTests and switched to the DBF
 * type. A three-row DBF file is written to a temporary folder, and each IUniImp call the worker
 * makes goes to the in-process server. The test then checks the worker's result text, the file's
 * table binding and the invoices that were stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using EvreTix.UniImport;
using Tests.ZvitCorpGUI;
using Tests.ZvitServerData;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix
{
    /// <summary>The universal import of documents from a DBF file (UniversalImportDoc over the server's IUniImp on PostgreSQL).</summary>
    public class UniImportDBFTests
    {
        /// <summary>
        /// A DBF template's import once the file is chosen (what Import runs in its worker): the DBF's columns read through
        /// ZvitOleDb (the driver's stand-in) and matched to the template's table, the file uploaded and its firm's rows
        /// made into documents.
        /// </summary>
        [Fact]
        public void TheFirmsRowsOfADbfFileBecomeDocumentsOfTheTemplatesForm()
        {
            // Clears any ambient System.Transactions transaction left on the thread, so the
            // statements below are not enlisted in it.
            System.Transactions.Transaction.Current = null;
            IUniImp server = new UniImp();
            int code = PgUniImpTests.SaveTemplate(server);
            // The worker reads the file according to the template's import type, so the saved
            // template is switched to DBF.
            ZvData.DB.ExecuteNC("UPDATE IUTEMPLATE SET IMPTYPE = @dbf WHERE CODE = @code", "dbf", (short)FileExtExpSAPType.DBF, "code", code);
            string dir = Path.Combine(Path.GetTempPath(), "uniimp-dbf-" + Guid.NewGuid().ToString("N"));
            var file = new DataTable("INVOICES");
            foreach (var c in new[] { "EDRPOU", "PERDATE", "PERTYPE", "NUM", "TYPE", "DATE" })
                file.Columns.Add(c, c == "PERDATE" || c == "DATE" ? typeof(DateTime) : c == "EDRPOU" ? typeof(string) : typeof(int));
            file.Rows.Add("12345678", new DateTime(2024, 3, 1), 0, 1, 1, new DateTime(2024, 3, 15));
            file.Rows.Add("12345678", new DateTime(2024, 3, 1), 0, 2, 2, new DateTime(2024, 3, 16));
            // This row's EDRPOU differs from the firm's "12345678" given in the parameters. It is
            // reported as row 3, and only the first two rows become documents.
            file.Rows.Add("87654321", new DateTime(2024, 3, 1), 0, 3, 1, new DateTime(2024, 3, 17));
            // The file is then opened as INVOICES.DBF, after the table's name.
            new NaklImportDBFTests.Writer().Write(dir, file);
            var prms = new UniversalImportDocPrms(code, new List<FileNamesSrv> { new FileNamesSrv(Path.Combine(dir, "INVOICES.DBF"), string.Empty) }, RNNImpType.UniImp,
                "12345678", PgUniImpTests.Org, 1, true);
            // The worker takes the parameters from the event's argument and leaves its outcome in
            // work.Result, which is checked below.
            var work = new DoWorkEventArgs(prms);
            try
            {
                // Each served name forwards its call to the local server, with the arguments cast
                // in the method's parameter order. DeleteFiles returns nothing, so its handler
                // returns null.
                using (new ServedObjects()
                    .Serve<IUniImp>("GetTemplateParams", a => server.GetTemplateParams((UniversalImportDocPrms)a[0]))
                    .Serve<IUniImp>("SaveFile", a => server.SaveFile((string)a[0], (byte[])a[1], (long)a[2], (int)a[3], (List<FileNamesSrv>)a[4]))
                    .Serve<IUniImp>("ImportDoc", a => server.ImportDoc((UniversalImportDocPrms)a[0]))
                    .Serve<IUniImp>("DeleteFiles", a => { server.DeleteFiles((List<FileNamesSrv>)a[0]); return null; }))
                    typeof(UniversalImportDoc).GetMethod("bgw_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new UniversalImportDoc(), new object[] { null, work });
            }
            finally
            {
                // The folder is removed even when the worker throws; the assertions read only the
                // event's result and the database.
                Directory.Delete(dir, true);
            }
            var result = Assert.IsType<ImpResultText>(work.Result);
            Assert.Equal(ImpResult.ImpOKWithResult, result.impResult);
            Assert.Equal(0, prms.LstFileNames[0].UITableIndex); // the file's columns matched the template's table
            Assert.Contains("рядок 3: ЄДРПОУ 87654321", result.Text);
            Assert.Contains("Всього оброблено документів: 2", result.Text);
            // The firm's two rows are stored as invoices numbered 1 and 2 on their own dates; the
            // other firm's row adds none.
            Assert.Equal(new Dictionary<DateTime, int> { { new DateTime(2024, 3, 15), 1 }, { new DateTime(2024, 3, 16), 2 } }, PgUniImpTests.ImportedInvoices());
        }
    }
}

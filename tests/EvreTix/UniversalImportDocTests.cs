using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using EvreTix.UniImport;
using Tests.ZvitCorpGUI;
using Tests.ZvitServerData;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix
{
    /// <summary>The client's universal import of documents (UniversalImportDoc) over the server's IUniImp on PostgreSQL.</summary>
    public class UniversalImportDocTests
    {
        /// <summary>
        /// The import's work once the template and file are chosen (what Import runs in its worker): the file's columns
        /// checked against the template, the file uploaded, the documents made and the protocol given.
        /// </summary>
        [Fact]
        public void TheChosenFileIsCheckedUploadedAndImportedIntoTheFirmsDocuments()
        {
            System.Transactions.Transaction.Current = null;
            IUniImp server = new UniImp();
            int code = PgUniImpTests.SaveTemplate(server);
            var prms = new UniversalImportDocPrms(code, new List<FileNamesSrv> { new FileNamesSrv(PgUniImpTests.WriteFile(), string.Empty) }, RNNImpType.UniImp,
                "12345678", PgUniImpTests.Org, 1, true);
            var work = new DoWorkEventArgs(prms);
            using (new ServedObjects()
                .Serve<IUniImp>("GetTemplateParams", a => server.GetTemplateParams((UniversalImportDocPrms)a[0]))
                .Serve<IUniImp>("SaveFile", a => server.SaveFile((string)a[0], (byte[])a[1], (long)a[2], (int)a[3], (List<FileNamesSrv>)a[4]))
                .Serve<IUniImp>("ImportDoc", a => server.ImportDoc((UniversalImportDocPrms)a[0]))
                .Serve<IUniImp>("DeleteFiles", a => { server.DeleteFiles((List<FileNamesSrv>)a[0]); return null; }))
                typeof(UniversalImportDoc).GetMethod("bgw_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new UniversalImportDoc(), new object[] { null, work });

            System.IO.File.Delete(prms.LstFileNames[0].clientFileName);
            var result = Assert.IsType<ImpResultText>(work.Result);
            Assert.Equal(ImpResult.ImpOKWithResult, result.impResult);
            Assert.Contains("Всього оброблено документів: 2", result.Text);
            Assert.Equal(2, PgUniImpTests.ImportedInvoices().Count);
        }

        /// <summary>A header row with a numeric cell: the cell is a column under its text, typed Double.</summary>
        [Fact]
        public void ANumericHeaderCellIsAColumn()
        {
            string xlsx = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "uniimp-" + Guid.NewGuid().ToString("N") + ".xlsx");
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var header = book.CreateSheet("1").CreateRow(0);
            header.CreateCell(0).SetCellValue("EDRPOU");
            header.CreateCell(1).SetCellValue(2026);
            using (var stream = System.IO.File.Create(xlsx))
                book.Write(stream);
            try
            {
                Dictionary<string, string> columns = UniversalImportDoc.GetXLSColumns(xlsx, true);
                Assert.Equal("String", columns["EDRPOU"]);
                Assert.Equal("Double", columns["2026"]);
            }
            finally
            {
                System.IO.File.Delete(xlsx);
            }
        }
    }
}

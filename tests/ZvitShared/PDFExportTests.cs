/*
 * Exports one report card to PDF through PDFExport, with IReps and IOrg answered in process.
 * GetExportGalsaRixMin gives the export row for card 22, OpenDocument gives the document that
 * OpenedReport builds, and SaveExportedDocument catches the result. The test checks the saved
 * item's card, part, name prefix and PDF signature, and that the card was closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using Tests.MELVILIADocument;
using Xunit;
using ZvitInterface;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// Sharing the CurrentConfig collection keeps xUnit from running this test in parallel with
    /// others that swap the provider.
    /// </summary>
    [Collection("CurrentConfig")]
    public class PDFExportTests
    {
        /// <summary>A report document whose layout prints its NUMBER field, as the server opens it.</summary>
        private static ZDocumentImplData OpenedReport()
        {
            // A loaded document gets a report layout with one row of one bold cell, so the printed
            // page shows its NUMBER.
            RTFDocument doc = RTFDocumentTests.LoadedDocument();
            var shema = new ReportShema(new SizeF(5.83f, 8.27f));
            var row = new ReportRow { Table = "MAIN", Height = 0.5f };
            // The cell is bound to MAIN.NUMBER; Digits -1 is passed as it stands.
            var number = new ReportDBCell { Table = "MAIN", FieldName = "NUMBER", Width = 2f, Height = 0.5f, Digits = -1, isPrinted = true };
            number.SetFontData("Arial", 0.2f, FontStyle.Bold, GraphicsUnit.Inch);
            row.Add(number);
            shema.Add(row);
            // The layout is stored as the document's "report" parameter.
            MELVILIA.Document.Setter.SetterVisualDocument.SetParam(doc, "report", shema);
            // Row 0 of MAIN gets NUMBER "17", the value the cell prints.
            doc.SetTableField("MAIN", 0, "NUMBER", "17");
            return new ZDocumentImplData(doc) { FCardCode = 22 };
        }

        [Fact]
        public void ReportIsPrintedToPdfNamedAfterItsPartnerAndFormAndSavedAsTheFirmsExport()
        {
            // Every column is untyped, so the export reads the values from the row as they are
            // added.
            var rows = new DataTable();
            foreach (string column in new[] { "CARDCODE", "FCODE", "DOCPART", "PEDRPOU", "PIPN", "CHARCODE", "FNAME", "SDOCNAME", "SELLERINN",
                "PERTYPE", "PERDATE", "PACKETTYPE", "RTF", "PDFEXPSTT", "ROUTE", "LASTRCVTYPE", "SEND_PARTNER", "SEND_DPA", "SENDSTT", "FLAGS" })
                rows.Columns.Add(column);
            // PEDRPOU 12345678, CHARCODE J0100115 and FNAME make up the asserted file-name prefix;
            // the firm's own EDRPOU 87654321 does not appear in it.
            rows.Rows.Add(22, 0, (int)PdfExportPart.Reports, "12345678", "", "J0100115", "Податкова декларація", "Декларація", "",
                1, new DateTime(2026, 11, 15), 0, 0, (int)PdfExportState.OneFile, 0, DBNull.Value, DBNull.Value, DBNull.Value, 0, 0);

            PdfDocExportResult saved = null;
            var server = new ServerObjects();
            var reps = new ServerCalls(typeof(IReps), (name, args) =>
            {
                switch (name)
                {
                    case "GetExportGalsaRixMin": return rows;
                    case "OpenDocument": return OpenedReport();
                    case "SaveExportedDocument":
                        saved = (PdfDocExportResult)args[0];
                        return true;
                    default: return null;
                }
            });
            server.Objects[typeof(IReps)] = reps;
            // Every IOrg call returns a one-element array holding null.
            server.Objects[typeof(IOrg)] = new ServerCalls(typeof(IOrg), (name, args) => new object[] { null });
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                var export = new PDFExport(PdfExportPart.Reports, new AutoProcCtx { FirmCode = 3, FirmEDRPOU = "87654321", IdUser = 4 });

                Assert.True(export.ExportSingleDocument(22));

                Assert.NotNull(saved);
                PdfDocExportItem item = Assert.Single(saved);
                Assert.Equal(22, item.CardCode);
                // Only the prefix of the name is checked; whatever follows it is left open.
                Assert.StartsWith("12345678_J0100115 Податкова декларація ", item.BaseFilename);
                Assert.Equal(PdfExportPart.Reports, item.Part);
                // A PDF file starts with the ASCII bytes "%PDF".
                Assert.StartsWith("%PDF", Encoding.ASCII.GetString(item.FileData, 0, 4));
                // The opened card 22 must be closed after the export.
                Assert.Contains("CloseDocument(22)", reps.Calls);
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}

// A stand-in for the DevExpress library (DevExpress.Spreadsheet): only what the suite calls.
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.Pdf;
using DevExpress.XtraPrinting;
using NPOI.SS.UserModel;

namespace DevExpress.Spreadsheet
{
    /// <summary>A spreadsheet workbook read through NPOI (XLS or XLSX); it exports its sheets' cells to PDF as tables.</summary>
    public class Workbook : IDisposable
    {
        private IWorkbook workbook;

        public IList<Worksheet> Worksheets
        {
            get
            {
                List<Worksheet> sheets = new List<Worksheet>();
                if (workbook != null)
                {
                    for (int i = 0; i < workbook.NumberOfSheets; i++)
                        sheets.Add(new Worksheet(workbook.GetSheetAt(i)));
                }
                return sheets.AsReadOnly();
            }
        }

        public void LoadDocument(byte[] data)
        {
            workbook?.Close();
            workbook = WorkbookFactory.Create(new MemoryStream(data));
        }

        /// <summary>Writes each sheet's rows on A4 pages, one after another, a blank line between sheets.</summary>
        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            using (PdfFlowWriter writer = new PdfFlowWriter(595, 842, 36, 36, 36, 36, options))
            {
                foreach (Worksheet sheet in Worksheets)
                {
                    foreach (IList<string> row in sheet.Rows())
                        writer.WriteRow(row);
                    writer.Skip();
                }
                writer.Save(stream);
            }
        }

        public void Dispose()
        {
            workbook?.Close();
            workbook = null;
        }
    }
}

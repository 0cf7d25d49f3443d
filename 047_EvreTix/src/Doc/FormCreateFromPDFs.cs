using System;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// The packet of a report made from PDF files (the period views' create_from_PDFs tool, for the forms
    /// IReps.GetMakePackFromPdfForms offers). No file shows how the files become the packet's documents, and no server
    /// object takes them, so it is not done.
    /// </summary>
    public static class FormCreateFromPDFs
    {
        public static void Run(IWin32Window owner, long formCode, EPeriodType perType, DateTime perDate)
        {
            throw new NotImplementedException("Створення пакета з PDF-файлів: жоден файл не показує, як файли стають документами пакета");
        }
    }
}

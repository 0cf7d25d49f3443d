/*
 * Prints plain text through the Windows Forms print dialog, one line of the text per printed line.
 * The string overload stores the text in a shared reader, shows the dialog and, on OK, prints. The
 * page handler reads lines from that reader page after page until the text runs out. The list and
 * array overloads join their elements into one text and pass it on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TXTextControl;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;

namespace EvreTix.Doc
{
    public static class PrintTextManager
    {
        #region Зміні

        /// <summary>
        /// A new dialog is created on each Print call and disposed in its finally block.
        /// </summary>
        private static PrintDialog printDialog;

        private static Font printFont;
        private static SolidBrush printSolidBrush;
        /// <summary>
        /// Shared with the page handler, so each PrintPage call resumes reading where the previous
        /// page stopped; Print assigns it before printing starts.
        /// </summary>
        private static StringReader textReader;
        
        /// <summary>
        /// Шрифт для друку тесу
        /// </summary>
        public static Font PrintFont { get => printFont; set => printFont = value; }
        /// <summary>
        /// Whatever brush is set here is used for the text; Print never disposes a brush it did not
        /// create.
        /// </summary>
        public static SolidBrush PrintSolidBrush { get => printSolidBrush; set => printSolidBrush = value; }

        #endregion
        /// <summary>
        /// Метод запуск друку звіту з тексту .
        /// </summary>
        /// <param name="text">Текст для друку.</param>
        public static bool Print(string text)
        {
           
            printDialog = new PrintDialog();
            // A default font and brush are created only when none was set through the properties.
            bool ownFont = printFont == null;
            if (ownFont)
                printFont = new Font("Arial", 8.25F);
            bool ownBrush = printSolidBrush == null;
            if (ownBrush)
                printSolidBrush = new SolidBrush(Color.Black);
            // Becomes true only when the user confirms the dialog and printing returns without an
            // exception.
            bool rez = false;
            PrintDocument printDocument = new PrintDocument();
            printDocument.DocumentName = "Друк документа";
            try
            {
                printDialog.UseEXDialog = true;
                printDialog.Document = printDocument;

                textReader = new StringReader(text);

                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    //приєднаємо метод для друку
                    printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
                    // Print raises PrintPage again for each page while HasMorePages is true, so
                    // the font, brush and reader must stay alive until it returns; that is why
                    // disposal waits for finally.
                    printDocument.Print();
                    rez = true;
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user and false is returned.
                MessageBox.Show((ex.Message));
            }
            finally
            {
                // Only what this call created is disposed and reset to null, so the next call
                // creates fresh defaults.
                if (ownFont)
                {
                    printFont.Dispose();
                    printFont = null;
                }
                if (ownBrush)
                {
                    printSolidBrush.Dispose();
                    printSolidBrush = null;
                }
                printDialog.Dispose();
            }
            return rez;
        }

        private static void printDocument_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPosition = 0;
            int count = 0;
            // The text starts at these fixed offsets, not at MarginBounds.Left and Top, while the
            // line count comes from MarginBounds.Height.
            float leftMargin = 79;
            float topMargin = 59;
            string line = null;

            linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);
            // The count is checked first, so no line is read and lost once the page is full.
            while (count < linesPerPage && ((line = textReader.ReadLine()) != null))
            {
                // For example, with count 2 and a font height of 15, the line is drawn at 59 + 30
                // = 89.
                yPosition = topMargin + (count * printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont, printSolidBrush, leftMargin, yPosition, new StringFormat());
                count++;
            }

            // A non-null line with text still unread means the page was full, so another
            // PrintPage call follows and reads on from the same reader.
            if (line != null && textReader.Peek() != -1)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
        }

        /// <summary>
        /// Метод запуск друку звіту з тексту .
        /// </summary>
        /// <param name="array_list">Рядки тексту для друку.</param>
        public static bool Print(List<string> array_list)
        {
            // Each element gets its own line terminator, so the reader returns it as a separate
            // line; an element that contains line breaks prints as several lines.
            StringBuilder text_rez = new StringBuilder();
            foreach (var textLine in array_list)
            {
                text_rez.AppendLine(textLine);
            }
            return Print(text_rez.ToString());
        }
        public static bool Print(Array array_list)
        {
            StringBuilder text_rez = new StringBuilder();
            // Each element is cast to string; an element of any other type throws here, before
            // Print starts.
            foreach (string textLine in array_list)
            {
                text_rez.AppendLine(textLine);
            }
            return Print(text_rez.ToString());
        }
        public static bool Print(string[] array_list)
        {
            StringBuilder text_rez = new StringBuilder();
            foreach (var textLine in array_list)
            {
                text_rez.AppendLine(textLine);
            }
            return Print(text_rez.ToString());
        }
    }
}

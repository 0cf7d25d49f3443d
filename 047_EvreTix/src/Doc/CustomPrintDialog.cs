/*
 * Counts printed pages, reports progress to DocPrintManager.Instance after each page, and stops
 * the job once the linked subtask is cancelled. Each page start pumps the UI message queue, so
 * progress display and cancel clicks can be handled while the print loop runs.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace EvreTix.Doc
{
    internal class CustomPrintDialog : StandardPrintController
    {
        private int _PagesPrinted;
        public DocPrintManager.DocPrintSubTask Task;
        private bool _IsStopPrinting = false;
        public int PagesCount { get; set; }

        public bool IsStopPrinting
        {
            // && binds tighter than ||, so the value is true when stop was set explicitly or when
            // a Task exists and is cancelled.
            get => _IsStopPrinting || Task != null && Task.IsCancelled;
            set => _IsStopPrinting = value;
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            if (Task != null && Task.IsCancelled)
            {
                e.HasMorePages = false;
                e.Cancel = true;
                // If the base call throws here, the exception is swallowed and the method falls
                // through to the second base call below.
                try
                {
                    return base.OnStartPage(document, e);
                }
                catch
                {
                }
            }

            Application.DoEvents();

            return base.OnStartPage(document, e);
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            // The count rises before reporting, so the first page reports 1 of PagesCount.
            _PagesPrinted++;
            DocPrintManager.Instance.UpdateProgress(Task, PagesCount, _PagesPrinted);

            if (Task != null && Task.IsCancelled)
            {
                e.HasMorePages = false;
                e.Cancel = true;
            }

            base.OnEndPage(document, e);
        }

        public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
        {
            // Resetting the counter lets the same controller count from zero for the next
            // document.
            _PagesPrinted = 0;
            try
            {
                base.OnEndPrint(document, e);
            }
            catch { }
        }
    }
}

/*
 * Report view control that shows a VisualDocument. Assigning a document disposes the current
 * report and builds a new one from the document's report. The new report is filled from document
 * attributes and subscribed to the document's page data changes. RemoveEventHandlers undoes that
 * wiring and drops both objects.
 */
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Report.Control;

namespace MELVILIA.Designer.Control
{
    public class ViewVisualDocument : ReportView
    {
        private VisualDocument prDocument;
        private string docCharCode = string.Empty;

        public string DocCharCode { get { return docCharCode; } }
        public VisualDocument VisualDocument
        {
            get { return prDocument; }
            set
            {
                // Reassigning the same document is ignored, so the report is not rebuilt.
                if (prDocument == value)
                    return;
                // Unsubscribes the old report, the one held in Report, before it is disposed. A
                // new delegate with the same target and method removes the existing subscription.
                if (prDocument != null && Report != null)
                    prDocument.PageDataChanged -= new PageDataChangedEventHandler(Report.AddChangedDataPage);
                prDocument = value;
                if (Report != null)
                    Report.Dispose();
                Report.Report prReport = new Report.Report(prDocument.Report);
                prReport.DocCharCode = prDocument.GetAttribute("doc_charcode");
                // If um_digit is present it must be an integer string, because Convert.ToInt32
                // throws on other text.
                var strUmDigit = prDocument.GetAttribute("um_digit");
                if (!string.IsNullOrEmpty(strUmDigit))
                    prReport.UmDigit = System.Convert.ToInt32(strUmDigit);
                var strDocDate = prDocument.GetAttribute("doc_date");
                if (!string.IsNullOrEmpty(strDocDate))
                {
                    System.DateTime docDate;
                    // doc_date is parsed with the invariant culture, and a missing or unparseable
                    // date becomes DateTime.MaxValue.
                    if (System.DateTime.TryParse(strDocDate, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out docDate))
                        prReport.DocPerDate = docDate;
                    else
                        prReport.DocPerDate = System.DateTime.MaxValue;
                }
                else
                    prReport.DocPerDate = System.DateTime.MaxValue;
                var strHSepHidden = prDocument.GetAttribute("hide_repks");
                // If hide_repks is present it must read True or False, in any letter case, for
                // Convert.ToBoolean to accept it.
                if (!string.IsNullOrEmpty(strHSepHidden))
                    prReport.RepKSRowHiden = System.Convert.ToBoolean(strHSepHidden);
                prDocument.PageDataChanged += new PageDataChangedEventHandler(prReport.AddChangedDataPage);
                SetIncludeFloatSepParam(prReport);
                // Document and Report are assigned last, after all settings and the subscription
                // are in place.
                prReport.Document = prDocument;
                Report = prReport;
            }
        }

        public void RebuildReport()
        {
            Rebuild(0);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewVisualDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.DBErrorCellBrush = System.Drawing.Color.Red;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "ViewVisualDocument";
            this.Size = new System.Drawing.Size(448, 256);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Requires both a document and a report to be set. It unsubscribes the report, lets the
        /// report detach its own handlers, clears this view's events and then disposes the report.
        /// </summary>
        public void RemoveEventHandlers()
        {
            prDocument.PageDataChanged -= new PageDataChangedEventHandler(Report.AddChangedDataPage);
            Report.RemoveEventHandlers();
            ClearAllEvents();
            this.Report.Dispose();
            Report = null;
            prDocument = null;
        }
    }
}

/*
 * A WinForms tab control that shows a PDF in a DevExpress PdfViewer inside the main window.
 * ViewZalsariaLicence reuses an existing tab of this type, or else converts the given rich-text
 * bytes to PDF in memory, loads them and links the new tab; either way it then activates and
 * colors the tab. Viewer zoom changes are pushed to the main window's zoom control, clamped to its
 * limits, while SetZoom applies a percent back to the viewer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.Pdf;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using ZvitClientInterface;
using ZvitInterface;
using DialogResult = System.Windows.Forms.DialogResult;

namespace EvreTix.RTFDoc.RTFView.EveryDoc
{
    public class UcViewerPDF : UserControl, ITabUserControl
    {
        private System.ComponentModel.IContainer components;
        private PdfViewer pdfViewer1;
        private PrintDialog printDialog1;

        public UcViewerPDF()
        {
            InitializeComponent();
            pdfViewer1.NavigationPaneInitialVisibility = PdfNavigationPaneVisibility.Visible;
        }

        #region ITabUserControl Members

        public string Caption { get; set; }

        /// <summary>
        /// Always allows the tab to close, with no prompt.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        public void RefreshView()
        {
        }

        #endregion

        /// <summary>
        /// When any UcViewerPDF tab is already open, data is ignored and that tab is only
        /// activated, so it keeps showing its earlier document.
        /// </summary>
        public static void ViewZalsariaLicence(IMainWindow w, byte[] data)
        {
            UserControl uc = null;
            foreach (UserControl t in w.TabUserControls)
            {
                if (t is UcViewerPDF)
                {
                    uc = t;
                    break;
                }
            }

            if (uc == null)
            {
                uc = new UcViewerPDF();
                ((UcViewerPDF) uc).Caption = "Ліцензія";
                var pdfExportOptions = new PdfExportOptions();
                //You can set quality of images here
                pdfExportOptions.ConvertImagesToJpeg = false;
                var richEdit = new RichEditDocumentServer();

                richEdit.LoadDocument(data);

                var exportOptions = new PdfExportOptions();
                exportOptions.DocumentOptions.Author = "Jane Doe";
                exportOptions.Compressed = false;
                exportOptions.ImageQuality = PdfJpegImageQuality.Highest;

                using (var ms = new MemoryStream())
                {
                    // The PDF is written into the memory stream and loaded from it before the
                    // using block disposes the stream.
                    richEdit.ExportToPdf(ms, pdfExportOptions);
                    ((UcViewerPDF) uc).SetDocument(ms);
                }

                w.LinkControl(uc);
            }

            w.ActivateControl(uc);
            w.ApplySubSysSubColor(SubSystems.DataBase, uc);
        }

        public void SetDocument(MemoryStream ms)
        {
            // Detaching after load lets the viewer keep the document after the caller disposes the
            // stream.
            pdfViewer1.DetachStreamAfterLoadComplete = true;
            pdfViewer1.LoadDocument(ms);
        }


        public void Print()
        {
            pdfViewer1.ShowPrintStatusDialog = true;
            // Printing happens only when the user confirms the dialog, using the printer settings
            // chosen there.
            if (printDialog1.ShowDialog() == DialogResult.OK)
                // Print the active document to the specified printer, silently.
                pdfViewer1.Print(new PdfPrinterSettings(printDialog1.PrinterSettings));
        }


        public void ResetDocument()
        {
            pdfViewer1.CloseDocument();
        }


        private void setZoomToGlobal(float zoomFactor)
        {
            if (Client.Globals.MainWindow.ZoomControl != null)
            {
                // The factor is compared as a percent: 2.5 becomes 250, and with MaxValue 200 it
                // is cut to 2.0, so both Percent and the control's Value get 200. Nothing is set
                // when ZoomControl is null.
                if (Client.Globals.MainWindow.ZoomControl.MaxValue < Convert.ToInt32(zoomFactor*100)) //check if limits
                    zoomFactor = Client.Globals.MainWindow.ZoomControl.MaxValue/100f;
                else if (Client.Globals.MainWindow.ZoomControl.MinValue > Convert.ToInt32(zoomFactor*100))
                    zoomFactor = Client.Globals.MainWindow.ZoomControl.MinValue/100f;

                Client.Globals.MainWindow.Percent = Convert.ToInt32(zoomFactor*100);
                Client.Globals.MainWindow.ZoomControl.Value = Convert.ToInt32(zoomFactor*100);
            }
        }

        private void pdfViewer1_ZoomChanged(object sender, PdfZoomChangedEventArgs e)
        {
            // ZoomFactor is a percent, so 150 becomes 1.5 here and setZoomToGlobal turns it back
            // into 150.
            setZoomToGlobal(pdfViewer1.ZoomFactor/100);
        }

        public float GetZoom()
        {
            return pdfViewer1.ZoomFactor/100;
        }

        /// <summary>
        /// Takes a percent, unlike GetZoom's fraction. Any exception from the viewer is swallowed,
        /// leaving the previous zoom in place.
        /// </summary>
        public void SetZoom(int value)
        {
            try
            {
                pdfViewer1.ZoomFactor = value;
            }
            catch
            {
            }
        }

        private void pdfViewer1_PopupMenuShowing(object sender, PdfPopupMenuShowingEventArgs e)
        {
            // Removing every item means the context menu shows no entries.
            e.ItemLinks.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pdfViewer1 = new DevExpress.XtraPdfViewer.PdfViewer();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // pdfViewer1
            // 
            this.pdfViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer1.Location = new System.Drawing.Point(0, 0);
            this.pdfViewer1.Name = "pdfViewer1";
            this.pdfViewer1.Size = new System.Drawing.Size(282, 261);
            this.pdfViewer1.TabIndex = 0;
            this.pdfViewer1.ZoomChanged += new DevExpress.XtraPdfViewer.PdfZoomChangedEventHandler(this.pdfViewer1_ZoomChanged);
            this.pdfViewer1.PopupMenuShowing += new DevExpress.XtraPdfViewer.PdfPopupMenuShowingEventHandler(this.pdfViewer1_PopupMenuShowing);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // UcViewerPDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.pdfViewer1);
            this.Name = "UcViewerPDF";
            this.Size = new System.Drawing.Size(282, 261);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Displays a document in a viewVisualDocument control. Construction first loads a style file if
 * one exists, then binds the document instance, sets its digit setting, applies a fixed zoom and
 * renders it. Closing drops the document reference and clears the viewer's events.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Doc
{
    public partial class TestForm : FormZBase
    {
        private ZDocumentImplData FDocData;
        private MELVILIA.Document.VisualDocument visualDoc;

        public TestForm()
        {
            // The style is loaded before InitializeComponent, so it is in place when the controls
            // are created.
            ApplyStyle();

            InitializeComponent();
        }

        public TestForm(ZDocumentImplData doc_data)
            : this()
        {
            FDocData = doc_data;
            visualDoc = FDocData.GetDocumentInstance();
            visualDoc.GlobalVar = doc_data.GlobalVar;
            // The document's um_digit attribute sets the viewer's digit setting.
            viewVisualDocument.UmDigit = Convert.ToInt32(visualDoc.GetAttribute("um_digit"));
            viewVisualDocument.VisualDocument = visualDoc;
            // A fixed zoom of 1.52 is applied before rendering.
            viewVisualDocument.SetNewZoom((decimal)1.52);
            viewVisualDocument.ViewReport(true);
        }

        private void TestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            visualDoc = null;
            viewVisualDocument.ClearAllEvents();
        }

        private void ApplyStyle()
        {
            // The path is relative to the application base directory; if the file is missing, the
            // default styling stays in place.
            string filepath = AppDomain.CurrentDomain.BaseDirectory + @"config\style.isl";
            #region Код применения пользовательской темы из файла
            if (System.IO.File.Exists(filepath))
            {                
                using (System.IO.FileStream fs = new System.IO.FileStream(filepath, System.IO.FileMode.Open))
                if (fs != null)
                {
                    Infragistics.Win.AppStyling.StyleManager.Load(fs, true, "mystyle");
                }
            }
            #endregion

        }

    }
}

using System.IO;
using MELVILIA.Document;
using ZvitInterface;

namespace ZvitShared.DocumentEngine
{
    /// <summary>
    /// Turns an open primary document into the PDF copy that goes beside its signed XML: the
    /// document's RTF template is laid out with its own values (no signer images or stamps, the
    /// copy is made before anyone signs), paginated and drawn.
    /// </summary>
    public static class Converter
    {
        public static byte[] ConvertToPDF(ZDocumentImplData docData)
        {
            RTFDocument document = docData.GetDocumentInstance() as RTFDocument;
            FormattedValuesProviderVDoc formatter = new FormattedValuesProviderVDoc(true, docData, document);
            formatter.FillTempStorage();
            using (MELVILIA.DocEngine.Renderer wrapper = new MELVILIA.DocEngine.Renderer())
            {
                wrapper.GoalIsPDF = true;
                wrapper.ForPrint = true;
                wrapper.ReadOnly = true;
                using (var reader = new StringReader(document.RTFReport.RTFShema))
                {
                    wrapper.LoadTemplate(formatter, reader, -1);
                }
                wrapper.Render();
                wrapper.Reflow(new MELVILIA.DocEngine.ChangedItemList());
                wrapper.Draw();
                return wrapper.PDFFile;
            }
        }
    }
}

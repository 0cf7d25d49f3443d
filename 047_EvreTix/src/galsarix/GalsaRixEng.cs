using ZvitInterface;
using ZvitClientInterface.Client;

namespace EvreTix.galsarix
{
    /// <summary>
    /// The direct viewer of a form's document (the forms that are not invoices or RTF documents). Only the member the
    /// payroll's windows call is written here (PayGUI's Utils opens the document of a report it has just found or made).
    /// </summary>
    public class GalsaRixEng
    {
        /// <summary>
        /// Opens the card's document of the form in the main window's document view, as a document of the reports'
        /// subsystem. The callers pass -1, 0 and no text for the last three, read as no page, no row and no field to
        /// show first.
        /// </summary>
        public static void OpenDocViewDirect(long cardCode, long formCode, int page, int row, string field)
        {
            ZDocumentImplData doc = new ZDocumentImplData();
            doc.FCardCode = cardCode;
            doc.FormCode = (int)formCode;
            Globals.MainWindow.OpenDocView(doc, SubSystems.ZvitClient);
        }
    }
}

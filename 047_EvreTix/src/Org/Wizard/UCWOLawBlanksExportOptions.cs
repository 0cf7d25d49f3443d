using System.ComponentModel;

namespace EvreTix.Org.Wizard
{
    /// <summary>
    /// The blanks page opened from the PDF export options (ManageOrgInstance.ManageLawBlanksExportOptions): the
    /// same choice of forms as the wizard's blanks page (UCWOLawBlanks2), whose Next keeps the choice in the
    /// database at once, since the wizard closes after this page without its save step.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCWOLawBlanksExportOptions : UCWOLawBlanks2, ISheetSink
    {
        void ISheetSink.NextSheet()
        {
            SaveChanges(true);
        }
    }
}

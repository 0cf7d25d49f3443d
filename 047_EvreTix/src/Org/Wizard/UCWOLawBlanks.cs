using System.ComponentModel;

namespace EvreTix.Org.Wizard
{
    /// <summary>
    /// The wizard's page of the blanks (the forms of the organisation's packages that it reports) under the name
    /// most of the wizard calls it by; the page itself stands in the first commit as UCWOLawBlanks2, the fullest,
    /// so this name is that page.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCWOLawBlanks : UCWOLawBlanks2
    {
    }
}

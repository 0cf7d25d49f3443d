/*
 * Carries the WizardType passed to a wizard step's control constructor.
 */
namespace PayGUI.Wizards;

public class WizardItemArgs
{
    public WizardType wtype;

    public WizardItemArgs(WizardType type)
    {
        wtype = type;
    }
}

/*
 * Declares wizard kinds numbered 0 to 4 and a contract that runs a wizard with given parameters
 * and saves them.
 */
using System.Windows.Forms;

using PayData;
using dditools = MELVILIA.Common;
using iniclass = MELVILIA.Common;
using PayInterface;

namespace PayGUI.Wizards
{
    public enum WizardType { _NONE, _INITFIRM, _UPDATEFIRM, _TOOLSVO, _UNKNOWN };
    public interface IParamsProvider
    {
        bool Execute(WizardParams Params);
        void SaveParams(WizardParams Params);
    }
}

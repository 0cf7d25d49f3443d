/*
 * Sets up register statement editing. The constructor loads payroll parameters for the current
 * firm from the environment provider's IPayEnvr service into the static
 * PayTools.Params.Params.Param holder shared with other code, then starts an empty StateItem.
 * LoadDepart asks the IDepartment service for the current firm's department rows matching DepCode.
 */
using ZvitClientInterface.Client;
using ZvitInterface;
using static ZvitData.DepartmentDS;
using MELVILIA.Config;

namespace PayGUI.PayReestr
{
    public class ReestrStatementEdit
    {
        public StateItem State;

        public ReestrStatementEdit()
        {
            PayTools.Params.Params.Param = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr).
                                             GetParams(Globals.CurrentFirm, false, false);
            State = new StateItem();
        }

        public HBDEPARTDataTable LoadDepart(long? DepCode)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDepartment)) as IDepartment).GetDepartmentsByIDOrgAndDepCode(Globals.CurrentFirm,DepCode);
        }
    }

    public class StateItem
    {
        public string StartFilter;
        public string CurrFilter;

        public StateItem()
        {
            StartFilter = string.Empty;
            CurrFilter = string.Empty;
        }

        public StateItem(string start_filter,string curr_filter)
        {
            StartFilter = start_filter;
            CurrFilter = curr_filter;
        }
        /// <summary>
        /// Resets both filters to empty strings, the same state the parameterless constructor
        /// produces.
        /// </summary>
        public void Clear()
        {
            StartFilter = string.Empty;
            CurrFilter = string.Empty;
        }

    }
}

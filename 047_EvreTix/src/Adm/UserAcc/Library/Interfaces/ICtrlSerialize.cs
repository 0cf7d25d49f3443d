/*
 * Declares a contract that reads, clears, loads and defaults the settings of a UserControl by role
 * and subsystem, plus the callback signatures and a five-level subsystem type that go with it.
 */
using System.Windows.Forms;

namespace EvreTix.Adm.UserAcc.Library.Interfaces
{
    public interface ICtrlSerialize
    {
        ZvitInterface.Adm.SubSystemSettingsCollection GetCtrlData(UserControl uc, long roleId, ZvitInterface.SubSystems subSystemId, SubSystemType subSystemTypeId);
        bool ClearCtrlDataR(UserControl uc, long roleId, ZvitInterface.SubSystems subSystemId);
        bool InitCtrls(UserControl uc, ZvitInterface.Adm.SubSystemSettingsCollection s);
        bool SetDefaultValues(UserControl uc);
    }

    public delegate void MethodConstructorCall();

    public delegate void MethodLoadCall(CommonClass c);

    public delegate void MethodSaveCall(CommonClass c);

    public delegate void MethodSetCBsCall(bool check);

    public delegate bool ModifiedData(bool result);

    /// <summary>
    /// None is 0, so an unset field reads as None; SubSystem, Module, SubModule and Org follow as 1
    /// to 4.
    /// </summary>
    public enum SubSystemType
    {
        None,
        SubSystem,
        Module,
        SubModule,
        Org
    }
}

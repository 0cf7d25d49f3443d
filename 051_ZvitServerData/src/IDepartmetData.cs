using System;
using ZvitData;
using ZvitServerData;
using ZvitInterface;

namespace ZvitServerData
{
    /// <summary>
    /// Department data contract; it must be disposed.
    /// </summary>
    public interface IDepartmetData:IDisposable
    { 
        /// <summary>
        /// A null depCode means no filter on the department code.
        /// </summary>
        DepartmentDS.HBDEPARTDataTable GetDepartmentsByIDOrgAndDepCode(Int64 idorg, Int64? depCode);
        void UpdateDept(DepartmentDS.HBDEPARTDataTable dt);
        /// <summary>
        /// Проверка на дублирование номера подразделения
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="num">Если пусто, то проверяется дублирование пустого номера (т.е. без номера не может быть два подразделения)</param>
        /// <returns></returns>
        bool CheckDublicate(Int64 idorg, string num);
    }

}

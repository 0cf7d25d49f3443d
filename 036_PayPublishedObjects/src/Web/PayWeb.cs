/*
 * Remotable web entry point for a firm's payroll register and person records. Each call creates a
 * new PayWebEdit and forwards to it, so no state survives between calls; every method except
 * DelPerson passes firm and period to the constructor, which prepares the firm's environment
 * first.
 */
using System;
using System.Data;

using PayInterface;

namespace PayPublishedObjects.Web
{
    class PayWeb : MarshalByRefObject, IPayWeb
    {
        #region Public

        public DataSet GetReestr(long firm, long idpers, DateTime period)
        {
            PayWebEdit edit = new PayWebEdit(firm, period);

            return edit.GetReestr(idpers, period);
        }

        public long AddPerson(long firm, DateTime period, string inn, string firstname, string lastname, string middlename, int sex, DateTime employ, double salary)
        {
            PayWebEdit edit = new PayWebEdit(firm, period);

            return edit.AddPerson(inn, firstname, lastname, middlename, sex, employ, salary);
        }

        public void UpdPerson(long firm, long idpers, DateTime period, string inn, string firstname, string lastname, string middlename, int sex, DateTime employ, double salary)
        {
            PayWebEdit edit = new PayWebEdit(firm, period);

            edit.UpdPerson(idpers, inn, firstname, lastname, middlename, sex, employ, salary);
        }

        public void DelPerson(long idpers)
        {
            // The parameterless constructor skips Init, so deletion needs no firm or period and
            // acts on idpers alone.
            PayWebEdit edit = new PayWebEdit();

            edit.DelPerson(idpers);
        }

        #endregion Public
    }
}

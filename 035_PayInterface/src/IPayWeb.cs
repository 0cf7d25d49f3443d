/*
 * Declares person-level operations: GetReestr returns a DataSet for one person and period,
 * AddPerson and UpdPerson take the same person fields, with UpdPerson adding the idpers that
 * DelPerson alone needs.
 */
using System;
using System.Data;

namespace PayInterface
{
    /// <summary>
    /// Интерфейс для работы приложения с данными расчетов
    /// </summary>
    public interface IPayWeb
    {

        DataSet GetReestr(long firm, long idpers, DateTime period);

        long AddPerson(long firm, DateTime period, string inn, string firstname, string lastname, string middlename, 
            int sex, DateTime employ, double salary); 
        void UpdPerson(long firm, long idpers, DateTime period, string inn, string firstname, string lastname, string middlename, 
            int sex, DateTime employ, double salary);
        void DelPerson(long idpers); 
    }
}

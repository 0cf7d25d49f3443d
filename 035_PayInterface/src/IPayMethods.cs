using static PayData.Methods;
using System.Data;

namespace PayInterface
{
    /// <summary>
    /// Алгоритмы
    /// </summary>
    public interface IPayMethods
    {
        /// <summary>
        /// Получить список алгоритмов
        /// </summary>
        /// <param name="firm">г.м.н.</param>
        /// <returns>список алгоритмов</returns>
        METHODSDataTable GetMethods(long firm);


        /// <summary>
        /// Добавить алгоритм
        /// </summary>
        /// <param name="firm">финансы</param>
        /// <param name="name">Мнемокод</param>
        /// <param name="cm_sys">Признак изменяемости (>0 - системный)</param>
        /// <param name="cm_type">Тип алгоритма</param>
        /// <param name="prg">Алгоритм</param>
        /// <param name="explan">Комментарий</param>
        /// <param name="postprg">Постинг</param>        
        int AddMethod(long firm, string name, int cm_sys, int cm_type, string prg, string explan, string postprg);

        /// <summary>
        /// Обновить алгоритм
        /// </summary>
        /// <param name="code">Код алгоритма</param>
        /// <param name="name">Мнемокод</param>
        /// <param name="cm_sys">Признак изменяемости (>0 - системный)</param>
        /// <param name="cm_type">Тип алгоритма</param>
        /// <param name="prg">Алгоритм</param>
        /// <param name="explan">Комментарий</param>
        /// <param name="postprg">Постинг</param>
        void UpdMethod(int code, string name, int cm_sys, int cm_type, string prg, string explan, string postprg);

        /// <summary>
        /// Удалить алгоритм
        /// </summary>
        /// <param name="code">Код алгоритма</param>
        void DelMethod(int code);

        /// <summary>
        /// Проверить использования алгоритма на расчете
        /// </summary>
        /// <param name="firm">финансы</param>
        /// <param name="code">Код алгоритма</param>
        bool ChkMethodCalc(long firm, int code);

        /// <summary>
        /// Проверить использования алгоритма в алгоритме Вычисления графы
        /// </summary>
        /// <param name="firm">финансы</param>
        /// <param name="code">Код алгоритма</param>
        DataTable ChkMethodInVo(long firm, int code);

        /// <summary>
        /// Получить максимальный код алгоритма
        /// </summary>
        int GetMaxCode();

        /// <summary>
        /// Получить максимальный номер алгоритма
        /// </summary>
        int GetMaxNum();
    }
}

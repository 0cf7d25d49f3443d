using static PayData.Posting;
using System;

namespace PayInterface
{
    /// <summary>
    /// Проводки
    /// </summary>
    public interface IPayPosting
    {
        /// <summary>
        /// Получить список схем проводок
        /// </summary>
        ZRPHBPOSTINGDataTable GetPostings(long firm);

        /// <summary>
        /// Получить список проводок
        /// </summary>
        POSTINGDataTable GetPostings(long firm, bool flag);

        /// <summary>
        /// Links a posting to a charge code; the flag selects the same set as GetPostings(firm,
        /// flag) and must match DelPosting.
        /// </summary>
        void AddPosting(long firm, int code, int cdposting, bool flag);

        /// <summary>
        /// Добавить проводку (Сатурн)
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="debet">кредит</param>
        /// <param name="kredit">дебет</param>
        /// <param name="name">имя (Черновой постинг)</param>
        /// <param name="post_type">тип (3 черновой постинг)</param>
        /// <param name="post_sum">сумма</param>
        /// <param name="post_subdiv">подразделение</param>
        /// <param name="post_calc">код начислений</param>
        long AddPostingHB(long firm, int debet, int kredit, string name, int post_type, double post_sum, int post_subdiv, int post_calc);

        /// <summary>
        /// Удалить проводку
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="code">Код начислений</param>
        /// <param name="cdposting">Код проводки</param>
        void DelPosting(long firm, int code, int cdposting, bool flag);


        /// <summary>
        /// Получить таблицу расчетных проводок
        /// </summary>
        /// <param name="idpers">физ.лицо</param>
        /// <param name="dt_rp">период расчета</param>
        /// <returns>таблица расчетных проводок</returns>
        PayData.Posting.CALCPOSTDataTable GetCalcPostingVo(int idpers, DateTime dt_rp);
        /// <summary>
        /// Получить таблицу расчетных проводок НИ
        /// </summary>
        /// <param name="idpers">физ.лицо</param>
        /// <param name="dt_rp">период расчета</param>
        /// <returns>таблица расчетных проводок</returns>
        PayData.Posting.CALCPOSTDataTable GetCalcPostingFund(int idpers, DateTime dt_rp);
    }
}

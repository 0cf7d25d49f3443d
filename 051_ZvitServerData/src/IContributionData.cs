using System;
using ZvitData;
using System.Data;
namespace ZvitServerData
{
    /// <summary>
    /// Contract for contribution report tables. The TAB1 updates return a table, while the MAIN
    /// updates do not.
    /// </summary>
    public interface IContributionData : IDisposable
    {
        DataTable FormatingDocTreeNodes(Int64 idorg, int pertype, DateTime perdate, Int64 idparent, bool oldForms);
        void UpdateTab05_MAIN(DataTable dt);
        void UpdateTab06_MAIN(DataTable dt);
        void UpdateTab07_MAIN(DataTable dt);
        void UpdateTab08_MAIN(DataTable dt);
        void UpdateTab09_MAIN(DataTable dt);
        DataTable UpdateTab05_TAB1(DataTable dt);
        DataTable UpdateTab06_TAB1(DataTable dt);
        DataTable UpdateTab07_TAB1(DataTable dt);
        DataTable UpdateTab08_TAB1(DataTable dt);
        DataTable UpdateTab09_TAB1(DataTable dt);

        /// <summary>
        /// teldanex selects the pension-fund variant when a new document is filled for the period
        /// between dBeg and dEnd.
        /// </summary>
        bool FillNewBSVDoc(long cardcode, long idorg, DateTime dBeg, DateTime dEnd, bool teldanex);
        /// <summary>
        /// Получения cardcode последней квитанции о приеме
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="pertype"></param>
        /// <param name="perdate"></param>
        /// <param name="form"></param>
        /// <param name="crtdate"></param>
        /// <param name="isAdditional"></param>
        /// <returns></returns>
        long GetLastYrl(long idorg, int pertype, DateTime perdate, long form, DateTime crtdate, bool isAdditional);
    }


}

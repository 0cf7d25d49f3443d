using ZvitData;
using ZvitInterface;

namespace ZvitServerData
{
    /// <summary>
    /// Second contract for invoice registers, building accounting records from register rows.
    /// </summary>
    public interface INaklData2
    {
        /// <summary>
        /// The int result gives the outcome for the card; callers should check it.
        /// </summary>
        int UpdateNakl(long CardCode);
        /// <summary>
        ///Сформировать запись документа учета в Таблице 30
        /// </summary>
        int AddNakl(long CardCode, long rstCardCode, bool isCurFirmJur, string CurFirmDept, RNNPortionVal PortionRNN);
    }
}

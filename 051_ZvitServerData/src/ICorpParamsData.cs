using ZvitData;
using ZvitInterface;

namespace ZvitServerData
{
    /// <summary>
    /// интерфейс доступа к данным параметров системы
    /// </summary>
    public interface ICorpParamsData
    {
        /// <summary>
        /// Gets or sets the whole system parameter set as one object.
        /// </summary>
        CorpParams Params { get; set;}

    }
}

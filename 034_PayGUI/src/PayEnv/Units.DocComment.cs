using MELVILIA.Config;

using PayInterface;
using PayData;
using ZvitData;

using System.Windows.Forms;


using EvreTix;
using ZvitInterface;
using ZvitClientInterface;
using PayGUI.PayTools.Params;




namespace PayGUI.PayEnv
{
    /// <summary>
    /// Класс функций процессинга ЗКП.
    /// </summary>
    public partial class Units
    {

    }
}

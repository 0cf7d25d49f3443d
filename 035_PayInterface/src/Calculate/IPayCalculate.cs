using PayInterface.Envr;
using System.Data.Common;
using System.Windows;
using System.Windows.Forms;

namespace PayInterface.Calculate
{
    /// <summary>
    /// Предоставляет метод проверки, что сейчас производится редактирование в гриде
    /// </summary>
    public delegate bool IsEditing_t();

    /// <param name="type">0 - personal</param>
    public delegate DialogResult SendMessage_t(string user, string message, int type);
    /// <summary>
    /// Информация о счете учреждения
    /// </summary>
    /// <remarks>Раньше информация о счете находилась в записи "SUBORDhardbook".SW</remarks>
    public enum UAccState
    {
        /// <summary>
        /// NONE means no account state is set.
        /// </summary>
        NONE = 0,
        ACTIVE = 1,
        PASSIVE = 2
    }
}

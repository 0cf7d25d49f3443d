using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// Клас аргументів події яка виникає при спробі зберегти
    /// документ.
    /// </summary>
    public class SaveDocEventArgs : GlobalEventArgs
    {
        /// <summary>
        /// Код облікової картки на яку зберігається документ.
        /// </summary>
        public long CardCode { set; get; }

        /// <summary>
        /// Parameterless constructor; CardCode stays 0 until the handler that saves the document
        /// sets it.
        /// </summary>
        public SaveDocEventArgs()
        {
        }
    }
}

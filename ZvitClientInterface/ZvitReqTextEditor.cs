using Infragistics.Win.UltraWinEditors;

namespace ZvitClientInterface
{
    /// <summary>
    /// A text editor for a required value (an organisation's EDRPOU): the cards check it before saving.
    /// </summary>
    public class ZvitReqTextEditor : UltraTextEditor
    {
    }
}

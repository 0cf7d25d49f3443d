/*
 * Declares a send/receive mode, a contract for editing status lines by index, a mail view contract
 * with toolbar command handlers and current filter and row getters, and a progress callback
 * signature.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.Mail
{
    internal enum EExchangeFormMode
    {
        Send,
        Receive
    }

    public interface IExchangeOpInfo
    {
        void AddStatusText(string text);
        void RemoveStatusText(int index);
        void InsertStatusText(string text, int index);
        void ChangeStatusText(int index, string text);
    }

    public interface IMailGalsaRix
    {
        UserControl Create();
        void SetParams(EvreTix.RTFDoc.GalsaRixHandlerParams prms);
        void add_Execute(ToolBase t);
        void edit_Execute(ToolBase t);
        void del_Execute(ToolBase t);
        void copy_Execute(ToolBase t);
        void send_Execute(ToolBase t);
        void print_Execute(ToolBase t);
        MailNavFltrItem CurStateFilter { get; }
        ZvitInterface.RTFDoc.RTFDocPart CurPartFilter { get; }
        short DocTypeCodeFilter { get; }
        ZvitInterface.ZDocumentImplData CurDocData { get; }
        ZvitData.RTFDocDS.RDRSTRow CurRow { get; }
    }

    /// <summary>
    /// Receives the total receiver count, the count sent so far and a receiver's name.
    /// </summary>
    public delegate void UpdateProgressHandler(int receiversAll, int currentSent, string receiver);
}

/*
 * Modal dialog with three check boxes. After ShowDialog returns, the caller reads Lim0, Lim1 and
 * Lim9. The constructor only decides which prompt the label shows.
 */
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitDocFlowInterface;
using ZvitInterface;
using EvreTix;
using EvreTix.Nakl;
using ZvitData;

using Common;
using Common.UI;

using Infragistics.Win.UltraWinListView;

namespace EvreTix.Nakl.ImportFromDBF
{
    public partial class FormSelectLim : FormZBase
    {

        /// <summary>
        /// Lim0, Lim1 and Lim9 read the editors' Checked state at the moment of the call and cache
        /// nothing. Any combination, including none, can come back.
        /// </summary>
        public bool Lim0
        {
            get
            {
                return uCE_lim0.Checked;
            }
        }
        public bool Lim1
        {
            get
            {
                return uCE_lim1.Checked;
            }
        }
        public bool Lim9
        {
            get
            {
                return uCE_lim9.Checked;
            }
        }

        public FormSelectLim(bool IsAct)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.emDNet)
                CustomControls.SetButtonsStyle(ubtnCancel);
            // Replaces the designer's prompt text, ending it with acts when IsAct is true and with
            // invoices otherwise.
            if (IsAct)
                ultraLabel7.Text = "Оберіть, будь-ласка, для якого типу контрагентів формувати акти.";
            else
                ultraLabel7.Text = "Оберіть, будь-ласка, для якого типу контрагентів формувати рахунки.";
        }
    }
}

/*
 * Shows a modal dialog for choosing how RNN messages are renumbered: monthly, from the start of
 * the current period, or from the start of the year. CallFormRNNReNUM sets TabNum before showing
 * the form, so the Load handler can hide the number editor the tab does not use. After OK, the
 * selected option is turned into the out parameters. Both number editors start read-only, and the
 * option-change handler unlocks them only while the yearly option is selected.
 */
using System;
using System.Windows.Forms;
using Common.UI;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.Nakl
{
    /// <summary>
    /// Форма оновлення нумерації РНН повідомлень
    /// </summary>
    public partial class FormRNNReNUM : FormZBase
    {
        /// <summary>
        /// The numeric values must match the DataValue of the three option items in the designer
        /// (0, 1, 2), because both CallFormRNNReNUM and EnableNum compare the checked item's
        /// DataValue against these members.
        /// </summary>
        private enum ReNumRNNType
        {
            ByMonth = 0,
            ByPeriod = 1,
            ByYear = 2
        }

        int TabNum;

        /// <summary>
        /// Returns false on Cancel, leaving OutNum = 1, InNum = 1 and isByPeriod = false. The form
        /// is disposed before returning in both cases.
        /// </summary>
        public static bool CallFormRNNReNUM(int TabNum, out int OutNum, out int InNum, out bool isByPeriod)
        {
            bool retval = false;
            OutNum = 1;
            InNum = 1;
            isByPeriod = false;

            FormRNNReNUM frm = new FormRNNReNUM();
            frm.TabNum = TabNum;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int num_type = Convert.ToInt32(frm.uosNumType.CheckedItem.DataValue);
                // Only the yearly choice reads the editors. For example, with outgoing 5 and
                // incoming 3 it returns OutNum = 5 and InNum = 3. ByMonth returns true with both
                // numbers left at 1 and isByPeriod false.
                if (num_type == (int)ReNumRNNType.ByYear)
                {
                    InNum = Convert.ToInt32(frm.uneInNum.Value);
                    OutNum = Convert.ToInt32(frm.uneOutNum.Value);
                }
                else if (num_type == (int)ReNumRNNType.ByPeriod)
                {
                    isByPeriod = true;
                }
                retval = true;
            }

            frm.Dispose();
            frm = null;

            return retval;

        }

        private void EnableNum()
        {
            int num_type = Convert.ToInt32(uosNumType.CheckedItem.DataValue);
            // Editors are writable only for ByYear, so values typed under other options are never
            // read back.
            uneInNum.ReadOnly = uneOutNum.ReadOnly = !(num_type == (int)ReNumRNNType.ByYear);
        }

        public FormRNNReNUM()
        {
            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.IntraMedic)
            {
                CustomControls.SetButtonsStyle(btnCancel);
            }
        }

        private void FormRNNReNUM_Load(object sender, EventArgs e)
        {
            // With 2 only the outgoing editor stays. With 1 the incoming label and editor move
            // into the outgoing slot so no gap is left. Any other value keeps both visible and
            // sets the size through DPIUtil.RD.
            if (TabNum == 2) //исходящие
            {
                lblInNum.Visible = false;
                uneInNum.Visible = false;
            }
            else if (TabNum == 1) //входящие
            {
                lblInNum.Location = lblOutNum.Location;
                uneInNum.Location = uneOutNum.Location;
                lblOutNum.Visible = false;
                uneOutNum.Visible = false;
            }
            else
            {
                Width = DPIUtil.RD(215);
                Height = DPIUtil.RD(200);
            }
        }

        private void uosNumType_ValueChanged(object sender, EventArgs e)
        {
            EnableNum();
        }
    }
}

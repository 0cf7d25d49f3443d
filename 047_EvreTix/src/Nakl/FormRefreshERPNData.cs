/*
 * Shows a modal dialog that asks for an optional report-date range. CallFormRefreshERPNData passes
 * the chosen dates back through ref parameters. The OK handler refuses a range whose start is
 * after its end before closing the dialog.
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
    /// Форма выбора параметров обновления данных ЕРПН
    /// </summary>
    public partial class FormRefreshERPNData : FormZBase
    {
        #region Метод вызова формы

        /// <summary>
        /// On Cancel it returns false and both ref arguments keep the caller's values. On OK both
        /// are overwritten, and either may become null.
        /// </summary>
        public static bool CallFormRefreshERPNData(ref DateTime? dtFrom, ref DateTime? dtTo)
        {
            bool retval = false;

            FormRefreshERPNData frm = new FormRefreshERPNData();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // An empty editor value is passed back to the caller as null.
                if (frm.udteFrom != null)
                    dtFrom = frm.udteFrom.Value != null ? Convert.ToDateTime(frm.udteFrom.Value) : (DateTime?)null;

                if (frm.udteTo != null)
                    dtTo = frm.udteTo.Value != null ? Convert.ToDateTime(frm.udteTo.Value) : (DateTime?)null;

                retval = true;
            }

            frm.Dispose();
            frm = null;

            return retval;
        }

        #endregion

        public FormRefreshERPNData()
        {
            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.IntraMedic)
            {
                CustomControls.SetButtonsStyle(btnCancel);
            }
        }

        /// <summary>
        /// Кнопка ОК
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The order check runs only when both dates are filled. If one is empty, any
            // combination is accepted.
            if (udteFrom.Value != null && udteTo.Value != null)
            {
                DateTime dFrom = Convert.ToDateTime(udteFrom.Value);
                DateTime dTo = Convert.ToDateTime(udteTo.Value);

                if (dFrom > dTo)
                {
                    // The early return leaves DialogResult unset, so the dialog stays open for
                    // correction.
                    MsgBox.Show("Дата початку не може бути більше дати закінчення", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            // btnOK has no DialogResult in the designer, so the dialog closes with OK only through
            // this line. Because btnOK is the AcceptButton, Enter runs this same validation.
            this.DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Permission checkboxes for the excise document register are kept consistent with each other:
 * turning on create while no view is checked turns both views on, and clearing both views clears
 * create. The constructor attaches handlers to the base class's CheckedChng and MethodSetChBsCall
 * events. The bulk setter detaches the CheckedChng handler while it sets every checkbox, then
 * reattaches it.
 */
using System;
using System.Windows.Forms;
using ZvitData;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Adm.UserAcc.UserControls
{
    public partial class UCExciseRstInfo : CommonClass
    {
        public UCExciseRstInfo()
        {
            InitializeComponent();
            CheckedChng += UCExciseRstInfo_CheckedChng;
            MethodSetChBsCall += UCExciseRstInfo_MethodSetCBsCall;
        }

        /// <summary>
        /// Якщо увімкнено створення без жодного перегляду, вмикаємо обидва перегляди
        /// </summary>
        private void uceCreate_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the views also fires uceIncomingOutgoing_CheckedChanged, but a view is then
            // checked, so create stays on.
            if (uceCreate.Checked)
                if (!uceIncoming.Checked && !uceOutgoing.Checked)
                {
                    uceIncoming.Checked = true;
                    uceOutgoing.Checked = true;
                }
        }

        private bool UCExciseRstInfo_CheckedChng(bool result)
        {
            //Якщо не включений хоча б один перегляд то повертаюсь назад 
            if (!uceIncoming.Checked && !uceOutgoing.Checked)
                OnSubSystemStateChange(false);
            return true;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // maxH is the lowest bottom edge in the panel: uceAcceptDoc at Y 240 with height 17
            // gives 257, so the panel becomes 277 tall.
            int maxH = 0;
            foreach (Control ctrl in upControls.ClientArea.Controls)
                if (ctrl.Height + ctrl.Location.Y > maxH)
                    maxH = ctrl.Height + ctrl.Location.Y;
            upControls.Height = maxH + 20;
            base.OnSizeChanged(e);
        }

        private void uceIncomingOutgoing_CheckedChanged(object sender, EventArgs e)
        {
            //Якщо вимкнули обидва перегляди вимикаємо створення
            if (!uceIncoming.Checked && !uceOutgoing.Checked)
                uceCreate.Checked = false;
        }

        private void UCExciseRstInfo_MethodSetCBsCall(bool check)
        {
            CheckedChng -= UCExciseRstInfo_CheckedChng;
            // Only UltraCheckEditor children are set.
            foreach (Control cntr in upControls.ClientArea.Controls)
            {
                UltraCheckEditor uChE = cntr as UltraCheckEditor;
                if (uChE != null)
                    uChE.Checked = check;
            }
            CheckedChng += UCExciseRstInfo_CheckedChng;
        }
    }
}

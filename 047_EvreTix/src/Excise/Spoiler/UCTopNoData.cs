/*
 * Shows a header for the no-data case: a bold, centred title and a notice with a link. Load fills
 * both labels. Their resizes keep the control's height in step, and every paint recolours the
 * title. Hosts listen to CreateFJ1302601 to act on the link.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using ZvitClientInterface.Client;
using Infragistics.Win;
using System.Drawing;

namespace EvreTix.Excise.Spoiler
{
    public partial class UCTopNoData : UserControl
    {
        /// <summary>
        /// Raised with empty args on any click in the notice label; the control does nothing else
        /// with the click.
        /// </summary>
        public event EventHandler CreateFJ1302601;

        public UCTopNoData()
        {
            InitializeComponent();
            // App styling is off for the title so that the back colour set in Paint is applied,
            // and visited links stay blue.
            this.ultraFormattedLinkLabel1.UseAppStyling = false;
            this.ultraFormattedLinkLabel1.VisitedLinkAppearance.ForeColor = Color.Blue;
            this.ultraFormattedLinkLabel2.VisitedLinkAppearance.ForeColor = Color.Blue;
        }

        private void ultraFormattedLinkLabel2_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            OnCreateFJ1302601();
        }

        protected virtual void OnCreateFJ1302601()
        {
            // Copied to a local so that a handler removed after the null check cannot cause a null
            // call.
            EventHandler handler = this.CreateFJ1302601;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void UCTopNoData_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        public void RefreshData()
        {
            // Replaces the designer text; the link's empty href only serves to fire LinkClicked.
            this.ultraFormattedLinkLabel1.Value = string.Format("<p style=\"text-align:Center;\"><span style=\"font-weight:bold;\">{0}&edsp;</span></p>", "Ліміт суми податку за Витягом");
            this.ultraFormattedLinkLabel2.Value = string.Format("{0} <br/><a title=\"{1} &quot;{2}&quot;\" href=\"\">{3}</a>", "Увага! Для отримання інформації необхідно відправити запит щодо суми податку на яку платник може зареєструвати Заявку на поповнення обсягу залишку пального або спирту етилогово в СЕАРП та СЕ.", "Відправити", "Запит щодо суми податку, на яку платник акцизного податку має право зареєструвати Заявку на поповнення обсягу залишку пального або спирту етилового в СЕАРП та СЕ", "Відправити запит");
        }

        private void ultraFormattedLinkLabel_Resize(object sender, EventArgs e)
        {
            // Both labels are docked to the top and auto-size, so with the designer sizes the
            // height is 16 + 85 + 5 = 106.
            this.Height = this.ultraFormattedLinkLabel1.Height + this.ultraFormattedLinkLabel2.Height + 5;
        }

        private void UCTopNoData_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every paint, so the title follows the main window's current subsystem
            // colour.
            this.ultraFormattedLinkLabel1.Appearance.BackColor =
                Globals.MainWindow.GetSubSysColor(Globals.MainWindow.CurrentSubSystem());
        }
    }
}

/*
 * Shows the extract header: a title with a link and an as-of date, and the tax sum below it. The
 * constructor stores the date and sum, and Load renders them through RefreshData. RefreshData can
 * be called again with new values. A click in the title raises OpenLastFJ1402601. Label resizes
 * keep the height in step, and every paint recolours the title.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using ZvitClientInterface.Client;
using Infragistics.Win;
using System.Drawing;

namespace EvreTix.Excise.Spoiler
{
    public partial class UCTopWithData : UserControl
    {
        /// <summary>
        /// Holds the last values given, so that Load can render them.
        /// </summary>
        private DateTime? docData;

        private decimal? summa;

        public event EventHandler OpenLastFJ1402601;

        public UCTopWithData(DateTime? docData, decimal? summa)
        {
            // Stored before InitializeComponent, because the Load handler it wires reads these
            // fields.
            this.docData = docData;
            this.summa = summa;
            InitializeComponent();
            this.ultraFormattedLinkLabel1.UseAppStyling = false;
            this.ultraFormattedLinkLabel1.VisitedLinkAppearance.ForeColor = Color.Blue;
            this.ultraFormattedLinkLabel2.VisitedLinkAppearance.ForeColor = Color.Blue;
        }

        private void UCTopWithData_Load(object sender, EventArgs e)
        {
            RefreshData(docData, summa);
        }

        public void RefreshData(DateTime? docData, decimal? summa)
        {
            this.docData = docData;
            this.summa = summa;


            // A null date leaves nothing after the "as of" words; otherwise the date is shown as
            // day.month.four-digit year.
            this.ultraFormattedLinkLabel1.Value = string.Format("<p style=\"text-align:Center;\"><span style=\"font-weight:bold;\">{0} <a title=\"{1}\" href=\"\">{2}</a> {3} {4}</span></p>",
                       "Ліміт суми податку за", "Витяг щодо суми податку, на яку платник акцизного податку має право зареєструвати Заявку на поповнення обсягу залишку пального або спирту етилового в СЕАРП та СЕ", "Витягом", "станом на", !docData.HasValue ? string.Empty : docData.Value.ToString("dd.MM.yyyy"));
            // A null sum shows " - ". Otherwise the "N" format uses the current culture's group
            // separator and two decimals, so 1234.5 becomes "1,234.50" under en-US.
            this.ultraFormattedLinkLabel2.Value = string.Format("<span>{0}</span><br/><span style=\"font-weight:bold;\">{1} грн</span>", "Сума податку, на яку платник акцизного податку має право зареєструвати Заявку на поповнення обсягу залишку пального або спирту етилового в СЕАРП та СЕ:", !summa.HasValue ? " - " : summa.Value.ToString("N"));
        }

        private void ultraFormattedLinkLabel1_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // Any link in the title label raises the event.
            this.OnOpenLastFJ1402601();
        }

        protected virtual void OnOpenLastFJ1402601()
        {
            EventHandler handler = this.OpenLastFJ1402601;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void ultraFormattedLinkLabel_Resize(object sender, EventArgs e)
        {
            // With the designer sizes, 16 + 71 + 5 = 92.
            this.Height = this.ultraFormattedLinkLabel1.Height + this.ultraFormattedLinkLabel2.Height + 5;
        }

        private void UCTopWithData_Paint(object sender, PaintEventArgs e)
        {
            // Repeated on every paint, so the colour follows subsystem changes.
            this.ultraFormattedLinkLabel1.Appearance.BackColor =
                Globals.MainWindow.GetSubSysColor(Globals.MainWindow.CurrentSubSystem());
        }
    }
}

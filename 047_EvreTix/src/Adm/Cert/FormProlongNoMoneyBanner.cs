using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZvitInterface.Cert;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The note after a prolongation of certificates that is not paid (UCAsignCertReq, UCAsignCertReqPRRO, when the
    /// purchase check answers NoMoney): how many certificates wait for payment, whose (the DRFO codes), and in how many
    /// days the soonest of them ends; the flag (a director's certificate among them, or the PRRO keys' warning) adds
    /// that signing stops when it ends. It only informs: it takes no payment and makes no certificate.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormProlongNoMoneyBanner : Form
    {
        public FormProlongNoMoneyBanner(CertCounts counts, List<string> drfos, int daysLeft, int warning, bool isRRO)
        {
            Text = "Продовження сертифікатів";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(440, 220);
            StringBuilder text = new StringBuilder();
            text.AppendLine("Продовження сертифікатів не оплачено.");
            int count = counts == null ? 0 : counts.certCnt + counts.certCntCrypt + counts.certCntEnciph;
            text.AppendLine(string.Format("Сертифікатів, що очікують оплати{0}: {1}.", isRRO ? " (ПРРО)" : string.Empty, count));
            if (drfos != null && drfos.Count > 0)
                text.AppendLine("Власники (ДРФО): " + string.Join(", ", drfos) + ".");
            text.AppendLine(string.Format("Найближчий сертифікат закінчується через {0} дн.", daysLeft));
            if (warning == 1)
                text.AppendLine("Після закінчення строку дії сертифіката підписання документів буде неможливим.");
            Label label = new Label { Text = text.ToString(), Location = new Point(12, 12), Size = new Size(416, 160) };
            Button close = new Button { Text = "Закрити", DialogResult = DialogResult.OK, Location = new Point(348, 184) };
            Controls.Add(label);
            Controls.Add(close);
            AcceptButton = close;
            CancelButton = close;
        }
    }
}

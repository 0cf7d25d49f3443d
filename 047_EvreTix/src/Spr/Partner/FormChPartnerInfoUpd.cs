using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Spr.Partner
{
    /// <summary>
    /// The choice of the partners whose data is brought up to date (from the register, or their certificates): all
    /// partners of the list, or the chosen ones.
    /// </summary>
    public class FormChPartnerInfoUpd : FormZBase
    {
        private readonly RadioButton _All = new RadioButton { Text = "Усі контрагенти списку" };
        private readonly RadioButton _Selected = new RadioButton { Text = "Вибрані контрагенти", Checked = true };

        /// <param name="certificates">The update is of the partners' certificates (else of their data).</param>
        public FormChPartnerInfoUpd(bool certificates)
        {
            Text = certificates ? "Оновлення сертифікатів контрагентів" : "Оновлення даних контрагентів";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(340, 110);
            _Selected.Location = new Point(12, 12);
            _Selected.Width = 316;
            _All.Location = new Point(12, 38);
            _All.Width = 316;
            Controls.Add(_Selected);
            Controls.Add(_All);
            Button ok = new Button { Text = "OK", Location = new Point(172, 76), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Скасувати", Location = new Point(253, 76), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public bool IsAllItemsUpdating
        {
            get { return _All.Checked; }
        }
    }
}

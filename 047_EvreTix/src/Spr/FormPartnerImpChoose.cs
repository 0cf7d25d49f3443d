using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Spr
{
    /// <summary>The choice of the partners' import into a group that holds partners: add to them, or replace them.</summary>
    public class FormPartnerImpChoose : FormZBase
    {
        private readonly RadioButton _Add = new RadioButton { Text = "Додати до наявних контрагентів групи", Checked = true };
        private readonly RadioButton _Replace = new RadioButton { Text = "Замінити контрагентів групи" };

        public FormPartnerImpChoose()
        {
            Text = "Імпорт контрагентів";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 110);
            _Add.Location = new Point(12, 12);
            _Add.Width = 336;
            _Replace.Location = new Point(12, 38);
            _Replace.Width = 336;
            Controls.Add(_Add);
            Controls.Add(_Replace);
            Button ok = new Button { Text = "OK", Location = new Point(192, 76), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Скасувати", Location = new Point(273, 76), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>True: the imported partners are added to the group's; false: the group is cleared first.</summary>
        public bool ImpPartnerWithAdd
        {
            get { return _Add.Checked; }
        }
    }
}

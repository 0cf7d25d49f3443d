using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix
{
    /// <summary>
    /// The question before a document is loaded again from the accounting program: whether the document calculates
    /// its formulas on the load (AutoCalcEnabled, checked at first).
    /// </summary>
    public class FormSelectAutoCalc : FormZBase
    {
        private readonly CheckBox cbAutoCalc = new CheckBox();

        public FormSelectAutoCalc()
        {
            Text = "Завантаження даних";
            Size = new Size(400, 160);
            cbAutoCalc.Text = "Автоматично розраховувати документ";
            cbAutoCalc.Checked = true;
            cbAutoCalc.SetBounds(12, 20, 360, 24);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(192, 82, 85, 26);
            Button cancel = new Button();
            cancel.Text = "Скасувати";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(287, 82, 85, 26);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { cbAutoCalc, ok, cancel });
        }

        /// <summary>The document calculates its formulas on the load.</summary>
        public bool AutoCalcEnabled
        {
            get { return cbAutoCalc.Checked; }
        }
    }
}

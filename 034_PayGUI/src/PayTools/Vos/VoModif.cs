using System.Windows.Forms;
using ZvitClientInterface;
using PayInterface.Envr;

namespace PayGUI.PayTools.Vos
{
    /// <summary>
    /// A kind of pay added, edited or copied from the calculation paper's and the wizard's choice of kinds of pay: the
    /// kinds of pay tab of the settings (PayTools' constructor for one kind) in a dialog, started on the group and kind
    /// given (0: a new kind in the group; copy: a copy of the kind). Saving stores the kinds of pay as the tab's own save
    /// does; the answer is the code of the kind current then, 0 when closed without saving.
    /// </summary>
    public class VoModif : FormZBase
    {
        private readonly PayTools tools;

        private VoModif(VO_TYPE group, long groupCD, long cdvo, bool copy)
        {
            Text = "Вид оплати";
            ClientSize = new System.Drawing.Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            Panel pnl = new Panel { Dock = DockStyle.Fill };
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            Button btSave = new Button { Text = "Зберегти" };
            btSave.Click += (s, e) =>
            {
                tools.save_Execute(null);
                DialogResult = DialogResult.OK;
            };
            pnlButtons.Controls.Add(btCancel);
            pnlButtons.Controls.Add(btSave);
            Controls.Add(pnl);
            Controls.Add(pnlButtons);
            CancelButton = btCancel;
            tools = new PayTools(pnl, group, groupCD, cdvo, copy);
        }

        public static long Run(VO_TYPE group, long groupCD, long cdvo, bool copy)
        {
            using (VoModif form = new VoModif(group, groupCD, cdvo, copy))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return 0;
                return form.tools.GetActiveVo();
            }
        }
    }
}

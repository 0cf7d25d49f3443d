using System.Windows.Forms;

namespace PayGUI.Wizards.Init
{
    /// <summary>
    /// The first page of the firm's set-up wizard (WizardInit): it greets and tells what the next pages set.
    /// It gathers no parameters, so the wizard's execution passes it by (it is no IParamsProvider).
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class Welcome : UserControl
    {
        public Welcome(WizardItemArgs args)
        {
            var text = new Label();
            text.Dock = DockStyle.Fill;
            text.Padding = new Padding(12);
            text.Text = args.wtype == WizardType._UPDATEFIRM
                ? "Майстер оновить налаштування заробітної плати підприємства:\nгалузевий профіль, підрозділи й посади та місяць початку експлуатації."
                : "Майстер налаштує облік заробітної плати підприємства:\nгалузевий профіль, підрозділи й посади та місяць початку експлуатації.";
            Controls.Add(text);
        }
    }
}

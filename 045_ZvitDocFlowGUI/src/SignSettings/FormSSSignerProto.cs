/*
 * Shows the given message in a read-only-style dialog and, when the user continues, fetches
 * records for the signer codes of the given persons before closing. Callers read Records after the
 * dialog closes.
 */
using System.Collections.Generic;
using System.Linq;
using EvreTix;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.SignSettings
{
    public partial class FormSSSignerProto : ZvitClientInterface.FormZBase
    {
        public List<Dictionary<string, object>> Records { get; private set; }
        private readonly List<HBSignsDrfoMatrix> _persons;
        public FormSSSignerProto(string message, List<HBSignsDrfoMatrix> persons)
        {
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Server)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
            _persons = persons;
            rtbProto.Text = message;
        }

        private void btnAccept_Click(object sender, System.EventArgs e)
        {
            // Records is set only here, so it stays null if the dialog is cancelled or closed
            // another way.
            Records = FormZvitSpr.GetRecords(250, _persons.Select(p => p.SignerDrfo).ToList());
            Close();
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace EvreTix.Adm.Cert.Helper
{
    /// <summary>
    /// Who is signed in to the registration office's requests (UCCertExtReq: cleared before the key's choice, then set
    /// to the chosen key's owner and serial number): one panel, AmdRegInfo, that shows them.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCAdmRegInfo : UserControl
    {
        private readonly Label _Info = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };

        public static UCAdmRegInfo AmdRegInfo { get; } = new UCAdmRegInfo();

        public UCAdmRegInfo()
        {
            Height = 20;
            Controls.Add(_Info);
        }

        public string SignerName { get; private set; }

        public string SignerSerial { get; private set; }

        public void SetInfo(string name, string serial)
        {
            SignerName = name;
            SignerSerial = serial;
            _Info.Text = string.IsNullOrEmpty(name) ? string.Empty : name + " (" + serial + ")";
        }
    }
}

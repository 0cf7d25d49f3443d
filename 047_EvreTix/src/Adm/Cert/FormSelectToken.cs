using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The choice of a key device (token) among those the crypto engine finds (UniCryptWrapper.Dongles_EnumTokens):
    /// OK gives the chosen device (Selected). The mode says what the device is chosen for; every mode lists the same
    /// devices.
    /// </summary>
    public class FormSelectToken : XtraForm
    {
        /// <summary>What the device is chosen for.</summary>
        public enum Mode
        {
            Delete,
            ForEditPwdDigital,
            TokenOnly,
            Write,
            OnePassword
        }

        private readonly ListBox _List = new ListBox { Dock = DockStyle.Fill };
        private readonly UADonglesTokenInfo[] _Tokens;

        /// <summary>The list of the devices, to look at (no mode).</summary>
        public FormSelectToken()
            : this(null)
        {
        }

        public FormSelectToken(Mode mode)
            : this((Mode?)mode)
        {
        }

        private FormSelectToken(Mode? mode)
        {
            SelectMode = mode;
            Text = "Захищені носії ключів";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 260);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_List);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            int result = UniCryptWrapper.Dongles_EnumTokens(out _Tokens);
            if (result != 0 || _Tokens == null)
            {
                _Tokens = new UADonglesTokenInfo[0];
                _List.Items.Add(UniCryptWrapper.GetCryptErrorString(result));
                ok.Enabled = false;
            }
            foreach (UADonglesTokenInfo token in _Tokens)
                _List.Items.Add((token.TokenManufacturerID + " " + token.TokenLabel + " " + token.TokenSerialNumber).Trim());
            _List.DoubleClick += (sender, e) => { if (ok.Enabled && _List.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
        }

        /// <summary>What the device is chosen for; null when the list is only looked at.</summary>
        public Mode? SelectMode { get; }

        /// <summary>The chosen device; null when none is chosen.</summary>
        public UADonglesTokenInfo? Selected
        {
            get
            {
                int index = _List.SelectedIndex;
                if (index < 0 || index >= _Tokens.Length)
                    return null;
                return _Tokens[index];
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Spr
{
    /// <summary>
    /// The partner card (UCPartner) in a dialog of the partner list: OK saves the card and closes with OK; closing
    /// otherwise asks the card whether its changes may go, and gives Cancel.
    /// </summary>
    public class UCPartnerDlg : FormZBase
    {
        private readonly UCPartner _Card;

        public UCPartnerDlg(IMainWindow w, long code, bool isNew)
        {
            Text = isNew ? "Новий контрагент" : "Картка контрагента";
            ClientSize = new Size(820, 620);
            _Card = new UCPartner(w, code);
            _Card.IsNew = isNew;
            _Card.Dock = DockStyle.Fill;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button ok = new Button { Text = "Зберегти", Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(ClientSize.Width - 170, 8) };
            Button cancel = new Button { Text = "Скасувати", Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(ClientSize.Width - 88, 8), DialogResult = DialogResult.Cancel };
            ok.Click += Ok_Click;
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_Card);
            Controls.Add(buttons);
            CancelButton = cancel;
            FormClosing += UCPartnerDlg_FormClosing;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            _Card.EndEdit();
            if (_Card.SaveData())
                DialogResult = DialogResult.OK;
        }

        private void UCPartnerDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && !_Card.CloseQuery())
                e.Cancel = true;
        }
    }
}

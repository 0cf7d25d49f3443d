using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;

namespace EvreTix.Spr
{
    /// <summary>
    /// The partner card (UCPartner) in a dialog of the partner list: OK saves the card and closes with OK; closing
    /// otherwise asks the card whether its changes may go, and gives Cancel. Built from a PartnerDS (a partner not in
    /// the directory, its card read-only but for the EDRPOU), OK stores nothing and closes with OK: the caller reads
    /// the EDRPOU the user gave.
    /// </summary>
    public class UCPartnerDlg : FormZBase
    {
        private readonly UCPartner _Card;
        private readonly bool _SaveOnOk;

        public UCPartnerDlg(IMainWindow w, long code, bool isNew)
            : this(new UCPartner(w, code), isNew ? "Новий контрагент" : "Картка контрагента", true)
        {
            _Card.IsNew = isNew;
        }

        public UCPartnerDlg(IMainWindow w, PartnerDS partnerDS)
            : this(new UCPartner(w, partnerDS), "Картка контрагента", false)
        {
        }

        private UCPartnerDlg(UCPartner card, string caption, bool saveOnOk)
        {
            Text = caption;
            ClientSize = new Size(820, 620);
            _Card = card;
            _SaveOnOk = saveOnOk;
            _Card.Dock = DockStyle.Fill;
            // no main window's menu serves the card in a dialog: its own record tools do
            _Card.ShowRecordTools();
            // the panel as wide as the dialog before its buttons are placed: anchored right, they would move off by the width it grows
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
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

        /// <summary>The card's EDRPOU (null when it is no code).</summary>
        public string EDRPOU
        {
            get { return _Card.EDRPOU; }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            _Card.EndEdit();
            if (!_SaveOnOk || _Card.SaveData())
                DialogResult = DialogResult.OK;
        }

        private void UCPartnerDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && !_Card.CloseQuery())
                e.Cancel = true;
        }
    }
}

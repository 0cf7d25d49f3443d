using System.Windows.Forms;

using TXTextControl;

using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// Puts the page's number into the template's text at the input position: the chosen form ("Сторінка N" or the
    /// number alone) as the text field PAGE_NUMBER, which the printing fills. Written from its caller (FormRTFDsgn's
    /// "insert page number" tool, which marks the text changed when the dialog ends with OK).
    /// </summary>
    public class FormInsertRTFPageNumber : FormZBase
    {
        private readonly TextControl _Tx;
        private readonly RadioButton _WithWord = new RadioButton { Text = "Сторінка N", Left = 12, Top = 12, Width = 200, Checked = true };
        private readonly RadioButton _NumberOnly = new RadioButton { Text = "N", Left = 12, Top = 40, Width = 200 };

        public FormInsertRTFPageNumber(TextControl tx)
        {
            _Tx = tx;
            Text = "Номер сторінки";
            Width = 260;
            Height = 160;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(_WithWord);
            Controls.Add(_NumberOnly);
            Button ok = new Button { Text = "OK", Left = 40, Top = 76 };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 130, Top = 76 };
            ok.Click += (sender, e) =>
            {
                if (_WithWord.Checked)
                    _Tx.Selection.Text = "Сторінка ";
                _Tx.TextFields.Add(new TextField("1") { Name = "PAGE_NUMBER" });
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}

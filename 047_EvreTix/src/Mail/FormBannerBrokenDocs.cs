using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Mail
{
    /// <summary>
    /// The notice shown after a mail receipt that brought copies of documents whose signature is broken
    /// (IMailReceivePrt.IsCopyOfDocWithBrokenSignature): such copies are kept apart and are not processed.
    /// </summary>
    public class FormBannerBrokenDocs : FormZBase
    {
        public const string Message = "Отримано копії документів із пошкодженим підписом. Такі документи не опрацьовано: " +
            "зверніться до відправника, щоб він надіслав їх повторно.";

        public FormBannerBrokenDocs()
        {
            Text = Client.Globals.PrgName;
            Size = new Size(460, 200);
            Label label = new Label();
            label.Text = Message;
            label.SetBounds(12, 12, 420, 100);
            label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(347, 122, 85, 26);
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AcceptButton = ok;
            CancelButton = ok;
            Controls.AddRange(new Control[] { label, ok });
        }
    }
}

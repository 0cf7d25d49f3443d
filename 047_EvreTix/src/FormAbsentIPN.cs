using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix
{
    /// <summary>
    /// The notice that documents cannot be sent because their partner's tax number (IPN/EDRPOU) is absent, or, with a
    /// caption of the caller's, for the reason that caption gives; the documents' names are listed under it.
    /// </summary>
    public class FormAbsentIPN : FormZBase
    {
        /// <summary>The caption shown when the caller gives none.</summary>
        public const string DefaultCaption = "Відправка неможлива: у документах не вказано ІПН (код ЄДРПОУ) контрагента.";

        public FormAbsentIPN(List<string> docNames) : this(docNames, null)
        {
        }

        public FormAbsentIPN(List<string> docNames, string caption)
        {
            Text = Client.Globals.PrgName;
            Size = new Size(520, 340);
            Label label = new Label();
            label.Text = string.IsNullOrEmpty(caption) ? DefaultCaption : caption;
            label.SetBounds(12, 10, 480, 48);
            label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ListBox list = new ListBox();
            list.SetBounds(12, 62, 480, 190);
            list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            if (docNames != null)
                foreach (string name in docNames)
                    list.Items.Add(name ?? string.Empty);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(407, 262, 85, 26);
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AcceptButton = ok;
            CancelButton = ok;
            Controls.AddRange(new Control[] { label, list, ok });
        }
    }
}

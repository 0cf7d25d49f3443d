using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Ifrs
{
    /// <summary>
    /// The editor of a field's HTML text (the IFRS reports' notes, a dictionary's HTML content): the markup is edited
    /// as text; "Виправити" puts it right as well-formed XHTML (HTMLrepair, which the document engine's scripts also
    /// call by name).
    /// </summary>
    public class FormEditHTML : FormZBase
    {
        private readonly TextBox tbHtml = new TextBox();

        public FormEditHTML()
        {
            Text = "Редагування HTML";
            Size = new Size(720, 520);
            tbHtml.Multiline = true;
            tbHtml.AcceptsReturn = true;
            tbHtml.AcceptsTab = true;
            tbHtml.ScrollBars = ScrollBars.Both;
            tbHtml.WordWrap = false;
            tbHtml.Font = new Font(FontFamily.GenericMonospace, 9f);
            tbHtml.SetBounds(12, 12, 680, 420);
            tbHtml.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button repair = new Button();
            repair.Text = "Виправити";
            repair.SetBounds(12, 442, 100, 26);
            repair.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            repair.Click += (s, e) => tbHtml.Text = HTMLrepair(tbHtml.Text);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(512, 442, 85, 26);
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Button cancel = new Button();
            cancel.Text = "Скасувати";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(607, 442, 85, 26);
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { tbHtml, repair, ok, cancel });
        }

        /// <summary>Edits <paramref name="html"/>; true on OK, with the edited text in <paramref name="result"/>.</summary>
        public static bool Run(string html, out string result)
        {
            using (FormEditHTML frm = new FormEditHTML())
            {
                frm.tbHtml.Text = html ?? string.Empty;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    result = html;
                    return false;
                }
                result = frm.tbHtml.Text;
                return true;
            }
        }

        /// <summary>The text put right as well-formed XHTML (its body only); an empty text stays as it is.</summary>
        public static string HTMLrepair(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (TidyManaged.Document doc = TidyManaged.Document.FromString(text))
            {
                doc.OutputXhtml = true;
                doc.ForceOutput = true;
                doc.OutputBodyOnly = TidyManaged.AutoBool.Yes;
                doc.CleanAndRepair();
                return doc.Save();
            }
        }
    }
}

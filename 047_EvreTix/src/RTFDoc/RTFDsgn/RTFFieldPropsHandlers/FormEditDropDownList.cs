using System.Windows.Forms;

using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;

using ZvitClientInterface;
using ZvitShared.TextControl.RTFFieldPropsHandlers;

namespace EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers
{
    /// <summary>
    /// The field's lists edited in the designer's property panel: the values of its drop-down list ("dropdownlist"),
    /// the operation's linked fields ("oplfieldsl"), one a line, and the template's reference books (the books' table
    /// UCEditSprTables, the one chosen given back). Written from its caller (DsgnRtfPropInfoProvider, which keeps the
    /// text when the dialog ends with OK and an empty text drops the list).
    /// </summary>
    public class FormEditDropDownList : FormZBase
    {
        private const string DROP_DOWN_LIST_DESCRIPTOR = "dropdownlist";
        private const string OP_LINK_FIELD_LIST_DESCRIPTOR = "oplfieldsl";

        private FormEditDropDownList(string caption, Control content)
        {
            Text = caption;
            Width = 420;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 210, Top = 6 };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 300, Top = 6 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        public static bool EditDropDownVals(PropertyXInfo pInfo, out string dropDownVals)
        {
            return EditLines(pInfo, DROP_DOWN_LIST_DESCRIPTOR, "Значення списку", out dropDownVals);
        }

        public static bool EditLinksVals(PropertyXInfo pInfo, out string links)
        {
            return EditLines(pInfo, OP_LINK_FIELD_LIST_DESCRIPTOR, "Пов'язані поля", out links);
        }

        /// <summary>The template's reference books; the one chosen when the dialog ends with OK.</summary>
        public static bool EditSPRTable(PropertyXInfo pInfo, RTFDocument rtfDocument, out DictionaryInfo sprInfo)
        {
            sprInfo = null;
            UCEditSprTables books = new UCEditSprTables(pInfo, rtfDocument);
            using (FormEditDropDownList form = new FormEditDropDownList("Довідники шаблону", books))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                sprInfo = books.CurrentSpr;
                return true;
            }
        }

        private static bool EditLines(PropertyXInfo pInfo, string key, string caption, out string text)
        {
            text = null;
            TextBox editor = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
            if (pInfo != null && pInfo.ExtendedProperties.Contains(key))
                editor.Text = pInfo.ExtendedProperties[key] as string;
            using (FormEditDropDownList form = new FormEditDropDownList(caption, editor))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                text = editor.Text.Trim();
                return true;
            }
        }
    }
}

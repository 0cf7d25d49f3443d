/*
 * Lists the current firm's import templates by name and returns the chosen one's code and name.
 * The static call fills the list with the caller's template preselected, shows the form modally,
 * and reads the selection after OK or a double-click. Adding or editing a template goes through
 * the template card, after which the whole list is reloaded from the server so the new or changed
 * row appears.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.UniImport
{
    /// <summary>
    /// The choice of a template of the universal import: the firm's templates (IUniImp.GetTemplateList), a new one made
    /// or the chosen one changed in the template's card (FormUniImpTemplate); OK gives the chosen template's code and
    /// name.
    /// </summary>
    public class FormUniImpTemplateLst : FormZBase
    {
        /// <summary>
        /// NAME is what the user sees, while CODE becomes SelectedValue, which SelectedCode reads.
        /// </summary>
        private readonly ListBox _List = new ListBox { DisplayMember = "NAME", ValueMember = "CODE" };

        /// <summary>
        /// The form is private, so it can only be made through CallFormUniImpTemplateLst, which
        /// fills the list before showing it.
        /// </summary>
        private FormUniImpTemplateLst()
        {
            Text = "Шаблони імпорту";
            ClientSize = new Size(420, 320);
            _List.Location = new Point(12, 12);
            _List.Size = new Size(396, 260);
            _List.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _List.DoubleClick += (s, e) => { if (_List.SelectedItem != null) DialogResult = DialogResult.OK; };
            Controls.Add(_List);
            Button add = new Button { Text = "Додати", Location = new Point(12, 284), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            // The card gets code 0 for a new template; only when it returns true is the list
            // reloaded, with -1 as the code that means none here.
            add.Click += (s, e) => { if (FormUniImpTemplate.CallFormUniImpTemplate(0)) LoadList(-1); };
            Button edit = new Button { Text = "Змінити", Location = new Point(93, 284), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            edit.Click += (s, e) =>
            {
                // SelectedCode is -1 with no row, so the card is not opened; after a true result
                // the edited template is selected again by its code.
                int code = SelectedCode;
                if (code >= 0 && FormUniImpTemplate.CallFormUniImpTemplate(code))
                    LoadList(code);
            };
            Button ok = new Button { Text = "Вибрати", Location = new Point(252, 284), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Скасувати", Location = new Point(333, 284), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            Controls.Add(add);
            Controls.Add(edit);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private int SelectedCode
        {
            get { return _List.SelectedValue == null ? -1 : Convert.ToInt32(_List.SelectedValue); }
        }

        /// <summary>
        /// Each call binds a freshly fetched table, dropping the old rows, then selects the row
        /// whose CODE equals code; with no match the binding's own selection is left.
        /// </summary>
        private void LoadList(int code)
        {
            DataTable templates = ZvitInterface.ObjHelper.UniImp.GetTemplateList(Client.Globals.CurrentFirm);
            _List.DataSource = templates;
            foreach (DataRowView row in _List.Items)
                if (Convert.ToInt32(row["CODE"]) == code)
                    _List.SelectedItem = row;
        }

        /// <summary>True with the chosen template's code and name; false when nothing was chosen.</summary>
        public static bool CallFormUniImpTemplateLst(IWin32Window owner, ref int codeTmpl, out string name)
        {
            name = null;
            using (FormUniImpTemplateLst form = new FormUniImpTemplateLst())
            {
                form.LoadList(codeTmpl);
                // Cancel, or OK with no row, returns false with codeTmpl left as passed and name
                // null.
                if (form.ShowDialog(owner) != DialogResult.OK || form.SelectedCode < 0)
                    return false;
                codeTmpl = form.SelectedCode;
                // The list is bound to a DataTable, so its items are DataRowView rows.
                name = ((DataRowView)form._List.SelectedItem)["NAME"].ToString();
                return true;
            }
        }
    }
}

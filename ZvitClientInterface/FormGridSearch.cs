using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZvitClientInterface
{
    /// <summary>
    /// The search window of a view: the text to find, whether case and the whole value must match.
    /// "Find" starts the search anew when the text or the options changed since the last one, and
    /// otherwise goes on to the next match; the view does the searching.
    /// </summary>
    public class FormGridSearch : FormZBase
    {
        private readonly SearchNextDelegate _SearchNext;
        private readonly DoSearchDelegate3 _DoSearch;
        private readonly Action<int?> _DoSearchFrom;
        private readonly TextBox tbText;
        private readonly CheckBox cbMatchCase;
        private readonly CheckBox cbWholeMatch;
        private string _LastSearch;

        /// <summary>
        /// A search whose new start is asked of the view with the line to start from (null: the
        /// first).
        /// </summary>
        public FormGridSearch(SearchNextDelegate searchNext, Action<int?> doSearch)
            : this(searchNext, (DoSearchDelegate3)null)
        {
            _DoSearchFrom = doSearch;
        }

        public FormGridSearch(SearchNextDelegate searchNext, DoSearchDelegate3 doSearch)
        {
            _SearchNext = searchNext;
            _DoSearch = doSearch;
            Text = "Пошук";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(360, 96);
            KeyPreview = true;

            Label lblText = new Label { Text = "Знайти:", Location = new Point(8, 12), AutoSize = true };
            tbText = new TextBox { Location = new Point(64, 8), Width = 192 };
            cbMatchCase = new CheckBox { Text = "З урахуванням регістру", Location = new Point(8, 40), AutoSize = true };
            cbWholeMatch = new CheckBox { Text = "Значення повністю", Location = new Point(8, 64), AutoSize = true };
            Button btnFind = new Button { Text = "Знайти далі", Location = new Point(264, 6), Width = 88 };
            Button btnClose = new Button { Text = "Закрити", Location = new Point(264, 36), Width = 88, DialogResult = DialogResult.Cancel };
            btnFind.Click += (s, e) => Find();
            btnClose.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblText, tbText, cbMatchCase, cbWholeMatch, btnFind, btnClose });
            AcceptButton = btnFind;
            CancelButton = btnClose;
        }

        /// <summary>The text to find.</summary>
        public string SearchText
        {
            get { return tbText.Text; }
            set { tbText.Text = value; }
        }

        /// <summary>True when the case of the letters must match.</summary>
        public bool MachCase
        {
            get { return cbMatchCase.Checked; }
            set { cbMatchCase.Checked = value; }
        }

        /// <summary>True when the whole value must match the text.</summary>
        public bool WholeMatch
        {
            get { return cbWholeMatch.Checked; }
            set { cbWholeMatch.Checked = value; }
        }

        private void Find()
        {
            string search = String.Concat(SearchText, "\n", MachCase, "\n", WholeMatch);
            if (search != _LastSearch)
            {
                _LastSearch = search;
                if (_DoSearch != null)
                    _DoSearch();
                else if (_DoSearchFrom != null)
                    _DoSearchFrom(null);
            }
            else if (_SearchNext != null)
                _SearchNext();
        }
    }
}

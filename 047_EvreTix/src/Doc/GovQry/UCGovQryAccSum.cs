/*
 * Shows one budget-statement row's sums as caption, tab, value lines in a single label, and
 * GetControlText returns that same text. Setting Value stores the row and rebuilds the text at
 * once, so the label and the returned text always reflect the last row assigned.
 */
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ZvitInterface.GovAPI;

namespace EvreTix.Doc.GovQry
{
    /// <summary>
    /// The budget statement's sums column (UCGovQryAccounting's grid): the row's charged, paid, returned, penalty,
    /// arrears, overpaid and opening balance sums, a caption and a value a line.
    /// </summary>
    public class UCGovQryAccSum : UserControl, IGovQryAccounting
    {
        private readonly Label lblSums = new Label();
        private GovBudgetItem _Value;

        public GovBudgetItem Value { get { return _Value; } set { SetValue(value); } }

        public UCGovQryAccSum()
        {
            lblSums.Dock = DockStyle.Fill;
            lblSums.AutoSize = false;
            Controls.Add(lblSums);
        }

        private void SetValue(GovBudgetItem value)
        {
            _Value = value;
            // A null row clears the label, so GetControlText then returns an empty string.
            lblSums.Text = value == null ? string.Empty : GetSumsText(value);
        }

        private static string GetSumsText(GovBudgetItem item)
        {
            StringBuilder text = new StringBuilder();
            // The lines keep this fixed order, opening balance first, and each ends with a line
            // break.
            AddLine(text, "Сальдо на початок", item.SldPn);
            AddLine(text, "Нараховано", item.Narahovano);
            AddLine(text, "Сплачено", item.SPLBD);
            AddLine(text, "Повернуто", item.Povernuta);
            AddLine(text, "Пеня", item.Penia);
            AddLine(text, "Недоїмка", item.Nedoimka);
            AddLine(text, "Переплата", item.Pereplata);
            return text.ToString();
        }

        private static void AddLine(StringBuilder text, string caption, decimal sum)
        {
            // The uk-UA culture fixes the format regardless of the machine's culture. For example,
            // 1234.5 with N2 gives "1 234,50", with a comma as the decimal mark.
            text.AppendLine(caption + '\t' + sum.ToString("N2", CultureInfo.GetCultureInfo("uk-UA")));
        }

        public string GetControlText()
        {
            return lblSums.Text;
        }
    }
}

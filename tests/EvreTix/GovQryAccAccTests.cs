/*
 * Checks how the state query's budget account control renders a GovBudgetItem as text. Show hosts
 * the control on a shown form, sets Value and reads the rendered text back. The test then checks
 * which fields appear as tab-led pieces, and which account is shown with and without an IBAN.
 */
using System.Windows.Forms;
using EvreTix.Doc.GovQry;
using Xunit;
using ZvitInterface.GovAPI;

namespace Tests.EvreTix
{
    /// <summary>
    /// The budget account view of a state query: its labels bind to the statement line by name.
    /// </summary>
    public class GovQryAccAccTests
    {
        /// <summary>
        /// The control is added to a form that is shown before Value is set, so its child controls
        /// exist when it binds; the form, and the control with it, is disposed on return.
        /// </summary>
        static string Show(GovBudgetItem item)
        {
            using (Form form = new Form())
            {
                UCGovQryAccAcc view = new UCGovQryAccAcc();
                form.Controls.Add(view);
                form.Show();
                view.Value = item;
                return view.GetControlText();
            }
        }

        [Fact]
        public void ShowsTheLineAndTheIbanBeforeTheOldAccount()
        {
            GovBudgetItem item = new GovBudgetItem
            {
                TaxOfficeName = "DPI Kyiv", VB = 5, SHOT = "11010100", Article = "A",
                RecepientName = "UK Kyiv", RecepientCode = "37993783", MFO = "899998",
                BudgetBankName = "Treasury", BudgetAccount = "33112318026007", BudgetAccountIban = "UA428999980333119340000026001"
            };

            string text = Show(item);

            Assert.Contains("DPI Kyiv", text);
            // VB, SHOT and Article run together: 5, 11010100 and A give 511010100A.
            Assert.Contains("\t511010100A", text);
            Assert.Contains("\tUK Kyiv", text);
            Assert.Contains("\t899998", text);
            Assert.Contains("\tUA428999980333119340000026001", text);
            // With an IBAN set, the old account number must not appear anywhere in the text.
            Assert.DoesNotContain("33112318026007", text);

            // The same item is shown again in a fresh control, now with no IBAN and VB zero.
            item.BudgetAccountIban = null;
            item.VB = 0;
            text = Show(item);
            Assert.Contains("\t33112318026007", text);
            // The tab now comes straight before 11010100A, so a zero VB adds no digit.
            Assert.Contains("\t11010100A", text);
        }
    }
}

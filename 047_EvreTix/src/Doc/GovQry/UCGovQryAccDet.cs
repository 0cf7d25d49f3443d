using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface.GovAPI;

namespace EvreTix.Doc.GovQry
{
    /// <summary>
    /// The detail of a budget statement's row (UCGovQryAccounting's detail link): the row's tax office and payment
    /// over a grid of the detail's lines as the state body answers them (IGovQry.GetGovBudgetDet).
    /// </summary>
    public class UCGovQryAccDet : UserControl
    {
        private readonly Label lblHeader = new Label();
        private readonly DataGridView gridDet = new DataGridView();

        public UCGovQryAccDet(GovBudgetItem budgetItem, List<GovBudgetDetItem> items)
        {
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Height = 40;
            lblHeader.Text = budgetItem == null ? string.Empty : budgetItem.TaxOfficeName + "\r\n" + budgetItem.PaymentName;
            gridDet.Dock = DockStyle.Fill;
            gridDet.ReadOnly = true;
            gridDet.AllowUserToAddRows = false;
            gridDet.DataSource = items ?? new List<GovBudgetDetItem>();
            Controls.Add(gridDet);
            Controls.Add(lblHeader);
        }

        /// <summary>Shows the row's detail in a window of its own.</summary>
        public static void Run(GovBudgetItem budgetItem, List<GovBudgetDetItem> items)
        {
            using (FormZBase form = new FormZBase())
            {
                form.Text = "Деталізація";
                form.StartPosition = FormStartPosition.CenterParent;
                form.Size = new Size(800, 500);
                form.Controls.Add(new UCGovQryAccDet(budgetItem, items) { Dock = DockStyle.Fill });
                form.ShowDialog();
            }
        }
    }
}

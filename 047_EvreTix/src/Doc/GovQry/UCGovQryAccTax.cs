using System;
using System.Text;
using System.Windows.Forms;
using ZvitInterface.GovAPI;

namespace EvreTix.Doc.GovQry
{
    /// <summary>
    /// The budget statement's first column (UCGovQryAccounting's grid): the payment's name and its codes, with a link
    /// that asks for the payment's detail; the link raises DetClick with the statement's row as the sender.
    /// </summary>
    public class UCGovQryAccTax : UserControl, IGovQryAccounting
    {
        private readonly Label lblPaymentName = new Label();
        private readonly Label lblCodes = new Label();
        private readonly LinkLabel lnkDetail = new LinkLabel();
        private GovBudgetItem _Value;

        /// <summary>Raised by the detail link; the sender is the row shown.</summary>
        public EventHandler DetClick { get; set; }

        public GovBudgetItem Value { get { return _Value; } set { SetValue(value); } }

        public UCGovQryAccTax()
        {
            lblPaymentName.Dock = DockStyle.Top;
            lblPaymentName.AutoSize = false;
            lblPaymentName.Height = 34;
            lblCodes.Dock = DockStyle.Top;
            lnkDetail.Dock = DockStyle.Top;
            lnkDetail.Text = "Деталізація";
            lnkDetail.LinkClicked += (s, e) => DetClick?.Invoke(_Value, EventArgs.Empty);
            Controls.Add(lnkDetail);
            Controls.Add(lblCodes);
            Controls.Add(lblPaymentName);
        }

        private void SetValue(GovBudgetItem value)
        {
            _Value = value;
            lblPaymentName.Text = value?.PaymentName ?? string.Empty;
            lblCodes.Text = value == null ? string.Empty : ((value.VB != 0 ? value.VB.ToString() : string.Empty) + value.SHOT + value.Article);
        }

        public string GetControlText()
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine(lblPaymentName.Text);
            result.AppendLine(lblCodes.Text);
            return result.ToString();
        }
    }
}

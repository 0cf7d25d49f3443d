/*
 * Shows a GovBudgetItem's payment details in read-only labels and can export them as plain text.
 * Assigning Value rebinds every label to the new item, and two Format handlers reshape the VB and
 * budget-account values before they are shown. GetControlText reads the labels' current text, so
 * it reflects whatever item was last bound.
 */
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZvitInterface;
using ZvitInterface.GovAPI;
using MELVILIA.Config;
using Infragistics.Win.Misc;

namespace EvreTix.Doc.GovQry
{
	public partial class UCGovQryAccAcc : UserControl, IGovQryAccounting
	{
		private GovBudgetItem _Value;

		public GovBudgetItem Value { get { return _Value; } set { SetValue(value); } }

		public UCGovQryAccAcc()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each label's bindings are cleared before a new one is added, because WinForms allows one
		/// binding per control property and a second Add on "Text" would throw.
		/// </summary>
		private void SetValue(GovBudgetItem val)
		{
			_Value = val;

			this.lblTaxInsp.DataBindings.Clear();
			// The bindings use Value, which already returns val because _Value was assigned first.
			this.lblTaxInsp.DataBindings.Add(new Binding("Text", Value, "TaxOfficeName"));

			Binding bindingVb = new Binding("Text", Value, "VB");
			bindingVb.Format += VbBind_Format;

			this.lblPltVb.DataBindings.Clear();
			this.lblPltVb.DataBindings.Add(bindingVb);
			this.lblPltShot.DataBindings.Clear();
			this.lblPltShot.DataBindings.Add(new Binding("Text", Value, "SHOT"));
			this.lblPltArticle.DataBindings.Clear();
			this.lblPltArticle.DataBindings.Add(new Binding("Text", Value, "Article"));

			this.lblNameRecipient.DataBindings.Clear();
			this.lblNameRecipient.DataBindings.Add(new Binding("Text", Value, "RecepientName"));
			this.lblKodRecipient.DataBindings.Clear();
			this.lblKodRecipient.DataBindings.Add(new Binding("Text", Value, "RecepientCode"));
			this.lblMfo.DataBindings.Clear();
			this.lblMfo.DataBindings.Add(new Binding("Text", Value, "MFO"));

			Binding bindingBudAccount = new Binding("Text", Value, "BudgetAccount");
			bindingBudAccount.Format += AccBind_Format;

			this.lblBudAccount.DataBindings.Clear();
			this.lblBudAccount.DataBindings.Add(bindingBudAccount);

			this.lblBudgetBankName.DataBindings.Clear();
			this.lblBudgetBankName.DataBindings.Add(new Binding("Text", Value, "BudgetBankName"));
		}

		/// <summary>
		/// Turns VB into label text, with zero shown as blank: 17 gives "17", 0 gives "". The value
		/// stays null if the sender is not a Binding over a GovBudgetItem.
		/// </summary>
		private void VbBind_Format(object sender, ConvertEventArgs e)
		{
			e.Value = null;

			Binding bind = sender as Binding;
			if (bind == null)
			{
				return;
			}

			GovBudgetItem item = bind.DataSource as GovBudgetItem;
			if (item == null)
			{
				return;
			}

			if (item.VB != 0)
			{
				e.Value = item.VB.ToString();
			}
			else
			{
				e.Value = string.Empty;
			}
		}

		/// <summary>
		/// Prefers the IBAN form of the account; when BudgetAccountIban is null or "", the label
		/// falls back to BudgetAccount.
		/// </summary>
		private void AccBind_Format(object sender, ConvertEventArgs e)
		{
			e.Value = null;

			Binding bind = sender as Binding;
			if (bind == null)
			{
				return;
			}

			GovBudgetItem item = bind.DataSource as GovBudgetItem;
			if (item == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(item.BudgetAccountIban) == true)
			{
				e.Value = item.BudgetAccount;
			}
			else
			{
				e.Value = item.BudgetAccountIban;
			}
		}

		/// <summary>
		/// Builds one line per row, with caption and value joined by a tab. The payment row joins
		/// its three panel labels with no separator.
		/// </summary>
		public string GetControlText()
		{
			StringBuilder result = new StringBuilder();

			result.AppendLine(lblTaxInsp.Text);
			result.AppendLine(ultraLabel2.Text + '\t' + lblPltVb.Text + lblPltShot.Text + lblPltArticle.Text);
			result.AppendLine(ultraLabel1.Text + '\t' + lblNameRecipient.Text);
			result.AppendLine(ultraLabel3.Text + '\t' + lblKodRecipient.Text);
			result.AppendLine(ultraLabel4.Text + '\t' + lblMfo.Text);
			result.AppendLine(ultraLabel7.Text + '\t' + lblBudgetBankName.Text);
			result.AppendLine(ultraLabel5.Text + '\t' + lblBudAccount.Text);

			return result.ToString();
		}
	}
}

using System;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Esv1Df
{
	/// <summary>
	/// The type and number of a new joint report (ЄСВ and 1ДФ) for the period: reporting, reporting new, clarifying or
	/// for reference (the register flag IsReestr, into which appendices 2-4 are not copied), as the report's flags.
	/// </summary>
	public class FormEsv1DfAddNewRep : FormZBase
	{
		private static readonly DocFlags[] Types = { DocFlags.None, DocFlags.IsNew, DocFlags.Clarifying, DocFlags.IsReestr };
		private static readonly string[] TypeNames = { "Звітний", "Звітний новий", "Уточнюючий", "Довідковий" };

		private readonly ComboBox cbType;
		private readonly TextBox txtNum;

		public FormEsv1DfAddNewRep() : this(DocFlags.None, true)
		{
		}

		/// <param name="repType">the type the dialog starts with</param>
		/// <param name="canChangeType">false when only the number is asked (the type stays repType's)</param>
		public FormEsv1DfAddNewRep(DocFlags repType, bool canChangeType)
		{
			Label lblType = new Label { Text = "Тип звіту:", Left = 12, Top = 15, AutoSize = true };
			cbType = new ComboBox { Left = 120, Top = 12, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = canChangeType };
			cbType.Items.AddRange(TypeNames);
			int index = Array.FindIndex(Types, t => t != DocFlags.None && (repType & t) == t);
			cbType.SelectedIndex = index < 0 ? 0 : index;
			Label lblNum = new Label { Text = "Номер звіту:", Left = 12, Top = 47, AutoSize = true };
			txtNum = new TextBox { Left = 120, Top = 44, Width = 80, Text = "1" };
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 160, Top = 80 };
			Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 244, Top = 80 };
			Controls.AddRange(new Control[] { lblType, cbType, lblNum, txtNum, btnOK, btnCancel });
			Text = "Новий звіт";
			ClientSize = new System.Drawing.Size(332, 116);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>The period type of the report (set by the caller).</summary>
		public EPeriodType PerType { get; set; }

		/// <summary>The chosen type as the report's flags.</summary>
		public DocFlags Flags
		{
			get { return Types[Math.Max(0, cbType.SelectedIndex)]; }
		}

		/// <summary>The report's number, or null when none (or no whole positive number) is entered.</summary>
		public long? Num
		{
			get
			{
				long num;
				return long.TryParse(txtNum.Text.Trim(), out num) && num > 0 ? num : (long?)null;
			}
		}
	}
}

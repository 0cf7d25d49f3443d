using System;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.Doc
{
	/// <summary>
	/// The question a dry run of an import ends with (DocManager's file import): the protocol of what the import would
	/// meet is shown, and the user picks how the real import goes. For reports already in the register (duplicates):
	/// the old ones deleted and the files imported (ImpAutoDelAndImp), or the duplicates skipped (ImpSkipDup); for a
	/// classification that differs from the form's: imported all the same (ImpAutoDelAndImp). Cancel gives Nothing.
	/// </summary>
	public class FormSelectImpTypeDup : Form
	{
		private TypeImpDup _Selected = TypeImpDup.Nothing;

		private FormSelectImpTypeDup(string protocol, bool duplicates)
		{
			Text = ZvitInterface.Doc.DocEdit.ImportProtoCaption;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ClientSize = new System.Drawing.Size(560, 400);

			TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Text = protocol ?? string.Empty };
			text.SetBounds(8, 8, 544, 350);
			text.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(text);

			int right = 552;
			right = AddButton("Скасувати", TypeImpDup.Nothing, right);
			if (duplicates)
			{
				right = AddButton("Пропустити наявні", TypeImpDup.ImpSkipDup, right);
				AddButton("Замінити наявні", TypeImpDup.ImpAutoDelAndImp, right);
			}
			else
			{
				AddButton("Імпортувати", TypeImpDup.ImpAutoDelAndImp, right);
			}
		}

		private int AddButton(string caption, TypeImpDup result, int right)
		{
			Button button = new Button { Text = caption, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			button.SetBounds(right - 130, 366, 130, 25);
			button.Click += (sender, e) =>
			{
				_Selected = result;
				DialogResult = result == TypeImpDup.Nothing ? DialogResult.Cancel : DialogResult.OK;
			};
			Controls.Add(button);
			if (result == TypeImpDup.Nothing)
				CancelButton = button;
			return right - 138;
		}

		/// <summary>Shows the protocol and returns the way the import goes on; Nothing when the user cancels.</summary>
		public static TypeImpDup Run(string protocol, bool duplicates)
		{
			using (FormSelectImpTypeDup form = new FormSelectImpTypeDup(protocol, duplicates))
			{
				form.ShowDialog();
				return form._Selected;
			}
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface.Model;

namespace EvreTix.CorrespondenceJournal
{
	/// <summary>
	/// Adds a rule of the automatic acceptance: the partner (its EDRPOU and department; an empty EDRPOU stands for
	/// all partners, with its name and tax number) and the template of the documents accepted from it (its code,
	/// name and owner's EDRPOU). The rules' form reads the values after OK.
	/// </summary>
	public class AddRuleAccept : FormZBase
	{
		private readonly TextBox _Edrpou = new TextBox();
		private readonly TextBox _Dept = new TextBox();
		private readonly TextBox _PartnerName = new TextBox();
		private readonly TextBox _Inn = new TextBox();
		private readonly TextBox _CharCode = new TextBox();
		private readonly TextBox _TemplateName = new TextBox();
		private readonly TextBox _GlobalEdrpou = new TextBox();
		private readonly Button _Ok = new Button();

		public AddRuleAccept()
		{
			Text = "Правило автоприйняття";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(420, 290);
			int y = 12;
			AddField("ЄДРПОУ контрагента (порожнє - всі)", _Edrpou, ref y);
			AddField("Філія", _Dept, ref y);
			AddField("Назва контрагента", _PartnerName, ref y);
			AddField("ІПН", _Inn, ref y);
			AddField("Код шаблону документа", _CharCode, ref y);
			AddField("Назва шаблону", _TemplateName, ref y);
			AddField("ЄДРПОУ власника шаблону", _GlobalEdrpou, ref y);

			_Ok.Text = "OK";
			_Ok.DialogResult = DialogResult.OK;
			_Ok.Enabled = false;
			_Ok.SetBounds(232, y + 8, 85, 25);
			Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
			cancel.SetBounds(323, y + 8, 85, 25);
			Controls.Add(_Ok);
			Controls.Add(cancel);
			AcceptButton = _Ok;
			CancelButton = cancel;
			// A rule needs the template's code.
			_CharCode.TextChanged += delegate { _Ok.Enabled = _CharCode.Text.Trim().Length > 0; };
		}

		private void AddField(string caption, TextBox editor, ref int y)
		{
			Label label = new Label { Text = caption, AutoSize = false };
			label.SetBounds(12, y + 3, 200, 20);
			editor.SetBounds(212, y, 196, 22);
			Controls.Add(label);
			Controls.Add(editor);
			y += 30;
		}

		/// <summary>The partner of the rule.</summary>
		public Partner Partner
		{
			get
			{
				return new Partner
				{
					Edrpo = _Edrpou.Text.Trim(),
					Dept = _Dept.Text.Trim(),
					Name = _PartnerName.Text.Trim(),
					INN = _Inn.Text.Trim()
				};
			}
		}

		public string charCode
		{
			get { return _CharCode.Text.Trim(); }
		}

		public string TemplateName
		{
			get { return _TemplateName.Text.Trim(); }
		}

		public string GlobalEdrpou
		{
			get { return _GlobalEdrpou.Text.Trim(); }
		}
	}
}

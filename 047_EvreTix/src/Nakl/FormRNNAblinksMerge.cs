using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Nakl
{
	/// <summary>
	/// The consolidation of the invoices' register from the firm's branches (its ABLINKS children): the branches' last
	/// register portions of the same period and type are listed to tick, and the way they go in is chosen: in place of
	/// the last portion's rows (PostCur), added to the last portion (PostNewCur), or as a new portion (PostNew).
	/// </summary>
	public class FormRNNAblinksMerge : FormZBase
	{
		private readonly CheckedListBox _Cards = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
		private readonly RadioButton _PostCur = new RadioButton { Text = "Замінити рядки останньої порції", AutoSize = true };
		private readonly RadioButton _PostNewCur = new RadioButton { Text = "Додати до останньої порції", AutoSize = true };
		private readonly RadioButton _PostNew = new RadioButton { Text = "Створити нову порцію", AutoSize = true };
		private readonly List<long> _CardCodes = new List<long>();

		private FormRNNAblinksMerge(DateTime perDate, EPeriodType perType, NaklGalsaRixType rstType, ImpRNNType impType)
		{
			Text = "Консолідація реєстру з філій";
			StartPosition = FormStartPosition.CenterParent;
			var types = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.TopDown, AutoSize = true };
			types.Controls.Add(_PostCur);
			types.Controls.Add(_PostNewCur);
			types.Controls.Add(_PostNew);
			_PostNewCur.Checked = impType == ImpRNNType.PostNewCur;
			_PostNew.Checked = impType == ImpRNNType.PostNew;
			_PostCur.Checked = !_PostNewCur.Checked && !_PostNew.Checked;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(_Cards);
			Controls.Add(types);
			Controls.Add(buttons);
			ClientSize = new Size(480, 360);
			FillCards(perDate, perType, rstType);
		}

		/// <summary>The branches whose register of the period and type has a portion, one line each.</summary>
		private void FillCards(DateTime perDate, EPeriodType perType, NaklGalsaRixType rstType)
		{
			var nakl = ObjHelper.GetNakl;
			foreach (long org in ObjHelper.GetOrg.GetAllChildOrgCodes(Client.Globals.CurrentFirm)) {
				long card = nakl.GetCardcodeByPeriodAndNaklType_LastPortion(perDate, (int)perType, org, (long)rstType,
					Client.Globals.IsCurrFirmJur);
				if (card <= 0) {
					continue;
				}
				string name = org.ToString();
				var orgDs = ObjHelper.GetOrg.GetOrgByCode(org);
				if (orgDs != null && orgDs.ORG.Count > 0) {
					name = orgDs.ORG[0].EDRPOU + " " + orgDs.ORG[0].NAME;
				}
				_CardCodes.Add(card);
				_Cards.Items.Add(name, true);
			}
		}

		private ImpRNNType ChosenType
		{
			get { return _PostNew.Checked ? ImpRNNType.PostNew : _PostNewCur.Checked ? ImpRNNType.PostNewCur : ImpRNNType.PostCur; }
		}

		/// <summary>Asks for the branches' registers and the way they go in; false when cancelled or none is ticked.</summary>
		public static bool CallFormRNNAblinksMerge(DateTime perDate, EPeriodType perType, NaklGalsaRixType rstType,
			ref ImpRNNType impType, ref List<long> ablinkCards)
		{
			using (var form = new FormRNNAblinksMerge(perDate, perType, rstType, impType)) {
				if (form._CardCodes.Count == 0) {
					MsgBox.Show("Реєстрів філій за цей період немає", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if (form.ShowDialog() != DialogResult.OK || form._Cards.CheckedIndices.Count == 0) {
					return false;
				}
				impType = form.ChosenType;
				ablinkCards = new List<long>();
				foreach (int i in form._Cards.CheckedIndices) {
					ablinkCards.Add(form._CardCodes[i]);
				}
				return true;
			}
		}
	}
}

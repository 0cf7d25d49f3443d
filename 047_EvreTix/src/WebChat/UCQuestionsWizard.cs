/*
 * A three-page wizard: a category button fills the option set with that category's questions from
 * the array given to SetPopularQuestions, Next shows the checked question with its answer, and the
 * positive button sets the flag and closes the parent form. Afterwards callers read
 * GetAnswerPositive and GetQuestionId.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface.Controls;
using ZvitInterface;

namespace EvreTix.WebChat
{
	public partial class UCQuestionsWizard : UserControl
	{
		#region * Add functions *
		// * Add functions * //
		public bool GetAnswerPositive() => _AnswerPositive;

		/// <summary>
		/// Null until an answer page is shown; it then keeps the last question opened.
		/// </summary>
		public int? GetQuestionId() => _QuestionId;

		public void SetPopularQuestions(Popularquestion[] value) => _PopularQuestions = value;
		// * Add functions * //
		#endregion



		#region * Variables *
		// * Variables * //
		Popularquestion[] _PopularQuestions = null;
		bool _AnswerPositive = false;
		/// <summary>
		/// Cleared on each category click so the Invalidated handler sizes the option set once per
		/// fill.
		/// </summary>
		bool _Resized = false;
		int? _QuestionId = null;
		// * Variables * //
		#endregion



		#region * Event Handlers *
		// * Event Handlers * //
		public UCQuestionsWizard()
		{
			InitializeComponent();

			uosQuests.Invalidated += UosQuests_Invalidated;
		}

		private void ubCat_Click(object sender, EventArgs e)
		{
			if (_PopularQuestions is null || _PopularQuestions.Length < 1)
				return;

			_Resized = false;
			upQuests.VerticalScroll.Value = 0;
			// The category comes from the button's Tag, so ubCat4 (Tag "7") selects CategoryId 7.
			int category = Convert.ToInt32((sender as Infragistics.Win.Misc.UltraButton).Tag);
			uosQuests.Items.Clear();

			uosQuests.BeginUpdate();
			foreach (Popularquestion pq in _PopularQuestions)
			{
				if (pq.CategoryId == category)
				{
					labelCatName.Text = pq.CategoryName;
					uosQuests.Items.Add(pq.Id, pq.Question);
				}
			}
			uosQuests.EndUpdate();

			// A category with no matching questions stays on the category page.
			if (uosQuests.Items.Count < 1)
				return;

			uosQuests.MaxColumnWidth = uosQuests.Width;

			SetTab("quest");
		}

		private void UosQuests_Invalidated(object sender, InvalidateEventArgs e)
		{
			if (
				_Resized ||
				uosQuests.Items.Count < 1 ||
				(uosQuests.UIElement.ControlElement as Infragistics.Win.UIElement).ChildElements.Count < 1
			)
				return;

			Infragistics.Win.UIElement child = (uosQuests.UIElement.ControlElement as Infragistics.Win.UIElement).ChildElements[0];
			// Until layout gives one child element per item, the handler returns without setting
			// _Resized and waits for a later invalidation.
			if (child.ChildElements.Count != uosQuests.Items.Count)
				return;

			int height = 0;
			foreach (Infragistics.Win.UIElement item in child.ChildElements)
			{
				height += item.Rect.Height;
			}

			_Resized = true;
			// Items totalling 350 px in a 301 px panel give 351, so the panel scrolls; a 200 px
			// total gives 299, filling the panel.
			uosQuests.Height = (height > (upQuests.Height - 2)) ? (height + 1) : (upQuests.Height - 2);
			uosQuests.Focus();
		}

		private void SetTab(string tabName)
		{
			ultraTabControl1.ActiveTab = ultraTabControl1.Tabs[tabName];
			ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[tabName];
			if (Parent != null && Parent is FormWebChat)
				(Parent as FormWebChat).SetInputNullText("або поставте запитання безпосередньо фахівцю...");
		}

		private void ubHome_Click(object sender, EventArgs e)
		{
			SetTab("cat");
		}

		private void ubBacks3_Click(object sender, EventArgs e)
		{
			SetTab("quest");
		}

		private void ubNext2_Click(object sender, EventArgs e)
		{
			if (!(uosQuests.CheckedItem is null))
			{
				int questionId = Convert.ToInt32(uosQuests.CheckedItem.DataValue);

				foreach (Popularquestion pq in _PopularQuestions)
				{
					if (pq.Id == questionId)
					{
						_QuestionId = questionId;
						textBoxQuestText.Text = pq.Question;
						textBoxAnsver.Text = pq.Answer;

						SetTab("answer");
						break;
					}
				}
			}
		}

		private void ubPositive3_Click(object sender, EventArgs e)
		{
			// Set before Close so the caller can read it once the form closes.
			_AnswerPositive = true;
			((Form)Parent).Close();
		}
		// * Event Handlers * //
		#endregion

	}
}

/*
 * Tests the questions wizard of the support chat. Three popular questions in two categories are
 * handed to it, and the first category's button is clicked. The option set then lists only that
 * category's questions, and the label shows the category's name. The test then chooses a question
 * and presses next: the answer box shows that question's answer, and GetQuestionId returns its Id.
 */
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Xunit;
using ZvitInterface;
using EvreTix.WebChat;

namespace Tests.EvreTix
{
    /// <summary>
    /// The support chat's frequent questions, as the service hands them when the chat opens: a category lists its
    /// questions, the one chosen shows its answer, and the chat closes naming that question.
    /// </summary>
    public class WebChatQuestionsTests
    {
        [Fact]
        public void ACategoryListsItsQuestionsAndTheChosenOneShowsItsAnswer()
        {
            using (var form = new Form())
            using (var wizard = new UCQuestionsWizard())
            {
                form.Controls.Add(wizard);
                wizard.SetPopularQuestions(new[]
                {
                    new Popularquestion { Id = 5, CategoryId = 1, CategoryName = "Звітність", Question = "Як подати звіт?", Answer = "Відкрийте реєстр звітів." },
                    new Popularquestion { Id = 6, CategoryId = 2, CategoryName = "Сертифікати", Question = "Як продовжити сертифікат?", Answer = "Подайте запит." },
                    new Popularquestion { Id = 7, CategoryId = 1, CategoryName = "Звітність", Question = "Як отримати квитанцію?", Answer = "Отримайте пошту." }
                });
                form.Show();

                ((UltraButton)wizard.Controls.Find("ubCat1", true)[0]).PerformClick();
                var questions = (UltraOptionSet)wizard.Controls.Find("uosQuests", true)[0];
                // Two of the three questions have CategoryId 1 (Ids 5 and 7). The question of
                // category 2 is left out of the list.
                Assert.Equal(2, questions.Items.Count);
                Assert.Equal("Звітність", wizard.Controls.Find("labelCatName", true)[0].Text);

                // Index 1 is the second question of category 1 in the order it was handed in, Id
                // 7. Its answer and its Id are checked below.
                questions.CheckedIndex = 1;
                ((UltraButton)wizard.Controls.Find("ubNext2", true)[0]).PerformClick();
                Assert.Equal("Отримайте пошту.", wizard.Controls.Find("textBoxAnsver", true)[0].Text);
                Assert.Equal(7, wizard.GetQuestionId());
            }
        }
    }
}

/*
 * Checks that the script editor opened for type 1 shows a method's Postprg. Saving then writes the
 * edited text back to Postprg and sets Ischange to 1.
 */
using System.Reflection;
using PayGUI.PayTools.Methods;
using PayInterface.Envr;
using Xunit;

namespace Tests.PayGUI
{
    public class MethodVBScriptEditorTests
    {
        [Fact]
        public void AnEditedScriptOfAnAccrualMethodGoesBackIntoItsMethodAndMarksItChanged()
        {
            var method = new MethodItem(5, 3, "Оклад", 1, 1, "Result = 1", "", "Post = 1", 0);
            using (var editor = new MethodVBScriptEditor(method, 1))
            {
                var text = (ScintillaNet.Scintilla)typeof(MethodVBScriptEditor).GetField("VBScriptEditor", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                Assert.Equal("Post = 1", text.Text);
                text.Text = "Post = Salary * 2";
                // Text set from code is marked as an edit here, as typing would mark it.
                text.Modified = true;
                // The private save runs directly, before the editor is disposed.
                typeof(MethodVBScriptEditor).GetMethod("SaveDocument", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
            }

            // Type 1 is the script run after the calculation; the one run before it stays.
            Assert.Equal("Post = Salary * 2", method.Postprg);
            Assert.Equal("Result = 1", method.Prg);
            Assert.Equal(1, method.Ischange);
        }
    }
}

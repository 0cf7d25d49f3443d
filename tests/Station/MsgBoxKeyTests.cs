using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using Xunit;
using ZvitClientInterface;

namespace Tests.Station
{
    /// <summary>
    /// The station's message boxes (ZvitClientInterface.MsgBox, shown on the main window by its SafeMsgBox) and the keys
    /// typed while one is open.
    /// </summary>
    public class MsgBoxKeyTests
    {
        /// <summary>
        /// Нова організація → Керівник: a Latin letter typed into Прізвище shows "Необхідно ввести кириличні символи", and the
        /// user types on: the letter I reached Mono's box, which took it for the third button (Ignore) its OK box lacks, and
        /// the NullReferenceException ended the station.
        /// </summary>
        [Fact]
        public void TheLetterITypedIntoAnOkBoxLeavesItOpen()
        {
            using (global::Tests.EvreTix.OrgWizardTests.ServerObjects())
            using (var main = new FormMain())
            using (var timer = new Timer { Interval = 300 })
            {
                int ticks = 0;
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                        return;
                    if (ticks++ == 0)
                    {
                        // the letter as the keyboard gives it to the focused button: a WM_CHAR through the box's loop
                        Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
                        xplatUI.GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Single(m => m.Name == "PostMessage" && m.GetParameters()[0].ParameterType == typeof(IntPtr)).Invoke(null, new object[]
                            { (box.ActiveControl ?? box).Handle, Enum.ToObject(typeof(Control).Assembly.GetType("System.Windows.Forms.Msg"), 0x0102), (IntPtr)'i', IntPtr.Zero });
                    }
                    else
                        box.Close();
                };
                timer.Start();
                Exception thrown = Record.Exception(() => MsgBox.Show("Необхідно ввести кириличні символи", "MIVENO", MessageBoxButtons.OK, MessageBoxIcon.Hand));
                timer.Stop();
                Assert.Null(thrown);
                Assert.True(ticks > 1, "the box was not shown");
            }
        }
    }
}

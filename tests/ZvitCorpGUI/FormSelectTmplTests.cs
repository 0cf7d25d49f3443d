using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitCorpGUI.Consolidate;
using ZvitInterface;

namespace Tests.ZvitCorpGUI
{
    /// <summary>The choice of a consolidation: a saved template of the server, or one of the standard entries.</summary>
    public class FormSelectTmplTests
    {
        // Runs the dialog, choosing the grid row of the given index, and gives what Run returns and the rows' names.
        private static long Choose(int index, out string[] names)
        {
            string[] shown = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<FormSelectTmpl>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                var grid = (UltraGrid)typeof(FormSelectTmpl).GetField("ulgTmpls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                shown = grid.Rows.Select(r => (string)((DataRowView)r.ListObject)["NAME"]).ToArray();
                grid.ActiveRow = grid.Rows[index];
                ((SimpleButton)typeof(FormSelectTmpl).GetField("ubtnSelect", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
            };
            timer.Start();
            try
            {
                long code = FormSelectTmpl.Run();
                names = shown;
                return code;
            }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void SavedTemplatesFollowTheStandardEntriesAndAreChosenByTheirCode()
        {
            var templates = new DataTable();
            templates.Columns.Add("CODE", typeof(long));
            templates.Columns.Add("NAME", typeof(string));
            templates.Columns.Add("GROUPNAME", typeof(string));
            templates.Rows.Add(17L, "Квартальна", "Мої");

            using (new ServedObjects().Serve<IReps>("GetConsTmpl", args => templates))
            {
                string[] names;
                Assert.Equal(17L, Choose(3, out names));
                Assert.Equal(new[] { "Обрати форму", "За поточними формами", "Налаштувати новий запит", "Квартальна" }, names);

                // A standard entry gives its negative code, which the register tells from a template's.
                Assert.Equal((long)ConsTmplVirtual.ПобудуватиНовий, Choose(2, out names));
            }
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using PayGUI.PayTools.Import;
using Xunit;

namespace Tests.PayGUI
{
    /// <summary>
    /// Зарплата → Імпорт (mnuZrpImport), past the licence check, over the server's payroll objects (IPayImport as
    /// ifaces.config publishes it): the import opens the other program's database (a Firebird file, read by the
    /// FirebirdClientOld library beside the server, its tables mapped by config\ImportBZ.xml; no file of the repository
    /// provides either or such a database), so a file it cannot open is refused and nothing is listed.
    /// </summary>
    public class ImportsTests
    {
        private static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t && match(t)) return t;
                T inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void AFileTheServerCannotOpenIsRefusedAndNothingIsListed()
        {
            string file = Path.GetTempFileName();
            try
            {
                PayRegistersMenuTests.Opened<Imports>(920000477, Imports.Run, check: tab =>
                {
                    Find<TextBox>(tab, t => true).Text = file;
                    Find<Button>(tab, b => b.Text == "Відкрити").PerformClick();
                    Assert.Equal(0, Find<DataGridView>(tab, g => true).Rows.Count);
                    Assert.False(Find<Button>(tab, b => b.Text == "Імпорт").Enabled);
                }, expected: "Імпорт неможливий: не вдалося відкрити базу даних і опис таблиць імпорту.");
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

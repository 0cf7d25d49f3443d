using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PayInterface;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface.DBF;

namespace Tests.PayGUI
{
    /// <summary>
    /// Зарплата → Імпорт оплат в розрахункову відомість (mnuZrpImportVO): the dialog's templates kept for the next one (the
    /// import itself over the server's objects: PayRegistersMenuTests.TheImportedFilesSumOfTheFirmsAccountIsARecordOfTheKindOfPay),
    /// for a firm set up by the server's IZrpInit whose parameters the server's IPayEnvr gives, on the test database.
    /// </summary>
    public class ImportVOTests
    {
        // The firm's code, far above what the sequences hand out.
        private const long Firm = 920000842;

        internal sealed class Writer : DBFExportBase
        {
            public void Write(string dir, DataTable table)
            {
                ExportTable(dir, "PAY", null, table, new StringBuilder(), false, false);
            }
        }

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
        public void ClosingTheDialogKeepsItsTemplatesForTheNextOne()
        {
            string file = Path.Combine(Globals.GetSettingsLocalPath(), "ImpDBF.xml");
            File.Delete(file);
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM ZRPPARAMS WHERE FIRM = @firm", "firm", Firm);
            Assert.True(((IZrpInit)Activator.CreateInstance(Type.GetType("PayPublishedObjects.Server.ZrpInit, PayPublishedObjects", true), true)).InitFirm(Firm));
            var envr = new global::PayPublishedObjects.Envr.PayEnvr();
            long firm = Globals.CurrentFirm;
            Globals.CurrentFirm = Firm;
            try
            {
                using (new ServedObjects().Serve<IPayEnvr>("GetParams", a => envr.GetParams((long)a[0], (bool)a[1], (bool)a[2])))
                {
                    using (var form = new global::PayGUI.PayTools.ImportVO.ImportVO(null, 140))
                    {
                        form.Show();
                        Application.DoEvents();
                        Find<Button>(form, b => b.Text == "Додати").PerformClick();
                        // the added template is the chosen one: it can be changed, deleted, copied
                        Assert.True(Find<Button>(form, b => b.Text == "Змінити").Enabled);
                        Find<TextBox>(form, t => true).Text = "Банк";
                        form.Close();
                    }
                    using (var form = new global::PayGUI.PayTools.ImportVO.ImportVO(null, 0))
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal("Банк", Find<ComboBox>(form, c => true).Text);
                        Assert.Equal("140", Find<TextBox>(form, t => t.Text == "140")?.Text);
                    }
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                File.Delete(file);
            }
        }
    }
}

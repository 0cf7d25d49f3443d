using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PayInterface;
using PayInterface.Envr;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface.DBF;

namespace Tests.PayGUI
{
    /// <summary>
    /// Зарплата → Імпорт оплат в розрахункову відомість (mnuZrpImportVO): a template names the DBF's fields of the personal
    /// account's number and the sum; each row of a known account becomes a hand-entered record of the kind of pay in
    /// the chosen month, a row of an unknown account none.
    /// </summary>
    public class ImportVOTests
    {
        private sealed class Writer : DBFExportBase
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
        public void TheFilesSumsOfKnownAccountsBecomeRecordsOfTheKindOfPay()
        {
            string dir = Path.Combine(Path.GetTempPath(), "impdbf" + Guid.NewGuid().ToString("N"));
            var source = new DataTable();
            source.Columns.Add("TABN", typeof(string));
            source.Columns.Add("SUMA", typeof(decimal));
            source.Rows.Add("17", 1250.5m);
            source.Rows.Add("99", 300m);
            new Writer().Write(dir, source);

            var envr = new EnvrObjItem(7);
            envr._Vo = new VoList();
            envr._Vo.AddItem(140, 40, "ПР", "Премія", 12, VO_TYPE.CHARGE, 0, 0, 0, 0, 0, 0, 0, 0, 0, DateTime.MinValue, DateTime.MaxValue);
            envr._Params.CalcPeriod = new DateTime(2026, 11, 1);
            var accounts = new PayData.LicSchet.LICSCHETDataTable();
            var account = accounts.NewLICSCHETRow();
            account.CODE = 5001;
            account.NUM = "17 ";
            accounts.AddLICSCHETRow(account);
            var sums = new List<object[]>();

            using (new ServedObjects()
                .Serve<IPayEnvr>("GetEnvr", a => envr)
                .Serve<IPayEnvr>("GetParams", a => envr._Params)
                .Serve<IPayLicSchets>("GetLicSchets", a => accounts)
                .Serve<IPayVBApplication>("InsertSum", a => { sums.Add(a); return null; }))
            using (var form = new global::PayGUI.PayTools.ImportVO.ImportVO(null, 140))
            {
                form.Show();
                Application.DoEvents();
                Find<Button>(form, b => b.Text == "Додати").PerformClick();
                var boxes = new List<TextBox>();
                Find<TextBox>(form, t => { boxes.Add(t); return false; });
                boxes[2].Text = "TABN";                       // the field of the account's number
                boxes[3].Text = "SUMA";                       // the field of the sum
                boxes[6].Text = Path.Combine(dir, "PAY.DBF"); // the file
                Find<Button>(form, b => b.Text == "Виконати").PerformClick();
            }

            var sum = Assert.Single(sums);
            Assert.Equal(5001L, sum[0]);
            Assert.Equal((int)VO_TYPE.CHARGE, sum[1]);
            Assert.Equal(new DateTime(2026, 11, 1), sum[2]);
            Assert.Equal(140, sum[4]);
            Assert.Equal(1250.5, sum[8]);
            Assert.Equal(true, sum[9]);
            Assert.Equal(12, sum[13]);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ClosingTheDialogKeepsItsTemplatesForTheNextOne()
        {
            string file = Path.Combine(Globals.GetSettingsLocalPath(), "ImpDBF.xml");
            File.Delete(file);
            var envr = new EnvrObjItem(7);
            envr._Params.CalcPeriod = new DateTime(2026, 11, 1);
            try
            {
                using (new ServedObjects().Serve<IPayEnvr>("GetParams", a => envr._Params))
                {
                    using (var form = new global::PayGUI.PayTools.ImportVO.ImportVO(null, 140))
                    {
                        form.Show();
                        Application.DoEvents();
                        Find<Button>(form, b => b.Text == "Додати").PerformClick();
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
                File.Delete(file);
            }
        }
    }
}

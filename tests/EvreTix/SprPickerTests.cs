using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The reference-book picker (FormZvitSpr), as the cards call it to fill a field: the book named by its id is
    /// read from the server's IRefBook, the row of the code the field holds is current, and the row chosen is
    /// handed back to the caller as its fields by name.
    /// </summary>
    public class SprPickerTests
    {
        private const int BookId = 1012;
        private const long Firm = 7;

        private static ServedObjects Serve(List<object[]> asked)
        {
            return new ServedObjects()
                .Serve<IRefBook>("GetLibraryClassParam", a => new List<string>())
                .Serve<IRefBook>("GetSpr", a =>
                {
                    asked.Add(a);
                    var book = new DataTable("HBCITY");
                    book.Columns.Add("CODE", typeof(long));
                    book.Columns.Add("NUM", typeof(string));
                    book.Columns.Add("NAME", typeof(string));
                    book.Rows.Add(1L, "01", "Київ");
                    book.Rows.Add(2L, "02", "Львів");
                    book.Rows.Add(3L, "03", "Одеса");
                    return book;
                });
        }

        [Fact]
        public void TheBooksRowOfTheGivenCodeIsChosenAndHandedBack()
        {
            long firm = Globals.CurrentFirm;
            Globals.CurrentFirm = Firm;
            var asked = new List<object[]>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form picker = Application.OpenForms.OfType<FormZvitSpr>().FirstOrDefault();
                if (picker == null || !picker.Visible) return;
                timer.Stop();
                typeof(FormZvitSpr).GetMethod("ubtnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(picker, new object[] { null, EventArgs.Empty });
            };
            try
            {
                using (Serve(asked))
                {
                    timer.Start();
                    Dictionary<string, object> record = FormZvitSpr.GetRecord(BookId, 2L);

                    Assert.Equal("Львів", record["NAME"]);
                    Assert.Equal(2L, record["CODE"]);
                    Assert.Equal(BookId, asked.Single()[0]);
                    Assert.Equal(Firm, asked.Single()[2]);
                }
            }
            finally
            {
                timer.Dispose();
                Globals.CurrentFirm = firm;
            }
        }
    }
}

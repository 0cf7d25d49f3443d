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
    /// read from the server's IRefBook (RefBook over the PostgreSQL test database), the row of the code the field holds
    /// is current, and the row chosen is handed back to the caller as its fields by name.
    /// </summary>
    public class SprPickerTests
    {
        // The banks' book (config/ZVITSPR.XML's id 1) and its rows' codes, far above what the sequence hands out.
        private const int BookId = 1;
        private const long Firm = 7, Bank = 920000873;

        // The server's RefBook over the PostgreSQL test database, with three banks of the book.
        private static ServedObjects Serve(List<object[]> asked)
        {
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM HBBANK WHERE CODE BETWEEN @bank AND @bank + 2", "bank", Bank);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBBANK (CODE, NUM, NAME) VALUES (@bank, '01', 'Київ'), (@bank + 1, '02', 'Львів'), (@bank + 2, '03', 'Одеса')", "bank", Bank);
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            return new ServedObjects()
                .Serve<IRefBook>("GetLibraryClassParam", a => server.GetLibraryClassParam(a[0]))
                .Serve<IRefBook>("GetSpr", a =>
                {
                    asked.Add(a);
                    string name;
                    DataTable book = server.GetSpr(a[0], (System.Collections.ArrayList)a[1], (long)a[2], (bool)a[3], (bool)a[4], out name);
                    a[5] = name;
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
                    Dictionary<string, object> record = FormZvitSpr.GetRecord(BookId, Bank + 1);

                    Assert.Equal("Львів", record["NAME"]);
                    Assert.Equal(Bank + 1, Convert.ToInt64(record["CODE"]));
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

        /// <summary>
        /// A kind of identity document added to its book (hbdocs, as Загальні довідники adds a row: IRefBook.InsertRow over
        /// the shipped ZVITSPR.XML, the table numbering it) is what a person's card (PersonEdit) picks by the code it holds;
        /// the book was not described, so the picker opened empty and the row could not be added.
        /// </summary>
        [Fact]
        public void ADocumentKindAddedToItsBookIsPickedByItsCode()
        {
            System.Transactions.Transaction.Current = null;
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            DataTable added = server.GetSprTableSchema("hbdocs");
            DataRow row = added.NewRow();
            row["NAME"] = "Паспорт громадянина України";
            added.Rows.Add(row);
            long code = server.InsertRow("hbdocs", added, Firm);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form picker = Application.OpenForms.OfType<FormZvitSpr>().FirstOrDefault(f => f.Visible);
                if (picker == null) return;
                timer.Stop();
                typeof(FormZvitSpr).GetMethod("ubtnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { null, EventArgs.Empty });
                if (picker.Visible) picker.Close(); // an empty book: nothing to choose
            };
            try
            {
                using (Serve(new List<object[]>()).Serve<IRefBook>("GetZvitSprDescByName", a => server.GetZvitSprDescByName((string)a[0])))
                {
                    timer.Start();
                    Dictionary<string, object> record = FormZvitSpr.GetRecord("hbdocs", code);
                    Assert.Equal(code, Convert.ToInt64(record["CODE"]));
                    Assert.Equal("Паспорт громадянина України", record["NAME"]);
                }
            }
            finally
            {
                timer.Dispose();
                global::ZvData.DB.ExecuteNC("DELETE FROM HBDOCS WHERE CODE = @code", "code", code);
            }
        }
    }
}

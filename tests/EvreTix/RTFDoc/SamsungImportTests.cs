/*
 * Builds a throwaway folder tree holding order responses, shipping notices and empty folders for
 * the other kinds. It serves every IProgress call the import makes, and records each
 * IRTFs.Import_Custom call as a short string. The private static FormImportSamsung.Import then
 * runs by reflection while a WinForms timer waits for the modal protocol dialog, copies its text
 * and closes it. The test checks the recorded calls, the dialog text and which files moved.
 * Globals.Ctx, Globals.MainWindow and the folder tree are restored or removed in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.RTFDoc.CustomImport;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.CustomImport;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// Samsung's import of primary documents: a shipping notice goes to the server's import with the response of the
    /// order it names; a notice whose order has no response is named in the protocol; the files of the document that
    /// came in move to SuccessFiles, the other orders stay.
    /// </summary>
    public class SamsungImportTests
    {
        /// <summary>
        /// A plain property bag returned from GetProgressParam, so the import can read and write
        /// its progress without a server.
        /// </summary>
        private sealed class Progress : IProgressParam
        {
            public string Error { get; set; }
            public int ErrorCount { get; set; }
            public Guid Id { get; set; }
            public int ProgressCur { get; set; }
            public int ProgressMax { get; set; }
            public int Stage { get; set; }
            public bool StopProcess { get; set; }
            public ProgressState State { get; set; }
            public string TextCur { get; set; }
            public object ExtInfo { get; set; }
            public int DocumentsProcessed { get; set; }
            public int ItemsProcessed { get; set; }
        }

        /// <summary>
        /// Produces the smallest document the import reads, a root named after the kind with NUMBER
        /// 1 and ORDERNUMBER. For example, Ecom("DESADV", "300") yields
        /// &lt;DESADV&gt;&lt;NUMBER&gt;1&lt;/NUMBER&gt;&lt;ORDERNUMBER&gt;300&lt;/ORDERNUMBER&gt;&lt;/DESADV&gt;
        /// after the XML declaration.
        /// </summary>
        private static string Ecom(string kind, string order)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><" + kind + "><NUMBER>1</NUMBER><ORDERNUMBER>" + order + "</ORDERNUMBER></" + kind + ">";
        }

        [Fact]
        public void AShippingNoticeGoesToTheServerWithItsOrdersResponse()
        {
            // A GUID in the folder name keeps concurrent or leftover runs from sharing files.
            string root = Path.Combine(Path.GetTempPath(), "samsung-" + Guid.NewGuid().ToString("N"));
            string orders = Path.Combine(root, "orders"), invoices = Path.Combine(root, "invoices"), empty = Path.Combine(root, "empty");
            Directory.CreateDirectory(orders);
            Directory.CreateDirectory(invoices);
            Directory.CreateDirectory(empty);
            // The files pair up by order number. DESADV_1 names order 100, which ORDRSP_1 answers.
            // DESADV_3 names order 300, which has no response. ORDRSP_2 answers order 200, which
            // no notice names.
            File.WriteAllText(Path.Combine(orders, "ORDRSP_1.xml"), Ecom("ORDRSP", "100"));
            File.WriteAllText(Path.Combine(orders, "ORDRSP_2.xml"), Ecom("ORDRSP", "200"));
            File.WriteAllText(Path.Combine(invoices, "DESADV_1.xml"), Ecom("DESADV", "100"));
            File.WriteAllText(Path.Combine(invoices, "DESADV_3.xml"), Ecom("DESADV", "300"));
            var imported = new List<string>();
            string shown = null;
            Ctx previousCtx = Globals.Ctx;
            IMainWindow previousWindow = Globals.MainWindow;
            Globals.Ctx = new CtxDetached { IdUser = 3, FirmCode = 7 };
            // This main window answers every call with null.
            Globals.MainWindow = (IMainWindow)new Tests.ZvitShared.ServerCalls(typeof(IMainWindow), (name, args) => null).GetTransparentProxy();
            // The WinForms timer ticks on the UI thread's message loop. The modal dialog runs its
            // own loop, so the tick fires while the dialog is up.
            var closer = new Timer { Interval = 200 };
            closer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // The timer stops before closing the dialog, so a later tick cannot close another
                // form. The collected text covers the dialog's controls and their direct children
                // only.
                closer.Stop();
                shown = string.Join("\n", dialog.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).Select(c => c.Text));
                dialog.Close();
            };
            try
            {
                using (new ServedObjects()
                    .Serve<IProgress>("GetProgressParam", a => new Progress())
                    .Serve<IProgress>("DelProgressParam", a => null)
                    .Serve<IProgress>("CreateEmptyServerFileStream", a => Guid.NewGuid())
                    .Serve<IProgress>("WriteBufferToTempFile", a => null)
                    .Serve<IProgress>("SeekToBegin", a => null)
                    .Serve<IProgress>("DeleteTempFile", a => null)
                    .Serve<IRTFs>("Import_Custom", a =>
                    {
                        // Argument 2 is the import type and argument 3 the key/value parameters.
                        // Any value containing "ORDRSP", such as the whole order-response XML, is
                        // cut down to that marker so the recorded string stays short.
                        var parameters = (List<KeyValuePair<string, string>>)a[3];
                        imported.Add((CustomImportType)a[2] + " " + string.Join(";", parameters.Select(p => p.Key + "=" + (p.Value.Contains("ORDRSP") ? "ORDRSP" : p.Value))));
                        return "";
                    }))
                {
                    // Only the DESADV and ORDRSP folders hold files. The other three kinds point
                    // at the empty folder.
                    var parameters = new List<ImportFilesParameters>
                    {
                        new ImportFilesParameters { SearchKey = "DESADV", FolderPath = invoices },
                        new ImportFilesParameters { SearchKey = "ORDRSP", FolderPath = orders },
                        new ImportFilesParameters { SearchKey = "MATMAS", FolderPath = empty },
                        new ImportFilesParameters { SearchKey = "DEBMAS", FolderPath = empty },
                        new ImportFilesParameters { SearchKey = "INVOIC", FolderPath = empty },
                    };
                    // The names are sorted so the import sees the files in a fixed order on every
                    // run.
                    parameters[0].FileNames.AddRange(Directory.GetFiles(invoices, "*DESADV*.xml").OrderBy(f => f));
                    parameters[1].FileNames.AddRange(Directory.GetFiles(orders, "*ORDRSP*.xml").OrderBy(f => f));
                    // The timer starts before Import, because Import blocks while the dialog is
                    // shown.
                    closer.Start();

                    typeof(FormImportSamsung).GetMethod("Import", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { parameters });

                    // Only notice 100 reaches the server, as one SamsungOrder call carrying its
                    // order number and its response.
                    Assert.Equal(new[] { "SamsungOrder ORDERNUMBER=100;SamsungOrder=ORDRSP" }, imported);
                    Assert.Contains("не знайдено підтвердження замовлення № 300", shown);
                    // Only the matched pair moves to SuccessFiles. The unmatched notice and the
                    // unanswered response stay where they were.
                    Assert.True(File.Exists(Path.Combine(invoices, "SuccessFiles", "DESADV_1.xml")));
                    Assert.True(File.Exists(Path.Combine(orders, "SuccessFiles", "ORDRSP_1.xml")));
                    Assert.True(File.Exists(Path.Combine(orders, "ORDRSP_2.xml")));
                    Assert.True(File.Exists(Path.Combine(invoices, "DESADV_3.xml")));
                }
            }
            finally
            {
                closer.Dispose();
                Globals.Ctx = previousCtx;
                Globals.MainWindow = previousWindow;
                Directory.Delete(root, true);
            }
        }
    }
}

/*
 * Drives FormImportDorrevia.Import over two XML files in a fresh temporary folder. The server's
 * IProgress stream calls and IRTFs.Import_Custom are answered by stubs registered through
 * ServedObjects. The Import_Custom stub records each call's import type and the organisation taken
 * from its RTFDocCrtParam. It answers an empty string for the first file and a text with a message
 * for the second. The assertions then expect both files sent to the Velterel import for
 * organisation 7, a protocol that counts two processed and one imported and carries the message,
 * and only the first file moved into SuccessFiles. Globals.Ctx is swapped for the run and restored
 * in finally, where the folder is also deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EvreTix.RTFDoc.CustomImport;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.CustomImport;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// A customer's import of primary documents (Dorrevia's XML files): each file goes to a server stream and the
    /// server's import of that format, a file that came in moves to SuccessFiles, and the protocol counts them.
    /// </summary>
    public class CustomImportTests
    {
        /// <summary>
        /// A plain property bag, so Import has an IProgressParam to write into; the test never
        /// reads it back.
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

        [Fact]
        public void EachFileGoesToTheServersImportAndTheImportedAreCounted()
        {
            // The GUID keeps each run in its own folder; Directory.Delete with true in finally
            // also removes the SuccessFiles subfolder the import creates.
            string folder = Path.Combine(Path.GetTempPath(), "dorrevia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "act1.xml"), "<doc n=\"1\"/>");
            File.WriteAllText(Path.Combine(folder, "act2.xml"), "<doc n=\"2\"/>");
            var imported = new List<string>();
            Guid stream = Guid.NewGuid();
            Ctx previous = Globals.Ctx;
            // FirmCode 7 here is the organisation the Import_Custom stub sees in IDOrg, hence the
            // expected "Velterel 7".
            Globals.Ctx = new CtxDetached { IdUser = 3, FirmCode = 7 };
            try
            {
                using (new ServedObjects()
                    .Serve<IProgress>("CreateEmptyServerFileStream", a => stream)
                    .Serve<IProgress>("WriteBufferToTempFile", a => null)
                    .Serve<IProgress>("SeekToBegin", a => null)
                    .Serve<IProgress>("DeleteTempFile", a => null)
                    .Serve<IRTFs>("Import_Custom", a =>
                    {
                        imported.Add((CustomImportType)a[2] + " " + ((RTFDocCrtParam)a[1]).IDOrg);
                        // The first call gets an empty answer and is counted as imported. The
                        // second gets a text, and the protocol must contain that text.
                        return imported.Count == 1 ? "" : "1Невідомий формат";
                    }))
                {
                    var parameters = new List<ImportFilesParameters> { new ImportFilesParameters { FolderPath = folder } };
                    parameters[0].FileNames.AddRange(new[] { Path.Combine(folder, "act1.xml"), Path.Combine(folder, "act2.xml") });
                    var proto = new StringBuilder();

                    FormImportDorrevia.Import(parameters, proto, new Progress(), null);

                    Assert.Equal(new[] { "Velterel 7", "Velterel 7" }, imported);
                    Assert.StartsWith("Оброблено документів: 2, імпортовано документів: 1", proto.ToString());
                    Assert.Contains("Невідомий формат", proto.ToString());
                    // Only the file whose import returned empty is moved; the other stays where it
                    // was.
                    Assert.True(File.Exists(Path.Combine(folder, "SuccessFiles", "act1.xml")));
                    Assert.True(File.Exists(Path.Combine(folder, "act2.xml")));
                }
            }
            finally
            {
                Globals.Ctx = previous;
                Directory.Delete(folder, true);
            }
        }
    }
}

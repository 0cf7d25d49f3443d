/*
 * Registers the server-side types with the environment's provider, then opens the firm's document
 * in its view inside the main window, with two user calls served. It clicks the exportPDF tool
 * while a timer reads and closes each modal box, and checks that the only message is the licence
 * warning and that no folder was made. It then builds the view's PDF adapter by reflection over
 * the print form's data and points its ExportPath at a fresh temp folder. It calls PrintToPDF and
 * expects exactly one file there that starts with the PDF signature. The folder is deleted in
 * finally whether the asserts pass or not.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// A primary document open in its RTF view exported to PDF by the view's tool exportPDF (MAINMENU.XML): the licence
    /// stand-in refuses it; behind the check the export the tool then runs (DevExpressControlAdapter.PrintToPDF into
    /// the folder chosen) writes the document's PDF, over the server's Reps, RTFs and RTFTmpl on the PostgreSQL test
    /// database.
    /// </summary>
    public class PDExportPdfTests
    {
        /// <summary>
        /// Runs once, before the class is first used, so the provider maps IStartupConnect,
        /// IRTFTmpl and IRTFs to these classes before any window or server call looks them up.
        /// </summary>
        static PDExportPdfTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IRTFTmpl), typeof(RTFTmpl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IRTFs), typeof(RTFs).AssemblyQualifiedName, null, null, false);
        }

        [Fact]
        public void TheOpenDocumentIsExportedToAPdfFileOfItsName()
        {
            // The card code of a document made from the template; the rest of the test opens this
            // card.
            long card = PDOpenTests.DocumentOfTheTemplate();
            // A new GUID per run gives a folder that cannot exist yet, so the later
            // Directory.Exists check shows that the refused tool created nothing.
            string folder = Path.Combine(Path.GetTempPath(), "pdexport-" + Guid.NewGuid().ToString("N"));
            try
            {
                PDMenuTests.InMainWindow(served => served.Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0]))
                    .Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    // Opens the card with template code AKT931 of PDOpenTests.Firm; the next line
                    // requires the view to be the window's only tab.
                    PDRstUtils.OpenDocView(card, false, true, "AKT931", PDOpenTests.Firm, false, true);
                    var view = Assert.IsType<UCDoc>(Assert.Single(main.TabUserControls));

                    // the tool: refused by the licence stand-in, its message answered
                    var messages = new List<string>();
                    // The click below blocks inside the box's modal loop, and only a timer tick,
                    // which runs in that loop, can read the box and close it; it polls every 200
                    // ms.
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += delegate
                    {
                        Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (box == null)
                            return;
                        // The private msgbox_text field is read by reflection; a form without it
                        // is recorded by its type name, so an unexpected window still fails the
                        // single-message assert.
                        messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) ?? box.GetType().Name);
                        box.Close();
                    };
                    timer.Start();
                    // Disposing the timer in finally stops the polling even if the click throws,
                    // so later steps of the test are not touched by it.
                    try { main.GetMenuItemByName("exportPDF").PerformClick(); }
                    finally { timer.Dispose(); }
                    Assert.Equal(global::ZvitClientInterface.LicenseMessage.GetWarnMessage(), Assert.Single(messages));
                    Assert.False(Directory.Exists(folder));

                    // behind the check: the document of the view's print form into the folder chosen
                    var nav = (RTFDocNav)typeof(UCDoc).GetProperty("MainNav", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    // The adapter type is found by its full name in the view's assembly and
                    // created over the print form's data.
                    Type adapter = typeof(UCDoc).Assembly.GetType("EvreTix.RTFDoc.RTFView.ControlAdapter.DevExpressControlAdapter");
                    object export = Activator.CreateInstance(adapter, nav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData);
                    adapter.GetProperty("ExportPath").SetValue(export, folder);
                    adapter.GetProperty("CheckPDFPrint").SetValue(export, false);
                    // With CheckPDFPrint off, PrintToPDF is called with true, true, false and an
                    // empty string, and it must report success.
                    Assert.True((bool)adapter.GetMethod("PrintToPDF", new[] { typeof(bool), typeof(bool), typeof(bool), typeof(string) }).Invoke(export, new object[] { true, true, false, "" }));
                    // Exactly one PDF in the folder; its first four bytes, read as ASCII, must be
                    // the %PDF signature that opens every PDF file.
                    string pdf = Assert.Single(Directory.GetFiles(folder, "*.pdf"));
                    Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));
                    view.Dispose();
                });
            }
            finally
            {
                // Deletes recursively and only when the folder exists, so a failed export leaves
                // nothing to clean.
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}

/*
 * Fills an IFRS report's indicator from a statistics document through FormIFRSFillFromStat. The
 * test loads a document, sets its NUMBER field, and describes one statistics field in XML, with
 * its sign inverted, mapped to one report field. IReps serves that document for card code 22. A
 * WinForms timer finds the shown dialog and invokes its OK handler, so Run can return without a
 * user. The two returned dictionaries are keyed first by char code and then by field name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitInterface;
using Tests.MELVILIADocument;
using Tests.ZvitCorpGUI;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The IFRS report's indicators filled from a statistics document: a block of one indicator takes the statistics
    /// field's value (here with its sign turned), and OK hands it back under the report's char code with its description.
    /// </summary>
    [Collection("CurrentConfig")]
    public class FillFromStatTests
    {
        [Fact]
        public void AOneIndicatorBlockTakesTheStatisticsValueWithItsSignTurned()
        {
            MELVILIA.Document.RTFDocument statistics = RTFDocumentTests.LoadedDocument();
            // Set as text "17"; because the XML below asks for sign inversion, the expected result
            // is -17.
            statistics.SetTableField("MAIN", 0, "NUMBER", "17");
            var xml = new XmlDocument();
            // One sfield (NUMBER, signinversion 1) with one appendix F0100 holding field R010 is
            // the one-indicator block, so 17 should come back as values["F0100"]["R010"] = -17.
            xml.LoadXml("<fill><sfield name=\"NUMBER\" description=\"Рядок 17\" signinversion=\"1\">" +
                        "<appendix charcode=\"F0100\"><field name=\"R010\" description=\"Власний капітал\"/></appendix></sfield></fill>");
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<FormIFRSFillFromStat>().FirstOrDefault();
                // The dialog may not exist or be shown yet on an early tick; the 100 ms timer
                // simply tries again.
                if (dialog == null || !dialog.Visible) return;
                // Stopped before OK is invoked so that a later tick cannot press OK on the dialog
                // a second time.
                timer.Stop();
                typeof(FormIFRSFillFromStat).GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            try
            {
                Dictionary<string, Dictionary<string, double>> values;
                Dictionary<string, Dictionary<string, string>> captions;
                // Card code 22 on the served document matches the code handed to Run below.
                using (new ServedObjects().Serve<IReps>("OpenDocumentWithoutBlocking", a => new ZDocumentImplData(statistics) { FCardCode = 22 }))
                {
                    timer.Start();
                    values = FormIFRSFillFromStat.Run(22, xml.DocumentElement, out captions);
                }

                Assert.Equal(-17d, values["F0100"]["R010"]);
                Assert.Equal("Власний капітал", captions["F0100"]["R010"]);
            }
            finally
            {
                // Disposed in finally so that a failing assertion leaves no timer ticking into
                // later tests.
                timer.Dispose();
            }
        }
    }
}

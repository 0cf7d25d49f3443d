/*
 * Drives the agreements wizard through its sheets on a live WinForms message loop. One test steps
 * a certificate-options sheet by hand and checks that the code list it was handed is rewritten and
 * the info sheet shown. The other runs the wizard modally and lets a timer answer each sheet. The
 * first changes the static IsCurrFirmJur flag and restores it in finally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Xunit;
using ZvitClientInterface.Client;
using ZvitPlusGUI.galsarix.DogsWizard;

namespace Tests.ZvitPlusGUI
{
    /// <summary>The agreements wizard (FormSheetMain) and its sheets.</summary>
    public class DogsWizardTests
    {
        [Fact]
        public void AChangedRequisiteOfALegalPersonAsksForTheAgreementInPlaceOfTheEarlierCertificateForms()
        {
            bool jur = Globals.IsCurrFirmJur;
            Globals.IsCurrFirmJur = true;
            var codes = new List<long> { 7120, 7223 };
            try
            {
                using (var form = new FormSheetMain())
                {
                    // The sheet is given the codes list itself as its sink, so what it writes
                    // shows in codes afterwards.
                    var sheet = new AskCertifOptionsSheet();
                    ((ISheetDogsProvider)sheet).CreateSheetSink(codes, null);
                    sheet.Activate(form);
                    ((UltraCheckEditor)sheet.Controls.Find("chkEd1", true).Single()).Checked = true;

                    ((ISheetDogs)sheet).NextSheet();

                    // Both starting codes are replaced by the single code 7224.
                    Assert.Equal(new long[] { 7224 }, codes);
                    Assert.IsType<UCInfo>(form.Controls.OfType<ISheetDogs>().Single());
                }
            }
            finally { Globals.IsCurrFirmJur = jur; }
        }

        [Fact]
        public void TheThreeAgreementTicksAnnounceTheAgreementAlone()
        {
            string told = null;
            // A WinForms Timer ticks on the UI thread, so it fires while the modal Run pumps
            // messages and can click through each sheet.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<FormSheetMain>().FirstOrDefault();
                // Before the wizard form opens, form and sheet are null and the tick does nothing.
                var sheet = form?.Controls.OfType<ISheetDogs>().Single() as Control;
                if (sheet is UCInfo)
                {
                    // The info sheet's text is kept, and Cancel closes the wizard, which lets Run
                    // return.
                    told = sheet.Controls.Find("ultraLabel1", true).Single().Text;
                    ((DevExpress.XtraEditors.SimpleButton)form.Controls.Find("ultraBtCancel", true).Single()).PerformClick();
                    return;
                }
                if (sheet is AskCertifOptionsSheet)
                    foreach (string box in new[] { "chkEd1", "chkEd2", "chkEd3" })
                        ((UltraCheckEditor)sheet.Controls.Find(box, true).Single()).Checked = true;
                // the welcome and the "filed before" (yes) sheets are passed as they stand
                ((DevExpress.XtraEditors.SimpleButton)form?.Controls.Find("ultraBtNext", true).Single())?.PerformClick();
            };
            timer.Start();
            try
            {
                // What the menu item mnuDogsWizard runs once CanRunModule allows FirmReps.
                FormSheetMain.Run();
            }
            finally { timer.Dispose(); }

            Assert.Equal("По закінченню роботи майстра буде створено Договір „Про визнання електронних документів”", told);
        }
    }
}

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
                    var sheet = new AskCertifOptionsSheet();
                    ((ISheetDogsProvider)sheet).CreateSheetSink(codes, null);
                    sheet.Activate(form);
                    ((UltraCheckEditor)sheet.Controls.Find("chkEd1", true).Single()).Checked = true;

                    ((ISheetDogs)sheet).NextSheet();

                    Assert.Equal(new long[] { 7224 }, codes);
                    Assert.IsType<UCInfo>(form.Controls.OfType<ISheetDogs>().Single());
                }
            }
            finally { Globals.IsCurrFirmJur = jur; }
        }

        [Fact]
        public void TheThreeAgreementTicksAnnounceTheAgreementAlone()
        {
            var codes = new List<long>();
            using (var form = new FormSheetMain())
            {
                var sheet = new AskCertifOptionsSheet();
                ((ISheetDogsProvider)sheet).CreateSheetSink(codes, null);
                sheet.Activate(form);
                foreach (string box in new[] { "chkEd1", "chkEd2", "chkEd3" })
                    ((UltraCheckEditor)sheet.Controls.Find(box, true).Single()).Checked = true;

                ((ISheetDogs)sheet).NextSheet();

                var info = (Control)form.Controls.OfType<UCInfo>().Single();
                Assert.Equal("По закінченню роботи майстра буде створено Договір „Про визнання електронних документів”",
                    info.Controls.Find("ultraLabel1", true).Single().Text);
            }
        }
    }
}

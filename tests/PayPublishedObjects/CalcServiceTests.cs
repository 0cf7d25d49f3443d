using PayPublishedObjects.Calculation;
using Xunit;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// The calculation's simple rounding (CalcService.RoundEx with its stat flag) where the comma separates decimals.
    /// </summary>
    public class CalcServiceTests
    {
        /// <summary>A carry past two or more kept nines rolls into the integer part.</summary>
        [Fact]
        public void ACarryPastKeptNinesRollsIntoTheIntegerPart()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("uk-UA");
            try
            {
                Assert.Equal(2.0, CalcService.RoundEx(1.996, 2, false));
                Assert.Equal(-4.0, CalcService.RoundEx(-3.9995, 3, false));
                Assert.Equal(1.25, CalcService.RoundEx(1.245, 2, false));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>A value printed in exponent form falls back to the standard two-digit format.</summary>
        [Fact]
        public void AValuePrintedInExponentFormIsRoundedByTheFallback()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("uk-UA");
            try
            {
                Assert.Equal(1.5E+20, CalcService.RoundEx(1.5E+20, 2, false));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}

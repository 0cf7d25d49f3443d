/*
 * Checks that a rate parsed from an exchange feed's XML converts a sum while the thread's culture
 * writes decimals with a point, and then puts the previous culture back.
 */
using System;
using System.Globalization;
using System.Threading;
using PayInterface.Envr;
using Xunit;

namespace Tests.PayInterface
{
    public class ExchangeTests
    {
        [Fact]
        public void TheFeedsRateConvertsASumOnAMachineWhoseDecimalSeparatorIsAPoint()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                var rates = new Exchange(new DateTime(2026, 3, 2), "<exchange><currency><r030>840</r030><txt>US Dollar</txt>"
                    + "<rate>41.5</rate><cc>USD</cc><exchangedate>02.03.2026</exchangedate></currency></exchange>");

                // The expected 100 is 4150 divided by the feed's USD rate of 41.5, compared to six
                // decimal places.
                rates.Convert("USD", 4150, out double sum);
                Assert.Equal(100, sum, 6);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using EvreTix.Adm;
using Xunit;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The choice of a licence key among the keys of a firm (EvreTix.Adm.FormSelOrgLic, as the licence state's
    /// "receive" button opens it): the key offered first is the one with the most modules still paid for.
    /// </summary>
    public class SelOrgLicTests
    {
        private static LicItem Key(string key, DateTime end, params int[] daysLeftOfModules)
        {
            var item = new LicItem { Key = key, EndDate = end, Prices = new List<LicItem.PriceItem>() };
            foreach (int days in daysLeftOfModules)
                item.Prices.Add(new LicItem.PriceItem { Name = "M" + days, EndDate = DateTime.Today.AddDays(days) });
            return item;
        }

        [Fact]
        public void TheKeyWithMostModulesStillPaidForIsOfferedFirst()
        {
            var list = new LicList
            {
                Key("LATEST", DateTime.Today.AddYears(2), 400),
                Key("MOST", DateTime.Today.AddYears(1), 30, 60),
                Key("ENDED", DateTime.Today.AddYears(-1), -10, -20, -30),
            };
            using (var form = new FormSelOrgLic(list))
            {
                form.Show();
                Assert.Equal("MOST", form.Key);
                form.Close();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using PayGUI.PayEnv;
using PayGUI.PayTools.HandBook;

namespace PayGUI.PayLicSchet
{
    /// <summary>
    /// The choice of personal accounts for a payment document's new rows: the accounts of the month (TN, NAME) in the
    /// reference book window, the person's own account current; the chosen account's code, none when closed.
    /// </summary>
    public static class LicHB
    {
        public static List<long> PersonChoice(long code, DateTime period)
        {
            List<long> lics = new List<long>();
            string[] columns = { "TN", "NAME", "CODE" };
            DataTable tab = new DataView(Env.Instance().Unit.GetLicSchets(0, 0, period)).ToTable("TabLS", false, columns);
            tab.ExtendedProperties.Add("dtreadonly", 1);
            tab.Columns["TN"].ExtendedProperties.Add("readonly", 1);
            tab.Columns["NAME"].ExtendedProperties.Add("readonly", 1);
            tab.Columns["CODE"].ExtendedProperties.Add("invisible", 1);

            Dictionary<string, object> rec = HandBookEdit.GetRecord(tab, code, "Довідник співробітників", true, false);
            object value;
            if (rec.TryGetValue("CODE", out value) && value != DBNull.Value)
                lics.Add(Convert.ToInt64(value));
            return lics;
        }
    }
}

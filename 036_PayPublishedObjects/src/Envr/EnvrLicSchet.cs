/*
 * Recomputes and stores a personal account's seniority periods. Each method fetches the person's
 * seniority items from EnvrManager's person service for the row's IDORG environment and CODE,
 * works out new years, months and days per item, and writes them back through
 * IPayUnits.UpdSeniority with the item's Code and Dt_beg. UpdateSeniorityList measures from each
 * start date to the period's end, while the AddSeniorityDays overloads shift the stored values by
 * a month, a date-encoded span or a day count.
 */
using System;
using System.Collections.Generic;
using PayInterface;
using PayInterface.Units;
using MELVILIA.Config;

namespace PayPublishedObjects.Envr
{
    public class EnvrLicSchet
    {
        public static void UpdateSeniorityList(PayData.LicSchet.LICSCHETRow row, DateTime Dt_Rp)
        {
            // Dt_Rp plus one month less a day, e.g. a Dt_Rp of 1 May gives 31 May, the end of that
            // month when Dt_Rp is a first.
            DateTime dt_modern_rp = Dt_Rp.AddMonths(1).AddDays(-1);
            IPayEnvr pEnvr = (IPayEnvr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr));
            Dictionary<int, LicSeniorityItem> pers_seniority = EnvrManager.Instance()._PersonService.GetPersonSeniority(pEnvr.GetEnvr(row.IDORG), row.CODE);
            ZvitInterface.IRefBook pSprBook = (ZvitInterface.IRefBook)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook));
            try
            {
                // A missing IRefBook service updates nothing, and items with no record in ref book
                // 420 for this firm and code are skipped. An exception inside the loop ends it
                // silently, keeping the items already updated; GetPersonSeniority is outside the
                // try, so its exceptions propagate.
                if (pSprBook != null)
                {
                    foreach (KeyValuePair<int, LicSeniorityItem> item in pers_seniority)
                    {
                        if (pSprBook.GetRecordByFilter(420, "FIRM = " + row.IDORG.ToString() + " AND CODE = " + item.Key.ToString()).Count == 0)
                            continue;

                        // для уволившихся
                        if (row["DATEEND"] != DBNull.Value && row.DATEEND < dt_modern_rp)
                            dt_modern_rp = row.DATEEND;

                        DateTimeSpan span = DateTimeSpan.CompareDates(dt_modern_rp, item.Value.Dt_beg);
                        IPayUnits pUnits = (IPayUnits)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits));
                        pUnits.UpdSeniority(item.Value.Code, item.Value.Dt_beg, span.Years, span.Months, span.Days);
                    }
                }
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Moves each stored seniority by one month: forward when Dt_new is after Dt_Rp, backward
        /// otherwise, including when both are equal. Days are written back unchanged, and a row
        /// with a DATEEND returns at once.
        /// </summary>
        public static void AddSeniorityDays(PayData.LicSchet.LICSCHETRow row, DateTime Dt_Rp, DateTime Dt_new)
        {
            if (row["DATEEND"] != DBNull.Value && row["DATEEND"] != null)
                return;


            IPayEnvr pEnvr = (IPayEnvr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr));
            Dictionary<int, LicSeniorityItem> pers_seniority = EnvrManager.Instance()._PersonService.GetPersonSeniority(pEnvr.GetEnvr(row.IDORG), row.CODE);
            IPayUnits pUnits = (IPayUnits)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits));
            foreach (KeyValuePair<int, LicSeniorityItem> item in pers_seniority)
            {
                if (Dt_new > Dt_Rp)
                {
                    // Months counts up to 11 before rolling over into one more year.
                    if (item.Value.Months < 11)
                        item.Value.Months++;
                    else
                    {
                        item.Value.Months = 0;
                        item.Value.Years++;
                    }
                }
                else
                {
                    // Going back from 0 months yields 11 months and one year fewer.
                    if (item.Value.Months > 0)
                        item.Value.Months--;
                    else
                    {
                        // Starting from 0 years 0 months this yields -1 year 11 months; the years
                        // are not kept from going negative.
                        item.Value.Months = 11;
                        item.Value.Years--;
                    }
                }                
                
                pUnits.UpdSeniority(item.Value.Code, item.Value.Dt_beg, item.Value.Years, item.Value.Months, item.Value.Days);
            }
        }

        /// <summary>
        /// Stored years, months and days are encoded as an offset from DateTime.MinValue, e.g. 2
        /// years, 3 months, 10 days becomes 0003-04-11; the seniority offset is added on top and
        /// CompareDates against MinValue turns the sum back into parts. Dismissed rows are not
        /// skipped here.
        /// </summary>
        public static void AddSeniorityDays(PayData.LicSchet.LICSCHETRow row, DateTime seniority)
        {
            IPayEnvr pEnvr = (IPayEnvr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr));
            Dictionary<int, LicSeniorityItem> pers_seniority = EnvrManager.Instance()._PersonService.GetPersonSeniority(pEnvr.GetEnvr(row.IDORG), row.CODE);
            IPayUnits pUnits = (IPayUnits)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits));
            foreach (KeyValuePair<int, LicSeniorityItem> item in pers_seniority)
            {
                DateTime old_date = DateTime.MinValue;
                old_date = old_date.AddYears(item.Value.Years);
                old_date = old_date.AddMonths(item.Value.Months);
                old_date = old_date.AddDays(item.Value.Days);

                // `seniority` uses the same offset layout, so its year, month and day are added
                // less one each.
                DateTime new_date = old_date.AddYears(seniority.Year - 1);
                new_date = new_date.AddMonths(seniority.Month - 1);
                new_date = new_date.AddDays(seniority.Day - 1);

                DateTimeSpan span = DateTimeSpan.CompareDates(new_date, DateTime.MinValue);

                pUnits.UpdSeniority(item.Value.Code, item.Value.Dt_beg, span.Years, span.Months, span.Days);                
            }
        }

        /// <summary>
        /// Uses the same encoding but shifts by a plain day count, so month and year boundaries
        /// follow the calendar from year 1; a negative count reaching before MinValue makes AddDays
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public static void AddSeniorityDays(PayData.LicSchet.LICSCHETRow row, int days)
        {
            IPayEnvr pEnvr = (IPayEnvr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr));
            Dictionary<int, LicSeniorityItem> pers_seniority = EnvrManager.Instance()._PersonService.GetPersonSeniority(pEnvr.GetEnvr(row.IDORG), row.CODE);
            IPayUnits pUnits = (IPayUnits)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits));
            foreach (KeyValuePair<int, LicSeniorityItem> item in pers_seniority)
            {
                DateTime old_date = DateTime.MinValue;
                old_date = old_date.AddYears(item.Value.Years);
                old_date = old_date.AddMonths(item.Value.Months);
                old_date = old_date.AddDays(item.Value.Days);

                DateTime new_date = old_date.AddDays(days);

                DateTimeSpan span = DateTimeSpan.CompareDates(new_date, DateTime.MinValue);
                pUnits.UpdSeniority(item.Value.Code, item.Value.Dt_beg, span.Years, span.Months, span.Days);
            }
        }
    }
}

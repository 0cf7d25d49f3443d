/*
 * Caches, per serial, whether an email address passed the mail-domain check and the day that
 * status was set, so CheckMail calls the external check only when no status is stored or the
 * stored one is older than 21 days. The two maps are static, so every instance shares them.
 * InitLocalStorage loads them from user config and SaveLocalStorage writes them back. A caller
 * therefore loads first, then checks or adds, then saves, and no change persists until the save.
 */
using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using ZvitShared;

namespace EvreTix.Mail
{
    public class CheckBlockedEmail
    {
        public readonly string emailStorage = "globalEmailStatus";
        public readonly string emailDateStorage = "globalEmailStatusDate";

        /// <summary>
        /// Keyed by serial; holds "1" for a passing address and "0" otherwise, while cfgDate holds
        /// the dd.MM.yyyy day each status was set.
        /// </summary>
        static Dictionary<string, string> cfgStatus = new Dictionary<string, string>();
        static Dictionary<string, string> cfgDate = new Dictionary<string, string>();

        public void InitLocalStorage()
        {
            cfgStatus = UserConfig.GetConfig(emailStorage);
            cfgDate = UserConfig.GetConfig(emailDateStorage);
        }

        public void SaveLocalStorage()
        {
            UserConfig.SaveConfig(emailStorage, cfgStatus);
            UserConfig.SaveConfig(emailDateStorage, cfgDate);
        }

        /// <summary>
        /// Recording the same status again keeps the old date, so an unchanged status still expires
        /// 21 days after it was first stored.
        /// </summary>
        public void AddToLocalStorage(string serial, int status)
        {
            if (!cfgStatus.ContainsKey(serial) || (cfgStatus.ContainsKey(serial) && status.ToString() != cfgStatus[serial]))
            {
                cfgStatus[serial] = status.ToString();
                cfgDate[serial] = DateTime.Now.Date.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }            
        }

        public bool CheckMail(string serial, string email, out string nameMX)
        {
            bool isValid = true;
            bool needToCheck = true;

            nameMX = string.Empty;
            if (cfgStatus.ContainsKey(serial))
            {
                needToCheck = false;
                DateTime dt;
                // Dates are written and read back as dd.MM.yyyy with the invariant culture; if
                // parsing fails dt stays DateTime.MinValue, so the entry counts as
                // expired and is checked again.
                DateTime.TryParseExact(cfgDate[serial], "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt);
                isValid = cfgStatus[serial] == "1" ? true : false;
                // Example: a status set 22 days ago gives a span over 21 days, so the address is
                // checked again; at 20 days the cached value is returned and nameMX stays empty.
                if ((DateTime.Now - dt) > TimeSpan.FromDays(21))
                {
                    needToCheck = true;
                }
            }

            if (needToCheck)
            {
                // nameMX is filled only on this path; the outcome and today's date replace any
                // cached entry.
                isValid = ObjHelper.GetIMail.CheckDomainMailAddress(email, ref nameMX);
                if (isValid)
                {
                    cfgStatus[serial] = "1";
                }
                else
                {
                    cfgStatus[serial] = "0";
                }
                cfgDate[serial] = DateTime.Now.Date.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return isValid;
        }

    }
}

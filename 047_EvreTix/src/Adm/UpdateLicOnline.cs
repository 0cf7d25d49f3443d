/*
 * Refreshes the firm's program licence from the licence service on a worker thread when the demo
 * mode is on, the licence date is no longer valid, or a price item is close to expiry.
 * CheckLicOnline keeps one instance per firm (org id, EDRPOU, department), runs GetLicenseOnline
 * on a new thread and pumps the UI message loop until that thread ends. GetLicenseOnline fetches
 * the licence list, filters it and picks one key, either directly, through a selection dialog, or
 * by comparing prices and end dates. It then validates the key through IProtect, writes it into
 * the organisation record and asks the main window to refresh. The instance fields carry the
 * chosen list, item, key and result between these steps and the UI-thread callbacks.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using MELVILIA.Config;
using ZvitShared.Client;

namespace EvreTix.Adm
{
    using LicItem = ZvitInterface.ExeCryptor.LicItem;
    using Globals = ZvitClientInterface.Client.Globals;

    public class UpdateLicOnline
    {
        private static UpdateLicOnline _updaterLicOnline;
        private ZvitInterface.ExeCryptor.LicInfo _licInfo = new ZvitInterface.ExeCryptor.LicInfo();
        /// <summary>
        /// Result of the last validation; it is reset to false at the start of every lookup and
        /// stays false unless some branch validates a key.
        /// </summary>
        private bool _licValid;
        /// <summary>
        /// Key that will be validated and stored; it comes from the single licence, the dialog or
        /// the chosen item, and may be empty after a cancelled dialog.
        /// </summary>
        private string _key;
        private LicList _lics;
        /// <summary>
        /// Item picked by the multi-licence branch only; the single-licence branch never assigns
        /// it.
        /// </summary>
        private LicItem _lic;
        private string _Edrpou;
        private string _Dept;
        private long _IdOrg;

        private int daysBeforeExpired = 40; // дней до истекания действия лицензии, чтобы выдавалось оповещение

        private UpdateLicOnline(long idOrg, string edrpou, string dept)
        {
            _Edrpou = edrpou;
            _Dept = dept;
            _IdOrg = idOrg;
        }

        public static void CheckLicOnline(long idOrg, string edrpou, string dept)
        {
            try
            {
                // A new instance is built only when there is none yet or any of the three firm
                // values differs, so repeated checks for the same firm reuse the earlier fields.
                if (_updaterLicOnline == null || (!_updaterLicOnline._Edrpou.Equals(edrpou)) ||
                    (!_updaterLicOnline._Dept.Equals(dept) || _updaterLicOnline._IdOrg != idOrg))
                {
                    _updaterLicOnline = new UpdateLicOnline(idOrg, edrpou, dept);
                }
                Thread tread = new Thread(_updaterLicOnline.GetLicenseOnline);
                tread.Start();
                // Joining in 100 ms slices with DoEvents keeps the form responsive and lets the
                // worker's Control.Invoke calls run; a plain Join would block the UI thread that
                // those calls wait for.
                while (!tread.Join(100))
                    Application.DoEvents();
            }
            catch
            { }
        }

        public static void CheckLicOnline()
        {
            CheckLicOnline(Globals.CurrentFirm, Globals.CurrentFirmEDRPOU, Globals.CurrentFirmDept);
        }

        private void GetLicenseOnline()
        {
            // Example: with daysBeforeExpired at 40, a price expiring in 30 days satisfies Expiry
            // < now + 40 days, so this becomes false and the search below switches to price
            // matching.
            bool allprices_OK = true;
            if (!Globals.DemoMode && Globals.MainWindow.LicenseInfo != null && Globals.MainWindow.LicenseInfo.Prices != null)
                foreach (ZvitInterface.ExeCryptor.LicInfo.PriceItem price in Globals.MainWindow.LicenseInfo.Prices)
                    if (price.Expiry < DateTime.Now.AddDays(daysBeforeExpired))
                    {
                        allprices_OK = false;
                        break;
                    }
            // When none of these three conditions holds, the method ends here without contacting
            // the licence service.
            if (Globals.DemoMode || !Globals.MainWindow.LicDateValid || !allprices_OK) // дата истекла или есть хотя бы 1 прайс кончится за N(40) дней
            {
                _licValid = false;

                var licenses = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ILicences)) as ILicences;
                //to com
                try
                {
                    _lics = licenses.GetLicList(Globals.UserID, _Edrpou, _Dept, Globals.InteropMode == PrgInteropMode.Com,
                                false, "");
                }
                catch
                {
                    // A failing request is treated like an empty list, so the whole update is
                    // skipped.
                    _lics = null;
                }
                if (_lics != null && _lics.Count > 0)
                {
                    // Only a lone licence outside InZvit is used directly; a single licence while
                    // InZvit is true goes through the filtering branch below.
                    if (_lics.Count == 1 && !Globals.InZvit)
                    {
                        LicItem lic = _lics[0];
                        _key = lic.Key;
                        try
                        {
                            var protect = MELVILIAEnvironment.GetObject<IProtect>();
                            _licValid = protect.GetLicenseParams(_Edrpou, _Dept, _key,
                                Globals.InteropMode == PrgInteropMode.Com, ResourceLifeTimeManager.IsNetRealization,
                                out _licInfo);

                            // In the network realisation a failed check is repeated with identical
                            // arguments; if the repeat succeeds, the warning is shown on the UI
                            // thread and the result is accepted.
                            if (!_licValid && ResourceLifeTimeManager.IsNetRealization)
                            {
                                var licValid = protect.GetLicenseParams(_Edrpou, _Dept,
                                _key,
                                Globals.InteropMode == PrgInteropMode.Com, ResourceLifeTimeManager.IsNetRealization,
                                out _licInfo);
                                if (licValid)
                                {
                                    ((Form)Globals.MainWindow).Invoke(new ShowInfoMsgDelegate(this.ShowInfoMsg));
                                    _licValid = licValid;
                                }
                            }
                        }
                        catch
                        {
                            _licValid = false;
                        }
                    }
                    else // Если доступных лицензий больше 1
                    {
                        try
                        {
                            // The index advances only when nothing is removed, because RemoveAt
                            // shifts the next item into position i; for [Network, Standard,
                            // Network] this leaves the two network items.
                            for (int i = 0; i < _lics.Count;)
                            {
                                //Только сетевая версия, убираем стандартные со списка
                                if (ResourceLifeTimeManager.IsNetRealization && !_lics[i].PrgType.Equals(LicPrgType.Network)) // отбрасываем стандартные варианты лицензий
                                    _lics.RemoveAt(i);
                                else
                                    i++;
                            }
                            var protect = MELVILIAEnvironment.GetObject<IProtect>();

                            //to com
                            if ((Globals.InteropMode == PrgInteropMode.Com) && _lics.Count > 0)
                            {
                                // In Com mode the user chooses through the dialog; a cancel leaves
                                // _key empty, so nothing is validated and _licValid stays false.
                                ShowModalForm();
                                if (!string.IsNullOrEmpty(_key))
                                {
                                    _licValid = protect.GetLicenseParams(_Edrpou, _Dept, _key,
                                        Globals.InteropMode == PrgInteropMode.Com, ResourceLifeTimeManager.IsNetRealization,
                                        out _licInfo);
                                }
                            }
                            else
                            {
                                // This path also runs in Com mode when filtering emptied the list,
                                // and the filters below then leave it empty.
                                var hwKeys = protect.GetInstalledHWKeys();

                                //to com
                                if (hwKeys.Count == 0) // если аппаратного ключа нет удаляем если сама лицензия аппаратная
                                {
                                    // Without installed hardware keys, every licence having a
                                    // price with the Hardware or Hardware3 code is removed.
                                    for (int i = 0; i < _lics.Count;)
                                    {
                                        bool enabled = false;
                                        if (_lics[i].Prices != null && _lics[i].Prices.Count > 0)
                                        {
                                            foreach (var item in _lics[i].Prices)
                                            {
                                                if ((item.Code == (int)EStandardServices.Hardware) || (item.Code == (int)EStandardServices.Hardware3))
                                                {
                                                    enabled = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (enabled)
                                            _lics.RemoveAt(i);
                                        else
                                            i++;
                                    }
                                }
                                else
                                {
                                    // With hardware keys present, only licences whose RegKey is
                                    // among the installed keys are kept.
                                    for (int i = 0; i < _lics.Count;)
                                        if (!hwKeys.Contains(_lics[i].RegKey))
                                            _lics.RemoveAt(i);
                                        else
                                            i++;
                                }

                                _lic = null;
                                if (!allprices_OK) // ищем лицензию с прайсами, которые были выбраны при покупке программы
                                {
                                    foreach (LicItem lic in _lics)
                                    {
                                        // если число цен в лицензии в программе меньше - обвноляем невзирая на дату окончания или если число цен равно - но дата окончания лицензии меньше даты в программе
                                        bool expiryORnum = false; // если число цен в лицензии в программе меньше - обвноляем невзирая на дату окончания
                                        int numPricesMatch = 0; // если число цен попадает - смотрим дату окончания

                                        if (lic.Prices != null)
                                        {
                                            foreach (var licPriceItem in lic.Prices)
                                            {
                                                foreach (var priceItem in Globals.MainWindow.LicenseInfo.Prices)
                                                    if (priceItem.Num == licPriceItem.Code)
                                                    {
                                                        // Example: program prices expire in 10 and 90 days
                                                        // and a licence has the same two codes ending in 10
                                                        // and 400 days; both count as matches and the second
                                                        // one sets the flag, so the licence qualifies.
                                                        if (priceItem.Expiry <= licPriceItem.EndDate)
                                                            numPricesMatch++;
                                                        if (priceItem.Expiry < licPriceItem.EndDate)
                                                            expiryORnum = true;
                                                    }
                                            }
                                            // A licence qualifies only if every program price is
                                            // matched without a shorter date and at least one is
                                            // extended; among qualifying licences the latest
                                            // EndDate wins.
                                            if ((numPricesMatch == Globals.MainWindow.LicenseInfo.Prices.Count) && expiryORnum)
                                            {
                                                // во всех найденных лицензиях выбрать ту, где прайсы и дата окончания покрывают или больше цен и больше даты окончания, чем в программе            
                                                if (_lic == null)
                                                {
                                                    _lic = lic;
                                                }
                                                else if (lic.EndDate > _lic.EndDate)
                                                {
                                                    _lic = lic;
                                                }
                                            }
                                        }
                                    }

                                }
                                else // ищем лицензию с максимальным числом прайсов и максимальной датой окончания
                                {
                                    foreach (LicItem lic in _lics)
                                    {
                                        // Prefers more prices, then the later EndDate on a tie; a
                                        // licence with null Prices can only be picked as the first
                                        // item.
                                        if (_lic == null || (lic.Prices != null && (lic.Prices.Count > _lic.Prices.Count || lic.Prices.Count == _lic.Prices.Count && _lic.EndDate < lic.EndDate)))
                                            _lic = lic;
                                    }
                                }
                                if (_lic != null)
                                {
                                    _key = _lic.Key;
                                    // The chosen key is validated the same way as in the
                                    // single-licence branch; with no match the result is false.
                                    _licValid = protect.GetLicenseParams(_Edrpou, _Dept, _key,
                                        Globals.InteropMode == PrgInteropMode.Com, ResourceLifeTimeManager.IsNetRealization,
                                        out _licInfo);
                                }
                                else
                                    _licValid = false;
                            }
                        }
                        catch
                        {
                            _licValid = false;
                        }
                    }

                    // The organisation record is written only for a validated, non-empty key whose
                    // licence date is also valid.
                    if (_licValid && !string.IsNullOrEmpty(_key) && _licInfo.IsDateValid)
                    {
                        try
                        {
                            var org = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                            if (org != null)
                            {
                                OrgDS.ORGDataTable orgData = org.GetOrgInfo(_IdOrg, null);
                                OrgDS orgDs = new OrgDS();
                                if (orgData.Rows.Count > 0)
                                {
                                    OrgDS.ORGRow dr = orgDs.ORG.NewORGRow();
                                    // Columns are copied by name into a row of a fresh data set; a
                                    // column missing from the fetched table keeps its default
                                    // value.
                                    foreach (DataColumn col in dr.Table.Columns)
                                    {
                                        if (orgData.Columns.Contains(col.ColumnName))
                                            dr[col.ColumnName] = orgData.Rows[0][col.ColumnName];
                                    }
                                    orgDs.ORG.Rows.Add(dr);
                                    // AcceptChanges marks the copied values as original, so after
                                    // the KEY assignment the row reaches UpdateOrg as Modified,
                                    // with KEY as the only value set after that point.
                                    orgDs.ORG.AcceptChanges();
                                    dr.KEY = _key;
                                    org.UpdateOrg(orgDs);
                                }
                            }

                            // The banner flag is set only when the item picked in the
                            // multi-licence branch has a Discount of exactly 10.
                            if (_lic != null && _lic.Discount == 10)
                            {
                                Globals.NeedBanner10p = true;
                            }
                        }
                        catch
                        {
                            // A failure while saving the record or setting the flag turns the
                            // result to false, which also skips the window refresh.
                            _licValid = false;
                        }
                    }

                    if (_licValid)
                    {
                        try
                        {
                            var form = Globals.MainWindow as Form;
                            if (form != null)
                            {
                                // The refresh is marshalled to the main form's thread; this works
                                // because CheckLicOnline keeps pumping messages while the worker
                                // runs.
                                form.Invoke(new UpdateLicAndViewDelegate(UpdateLicAndView));
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread and reloads the window caption before redrawing the licence view;
        /// it does nothing when no main window exists.
        /// </summary>
        public void UpdateLicAndView()
        {
            if (Globals.MainWindow != null)
            {
                Globals.MainWindow.ReloadCurrentCaption();
                Globals.MainWindow.UpdateLicAndView(true);
            }
        }

        /// <summary>
        /// Opens the selection form on the filtered list; OK takes the form's key and any other
        /// result clears _key, which blocks validation.
        /// </summary>
        private void ShowModalForm()
        {
            var frm = new FormSelOrgLic(_lics);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _key = frm.Key;
            }
            else
                _key = string.Empty;
        }

        private delegate void ShowDialogSelectLicDelegate();

        private delegate void ShowInfoMsgDelegate();

        /// <summary>
        /// Shown only when the network realisation accepted a key on the repeated check, telling
        /// the user that the site holds an access code for the local version.
        /// </summary>
        private void ShowInfoMsg()
        {
            MsgBox.Show(
                "Увага! Встановлена мережева версія, на сайті присутній код доступу для локальної версії програмного забезпечення. Встановіть локальну версію програми або зверніться до відділу продажу за мережевим кодом доступу.",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private delegate void UpdateLicAndViewDelegate();
    }
}

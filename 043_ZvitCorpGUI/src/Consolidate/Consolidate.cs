using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitInterface;
using ZvitData;
using ZvitShared;
using MELVILIA.Config;

namespace ZvitCorpGUI.Consolidate
{
    /// <summary>
    /// Static entry points for running a consolidation; the last error is kept in a static field,
    /// so only one consolidation may run at a time.
    /// </summary>
    public class Consolidate
    {
        private static Exception _exception;

        /// <summary>
        /// Runs on the worker thread; any exception is parked in _exception for Exec to report on
        /// the UI thread, because an unhandled exception there would end the process.
        /// </summary>
        private static void ConsolidateThProc(object data)
        {
            try
            {
                ObjHelper.GetReps.Consolidate((ConsolidationProperty)data);
            }
            catch (Exception x)
            {
                _exception = x;
            }
        }

        //  Попереднє зєднання дерева звітів в область консолідації
        public static bool Exec(ConsolidationProperty cp)
        {
            bool rez = false;

            //  Перевірка ліцензії продукту
            if (MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanProcess(ZvitClientInterface.Client.Globals.CurrentFirm,
                    ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
                != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
            {
                ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return rez;
            }

            // A template is never run itself: a copy with a fresh Id, a name stamped with the
            // current time and Tmpl cleared is run instead, so the template stays reusable.
            if (cp.Tmpl)
            {
                ConsolidationProperty nCp = new ConsolidationProperty(cp);
                nCp.Id = Guid.NewGuid();
                nCp.Name = nCp.Name + " [" + DateTime.Now.ToString() + "]";
                nCp.Tmpl = false;
                return Exec(nCp);
            }

            //  Спроба задати період консолідації
            if ((cp.SrcConsPeriodType == ConsPeriodType.inputed) && !FormSelectPeriod.Run(cp))
            {
                return rez;
            }

            // A null period means the period was not set or the dialog was cancelled; the run
            // stops without a message.
            if (cp.PerDate == null)
            {
                return rez;
            }

            if (cp.PerType == null)
            {           
                return rez;
            }

            //  Випрбування задати базові форми консолідації
            if (cp.Forms == null || cp.Forms.Count < 1)
            {
                ZvitClientInterface.MsgBox.Show(Properties.Resources.NotSelectedForms, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return rez;
            }

            //  Випробування на присутність переліку організацій для формування звіту
            if (cp.consOrgLinkType == null) cp.consOrgLinkType = ConsOrgLinkType.empty;
            
            // A list or folderList type asks for organisations only when none are set yet.
            if ((cp.consOrgLinkType == ConsOrgLinkType.list || cp.consOrgLinkType == ConsOrgLinkType.folderList)
                && (cp.Orgs == null || cp.Orgs.Count < 1) )
            {
                if (cp.Orgs == null) cp.Orgs = new List<ConsolidationOrgs>();

                //Get list of orgs
                OrgDS ds = ObjHelper.GetOrg.GetFolderOrgsList(0);

                if (ds.OrgShortList.Columns.Contains("CODE"))
                {
                    ds.OrgShortList.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
                }

                ds.OrgShortList.ExtendedProperties.Add("dtreadonly", true);

                // The chosen rows replace any existing organisation list; each row must hold CODE,
                // EDRPOU and SHORTNAME, or the indexer throws.
                List <Dictionary<string, object>> result = ZvitCorpGUI.Org.FormOrgSpr.GetRecords(new List<string>() );

                ds.Dispose();
                cp.Orgs.Clear();

                foreach (var item in result)
                {
                    ConsolidationOrgs o = new ConsolidationOrgs();
                    o.Code = Convert.ToInt64(item["CODE"]);
                    o.EDRPOU = (item["EDRPOU"]).ToString();
                    o.ShortName = (item["SHORTNAME"]).ToString();
                    cp.Orgs.Add(o);
                }
            }
            
            //  Заповнення інформації для пакетної консолідації
            cp.IdOrg = Client.Globals.CurrentFirm;
            cp.IdUser = Client.Globals.UserID;
            cp.ConsDate = DateTime.Now;

            // The setup is saved before the run, so it is kept even if the consolidation fails.
            ObjHelper.GetReps.SaveConsProp(cp, Client.Globals.UserID);

            Stopwatch clock = new Stopwatch();
            clock.Start();  // starting point

            // ShowWait and HideWait are paired in finally, so the indicator is hidden even when
            // starting the thread throws.
            object wh = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                _exception = null;
                System.Threading.Thread forSaveRep = new System.Threading.Thread(ConsolidateThProc);
                // The worker gets the application culture so dates and numbers are formatted as on
                // the UI thread.
                forSaveRep.CurrentCulture = MELVILIAEnvironment.AppCulture;
                forSaveRep.CurrentUICulture = MELVILIAEnvironment.AppCulture;

                forSaveRep.Start(cp);
                // Joining in 200 ms slices and pumping messages keeps the window repainting;
                // re-entrant UI input can be handled during this loop.
                while (!forSaveRep.Join(200))     // Для обновления формы в процессе вычислений
                {
                    Application.DoEvents();
                }
            }
            catch (Exception x)
            {
                _exception = x;
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(wh);
            }

            clock.Stop();   // we're done

            // The elapsed time is shown only when InZvit is true.
            if (Client.Globals.InZvit == true)
                ZvitClientInterface.MsgBox.Show("Consolidate TimeSpan: " + clock.Elapsed.ToString(), MessageBoxIcon.Information);

            // The error is cleared after it is shown, so the next run starts without a stale
            // failure.
            if (_exception != null)
            {
                ZvitClientInterface.MsgBox.Show(_exception.Message, MessageBoxIcon.Error);
                _exception = null;
                return rez;
            }
            _exception = null;

            return true;
        }

        //  Консолідація по кодовому ідентифікатору опису результату консолідації
        public static bool Exec(long idConsProp)
        {
            //  Зчитати опис резулльтату консолідації з БД
            return Exec(ObjHelper.GetReps.GetConsProp(idConsProp));
        }

        /// <summary>
        /// Collects forms related to the chosen ones that are not chosen themselves. Example: forms
        /// 10 and 20 chosen, form 10 relates to 20 and 30: only 30 is added. Codes are checked
        /// against the chosen forms and those already added, so each code is added once.
        /// </summary>
        private static List<ConsolidationForms> GetFormCodesPacket(ConsolidationProperty cp)
        {
            List<ConsolidationForms> rez = new List<ConsolidationForms>();
            List<long> codes = new List<long>();

            // Заповнюю список кодів для перевірки не попадання циклі
            foreach (ConsolidationForms f in cp.Forms)
            {
                codes.Add(f.Code);
            }

            foreach (ConsolidationForms fs in cp.Forms)
            {
                long formCode = fs.Code;

                // Довідки що утворюються на підставі дея-х даних з форм.
                DataTable dt = ObjHelper.GetCorpGalsaRix.GetRelatedFormCodes(formCode);

                foreach (DataRow dr in dt.Rows)
                {
                    // Перевіряю на попадання в коди дітей вже додаванних батьків.
                    if (dr["FORMCODE"] != null && dr["FORMCODE"] != DBNull.Value &&
                        !codes.Contains(Convert.ToInt64((dr["FORMCODE"]))))
                    {
                        rez.Add(new ConsolidationForms()
                        {
                            Code = Convert.ToInt64(dr["FORMCODE"]),
                            CharCode = (dr["CHARCODE"]) != DBNull.Value ? Convert.ToString(dr["CHARCODE"]) : string.Empty,
                            Name = (dr["NAME"]) != DBNull.Value ? Convert.ToString(dr["NAME"]) : string.Empty
                        });
                        codes.Add(Convert.ToInt64(dr["FORMCODE"]));
                    }
                }
            }

            return rez;
        }
    }
}

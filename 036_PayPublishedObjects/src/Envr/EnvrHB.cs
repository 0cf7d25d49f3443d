/*
 * Loads payroll reference tables into in-memory caches. The constructor fills a private
 * HBGlobalList from tables read with no firm filter, and InitSpr refills a given firm's
 * HandBookList and postings through EnvrManager. Each table arrives as a DataTable whose rows are
 * parsed into typed values, with DBNull read as DateTime.MinValue, 0, 0.0 or an empty string, and
 * passed to the cache's AddItem-style methods. Global reads go through GetHBGlobal, which swallows
 * any exception. The Clear methods empty each cache; InitSprGlobal does not clear before adding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MELVILIA.Config;
using PayInterface;
using PayData;
using PayInterface.Units;
using PayInterface.Envr;
using ZvitInterface;

namespace PayPublishedObjects.Envr
{
    [Serializable]
    public class EnvrHB
    {
        HBGlobalList _hbGlobal; // кеш довідників з глобального середовища

        public HBGlobalList _HBGlobal
        {
            get { return _hbGlobal; }
            private set { _hbGlobal = value; }
        }

        /// <summary>
        /// A new instance is filled at once, so _HBGlobal holds loaded values right after
        /// construction; a parse exception from a row escapes the constructor, because only
        /// GetHBGlobal catches.
        /// </summary>
        public EnvrHB()
        {
            _hbGlobal = new HBGlobalList();
            // инициализация кеша данных из глобального справочника
            InitSprGlobal();
        }

        public void InitSprGlobal()
        {
            // Maps each SPRGLB_NUM key to the table it is read from; MINSLR and MINTS both name
            // ZRPHBMINSLR, so that table is read twice and only the column taken differs.
            // Dictionary.Add throws on a repeated key.
            Dictionary<SPRGLB_NUM, string> fl = new Dictionary<SPRGLB_NUM, string>();
            // максимальный фонд оплаты труда
            fl.Add(SPRGLB_NUM.MAXFOT, "ZRPHBMAXFOT");
            // минимальная такса
            fl.Add(SPRGLB_NUM.MINSLR, "ZRPHBMINSLR");
            // ограничение по оложению ЄСВ
            fl.Add(SPRGLB_NUM.MAXSLR, "ZRPHBMINTAX");
            // мимимальная тариф.ставка
            fl.Add(SPRGLB_NUM.MINTS, "ZRPHBMINSLR");
            // минимальная зарплата
            fl.Add(SPRGLB_NUM.MINZP, "ZRPHBMINWAGE");
            // ограничение по облику на прибыль предприятий
            fl.Add(SPRGLB_NUM.OBLPP, "ZRPHBPERCPRIV");

            foreach (KeyValuePair<SPRGLB_NUM, string> item in fl)
            {

                // A null table skips only this key; after an exception GetHBGlobal returns an
                // empty DataTable with no columns, which the column test below also skips.
                DataTable dt = GetHBGlobal(item.Value, 0, 0);
                if (dt == null)
                    continue;

                // The value column is RSUM if present, otherwise RPERCENT; a table with neither
                // adds nothing for this key.
                string isRSUM;
                if (dt.Columns.Contains("RSUM"))
                    isRSUM = "RSUM";
                else if (dt.Columns.Contains("RPERCENT"))
                    isRSUM = "RPERCENT";
                else
                    continue;

                // MINTS always reads RSUM_H, but only after the RSUM/RPERCENT test has passed, so
                // the table must still have one of those columns and RSUM_H must exist or the row
                // indexer throws.
                if (item.Key == SPRGLB_NUM.MINTS)
                    isRSUM = "RSUM_H";

                foreach (DataRow row in dt.Rows)
                {
                    // The cell's ToString text is parsed with the current culture, so dates and
                    // numbers must be in that culture's format.
                    DateTime dt_p = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                    Double r_p = row[isRSUM] == DBNull.Value ? 0.0 : Double.Parse(row[isRSUM].ToString());
                    _hbGlobal.AddItem(item.Key, dt_p, r_p);
                }
            }
                        
            // коэф. на сумму страхового сбора за заключение трудового договора 
            IZrpInit pInreit = (IZrpInit)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit));
            // CODE and FIRM rates use the four-argument AddItem overload; a null table skips just
            // this block and loading goes on.
            DataTable dtRatesEV = GetHBGlobal("ZRPHBINCTAXRATE", 0, 0);
            if (dtRatesEV != null)
            {
                foreach (DataRow row in dtRatesEV.Rows)
                {
                    int code = row["CODE"] == DBNull.Value ? 0 : int.Parse(row["CODE"].ToString());
                    int firm = row["FIRM"] == DBNull.Value ? 0 : int.Parse(row["FIRM"].ToString());
                    DateTime dt_p = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                    Double r_p = row["RSUM"] == DBNull.Value ? 0.0 : Double.Parse(row["RSUM"].ToString());
                    _hbGlobal.AddItem(code, firm, dt_p, r_p);
                }
            }

            // скидки ЄСВ по ТК
            DataTable dtPriv = GetHBGlobal("ZRPHBINDPRICES", 0, 0);
            // From here on a null table returns from the method, so a null ZRPHBINDPRICES also
            // leaves ZRPHBFOPRIV unloaded.
            if (dtPriv == null)
                return;

            foreach (DataRow row in dtPriv.Rows)
            {
                DateTime dt_p = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                double r_p = row["RPERCENT"] == DBNull.Value ? 0.0 : Double.Parse(row["RPERCENT"].ToString());
                Int16 clc = row["CLC_BASE"] == DBNull.Value ? (Int16)0 : Int16.Parse(row["CLC_BASE"].ToString());
                _hbGlobal.AddItem(dt_p, r_p, clc);
            }

            // показатели условий труда
            DataTable dtFo = GetHBGlobal("ZRPHBFOPRIV", 0, 0);
            if (dtFo == null)
                return;

            foreach (DataRow row in dtFo.Rows)
            {
                int code = row["CODE"] == DBNull.Value ? 0 : int.Parse(row["CODE"].ToString());
                int priorityNum = row["NUM"] == DBNull.Value ? 0 : int.Parse(row["NUM"].ToString());
                string name_p = row["NAME"] == DBNull.Value ? string.Empty : row["NAME"].ToString();
                DateTime dt_p = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                Double r_p = row["RKOEF"] == DBNull.Value ? 0.0 : Double.Parse(row["RKOEF"].ToString());
                double taxDecr = row["TAXDECR"] == DBNull.Value ? 0.0 : double.Parse(row["TAXDECR"].ToString());
                Int16 isCancelSocPriv = row["ISCANCELSOCPRIV"] == DBNull.Value ? (Int16)0 : Int16.Parse(row["ISCANCELSOCPRIV"].ToString());
                _hbGlobal.AddItem(code, dt_p, priorityNum, name_p, r_p, taxDecr, isCancelSocPriv);
            }
        }

        /// <summary>
        /// Rebuilds the caches of the environment EnvrManager returns for firm: its HandBookList is
        /// cleared and refilled in a fixed order, then its postings are replaced. A null
        /// ZRPHBUSEDOX, ZRPHBCHEV or ZRPHBEVZCORR returns early, leaving the later tables and the
        /// postings not reloaded while the cleared handbook keeps only what was added so far.
        /// </summary>
        public void InitSpr(long firm)
        {
            Dictionary<SPR_NUM, string> hblist = new Dictionary<SPR_NUM, string>();
            // ставки для кодов по СПИВ
            hblist.Add(SPR_NUM.CHEMPLOYM, "ZRPHBCHEMPLOY");
            // ставки для кодов по СПИВ
            hblist.Add(SPR_NUM.CHEVFATALITY, "ZRPHBCHFATALITY");
            // ставки для кодов по СПИВ
            hblist.Add(SPR_NUM.CHPACK, "ZRPHBCHPENS");
            // ставки для кодов по СПИВ
            hblist.Add(SPR_NUM.CHSOCINS, "ZRPHBCHSOCINS");

            // справочники из глобального уровня
            HandBookList hotspr = EnvrManager.Instance().GetEnvr(firm)._HotSpr;            
            hotspr.ClearHB();

            // список ОХ в использовании
            DataTable dt = EnvrManager.Instance()._EnvrService.GetHBByCode("ZRPHBUSEDOX", firm, 0);
            if (dt == null)
                return;

            foreach (DataRow row in dt.Rows)
            {
                // NUM and DT_BEG have no DBNull fallback: a null cell gives empty text, which
                // int.Parse and DateTime.Parse reject with a FormatException.
                int num_p = int.Parse(row["NUM"].ToString());
                string name_p = row["NAME"] == DBNull.Value ? string.Empty : row["NAME"].ToString();
                DateTime dt_p = DateTime.Parse(row["DT_BEG"].ToString());
                hotspr.SetUseDox(dt_p, num_p, name_p);
            }

            // ставки для кодов по СПИВ
            dt = EnvrManager.Instance()._EnvrService.GetHBByCode("ZRPHBCHEV", firm, 0);
            if (dt == null)
                return;

            foreach (DataRow row in dt.Rows)
            {
                int code = row["CODE"] == DBNull.Value ? 0 : int.Parse(row["CODE"].ToString());
                int num_p = int.Parse(row["NUM"].ToString());
                string name_p = row["NAME"] == DBNull.Value ? string.Empty : row["NAME"].ToString();
                DateTime dt_p = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                Double rpent1_p = row["RKOEFNAR"] == DBNull.Value ? 0.0 : Double.Parse(row["RKOEFNAR"].ToString());
                Double rpent2_p = row["RKOEFUTR"] == DBNull.Value ? 0.0 : Double.Parse(row["RKOEFUTR"].ToString());

                hotspr.AddChev(code, dt_p, num_p, name_p, rpent1_p, rpent2_p);
            }

            // Unlike the tables around it, a null result here skips only that one table.
            foreach (KeyValuePair<SPR_NUM, string> item in hblist)
            {                
                dt = EnvrManager.Instance()._EnvrService.GetHBByCode(item.Value, firm, 0);
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        DateTime dt_p = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                        Double r_p = row["RSUM"] == DBNull.Value ? 0.0 : Double.Parse(row["RSUM"].ToString());
                        hotspr.AddItem(item.Key, dt_p, r_p);
                    }                    
                }
            }

            // Процентные ставки для расчета страхового сбора за заключение трудового договора
            dt = EnvrManager.Instance()._EnvrService.GetHBByCode("ZRPHBEVZCORR", firm, 0);
            if (dt == null)
                return;

            foreach (DataRow row in dt.Rows)
            {
                DateTime dt_p = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                // Start dates are truncated to the first of their month, e.g. a DT_BEG of 17 March
                // becomes 1 March of the same year.
                dt_p = new DateTime(dt_p.Year, dt_p.Month, 1);
                Double r_p = row["RSUM"] == DBNull.Value ? 0.0 : Double.Parse(row["RSUM"].ToString());
                hotspr.CorrEV(dt_p, r_p);
            }

            // проводки для отчета Оборотная ведомость
            EnvrManager.Instance().GetEnvr(firm)._Postings.TabPosting.Clear();
            EnvrManager.Instance().GetEnvr(firm)._Postings = EnvrManager.Instance()._EnvrService.LoadPostings(firm);
        }

        public void ClearSprGlobal()
        {
            _HBGlobal.ClearHBGlobal();
        }

        public void ClearSpr(long firm)
        {
            EnvrManager.Instance().GetEnvr(firm)._HotSpr.ClearHB();
        }

        /// <summary>
        /// Adds FIRM and CODE filters only when the arguments are positive; every caller here
        /// passes 0 for both. On any exception the empty DataTable created first is returned, so
        /// callers see null only when GetHB itself returns null.
        /// </summary>
        DataTable GetHBGlobal(string table, long firm, int code)
        {
            DataTable dt = new DataTable();
            try
            {
                Dictionary<string, string> fl = new Dictionary<string, string>();

                if (firm > 0)
                    fl.Add("FIRM", firm.ToString());

                if (code > 0)
                    fl.Add("CODE", code.ToString());
                
                IZrpInit pInreit = (IZrpInit)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit));

                dt = pInreit.GetHB(table, new List<string>(), fl);
            }
            catch
            {
            }
            return dt;
        }
    }
}

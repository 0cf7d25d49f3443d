/*
 * Builds a payroll register table for a firm and period and adds, updates or deletes personal
 * accounts through service interfaces resolved from the current environment provider. The
 * constructor with firm and period runs Init, which makes sure the firm is set up and loads its
 * environment into _Envr; when that fails _Envr stays null and the public methods return an empty
 * table, 0 or nothing. For the register, GetCalculation fetches personal accounts through
 * GetLicSchets, shapes the output columns with CreateScheme, then copies each account's fields and
 * sums its calculation amounts into one column per charge kind. AddPerson and UpdPerson build the
 * full name and fill account rows before handing them to the account service.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MELVILIA.Config;

using PayInterface;
using PayInterface.Units;
using PayInterface.Envr;
using PayData;
using static PayData.Calculate;
using static PayData.LicSchet;
using static PayData.Graphic;

using ZvitData;
using ZvitInterface;

using PayPublishedObjects.Envr;

namespace PayPublishedObjects.Web
{
    public class PayWebEdit
    {
        /// <summary>
        /// Prefix for the per-charge sum columns: the charge code is appended, so code 7 gives
        /// column "$CALC7".
        /// </summary>
        private const string VO_PREF = "$CALC";
        /// <summary>
        /// Offset between system and plain charge numbers used by VoSysToNum and VoNumToSys.
        /// </summary>
        private const int VOS_MINUS = 1000;

        private DateTime _Period;
        private long _Firm;
        /// <summary>
        /// Firm environment loaded by Init; null means initialisation failed or the parameterless
        /// constructor was used, and every method that checks it then does nothing.
        /// </summary>
        private EnvrObjItem _Envr;

        #region Public

        public PayWebEdit()
        {
        }

        public PayWebEdit(long firm, DateTime period)
        {
            _Period = period;
            _Firm = firm;
            // The bool result of Init is not kept; success is visible only through _Envr being
            // non-null.
            Init();
        }

        #endregion Public

        #region Reestr

        /// <summary>
        /// If the firm does not exist yet it is initialised first; if that fails, or the firm has
        /// no parameters, it returns false before _Envr is assigned.
        /// </summary>
        private bool Init()
        {
            IZrpInit IZrp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;

            if (!IZrp.ExistFirm(_Firm))
            {
                if (!IZrp.InitFirm(_Firm))
                {
                    return false;
                }
            }

            IPayEnvr IEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            if (IEnvr.GetParams(_Firm, false, false) == null)
            {
                return false;
            }

            _Envr = EnvrManager.Instance().GetEnvr(_Firm);

            return true;
        }

        /// <summary>
        /// Department 0 means all departments; the result holds one table named "PayReestr".
        /// </summary>
        public DataSet GetReestr(long idpers, DateTime dt_rp)
        {
            return new DataSet() { Tables = { GetCalculation(0, idpers, dt_rp) } };
        }

        #region Person

        /// <summary>
        /// Calculation rows are fetched once for the whole firm and period, then matched to each
        /// personal account by CODE. Accounts are kept when idpers is 0 or equals their CODE, when
        /// depart is 0 or equals their department (a null department counts as 0), and when both TN
        /// and LASTNAME are present. Any exception while building one row drops only that row; an
        /// exception elsewhere returns what has been built so far.
        /// </summary>
        private DataTable GetCalculation(int depart, long idpers, DateTime dt_rp)
        {
            int vo_num;
            long v;
            string ff;
            double sum;

            DataRow row_ = null;
            DataTable Tab = new DataTable();

            if (_Envr == null)
            {
                return Tab;
            }

            try
            {
                VoList lVo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).
                    GetEnvr(_Firm)._Vo;

                RESTDataTable resRow;
                LICSCHETDataTable tabLicSchet = new LICSCHETDataTable();

                resRow = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReestr)) as IPayReestr).
                    GetCalculation(_Firm, 0, 0, dt_rp);

                tabLicSchet = GetLicSchets(depart, idpers, dt_rp);

                // Columns must exist before the copy loop, because only account columns already
                // present in Tab are copied.
                CreateScheme(tabLicSchet, Tab);

                foreach (LICSCHETRow row_ls in tabLicSchet.Rows)
                {
                    if ((idpers == 0) || (row_ls.CODE == idpers))
                    {
                        v = (row_ls[tabLicSchet.DEPIDColumn.ColumnName] == DBNull.Value) ? 0 : row_ls.DEPID;

                        if ((depart == 0) || (v == depart))
                        {
                            if ((row_ls[tabLicSchet.TNColumn.ColumnName] != DBNull.Value) &&
                                (row_ls[tabLicSchet.LASTNAMEColumn.ColumnName] != DBNull.Value))
                            {
                                try
                                {
                                    row_ = Tab.NewRow();

                                    foreach (System.Data.DataColumn col_ls in tabLicSchet.Columns)
                                    {
                                        // CODE has no column of its own and is written to IDPERS
                                        // instead; ISCHANGE is never copied.
                                        if ((Tab.Columns.Contains(col_ls.ColumnName) || (col_ls.ColumnName == "CODE")) && 
                                            (col_ls.ColumnName != tabLicSchet.ISCHANGEColumn.ColumnName))
                                        {
                                            if (col_ls.ColumnName == "CODE")
                                            {
                                                row_["IDPERS"] = row_ls.CODE;
                                            }
                                            else
                                            {
                                                if (col_ls.ColumnName == tabLicSchet.NAMEColumn.ColumnName)
                                                {
                                                    // NAME is replaced by the short form with initials,
                                                    // not copied as stored.
                                                    row_[col_ls.ColumnName] = GetShortName(row_ls);
                                                    continue;
                                                }

                                                row_[col_ls.ColumnName] = row_ls[col_ls.ColumnName];
                                            }
                                        }
                                    }

                                    // Sums every calculation amount of this person into the column
                                    // of its charge code. For example, two rows with CODE 15, CDVO
                                    // 3 and RSUM 100 and 50 give 150 in "$CALC3" of person 15's
                                    // row. Rows with a null RSUM, an unknown charge code or no
                                    // matching column are left in place.
                                    foreach (RESTRow row_l in resRow.Rows)
                                    {
                                        if (row_l[resRow.RSUMColumn.ColumnName] != DBNull.Value)
                                        {
                                            // A null CODE counts as 0 here, so such rows can only
                                            // match an account whose CODE is 0.
                                            if (((row_l[resRow.CODEColumn.ColumnName] != DBNull.Value) ?
                                                row_l.CODE : 0) == row_ls.CODE)
                                            {
                                                vo_num = (row_l[resRow.CDVOColumn.ColumnName] == DBNull.Value) ?
                                                    0 : row_l.CDVO;

                                                if (lVo.GetVo(vo_num) != null)
                                                {
                                                    ff = VO_PREF + vo_num;

                                                    if (Tab.Columns.Contains(ff))
                                                    {
                                                        if ((row_[ff] == DBNull.Value) || 
                                                            string.IsNullOrEmpty(row_[ff].ToString()))
                                                        {
                                                            sum = 0;
                                                        }
                                                        else
                                                        {
                                                            // The column starts as DBNull, so the first amount
                                                            // for a charge adds to 0; later ones add to the
                                                            // running total.
                                                            sum = double.Parse(row_[ff].ToString());
                                                        }

                                                        row_[ff] = sum + row_l.RSUM;

                                                        row_l.Delete();
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Removes the rows marked deleted above, so accounts handled
                                    // later in the loop no longer scan amounts already assigned.
                                    resRow.AcceptChanges();

                                    row_.Table.Rows.Add(row_);
                                    row_.Table.AcceptChanges();
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return Tab;
        }

        /// <summary>
        /// The current calculation period reads live accounts; any other period reads the account
        /// history stored for that date.
        /// </summary>
        private LICSCHETDataTable GetLicSchets(int depart, long idpers, DateTime dt_rp)
        {
            LICSCHETDataTable Tab = new LICSCHETDataTable();

            if (_Envr == null)
            {
                return Tab;
            }

            IPayLicSchets ILs = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

            if (dt_rp == _Envr._Params.CalcPeriod)
            {
                // Актуальная таблица
                Tab = ILs.GetLicSchets(_Firm, depart, idpers);
            }
            else
            {
                // История
                Tab = ILs.GetLicHistory(_Firm, dt_rp, depart, idpers);
            }

            return Tab;
        }

        /// <summary>
        /// Adds only missing columns, in order: IDPERS (Int32, default 0), TN, NAME, then one
        /// Double column per charge code from the fixed kinds below. A charge code returned for
        /// more than one kind keeps the caption of the kind that added it first, so it gets only
        /// one column.
        /// </summary>
        private void CreateScheme(LICSCHETDataTable tab_ls, DataTable tab)
        {
            if (tab == null)
            {
                tab = new DataTable();
            }

            tab.TableName = "PayReestr";

            if (!tab.Columns.Contains("IDPERS"))
            {
                addColumn(tab, "IDPERS", Type.GetType("System.Int32"), "Код", 0);
            }

            if (!tab.Columns.Contains(tab_ls.TNColumn.ColumnName))
            {
                addColumn(tab, tab_ls.TNColumn.ColumnName, tab_ls.TNColumn.DataType, "Тн", null);
            }

            if (!tab.Columns.Contains(tab_ls.NAMEColumn.ColumnName))
            {
                addColumn(tab, tab_ls.NAMEColumn.ColumnName, tab_ls.NAMEColumn.DataType, "ПІБ", null);
            }

            Dictionary<int, string> voLst = new Dictionary<int, string>();

            // Начисления и удержания - всегда выводим
            Dictionary<VO_NUM, string> need = new Dictionary<VO_NUM, string>()
            {
                { VO_NUM.NORM, "Заробіток" },
                { VO_NUM.AVANS, "Аванс" },
                { VO_NUM.EPV, "Єдиний внесок" },
                { VO_NUM.NDFL, "ПДФО" },
                { VO_NUM.KASSA, "До сплати" }
            };

            foreach (KeyValuePair<VO_NUM, string> vo in need)
            {
                // Looks up every charge code whose calculation method belongs to this kind.
                foreach (int voSys in _Envr._Vo.GetVoByMethod(vo.Key, 
                    _Envr._Methods.GetVOMethods(vo.Key)))
                {
                    if (!voLst.ContainsKey(voSys))
                    {
                        voLst.Add(voSys, vo.Value);
                    }
                }
            }

            foreach (KeyValuePair<int, string> vc in voLst)
            {
                string vn = VO_PREF + vc.Key.ToString();
                if (!tab.Columns.Contains(vn))
                {
                    addColumn(tab, vn, Type.GetType("System.Double"), vc.Value, null);
                }
            }
        }

        /// <summary>
        /// When the scheme has autovo set and lstCol is not empty, removes each charge column of
        /// the firm whose name is not in lstCol; any other case leaves the table unchanged.
        /// </summary>
        private void AfterDataToolView(ScViewItem scheme, DataTable tab, List<string> lstCol)
        {
            if (tab == null)
            {
                return;
            }

            if (scheme == null)
            {
                return;
            }
            if (!scheme.autovo)
            {
                return;
            }
            if (lstCol.Count == 0)
            {
                return;
            }

            string voName;

            foreach (KeyValuePair<int, VoItem> vc in (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).
               GetEnvr(_Firm)._Vo.TabVos)
            {
                voName = VO_PREF + vc.Value.Code.ToString();

                if (!lstCol.Contains(voName))
                {
                    if (tab.Columns.Contains(voName))
                    {
                        tab.Columns.Remove(voName);
                    }
                }
            }
        }

        /// <summary>
        /// A default value is set only when def_val is not null, so null leaves DBNull as the
        /// default.
        /// </summary>
        private DataColumn addColumn(DataTable tab, string name, Type type, string caption, object def_val)
        {
            DataColumn col = tab.Columns.Add(name, type);
            col.Caption = caption;

            if (def_val != null)
            {
                col.DefaultValue = def_val;
            }

            return col;
        }

        /// <summary>
        /// Builds "last name plus initials". With LASTNAME "Doe", FIRSTNAME "John", MIDDLENAME
        /// "Paul" the result is "Doe J.P."; without a first name it is "Doe P.". If LASTNAME is
        /// null or empty the stored NAME is parsed instead, and an empty NAME gives an empty
        /// string.
        /// </summary>
        private string GetShortName(LICSCHETRow row)
        {
            string sName = string.Empty;

            string ln;
            string fn;
            string mn;

            LICSCHETDataTable ls = row.Table as LICSCHETDataTable;

            ln = row[ls.LASTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.LASTNAME;
            fn = row[ls.FIRSTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.FIRSTNAME;
            mn = row[ls.MIDDLENAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.MIDDLENAME;

            if (string.IsNullOrEmpty(ln))
            {
                ln = row[ls.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME;
                if (!string.IsNullOrEmpty(ln))
                {
                    sName = getShortName(ln);
                }
            }
            else
            {
                sName = ln;

                if (!string.IsNullOrEmpty(fn))
                {
                    sName = sName + " " + fn[0] + ".";
                }
                if (!string.IsNullOrEmpty(mn))
                {
                    if (string.IsNullOrEmpty(fn))
                    {
                        sName = sName + " " + mn[0] + ".";
                    }
                    else
                    {
                        sName = sName + mn[0] + ".";
                    }
                }
            }

            return sName;
        }

        /// <summary>
        /// Splits on single spaces, counting each space, so the word position is the number of
        /// spaces seen so far. "Doe John Paul" gives "Doe J.P.". Only the first letter of the
        /// second and third words is kept and later words are ignored; doubled spaces shift words
        /// along, and a leading space leaves the last name empty, so the result is empty.
        /// </summary>
        private string getShortName(string name)
        {
            int sp = 0;
            string res = string.Empty;

            string ln = string.Empty;
            string mn = string.Empty;
            string ps = string.Empty;

            foreach (char s in name)
            {
                if (s == ' ')
                {
                    sp++;
                    continue;
                }

                switch (sp)
                {
                    case 0:
                        ln = ln + s;
                        break;
                    case 1:
                        if (string.IsNullOrEmpty(mn))
                        {
                            mn = mn + s;
                        }
                        break;
                    case 2:
                        if (string.IsNullOrEmpty(ps))
                        {
                            ps = ps + s;
                        }
                        break;
                }
            }

            if (!string.IsNullOrEmpty(ln))
            {
                res = ln;

                if (!string.IsNullOrEmpty(mn))
                {
                    res = res + " " + mn[0] + ".";
                }
                if (!string.IsNullOrEmpty(ps))
                {
                    if (string.IsNullOrEmpty(mn))
                    {
                        res = res + " " + ps[0] + ".";
                    }
                    else
                    {
                        res = res + ps[0] + ".";
                    }
                }
            }

            return res;
        }

        private int VoSysToNum(int num)
        {
            // Values below the offset map to 0: 1005 gives 5, 999 gives 0.
            return ((num - VOS_MINUS) >= 0) ? (num - VOS_MINUS) : 0;
        }

        private int VoNumToSys(int num)
        {
            return num + VOS_MINUS;
        }

        #endregion Person

        #endregion Reestr

        #region Work

        #region Person


        /// <summary>
        /// Creates one personal account from the given fields and returns whatever AddLicSchet
        /// returns; it returns 0 without calling the service when _Envr is null. The last name is
        /// always put first in the full name, a min or max employment date is replaced by the
        /// current calculation period, and a zero salary is replaced by the global minimum rate in
        /// force on that date.
        /// </summary>
        public long AddPerson(string inn, string firstname, string lastname, string middlename, int sex, DateTime employ, double salary)
        {
            if (_Envr == null)
            {
                return 0;
            }

            int voCode = 0;
            int grCode = 0;
            int accCode = 0;
            int spCode = 0;
            DateTime date = employ;
            double sal = salary;
            string fio = lastname;
            VoItem vo;
            GRAPHICRow gr;

            vo = _Envr._Vo.GetVoByNum((int)VO_NUM.NORM);

            if (vo != null)
            {
                voCode = vo.Code;
            }

            if ((date == DateTime.MinValue) || (date == DateTime.MaxValue))
            {
                date = _Envr._Params.CalcPeriod;
            }

            fio = lastname; // Фамилия обязательна!
            if (!string.IsNullOrEmpty(firstname))
            {
                fio = fio + " " + firstname;
            }

            if (!string.IsNullOrEmpty(middlename))
            {
                fio = fio + " " + middlename;
            }

            // When no graphic is found, or no charge kind matches the constant above, the code
            // stays 0.
            gr = _Envr._Graphics.GetGraphic(1, true);

            if (gr != null)
            {
                grCode = gr.CODE;
            }

            Dictionary<string, object> row = new Dictionary<string, object>();

            IRefBook irb = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            row = irb.GetRecordByFilter((int)ZV_KOD.Exp10x22x2, "FIRM = " + _Firm + " AND NUM = 92");
            // The CODE field is read only when the returned record holds more than one field;
            // otherwise the code stays 0.
            if (row.Count > 1)
            {
                accCode = int.Parse(row["CODE"].ToString());
            }

            row = irb.GetRecordByFilter((int)ZV_KOD.ScadPost, "FIRM = " + _Firm + " AND NUM = 0");
            if (row.Count > 1)
            {
                spCode = int.Parse(row["CODE"].ToString());
            }

            if (sal == 0)
            {
                sal = EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.STAVKA_MIN_ZP, date);
            }

            IPayLicSchets ILS = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

            LICSCHETDataTable tab = new LICSCHETDataTable();
            LICSCHETRow r_ls = tab.NewRow() as LICSCHETRow;

            r_ls.IDORG = _Firm;
            // TN is set to 0 here, not taken from input.
            r_ls.TN = 0;
            r_ls.NAME = fio;  // ПІБ допоміж.
            r_ls.NAMED = fio;
            r_ls.NAMER = fio;
            r_ls.FIRSTNAME = firstname;
            r_ls.LASTNAME = lastname;
            r_ls.MIDDLENAME = middlename;
            r_ls.NUM = inn;  // ІНН для податків...
            r_ls.RNSTRAX = inn;  	  // РНОКПП для пенс. фонду (РНОКПП - введено по ошибке; ИНН - должен быть!)
            r_ls.SEX = sex;    // Пол: 0 - Жен;1 - Муж
            r_ls.CDVO = voCode;
            r_ls.SALARY = sal;		  // ставка
            r_ls.SPSOST = spCode;	  // код длолжности
            r_ls.GRAPHIC = grCode;    // код графика
            r_ls.STSTRAX = 1;    // код категории для целей уплаты страховых взносов
            r_ls.ACCEXPENSES = accCode; // Счет учета расходов на выплату зарплаты

            r_ls.DATEADD = date;   // Дата приема на работу

            r_ls.UKR_GROMAD = true; // По-умолчанию "да"

            r_ls.Table.Rows.Add(r_ls);
            // The row is added to a local table and accepted so it is in the Unchanged state when
            // wrapped for the service.
            r_ls.Table.AcceptChanges();

            return ILS.AddLicSchet(new LicSchetItem(r_ls));
        }

        /// <summary>
        /// Updates every account row returned for code in this firm. Names and sex are always
        /// overwritten, even with null or empty values; INN is changed only when non-empty, salary
        /// only when non-zero and the employment date unless it is DateTime.MinValue, so
        /// DateTime.MaxValue, unlike in AddPerson, is stored as given.
        /// </summary>
        public void UpdPerson(long code, string inn, string firstname, string lastname, string middlename, int sex, DateTime employ, double salary)
        {
            if (_Envr == null)
            {
                return;
            }

            // FIO
            string fio = lastname; // Фамилия обязательна!
            if (!string.IsNullOrEmpty(firstname))
            {
                fio = fio + " " + firstname;
            }

            if (!string.IsNullOrEmpty(middlename))
            {
                fio = fio + " " + middlename;
            }

            IPayLicSchets ILS = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

            foreach (LICSCHETRow item in ILS.GetLicSchets(_Firm, 0, code).Rows)
            {
                item.NAME = fio;   // ПІБ допоміж.
                item.NAMED = fio;
                item.NAMER = fio;
                item.FIRSTNAME = firstname;
                item.LASTNAME = lastname;
                item.MIDDLENAME = middlename;
                if (!string.IsNullOrEmpty(inn))
                {
                    item.NUM = inn;
                    item.RNSTRAX = inn;
                    // РНОКПП для пенс. фонду (РНОКПП - введено по ошибке; ИНН - должен быть!)
                }
                item.SEX = sex; // Пол: 0 - Жен;1 - Муж

                if (salary != 0)
                {
                    item.SALARY = salary;
                    // ставка
                }
                if (employ != DateTime.MinValue)
                {
                    item.DATEADD = employ; // Дата приема на работу
                }

                // Accepts the edits locally before each row is sent for update, one service call
                // per row.
                item.Table.AcceptChanges();
                ILS.UpdLicSchet(new LicSchetItem(item));
            }
        }

        /// <summary>
        /// Needs no environment or firm, so it also works on an instance made with the
        /// parameterless constructor.
        /// </summary>
        public void DelPerson(long idpers)
        {
            IPayLicSchets ILS = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

            ILS.DelLicSchet(idpers);
        }

        #endregion Person

        #endregion Work

    }
}

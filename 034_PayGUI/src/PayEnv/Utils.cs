using System;
using System.Collections.Generic;
using System.Linq;
using MELVILIA.Config;

using PayInterface;
using PayData;
using ZvitData;

using System.Data;
using System.Windows.Forms;
using System.Globalization;

using  EvreTix;
using  ZvitInterface;
using  ZvitClientInterface;
using  PayGUI.PayTools.Params;

namespace PayGUI.PayEnv
{
    /// <summary>
    /// Набор вспомогательных функций.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Выбор значения параметра по ключу в зависимости от текущей области.
        /// </summary>
        /// <param name="type">ключ параметра</param>
        /// <returns></returns>
        public string GetParam(PARAM_NDX type)
        {
            // The value comes from the parameters of the current firm.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetParams(ZvitClientInterface.Client.Globals.CurrentFirm, false, false).GetParamValue(type, false);

        }

        #region Прочие функции обработки данных

        /// <summary>
        /// Получить строку с заданным значением в ключевом столце таблицы.
        /// </summary>
        /// <param name="dt">Таблица</param>
        /// <param name="column">Имя ключевого столбца с целым типом</param>
        /// <param name="value">Значение в столбце</param>
        /// <returns>Строка или Null</returns>
        public static DataRow GetRec(DataTable dt, string column, int value)
        {
            DataRow result = null;
            if (!String.IsNullOrEmpty(column))
            {
                //таблица данных присутствует и не пуста
                //колонка ключа есть
                if (dt.Columns.Contains(column))
                {
                    int int32_value;
                    //проверим, что колонка в таблице - хранит тип Int
                    if (dt.Columns[column].DataType == Type.GetType("System.Int32"))
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            //преобразуем
                            int32_value = Int32.Parse(row[column].ToString());
                            if (value == int32_value)
                            {
                                result = row;
                                break;
                            }
                        }
                    }
                    //не тот тип данных
                    else return result;
                }

            }
            return result;
        }

        /// <summary>
        /// Month name from the period table plus year, e.g. "Март 2007" for March 2007 with a space
        /// as separator.
        /// </summary>
        public string PeriodByDate(DateTime period, string sep)
        {

            return PayInterface.Period.MON_PER_NM[period.Month - 1].ToString() + sep + period.Year.ToString();
        }
        
        public string PeriodByDate(DateTime period)
        {
            return PeriodByDate(period," ");
        }


               
        /// <summary>
        /// Формирование краткого названия Предприятия//организации  из полного
        /// </summary>
        /// <param name="name">Полное название</param>
        /// <returns>Краткое название</returns>
        public string getShortName(string name)
        {

            string sm_name = string.Empty;  //короткое имя
            int roz = 0; //позиция слова в полном имени

            string fio1 = string.Empty;
            string fio2 = string.Empty;
            string fio3 = string.Empty;

            string lname = name;
            for (int i=0; i < lname.Length; i++)
            {
                // Every space counts as a word break, so double spaces shift words; the space
                // itself goes into the first word only when no space came before.
                if (lname[i] == ' ')
                    roz++;
                switch (roz)
                {
                    case(0):
                        {
                            fio1 += lname[i].ToString();
                            break;
                        }
                    case(1):
                        {
                            if (string.IsNullOrEmpty(fio2) && lname[i] != ' ')
                                    fio2 += lname[i].ToString();
                            break;
                        }
                    case(2):
                    {
                        if (string.IsNullOrEmpty(fio3) && lname[i] != ' ')
                                fio3 += lname[i].ToString();
                        break;
                    }
                    default:
                        break;
                }
            } //for

            //формируем сокращение
            if (!string.IsNullOrEmpty(fio1))
            {
                sm_name = fio1;
                if (!string.IsNullOrEmpty(fio2))
                    sm_name += " " + fio2[0] + ".";
                if (!string.IsNullOrEmpty(fio3))
                    if (string.IsNullOrEmpty(fio2))
                        sm_name += " " + fio3[0] + ".";
                    else
                        sm_name += fio3[0] + ".";
            }
            return sm_name;

        } //getShortName

        /// <summary>
        /// Формирование краткого названия Фамилии из строки BD 
        /// </summary>
        /// <param name="row">строка с фио из бд</param>
        /// <returns>Краткое ФИО</returns>
        public string GetShortName(LicSchet.LICSCHETRow row)
        {
            string sm_name = string.Empty;  //короткое имя
            string fio1, fio2, fio3;


            LicSchet.LICSCHETDataTable tbl = row.Table as LicSchet.LICSCHETDataTable;

            fio1 = row[tbl.LASTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.LASTNAME;
            fio2 = row[tbl.FIRSTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.FIRSTNAME;
            fio3 = row[tbl.MIDDLENAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.MIDDLENAME;

            if (PayTools.Params.Params.Param.NotShortName)
            {
              //если задано не сокращать, то выводим полное имя
                sm_name = fio1;

                if (!string.IsNullOrEmpty(fio2))
                    sm_name += " " + fio2;
                if (!string.IsNullOrEmpty(fio3))
                    sm_name += " " + fio3;
            }
            else
            {
                //обычное сокращение            
                if (string.IsNullOrEmpty(fio1))
                {

                    fio1 = row[tbl.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME;
                    if (!String.IsNullOrEmpty(fio1))
                        sm_name = getShortName(fio1);
                }
                else
                {
                    sm_name = fio1;

                    if (!string.IsNullOrEmpty(fio2))
                        sm_name += " " + fio2[0] + ".";
                    if (!string.IsNullOrEmpty(fio3))
                        if (string.IsNullOrEmpty(fio2))
                            sm_name += " " + fio3[0] + ".";
                        else
                            sm_name += fio3[0] + ".";
                }
            }
            return sm_name;
        } // GetShortName


        /// <summary>
        /// Вернуть наименование типа периода
        /// </summary>
        /// <param name="period">Период не Null</param>
        /// <returns>Месяц и год типа "Март 2007" </returns>
        public string GetPeriodName(DateTime period)
        {
            return PayInterface.Period.MON_PER_NM[period.Month - 1].ToString() + " " + period.Year.ToString();
        }
        /// <summary>
        /// Форматирование суммы из типа double с заданной точностью.
        /// </summary>
        /// <param name="val">Исходное значение.</param>
        /// <param name="digit">Требуемое количество значащих разрядов после запятой.</param>
        /// <returns>Отформатированное значение.</returns>
        public double FrmSum(double val, int digit)
        {
            double result = 0;
            double delta = 0.01;
            string pattern = "{0:0}";
            string sFrq;
            try
            {
                // When digit is 0 or less, the value is rounded to a whole number with delta 0.01.
                if (digit > 0)
                {
                    pattern = string.Empty;
                    for (int i = 0; i < digit; i++)
                    {
                        pattern += "0";
                    }
                    pattern = "{0:0." + pattern + "}";
                    // The small delta, 1% of the last digit, pushes values sitting exactly on a
                    // half up before rounding, e.g. digit 2 gives 0.0001, so 1.005 becomes "1.01".
                    // The delta is added to negative values too.
                    delta = Math.Pow((double)0.1, (double)digit) * (double)0.01;
                }
                sFrq = string.Format(pattern, val + delta);
                result = double.Parse(sFrq);
            }
            catch
            {
                result = Math.Round(val, digit);
            }

            return result;
        } // end FrmSum(double val, int digit)

        /// <summary>
        /// Форматирование суммы из строки с заданной точностью.
        /// </summary>
        /// <param name="val">Сумма строкой.</param>
        /// <param name="digit">Требуемое количество значащих разрядов после запятой.</param>
        /// <returns>Отформатированное значение.</returns>
        public double FrmSum(string val, int digit)
        {
            string temp_val;
            double sum;
            double result = 0;
            // Accepts either a comma or a period as the decimal mark by turning it into the
            // current culture's separator. Thousands separators are not handled.
            if (NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator == ".")
                temp_val = val.Replace(",", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
            else
                temp_val = val.Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);

            try
            {
                sum = double.Parse(temp_val);
                result = FrmSum(sum, digit);
            }
            catch
            {
                // Text that cannot be parsed yields 0.
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Форматирование суммы из типа double в строку с заданной точностью.
        /// </summary>
        /// <param name="val">Исходное значение.</param>
        /// <param name="digit">Требуемое количество значащих разрядов после запятой.</param>
        /// <returns>Отформатированное значение.</returns>
        public string FrmSumStr(double val, int digit)
        {
            string result = string.Empty;
            double delta = 0.01;
            string pattern = "{0:0}";
            try
            {
                if (digit > 0)
                {
                    pattern = string.Empty;
                    for (int i = 0; i < digit; i++)
                    {
                        pattern += "0";
                    }
                    pattern = "{0:0." + pattern + "}";
                    delta = Math.Pow((double)0.1, (double)digit) * (double)0.01;
                }
                result = string.Format(pattern, val + delta);
            }
            catch
            {
                result = Math.Round(val, digit).ToString();
            }

            return result;
        } // end FrmSumStr(double val, int digit)

        /// <summary>
        /// Форматирование суммы из строки в строку с заданной точностью.
        /// </summary>
        /// <param name="val">Сумма строкой.</param>
        /// <param name="digit">Требуемое количество значащих разрядов после запятой.</param>
        /// <returns>Отформатированное значение.</returns>
        public string FrmSumStr(string val, int digit)
        {
            string temp_val;
            double sum;
            string result;
            if (System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator == ".")
                temp_val = val.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
            else
                temp_val = val.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);

            try
            {
                sum = double.Parse(temp_val);
                result = FrmSumStr(sum, digit);
            }
            catch
            {
                // Text that cannot be parsed is returned unchanged.
                result = val;
            }

            return result;
        }


        /// <summary>
        /// Расчет значения отступа для печати основных таблиц
        /// </summary>
        /// <param name="main_size">Размер основной таблицы</param>
        /// <returns>Разделитель таблиц</returns>
        public int CalcIndentSize(int main_size )
        {
            int result = 0;
            try
            {
            // Centres a table wider than the page, e.g. width 1000 gives (1000 - 780) / 2 = 110.
            if (main_size > PageSize )
                result = (main_size - PageSize) /2;
            }
            catch { }

            return result;
        }
        /// <summary>
        /// Добавление строки в таблицу
        /// </summary>
        public void AddRow( System.Data.DataTable tab, DataRow row)
        {
            if (row == null) return;
            // Copies only the columns of the target table by name, so the source row must have
            // every one of them, and accepts all changes in the target table.
            DataRow newRow = tab.NewRow();
            foreach (DataColumn dc in tab.Columns)
                newRow[dc.ColumnName] = row[dc.ColumnName];
            newRow.Table.Rows.Add(newRow);
            newRow.Table.AcceptChanges();
        }
       
        public const int PageSize = 780;
        

        #region День недели
        /// <summary>
        /// Возвращает номер дня недели для версии .NET 2003 в формате DayOfWeek как в новой платформе
        /// </summary>
        public int DayOfWeekKyr(System.DateTime period)
        {
            // Monday is 1 through Sunday is 7, unlike DayOfWeek, where Sunday is 0.
            if ((int)period.DayOfWeek == 0)
                return 7;
            else
                return (int)period.DayOfWeek;

        }

        #endregion
        /// <summary>
        /// Выборка максимального значения в таблице по имени столбца
        /// </summary>
        public double GetMax(DataTable dt, string column)
        {
            // Starting from 0, a table with only negative values or no rows returns 0; unparsable
            // cells are skipped.
            double result = 0;
            double value = 0;
            bool ischenge = dt.Columns.Contains("ISCHANGE");

            if (dt.Columns.Contains(column))
            {
                if (dt.Columns[column].DataType == Type.GetType("System.Int16") ||
                        dt.Columns[column].DataType == Type.GetType("System.Int32") ||
                        dt.Columns[column].DataType == Type.GetType("System.Int64") ||
                        dt.Columns[column].DataType == Type.GetType("System.Double"))
                {
                    //точно число
                    foreach (DataRow row in dt.Rows)
                    {
                        try
                        {
                            if (row[column] != DBNull.Value)
                            {
                                if (dt.Columns[column].DataType == Type.GetType("System.Int16"))
                                    value = Int16.Parse(row[column].ToString());
                                else if (dt.Columns[column].DataType == Type.GetType("System.Int32"))
                                    value = Int32.Parse(row[column].ToString());
                                else if (dt.Columns[column].DataType == Type.GetType("System.Int64"))
                                    value = Int64.Parse(row[column].ToString());
                                else if (dt.Columns[column].DataType == Type.GetType("System.Double"))
                                    value = Double.Parse(row[column].ToString());


                                if (result < value)
                                    result = value;
                            }
                        }
                        catch { }
                    }
                }
            }
            return result;
        }

       
        /// <summary>
        /// Выборка имени для вставляемой записи из таблицы с добавкой к имени очередного id из таблицы
        /// </summary>
        /// <param name="dt">Таблица данных</param>
        /// <param name="column">Имя столбца для названия</param>
        /// <param name="tmpl">Шаблон для названия</param>
        /// <param name="separator">Разделитель</param>
        public string GetAddName(DataTable dt, string column, string tmpl, string separator)
        {
            int addid = 1;
            string name = string.Empty;
            bool ischenge = dt.Columns.Contains("ISCHANGE");

            if (dt.Columns.Contains(column))
            {
                if (dt.Columns[column].DataType == Type.GetType("System.String"))
                {
                    //точно строка
                    bool exist_flag;
                    try
                    {
                        do
                        {
                            // Tries "tmpl sep 1", "tmpl sep 2" and so on until the name is not
                            // found. Rows with ISCHANGE 3 do not count as taken. Any exception
                            // returns the last name tried.
                            name = tmpl + separator + addid.ToString();
                            //Искать строку, которую добавляем, в таблице
                            //если не находим - возвращаем
                            exist_flag = dt.Rows.Cast<DataRow>()
                                .Where(row => row[column] != System.DBNull.Value)
                                .Where(row => !ischenge ||
                                 row["ISCHANGE"] == System.DBNull.Value ||
                                 short.Parse(row["ISCHANGE"].ToString()) != 3)
                                 .Any(row => row[column].ToString().Trim() == name);
                            addid++;
                        }
                        while (exist_flag);
                    }
                    catch { }
                }
            }
            return name;
        }
        public string GetAddName(DataTable dt, string column, string tmpl)
        {
            return GetAddName(dt, column, tmpl, " ");
        }
        /// <summary>
        /// Выборка имени для вставляемой копии записи из таблицы
        /// </summary>
        /// <param name="dt">Таблица данных</param>
        /// <param name="column">Имя столбца для названия</param>
        /// <param name="tmpl">Шаблон для названия</param>
        public string GetCopyName(DataTable dt, string column, string tmpl)
        {
            int copyid = 0;
            string name = string.Empty;
            bool ischenge = dt.Columns.Contains("ISCHANGE");

            if (dt.Columns.Contains(column))
            {
                if (dt.Columns[column].DataType == Type.GetType("System.String"))
                {
                    //точно строка
                    bool exist_flag;
                    try
                    {

                        do
                        {
                            if (copyid == 0)
                            {
                                // First try is "{Копія} tmpl", then "{Копія~1} tmpl", "{Копія~2}
                                // tmpl" and so on.
                                name = "{Копія} " + tmpl;
                            }
                            else
                            {
                                name = "{Копія~" + copyid.ToString() + "} " + tmpl;
                            }
                            //Искать строку, которую добавляем, в таблице
                            //если не находим - возвращаем
                            exist_flag = dt.Rows.Cast<DataRow>()
                               .Where(row => row[column] != System.DBNull.Value)
                               .Where(row => !ischenge ||
                                row["ISCHANGE"] == System.DBNull.Value ||
                                short.Parse(row["ISCHANGE"].ToString()) != 3)
                                .Any(row => row[column].ToString().Trim() == name);
                            copyid++;
                        }
                        while (exist_flag);
                    }
                    catch { }
                }
            }
            return name;
        }
        /// <summary>
        /// Формат времени - заменяет разделитель целой и дробной части на :
        /// </summary>
        /// <param name="hour"></param>
        /// <returns>Время вида 6:30</returns>
        public string FormatHour(double hour)
        {
            string result = string.Format("{0:0.00}", hour);
            try
            {
                string separator = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
                if (separator.Length > 0)
                {
                    // Only the decimal separator is replaced, so 6.5 gives "6:50"; the fraction
                    // stays decimal and is not converted to minutes.
                    result = string.Format("{0:0.00}", hour).Replace(separator[0], ':');
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Возвращает период в формате DateTime из контрола MaskedTextBox с помощью функции ValidateText
        /// </summary>
        public DateTime GetPeriod(MaskedTextBox mtb)
        {
            // Mono's MaskedTextBox.ValidateText is not implemented: the text is read as its ValidatingType, a date, is.
            DateTime res;
            if (DateTime.TryParse(mtb.Text, out res))
                return res;
            else
                return DateTime.MinValue;
        }

        public bool IsEmptyPeriod(MaskedTextBox mtb)
        {
            // Checks the empty pattern of the date mask, dots only, after trimming spaces.
            return (mtb.Text.Trim() == ".  .");
        }

        /// <summary>
        /// Возвращает наименование пола
        /// </summary>
        public string GetSexName(int sex)
        {
            // Any value other than 0 gives the female name.
            if (sex == 0)
                return PayGUI.PayLicSchet.ResourceLS.SexMen;
            else
                return PayGUI.PayLicSchet.ResourceLS.SexWomen;
        }
        /// <summary>
        /// Альтернативный вариант открытия документа.
        /// </summary>
        /// <param name="formCode"></param>
        /// <param name="dt_rp"></param>
        /// <param name="perType"></param>
        /// <returns></returns>
        public bool OpenDoc(string formCode, DateTime dt_rp, ZvitInterface.EPeriodType perType, string parentformCode)
            {  return OpenDoc(formCode, dt_rp, perType, parentformCode, false, true, false);
            }
        /// <summary>
        /// Альтернативный вариант открытия документа.
        /// </summary>
        /// <param name="formCode"></param>
        /// <param name="dt_rp"></param>
        /// <param name="perType"></param>
        /// <param name="CanDuplicate"></param>
        /// <returns></returns>
        public bool OpenDoc(string formCode, DateTime dt_rp, ZvitInterface.EPeriodType perType, string parentformCode, bool CanDuplicate, bool retrep ,bool rewrite)
        {
            // The counter is never changed, so the control sum assigned below is always 1.
            int ii= 1;
            string comment = dt_rp.ToString();
             // Keeps the caller's original date; the quarter and first-of-month adjustments below
             // change dt_rp, but the month-of-quarter value for the supplementary forms is taken
             // from this copy.
             System.DateTime pd = dt_rp;
            //ZVIT-9522
            if (perType == ZvitInterface.EPeriodType.Quarter && (dt_rp.Month % 3) != 0)
	        {
               dt_rp = dt_rp.Month < 3 ? new DateTime(dt_rp.Year, 3, 1) : dt_rp.Month < 6 ? new DateTime(dt_rp.Year, 6, 1) : dt_rp.Month < 9 ? new DateTime(dt_rp.Year, 9, 1) : new DateTime(dt_rp.Year, 12, 1);
            }

            // Documents are looked up and created by the first day of the period month, so any
            // other day is cut back to day 1.
            if ( dt_rp.Day != 1)
              dt_rp= new DateTime(dt_rp.Year,dt_rp.Month,1);

            long code=0;
            long code_p = 0;
             //ZVIT-10721
            List<long> res = new List<long>();
            List<long> res_p = new List<long>();

            long firm = ZvitClientInterface.Client.Globals.CurrentFirm;
            IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            DocCrtParam docCrtPar = new DocCrtParam();
            //определяем код:
            foreach (ZvitData.TmplDS.FORMRow form in ((DataTable)reps.GetFormByCHARCODE(formCode)).Rows)
            {
                //перебираем формы ОДНОГО и того же отчета, извлекаем с правильной датой и отчетным периодом!!!
                try
                {
                    if(form.DATEBEG <= dt_rp)
                        code = (long)form.CODE;
                        // This check runs for every row whatever its start date, so a matching
                        // group code takes the code from that row even if it starts after the
                        // period.
                        if (form.GRPCODE == "E040" || form.GRPCODE.Contains("J3040") || form.GRPCODE.Contains("F3040"))
                        {
                            code = (long)form.CODE;
                        }
                }
                catch (Exception e)
                {
                    if (e.Source == "ZvitData")
                           code = (long)form.CODE;
                }
            }
            // The condition is true for any value except the empty string, so a null parent code
            // also enters this block.
            if (parentformCode != "" || parentformCode != String.Empty)
            {

                //определяем код:
                foreach (ZvitData.TmplDS.FORMRow form in ((DataTable)reps.GetFormByCHARCODE(parentformCode)).Rows)
                {
                    //перебираем формы ОДНОГО и того же отчета, извлекаем с правильной датой
                    try
                    {
                        if (form.DATEBEG <= dt_rp)
                            code_p = (long)form.CODE;

                            if (form.GRPCODE == "E040" || form.GRPCODE == "J30004" || form.GRPCODE == "F30004")
                            {
                                code_p = (long)form.CODE;
                            }
                    }
                    catch (Exception e)
                    {
                        if (e.Source == "ZvitData")
                            code_p = (long)form.CODE;
                    }
                }
                //нужно ХОТЯ БЫ 1 родительский отчет, хоть гд-то
                 res_p = reps.SeekDocumentsRepCode(firm, code_p, (int)perType, dt_rp, 0, ZvitInterface.DocMoveType.Usual);
                 long id_p = 0;
                    //проверяем, что родительский существует
                    // если отчета вообще НЕТ - формируем обязательно, для секции   (если у нас есть отчет с 1-ым разделом, то всегда должны создаваться и остальные отчеты с секциями 2-5)
                   if (res_p.Count == 0 || code == 12152 || code == 12153)
                        {
                            docCrtPar.FormCode = code_p;
                            docCrtPar.PerDate = dt_rp;
                            docCrtPar.PerType = perType;
                            docCrtPar.IDOrg = firm;
                            docCrtPar.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                            docCrtPar.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                          docCrtPar.CanDuplicate =CanDuplicate;
                            docCrtPar.Comment = comment;
                            res_p.Add(reps.CreateDocument(docCrtPar));
                            id_p = res_p[res_p.Count - 1];
                        }
                        else
                            // если отчет ЕСТЬ - ищем неотправленный, если его нет - создаем заново
                        {
                            // Of the found parents, the last one whose card has send status 0 is
                            // kept; if none has status 0, a new parent is created.
                            foreach (long id_doc in res_p)
                            {
                                foreach (DataRow card in ((DataTable)reps.GetCardByCardId(id_doc, false)).Rows)
                                {
                                    if (((ZvitData.RepDS.CARDFULLRow)card).SENDSTT == 0)
                                        id_p = id_doc;
                                }
                            }
                            if (id_p == 0)
                            {
                                docCrtPar.FormCode = code_p;
                                docCrtPar.PerDate = dt_rp;
                                docCrtPar.PerType = perType;
                                docCrtPar.IDOrg = firm;
                                docCrtPar.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                                docCrtPar.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                                docCrtPar.CanDuplicate = CanDuplicate;
                                id_p = reps.CreateDocument(docCrtPar);
                            }
                        }
                        //заполнение обязательного родителя
                        docCrtPar.IDParent = id_p;
            }
            // For codes 12152 and 12153 the search for existing documents is skipped, so a new one
            // is always created unless rewrite is set.
            if (code == 12152 || code == 12153)
                retrep = true;
            // The non-short-circuit OR evaluates both operands; the search runs when retrep is
            // false or rewrite is true.
            if (!retrep | rewrite)
            {
                // With no parent, documents are found by period; with a parent, only that parent's
                // children are found.
                if(res_p.Count == 0)
                   res = reps.SeekDocumentsRepCode(firm, code, (int)perType, dt_rp, 0, ZvitInterface.DocMoveType.Usual);
                else
                  res = reps.SeekDocumentsRepCodeByIdParent(firm, code, 0,docCrtPar.IDParent);
               
            }
             // Rewrite deletes every document found before a new one is created.
             if (rewrite)
              {
                long val = 0;
                  try
                  {
                      foreach (long id in res)
                      {
                          val = id;
                          reps.DeleteDocument(id);
                      }
                      res.Clear();
                  }
                  catch
                  {
                      // After a failed delete, only the document that failed is dropped from the
                      // list; documents already deleted before it stay in the list.
                      if (val != 0)
                          res.Remove(val);
                  }
                }
         
            // A new document is created when none was found or when rewrite is set; otherwise the
            // first found document is opened without changes.
            if (res.Count == 0 | rewrite)
            {
                docCrtPar.FormCode = code;
                docCrtPar.PerDate = dt_rp;
                docCrtPar.PerType = perType;
                docCrtPar.IDOrg = firm;
                docCrtPar.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                docCrtPar.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                docCrtPar.Comment = comment;
                docCrtPar.CanDuplicate = CanDuplicate;
                res.Insert(0, reps.CreateDocument(docCrtPar));
                ZvitInterface.ZDocumentImplData zdocImplData = reps.OpenDocument(res[0], false);
                // For these codes and forms, the caller's original date string is written as the
                // document number.
                if (code == 12152 || code == 12153)
                {
                       zdocImplData.FCardData.DOCNUM = comment; 
               }
                if (code == 21354 || code == 21355)
                    {
                        zdocImplData.FCardData.DOCNUM = comment;
                    }
                if (code == 22421 || code == 22424)
                    {
                        zdocImplData.FCardData.DOCNUM = comment;
                    }
                if (code == 25192 || code == 25194)
                {
                    zdocImplData.FCardData.DOCNUM = comment;
                }
                if (formCode == "J3001005" || formCode == "F3001005") 
                    {
                        zdocImplData.FCardData.DOCNUM = comment;
                    }
                // For these contribution tables the form type is set to 1 and the control sum to
                // 1.
                if (ZvitInterface.ContibutionFunc.IsTab5Contribution4(code) || ZvitInterface.ContibutionFunc.IsTab6Contribution4(code) || ZvitInterface.ContibutionFunc.IsTab7Contribution4(code) || ZvitInterface.ContibutionFunc.IsTab8Contribution4(code) || ZvitInterface.ContibutionFunc.IsTab9Contribution4(code))
                    {
                    ((MELVILIA.Document.Data.AbstractDocumentRow)zdocImplData.GetDocumentInstance()).SetValue("FORM_TYPE", 1);
                        zdocImplData.FCtrlSum = (decimal)ii;
                    }
                    if (ZvitInterface.Esv1DfFunctions.IsDod1Form((int)code) || ZvitInterface.Esv1DfFunctions.IsDod2Form((int)code) || ZvitInterface.Esv1DfFunctions.IsDod3Form((int)code) || ZvitInterface.Esv1DfFunctions.IsDod4Form((int)code) || ZvitInterface.Esv1DfFunctions.IsDod5Form((int)code) || ZvitInterface.Esv1DfFunctions.IsDod6Form((int)code))
                    { //ЗВИТ-13730 месяц квартала для ДОД
                       MELVILIA.Document.VisualDocument doc = zdocImplData.GetDocumentInstance();
                       MELVILIA.Document.MetaInfo.PropertyInfo pInfo = ((MELVILIA.Document.Document)doc).GetPropertyInfo("NMONTHKV");
                        if (pInfo != null)
                        {
                            // Month within the quarter from the original date, e.g. April gives 1,
                            // May 2, June 0, which becomes 3.
                            int co = pd.Month % 3;
                            if (co == 0)
                                co = 3;  //по кварталу - всегда последний месяц квартала
                            ((MELVILIA.Document.Data.AbstractDocumentRow)doc).SetValue(pInfo, ((int)co));
                            zdocImplData.FCtrlSum = (decimal)ii;
                        }
                         
                    }
                    // For these form codes the new document is neither loaded through the interop
                    // nor saved here.
                    if (formCode != "J0500102" && formCode != "J0500103" && formCode != "F0500103" && formCode != "J0500104" && formCode != "F0500104" && formCode != "J0500105" && formCode != "F0500105")
                    {
                        ZvitClientInterface.Client.Globals.MainWindow.Interop1C.LoadDocument(zdocImplData, null);
                        zdocImplData.SaveDocument(reps);
                    }
                    zdocImplData.Dispose();
                    zdocImplData = null;
                    
            }

            // If the search returned nothing and no document was created, res is empty and this
            // index throws.
            EvreTix.galsarix.GalsaRixEng.OpenDocViewDirect(res[0], code, -1, 0, String.Empty);

            return true;
        }
        /// <summary>
        /// Записиь id подразделений и флага есть ли они в условии
        /// на сторону пользователя
        /// </summary>
        /// <param name="Deps">Список id подразделений</param>
        /// <param name="isDeps">true-другие подразделения входят, false - Не входят (Исключая другие подр)</param>
        /// <returns>True-если ок; false - если нет</returns>
        public bool ChekDepId(List<int> Deps, bool isDeps)
        {
            try
            {
                // Replaces the stored department list with this one together with its include
                // flag.
                PayPublishedObjects.Envr.EnvrManager.Instance().EnvrCurr._Units.TabDeps.Clear();
                PayPublishedObjects.Envr.EnvrManager.Instance().EnvrCurr._Units.TabDeps.Add(isDeps, Deps);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public List<int> Deps = new List<int>();//список id подразделений для условия
        public List<int> CHECKDEPID = new List<int>();//Проверка на наличие среди выбранных в условии подразделения, с которого происходит расчет
        /// <summary>
        /// Очистка кэша расширения конфигуратора "Курсы валют "
        /// Из расширения функций управления банком данных при закрытии и сохранении конфигурации
        /// </summary>
        public void ClearMidSum()
        {
            try
            {
                PayPublishedObjects.Calculation.VBApplication calc = new PayPublishedObjects.Calculation.VBApplication();
                calc.ClearMidSum();
            }
            catch { }
        }
        /// <summary>
        /// Для расширения функций конфигуратора "Курсы валют"
        /// Получить курс валюты
        /// </summary>
        /// <param name="period">Отчетный период</param>
        /// <param name="codeValut">код валюты по классификатору валют</param>
        /// <returns> курс валюты</returns>
        public double GetRate(DateTime period, int codeValut)
        {

            PayPublishedObjects.Calculation.VBApplication calc = new PayPublishedObjects.Calculation.VBApplication();
            return calc.GetRate(period, codeValut);
        }
        /// <summary>
        /// Для расширения функций конфигуратора "Курсы валют"
        /// Получить краткую характеристику к курсу валюты
        /// </summary>
        /// <param name="period">Отчетный период</param>
        /// <param name="codeValut">код валюты по классификатору валют</param>
        /// <returns>краткую характеристику к курсу валюты</returns>
        public string GetRateExplain(DateTime period, int codeValut)
        {
            PayPublishedObjects.Calculation.VBApplication calc = new PayPublishedObjects.Calculation.VBApplication();
            return calc.GetRateExplain(period, codeValut);
        }
        /// <summary>
        /// Для расширения функций конфигуратора "Курсы валют"
        /// Получить курс валюты
        /// </summary>
        /// <param name="period">Отчетный период</param>
        /// <param name="valutCharcode">буквенный код валюты</param>
        /// <returns> курс валюты</returns>
        public double GetRate(DateTime period, string valutCharcode)
        {

            PayPublishedObjects.Calculation.VBApplication calc = new PayPublishedObjects.Calculation.VBApplication();
            return calc.GetRate(period, valutCharcode);
        }
        /// <summary>
        /// Для расширения функций конфигуратора "Курсы валют"
        /// Получить краткую характеристику к курсу валюты
        /// </summary>
        /// <param name="period">Отчетный период</param>
        /// <param name="valutCharcode">буквенный код валюты</param>
        /// <returns>краткую характеристику к курсу валюты</returns>
        public string GetRateExplain(DateTime period, string valutCharcode)
        {
            PayPublishedObjects.Calculation.VBApplication calc = new PayPublishedObjects.Calculation.VBApplication();
            return calc.GetRateExplain(period, valutCharcode);
        }
        /// <summary>
        /// Для расширения функций конфигуратора "Средняя зарплата рабочих и служащих"
        /// </summary>
        /// <param name="person">код физ. лица</param>
        /// <param name="dtEmployee">дата принятия на работу</param>
        /// <param name="dtBegVo">дата начала периода временной нетрудоспособности</param>
        /// <param name="CountMonth">количество месяцев для вычисления среднего заработка</param>
        /// <param name="TypeCalc">тип вычисления среднего заработка 
        /// (0-По фактически начисленной зарплате работникам,
        /// 1-По тарифной ставке (окладам, денежному содержанию) работникам в соответствии с должностями (профессиями) за фактически отработанное время, определенное графиком сменности,
        /// 2-По средней зарплате, фактически начисленной работникам за предыдущие два календарных года,
        /// 3-По фактически начисленной зарплате работникам за другой расчетный период, исчисленный в соответствии с порядком исчисления средней зарплаты,
        /// 4-По фактически отработанному времени)</param>
        /// <param name="part">учитывать прогр. зарплату в расчёте(0 - нет, 1 - да)</param>
        /// <param name="isMidDays">True-для расчета средней заработной платы возвращается только одна строка(суммарная за все месяцы) False наоборот</param>
        /// <returns>таблица с полями: PERIOD RSUM NDAYS FHOURS EXPLEN(если одна строка)</returns>
        public DataTable GetTabSumForAvg(double person, DateTime dtEmployee, DateTime dtBegVo, int CountMonth, int TypeCalc, int part, int subpart, bool isMidDays, int Associated, long  firm)
        {
            DataTable res = new DataTable();

            try
            {
                double rval;
                double rval1;
                double ndays;
                double fhour;
                double sum1;
                double sum2;
                string explain;

                DateTime per;
                PayPublishedObjects.Calculation.VBApplication calc = new PayPublishedObjects.Calculation.VBApplication();
                res = calc.GetTabSumForAvg(person, dtEmployee, dtBegVo, CountMonth, TypeCalc, part, subpart, true, isMidDays, out rval, out ndays, out fhour, out sum1, out sum2, (int)firm);
                //возможна ситуация, что в базе не окажется записи !!!  значит, всетаки запишем информацию о совместителе в базу
                if (res.Rows.Count == 0)
                {
                    DataRow dr = res.NewRow();
                    dr["PERIOD"] = new DateTime(dtBegVo.Year, dtBegVo.Month, 1);
                    dr["RSUM"] = rval;
                    dr["NDAYS"] = ndays;
                    dr["FHOURS"] = fhour;
                    dr["EXPLAN"] = "";
                    res.Rows.Add(dr);
                }
                foreach (DataRow row in res.Rows)
                {
                    rval1 = (row["RSUM"] == DBNull.Value ? 0 : Convert.ToDouble(row["RSUM"]));
                    per = (row["PERIOD"] == DBNull.Value ? dtBegVo : Convert.ToDateTime(row["PERIOD"]));
                    ndays = (row["NDAYS"] == DBNull.Value ? 0 : Convert.ToDouble(row["NDAYS"]));
                    fhour = (row["FHOURS"] == DBNull.Value ? 0 : Convert.ToDouble(row["FHOURS"]));
                    explain = (row["EXPLAN"] == DBNull.Value ? "" : Convert.ToString(row["EXPLAN"]));
                    // Each row, with empty cells read as 0 or as the start date, is written to the
                    // average-pay store along with the total sums.
                    calc.InsertMidSum((long)person, Associated, per, rval1, ndays, fhour, sum1, sum2, explain);
                }

                return res;
            }
            catch
            {
                return res;
            }
        }

        #endregion
        
    }
}

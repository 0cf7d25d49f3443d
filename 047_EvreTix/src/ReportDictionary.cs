/*
 * Opens selection lists for report cells and turns the chosen record into an XML dictionary-value
 * string. ShowDictionary first checks subsystem access for the code and raises
 * ShowDictionaryEvent, so host handlers fill a ShowDictionaryEventArgs with cell, document, filter
 * and period data. It then takes either a special branch chosen by the code or a general lookup
 * through FormZvitSpr and IRefBook. Each path that returns true leaves its outcome in the instance
 * fields selectedRow, valueNum, valueName and xmlDocValue, which the properties expose, so callers
 * read them only after a call returns. A static cache of DicCellInfo entries, shared by all
 * instances, remembers the record code chosen per cell, and GetDicDataValue finds one record by a
 * single column value without showing a form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Windows.Forms;

using MELVILIA.Report;
using MELVILIA.Config;
using MELVILIA.Report.Control;
using ZvitInterface;

using ZvitClientInterface;

namespace EvreTix
{
    public class ReportDictionary : IReportDictionary
    {
        /// <summary>
        /// Code text of the last selection: the NUM column (CODE for code 2104), the comma-joined
        /// numbers of a multi-select, or an empty string for file and HTML results.
        /// </summary>
        string valueNum;
        /// <summary>
        /// Display text of the last selection: the NAME column, the joined names of a multi-select,
        /// the chosen file path or the edited HTML.
        /// </summary>
        string valueName;

        /// <summary>
        /// Row of the last selection; the multi-select, file and HTML paths store an empty detached
        /// row from a new table named SPR, so SelectedRow is non-null after them.
        /// </summary>
        DataRow selectedRow;
        /// <summary>
        /// XML result of the last call. BuildExtensionData creates its nodes from this document, so
        /// it must be assigned before that method runs.
        /// </summary>
        System.Xml.XmlDocument xmlDocValue;
        /// <summary>
        /// Static, so shared by all instances for the life of the process; each first selection for
        /// a cell adds one entry holding its record code, and nothing in this class removes
        /// entries.
        /// </summary>
        private static List<DicCellInfo> dicCellInfoList = new List<DicCellInfo>();

        /// <summary>
        /// мапа справочников и их видов доступа 
        /// </summary>
        private static Dictionary<int, SubSystems> DictionaryIdSubsystemMap = new Dictionary<int, SubSystems>
        {
            { 2104, SubSystems.compileInc },
            { 47,   SubSystems.compileBig },
            { 250,  SubSystems.compileSmain }, //эскд 
            { 7,    SubSystems.compileStage1},
            { 219,  SubSystems.compileStage2ndFtp},
            { 55,   SubSystems.compileBdrpou},
            { 56,   SubSystems.compileBdrpou},
            { 303,   SubSystems.compileLocalEDEA},
            { 385,   SubSystems.compileBdrpouExt}
        };

        /// <summary>
        /// Raised to ask the host for context: the method puts requested DocDicData entries into
        /// the args, raises the event, then reads back the Value that handlers filled in, as well
        /// as Filter, DocPerDate, DicCellInfo and the multi-select flag.
        /// </summary>
        public event ShowDictionaryEventHandler ShowDictionaryEvent;

        public ReportDictionary()
        {
        }

        /// <summary>
        /// Delegates directly to FormZvitSpr.GetRecord with the caller's table, number and caption.
        /// </summary>
        public Dictionary<string, object> GetRecord(DataTable dt, string num, string caption)
        {
            return FormZvitSpr.GetRecord(dt, num, caption);
        }

        /// <summary>
        /// Always throws, whatever the code; dictionary data in this class comes through
        /// ShowDictionary and GetDicDataValue.
        /// </summary>
        public DataSet GetDictionary(int code)
        {
            throw new NotImplementedException("Метод устарел");
        }

        /// <summary>
        /// Метод открывает форму выбора из справочника
        /// </summary>
        /// <param name="code">код справочника</param>
        /// <param name="value">начальное значения, по которому фильтруются данные для формы. Поиск идет только по полю NUM</param>
        /// <returns></returns>
        public bool ShowDictionary(int code, object value)
        {
            // Stays false on every early return; outside the branches that return on their own,
            // only the common block at the end sets it, and only when selectedRow is non-null.
            bool isSelect = false;//была ли выбрана строка из справочника

            //проверка на доступ к справочникам
            SubSystems SubSystemId = SubSystems.compileMain1;
            // Codes absent from the map keep the compileMain1 default: code 212, for example, is
            // checked against compileMain1, while 55 and 56 both map to compileBdrpou.
            if (DictionaryIdSubsystemMap.ContainsKey(code))
            {
                SubSystemId = DictionaryIdSubsystemMap[code];
            }
            // Without access a message is shown and false is returned before any event is raised
            // or any field changes.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystemId))
            {
                MsgBox.Show("Відсутній доступ до довідника. Зверніться до адміністратора");
                return isSelect;
            }

            //Проверяем какой это справочник. Если справочник по льготам, то не даем открывать его пока в КУ = 0
            //Если справочник начислений, то фильтруем его по периоду
            ShowDictionaryEventArgs args = new ShowDictionaryEventArgs();

            // First raise, before any branch: handlers fill args with the cell info and the
            // document card code that the cache key built next needs.
            this.ShowDictionaryEvent(this, args);
            // Key for the per-cell cache, built from the cell info, the document card code and the
            // dictionary code.
            DicCellInfo new_dic_cell_info = new DicCellInfo(args.DicCellInfo, args.DocCardCode, code);

            // Null when this cell has no earlier selection. Only the final plain-lookup branch
            // reads the cached code, while the common block after the branches updates or adds the
            // entry.
            DicCellInfo dic_cell_info = this.FindDicCellInfo(new_dic_cell_info);//поиск ячейки среди сохраненных

            if (code == 137)
            {
                // Reads the PFUPILG column of the current firm's organisation record; the list
                // opens only when that value converts to 1, otherwise the error message below is
                // shown instead.
                object ret = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetColValueByOrgID("PFUPILG", Client.Globals.CurrentFirm);
                if ((ret != DBNull.Value && ret != null && Convert.ToInt32(ret) == 1))
                {
                    DataTable dt = new DataTable();

                    IPFU teldanex = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPFU)) as IPFU;

                    // Without any event handler the current year is used; with handlers the year
                    // is taken from the document's REP_PERDAT value.
                    DateTime countDate = DateTime.Now;
                    int repPerYear = countDate.Year;
                    if (ShowDictionaryEvent != null)
                    {
                        // Requests REP_PERDAT: the entry is put into args and the event is raised
                        // again so handlers fill its Value.
                        args["REP_PERDAT"] = new DocDicData("REP_PERDAT");
                        this.ShowDictionaryEvent(this, args);

                        // An uninitialised dictionary context, a missing value, empty text or the
                        // text NONE each end the call with false.
                        if (!args.IsDicInited)
                            return false;

                        object repPerDate = args["REP_PERDAT"] != null ? args["REP_PERDAT"].Value : null;
                        if (repPerDate == null || string.IsNullOrEmpty(repPerDate.ToString()) || repPerDate.ToString() == "NONE")
                            return false;
                        // Convert.ToDateTime throws on text that is not a date; only the year of
                        // the converted date is used for the query.
                        countDate = Convert.ToDateTime(repPerDate);
                        repPerYear = countDate.Year;
                    }

                    // Fetches rows for the current firm and year with the type list 1 and 2; the
                    // columns below are captioned or hidden only if present in the result.
                    dt = teldanex.GetFSPP_SRCByType(Client.Globals.CurrentFirm, repPerYear, new List<int> { 1, 2 });

                    // The invisible and dtreadonly flags are stored in ExtendedProperties of the
                    // table passed to FormZvitSpr; ExtendedProperties.Add throws on a duplicate
                    // key, so each flag is added once to a freshly built table.
                    if (dt.Columns.Contains("CODE"))
                        dt.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("NUM"))
                        dt.Columns["NUM"].Caption = "Номер";
                    if (dt.Columns.Contains("NAME"))
                        dt.Columns["NAME"].Caption = "Найменування";
                    if (dt.Columns.Contains("POSZAK"))
                        dt.Columns["POSZAK"].Caption = "Законодавство";
                    dt.ExtendedProperties.Add("dtreadonly", true);

                    // The form opens on this table with the caller's value as the initial search;
                    // a null result skips the common result block and gives false.
                    selectedRow = FormZvitSpr.GetRecordRow(dt, value, -1);

                }
                else
                {
                    MsgBox.Show("Вибір пільг заблоковано для цієї установи.\nВідкоригуйте значення 'Наявність підстав для пільг' в картці установи.", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            if (code == 212)
            {
                // Two global values, the partner number and the partner's bank account, are
                // requested and filled by the event raised next.
                DocDicData pn = DocDicData.CreateGblVal("PartnerNum");
                args["PartnerNum"] = pn;

                DocDicData pbc = DocDicData.CreateGblVal("PartnerBnkAcc");
                args["PartnerBnkAcc"] = pbc;

                this.ShowDictionaryEvent(this, args);


                IRefBook r = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
                if (r != null)
                {
                    // Lists the bank accounts of that partner in the current firm;
                    // args["PartnerNum"].Value must be non-null here, since ToString is called on
                    // it.
                    DataTable dt = r.GetDictionaryHBPARTNERBNK(ZvitClientInterface.Client.Globals.CurrentFirm, args["PartnerNum"].Value.ToString());

                    if (dt.Columns.Contains("CODE"))
                        dt.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("IDPARTNER"))
                        dt.Columns["IDPARTNER"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("MAIN"))
                        dt.Columns["MAIN"].Caption = "Основний";
                    if (dt.Columns.Contains("BANK"))
                        dt.Columns["BANK"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("CURR"))
                        dt.Columns["CURR"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("ACCTYPE"))
                        dt.Columns["ACCTYPE"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("ACCNUM"))
                        dt.Columns["ACCNUM"].Caption = "Рахунок";
                    if (dt.Columns.Contains("BANKNAME"))
                        dt.Columns["BANKNAME"].Caption = "Банк";
                    if (dt.Columns.Contains("BANKMFO"))
                        dt.Columns["BANKMFO"].Caption = "МФО банка";
                    if (dt.Columns.Contains("CURRNAME"))
                        dt.Columns["CURRNAME"].Caption = "Валюта";
                    if (dt.Columns.Contains("ACCTYPENAME"))
                        dt.Columns["ACCTYPENAME"].Caption = "Тип рахунку";
                    dt.ExtendedProperties.Add("dtreadonly", true);

                    // When the stored partner account is non-empty, it, not the caller's value, is
                    // searched in ACCNUM: a stored account 123 opens the list at 123 even if value
                    // is 456.
                    if (string.IsNullOrEmpty(args["PartnerBnkAcc"].Value.ToString()))
                        selectedRow = FormZvitSpr.GetRecordRow(dt, "ACCNUM", value, -1);
                    else
                        selectedRow = FormZvitSpr.GetRecordRow(dt, "ACCNUM", args["PartnerBnkAcc"].Value.ToString(), -1);
                }
            }
            else
            if (code == 200)
            {
                // Same pattern for the firm's own accounts: the BnkAcc global is requested and
                // used as the initial ACCNUM search when it is non-empty.
                DocDicData pbc = DocDicData.CreateGblVal("BnkAcc");
                args["BnkAcc"] = pbc;

                this.ShowDictionaryEvent(this, args);


                IRefBook r = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
                if (r != null)
                {
                    // Lists the accounts of the current firm; the columns below are hidden or
                    // captioned only when present.
                    DataTable dt = r.GetDictionaryORGBNK(ZvitClientInterface.Client.Globals.CurrentFirm);

                    if (dt.Columns.Contains("CODE"))
                        dt.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("ORG"))
                        dt.Columns["ORG"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("MAIN"))
                        dt.Columns["MAIN"].Caption = "Основний";
                    if (dt.Columns.Contains("BANK"))
                        dt.Columns["BANK"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("CURRENCY"))
                        dt.Columns["CURRENCY"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("ACCTYPE"))
                        dt.Columns["ACCTYPE"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("ACCNUM"))
                        dt.Columns["ACCNUM"].Caption = "Рахунок";
                    if (dt.Columns.Contains("BANKNAME"))
                        dt.Columns["BANKNAME"].Caption = "Банк";
                    if (dt.Columns.Contains("BANKMFO"))
                        dt.Columns["BANKMFO"].Caption = "МФО банка";
                    if (dt.Columns.Contains("CURRNAME"))
                        dt.Columns["CURRNAME"].Caption = "Валюта";
                    if (dt.Columns.Contains("ACCTYPENAME"))
                        dt.Columns["ACCTYPENAME"].Caption = "Тип рахунку";
                    if (dt.Columns.Contains("NUM"))
                        dt.Columns["NUM"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("NAME"))
                        dt.Columns["NAME"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("IKOD"))
                        dt.Columns["IKOD"].Caption = "Код";
                    dt.ExtendedProperties.Add("dtreadonly", true);

                    // Here a null Value is also checked, so a missing BnkAcc falls back to the
                    // caller's value.
                    if (args["BnkAcc"].Value == null || string.IsNullOrEmpty(args["BnkAcc"].Value.ToString()))
                        selectedRow = FormZvitSpr.GetRecordRow(dt, "ACCNUM", value, -1);
                    else
                        selectedRow = FormZvitSpr.GetRecordRow(dt, "ACCNUM", args["BnkAcc"].Value.ToString(), -1);
                }
            }
            else
            if (code == 141)
            {
                // Only the filter text set by the handlers is used; it is passed unchanged to
                // GetSprCERTIFbyParam.
                this.ShowDictionaryEvent(this, args);

                IRefBook r = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
                if (r != null)
                {
                    DataTable dt = r.GetSprCERTIFbyParam(args.Filter);

                    if (dt.Columns.Contains("CODE"))
                        dt.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("ORGEDRPOU"))
                        dt.Columns["ORGEDRPOU"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("SN"))
                        dt.Columns["SN"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("SERIAL"))
                        dt.Columns["SERIAL"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("CTYPE"))
                        dt.Columns["CTYPE"].ExtendedProperties.Add("invisible", 1);
                    if (dt.Columns.Contains("CTYPENAME"))
                        dt.Columns["CTYPENAME"].Caption = "Тип";
                    if (dt.Columns.Contains("NUM"))
                        dt.Columns["NUM"].Caption = "Код";
                    if (dt.Columns.Contains("NAME"))
                        dt.Columns["NAME"].Caption = "Найменування";
                    if (dt.Columns.Contains("DTFROM"))
                        dt.Columns["DTFROM"].Caption = "Початок дії";
                    if (dt.Columns.Contains("DTEND"))
                        dt.Columns["DTEND"].Caption = "Закінчення дії";
                    dt.ExtendedProperties.Add("dtreadonly", true);

                    // The initial value is searched in the NUM column, captioned Код above.
                    selectedRow = FormZvitSpr.GetRecordRow(dt, "NUM", value, -1);
                }
            }
            else
                if (args.IsDicMultiSelect)//если вызван множественный выбор из списка
                {
                    // A null value gives an empty string. The string is split on commas into the initial
                    // selection.
                    string iniMultiStr = value != null ? value.ToString() : string.Empty;
                    // Split on commas without trimming; trimming and dropping empty parts happen
                    // only in the code 401 loop below.
                    string[] iniMultiArr = iniMultiStr.Split(',');
                    List<string> iniMultiList = new List<string>();
                    if (code == 401)//специальная функция для поиска мест получения пенсий, для неё нужны не коды а номера
                    {
                        // Blank parts are dropped and the rest trimmed, so value "A, B,,C" gives
                        // the list A, B, C. For any other code the list stays empty and no initial
                        // selection is passed.
                        foreach (string num in iniMultiArr)
                        {
                            if (num.Trim().Length > 0)
                                iniMultiList.Add(num.Trim());
                        }
                    }

                    List<Dictionary<string, object>> ret;

                    // With handlers, the document period date becomes both bounds of the date
                    // filter; without handlers the overload without dates is used.
                    if (this.ShowDictionaryEvent != null)
                    {
                        // The nullable always has a value here, even when DocPerDate is the
                        // default DateTime.
                        DateTime? perDate = new DateTime?(args.DocPerDate);

                        if (code == 2337) //виды основного занятия НПА для подгрузки действующих кодов для наглядности при редактировании
                        {
                            // Code 2337 opens the records of dictionary 250 rather than its own
                            // code, with an empty row filter and the showCheckers flag; code 2104
                            // does the same with its own code. Neither passes the initial list.
                            int zvitIdVRD = 250;
                            List<long> rowFilter = new List<long>();
                            Dictionary<string, object> codeFilter = new Dictionary<string, object> { { "showCheckers", true } }; //подгружаем доп код для пар кодов НПА
                            ret = FormZvitSpr.GetRecords(zvitIdVRD, rowFilter, codeFilter);
                        }
                        else if (code == 2104)
                        {
                            int zvitIdINC = code;
                            List<long> rowFilter = new List<long>();
                            Dictionary<string, object> codeFilter = new Dictionary<string, object> { { "showCheckers", true } }; //подгружаем доп код для пар кодов НПА
                            ret = FormZvitSpr.GetRecords(zvitIdINC, rowFilter, codeFilter);
                        }
                        else
                        {
                            ret = FormZvitSpr.GetRecords(code, perDate, perDate, "NAME", iniMultiList);
                        }
                    }
                    else
                    {
                        ret = FormZvitSpr.GetRecords(code, "NAME", iniMultiList);
                    }

                    // A null result returns false and leaves the fields untouched; an empty list
                    // still goes on and gives empty name and value with true.
                    if (ret == null)
                        return false;
                    string val = string.Empty;
                    string valNum = string.Empty;
                    // Values are joined with ", ": records named X and Y with numbers 1 and 2 give
                    // the name "X, Y" and the value "1, 2". The separator is added only once
                    // valNum is non-empty, and for code 2104 the CODE field replaces NUM.
                    foreach (Dictionary<string, object> item in ret)
                    {
                        if (!string.IsNullOrEmpty(valNum))
                        {
                            val += ", ";
                            valNum += ", ";
                        }
                        val += item["NAME"];
                        valNum += code == 2104 ? item["CODE"]: item["NUM"];
                    }

                    valueName = val;
                    valueNum = valNum;
                    // The result XML has the joined name and value on the root element and a
                    // single string field repeating them inside ExtData.
                    selectedRow = new DataTable("SPR").NewRow();
                    xmlDocValue = new System.Xml.XmlDocument();
                    System.Xml.XmlElement xmlMainNode = xmlDocValue.CreateElement("dictionary-value");
                    xmlDocValue.AppendChild(xmlMainNode);
                    System.Xml.XmlAttribute name = xmlDocValue.CreateAttribute("name");
                    name.Value = valueName;
                    xmlMainNode.Attributes.Append(name);
                    System.Xml.XmlAttribute valueAttr = xmlDocValue.CreateAttribute("value");
                    valueAttr.Value = valueNum;
                    xmlMainNode.Attributes.Append(valueAttr);

                    System.Xml.XmlElement extData = xmlDocValue.CreateElement("ExtData");
                    System.Xml.XmlAttribute extDataType = xmlDocValue.CreateAttribute("type");
                    extDataType.Value = "string";
                    System.Xml.XmlAttribute extDataName = xmlDocValue.CreateAttribute("name");
                    // The field element gets the same name and value strings as the main node.
                    extDataName.Value = valueName;
                    System.Xml.XmlAttribute extDataValue = xmlDocValue.CreateAttribute("value");
                    extDataValue.Value = valueNum;
                    System.Xml.XmlElement extDataField = xmlDocValue.CreateElement("field");
                    extDataField.Attributes.Append(extDataName);
                    extDataField.Attributes.Append(extDataValue);
                    extDataField.Attributes.Append(extDataType);

                    extData.AppendChild(extDataField);

                    xmlMainNode.AppendChild(extData);
                    // Returns here, so the common result block and the per-cell cache are not used
                    // for multi-select.
                    return true;
                }
                else
                    if (code == 999)//специальная функция для получения внешнего файла
                    {
                        string fileName = string.Empty;

                        // The using block disposes the dialog; cancelling leaves isSelect false
                        // and the fields unchanged.
                        using (OpenFileDialog fd = new OpenFileDialog())
                        {
                            fd.Multiselect = false;
                            if (fd.ShowDialog() == DialogResult.OK)
                            {
                                isSelect = true;
                                fileName = fd.FileName;

                                // The chosen path becomes the name and the value stays empty, in
                                // the same XML shape as the multi-select result.
                                valueName = fileName;
                                valueNum = string.Empty;
                                selectedRow = new DataTable("SPR").NewRow();
                                xmlDocValue = new System.Xml.XmlDocument();
                                System.Xml.XmlElement xmlMainNode = xmlDocValue.CreateElement("dictionary-value");
                                xmlDocValue.AppendChild(xmlMainNode);
                                System.Xml.XmlAttribute name = xmlDocValue.CreateAttribute("name");
                                name.Value = valueName;
                                xmlMainNode.Attributes.Append(name);
                                System.Xml.XmlAttribute valueAttr = xmlDocValue.CreateAttribute("value");
                                valueAttr.Value = valueNum;
                                xmlMainNode.Attributes.Append(valueAttr);

                                System.Xml.XmlElement extData = xmlDocValue.CreateElement("ExtData");
                                System.Xml.XmlAttribute extDataType = xmlDocValue.CreateAttribute("type");
                                extDataType.Value = "string";
                                System.Xml.XmlAttribute extDataName = xmlDocValue.CreateAttribute("name");
                                extDataName.Value = valueName;
                                System.Xml.XmlAttribute extDataValue = xmlDocValue.CreateAttribute("value");
                                extDataValue.Value = valueNum;
                                System.Xml.XmlElement extDataField = xmlDocValue.CreateElement("field");
                                extDataField.Attributes.Append(extDataName);
                                extDataField.Attributes.Append(extDataValue);
                                extDataField.Attributes.Append(extDataType);

                                extData.AppendChild(extDataField);

                                xmlMainNode.AppendChild(extData);
                            }
                        }

                        return isSelect;
                    }
                    else if (code == 1999)//загрузка обоснований в сделке
                    {
                        // This branch returns false on every path, also after a file is written,
                        // so no selection value is produced.
                        isSelect = false;

                        // value is the proposed file name and must be non-null, as ToString is
                        // called on it.
                        string defaultFileName = value.ToString();
                        string addFieldName = string.Empty;
                        string fieldValue = string.Empty;

                        // Only field TAB1_A1 has a paired field; for any other field addFieldName
                        // stays empty and the call returns at once.
                        if (args.DicCellInfo.FieldName == "TAB1_A1")
                        {
                            addFieldName = "TAB1_A3";
                        }


                        if (string.IsNullOrEmpty(addFieldName))
                            return isSelect;

                        // Opens the document by its card code and reads the paired field from the
                        // same table and line as the clicked cell.
                        object obj = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps).OpenDocument(args.DocCardCode, true).GetDocumentInstance().GetTableField(args.DicCellInfo.TableName, args.DicCellInfo.Line, addFieldName, false);
                        if (obj != null)
                            fieldValue = obj.ToString();

                        if (string.IsNullOrEmpty(fieldValue))
                            return isSelect;

                        using (SaveFileDialog fd = new SaveFileDialog())
                        {

                            fd.FileName = defaultFileName;
                            if (fd.ShowDialog() == DialogResult.OK)
                            {
                                defaultFileName = fd.FileName;

                                // The field holds Base64 text; Convert.FromBase64String throws
                                // FormatException on invalid text, and WriteAllBytes overwrites an
                                // existing file.
                                System.IO.File.WriteAllBytes(defaultFileName, Convert.FromBase64String(fieldValue));
                            }
                        }
                        return isSelect;
                    }
                    else if (code == 2181)// EDRPOU внешнего файла
                    {
                        // Builds an in-memory list instead of querying a dictionary: CODE is
                        // hidden, and NUM and NAME are captioned.
                        DataTable dt = new DataTable();

                        dt.Columns.Add("CODE").ExtendedProperties.Add("invisible", 1);
                        dt.Columns.Add("NUM").Caption = "Код";
                        dt.Columns.Add("NAME").Caption = "Найменування";
                        dt.ExtendedProperties.Add("dtreadonly", true);

                        // The null-conditional gives null when there is no main window, which
                        // leaves the table empty.
                        ZvitInterface.ExeCryptor.LicInfo li = Client.Globals.MainWindow?.LicenseInfo;
                        if (li != null && li.CorpKeys != null && li.CorpKeys.Count > 0)
                        {
                            int rowId = 1;
                            foreach (ZvitInterface.ExeCryptor.LicInfo.CorpKey key in li.CorpKeys)
                            {
                                // Only keys whose ID is 0 are listed, numbered from 1: keys with
                                // IDs 0, 5 and 0 give two rows with CODE 1 and 2.
                                if (key.ID == 0)
                                {
                                    DataRow dr = dt.NewRow();
                                    dr["CODE"] = rowId++;
                                    dr["NUM"] = key.EDRPOU;
                                    dr["NAME"] = key.Name;
                                    dt.Rows.Add(dr);
                                }
                            }
                        }
                        // The caller's value is the initial search, and the selected row goes
                        // through the common result block, which needs its CODE column.
                        selectedRow = FormZvitSpr.GetRecordRow(dt, value, -1);
                    }
                    else
                        if (code == 2305)//пояснительная записка
                        {
                            if (args != null)
                            {
                                // Requests the current content of the clicked cell itself, by
                                // field, table and line, which the event raised next fills in.
                                args.DicDocData.Add(new DocDicData(args.DicCellInfo.FieldName, args.DicCellInfo.TableName, args.DicCellInfo.Line));
                            }
                            this.ShowDictionaryEvent(this, args);

                            // Null when no entry or no value came back, in which case the editor
                            // starts with no content.
                            string contentHtml = args == null || args.DicDocData.Count <= 0 || args == null || args.DicDocData[0] == null || args.DicDocData[0].Value == null ? null : args.DicDocData[0].Value.ToString();

                            // Run returns true with the edited HTML in resHtml; that HTML becomes
                            // the name with an empty value, in the same XML shape as the file
                            // result.
                            if (EvreTix.Ifrs.FormEditHTML.Run(contentHtml, out string resHtml))
                            {
                                isSelect = true;

                                valueName = resHtml;
                                valueNum = string.Empty;
                                selectedRow = new DataTable("SPR").NewRow();
                                xmlDocValue = new System.Xml.XmlDocument();
                                System.Xml.XmlElement xmlMainNode = xmlDocValue.CreateElement("dictionary-value");
                                xmlDocValue.AppendChild(xmlMainNode);
                                System.Xml.XmlAttribute name = xmlDocValue.CreateAttribute("name");
                                name.Value = valueName;
                                xmlMainNode.Attributes.Append(name);
                                System.Xml.XmlAttribute valueAttr = xmlDocValue.CreateAttribute("value");
                                valueAttr.Value = valueNum;
                                xmlMainNode.Attributes.Append(valueAttr);

                                System.Xml.XmlElement extData = xmlDocValue.CreateElement("ExtData");
                                System.Xml.XmlAttribute extDataType = xmlDocValue.CreateAttribute("type");
                                extDataType.Value = "string";
                                System.Xml.XmlAttribute extDataName = xmlDocValue.CreateAttribute("name");
                                extDataName.Value = valueName;
                                System.Xml.XmlAttribute extDataValue = xmlDocValue.CreateAttribute("value");
                                extDataValue.Value = valueNum;
                                System.Xml.XmlElement extDataField = xmlDocValue.CreateElement("field");
                                extDataField.Attributes.Append(extDataName);
                                extDataField.Attributes.Append(extDataValue);
                                extDataField.Attributes.Append(extDataType);

                                extData.AppendChild(extDataField);

                                xmlMainNode.AppendChild(extData);
                            }
                            return isSelect;
                        }
                        else//иначе открываем обычный справочник
                        {
                            // Stays null without handlers or when DocPerDate is the default
                            // DateTime, which the comparison below treats as no date.
                            DateTime? dtPerDate = null;
                            if (ShowDictionaryEvent != null)
                            {
                                DateTime perDate = args.DocPerDate;
                                if (perDate != new DateTime())
                                    dtPerDate = new DateTime?(perDate);
                            }

                            //в версии 24.01 убираем открытие через репозиторий и открываем через обычный справочник, 
                            //кроме обозначенных тут специальной функцией. И исключительный фильтр передаем напрямую.
                            bool existsGbl_0001 = code == 7 || code == 47; //опознавательный код ппп и не ппп
                            // Codes 7 and 47 always skip this filtered path, even with a filter;
                            // other codes take it only when the handlers set a non-empty filter.
                            if (!existsGbl_0001 && args != null && args.Filter != null && !string.IsNullOrEmpty(args.Filter))
                            {
                                IRefBook r = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
                                // The dictionary's configuration gives its table name, optional
                                // date-range fields, field list and read-only flag.
                                ZvitSprDesc sprDesc = r.GetZvitSprConfigById(code);

                                string dicTableName = sprDesc.TableNameDictionary;
                                if (!string.IsNullOrEmpty(dicTableName))
                                {
                                    DataTable dt = r.GetSprTable(dicTableName);

                                    DataRow[] drs;
                                    try
                                    {
                                        // When both date fields are configured, a period date is
                                        // required and a validity clause is appended. With end
                                        // field E, begin field B and the date written as
                                        // dd.MM.yyyy text D, the filter gets AND (( E >= 'D' OR E
                                        // IS NULL) AND ( B <= 'D' OR B IS NULL)), keeping rows
                                        // valid on that day or open-ended.
                                        if (!String.IsNullOrEmpty(sprDesc.field_DataBegin) &&
                                            !String.IsNullOrEmpty(sprDesc.field_DataEnd))
                                        {
                                            if (!dtPerDate.HasValue)
                                                return false;
                                            DateTime perDate = dtPerDate.Value;

                                            string str = perDate.ToString("dd.MM.yyyy");
                                            StringBuilder value1 = new StringBuilder();
                                            value1.Append(" AND (( ");
                                            value1.Append(sprDesc.field_DataEnd);
                                            value1.Append(" >= '");
                                            value1.Append(str);
                                            value1.Append("' OR ");
                                            value1.Append(sprDesc.field_DataEnd);
                                            value1.Append(" IS NULL) AND ( ");
                                            value1.Append(sprDesc.field_DataBegin);
                                            value1.Append(" <= '");
                                            value1.Append(str);
                                            value1.Append("' OR ");
                                            value1.Append(sprDesc.field_DataBegin);
                                            value1.Append(" IS NULL))");
                                            args.Filter += value1.ToString();
                                            value1.Length = 0;
                                        }
                                        // DataTable.Select evaluates the filter; if anything in
                                        // the try throws, for example on a bad expression, all
                                        // rows are taken instead.
                                        drs = dt.Select(args.Filter);
                                    }
                                    catch (Exception ex)
                                    {
                                        drs = dt.Select();
                                    }

                                    // Clone copies the schema only; rows are imported after
                                    // captions and visibility are set.
                                    DataTable dtSpr = dt.Clone();
                                    // Each column is matched to the configured field list ignoring
                                    // case; a match gives the caption and hides the column when it
                                    // is not visible in the grid, and an unmatched column is
                                    // always hidden.
                                    foreach (DataColumn dc in dtSpr.Columns)
                                    {
                                        bool found = false;
                                        foreach (var field in sprDesc.FieldList)
                                        {
                                            if (field.Name.ToUpper() == dc.ColumnName.ToUpper())
                                            {
                                                dc.Caption = field.Caption;
                                                if (!field.isVisible_in_grid)
                                                    dc.ExtendedProperties.Add("invisible", 1);
                                                found = true;
                                                break;
                                            }
                                        }
                                        if (!found)
                                            dc.ExtendedProperties.Add("invisible", 1);
                                    }

                                    foreach (DataRow dr in drs)
                                    {
                                        dtSpr.ImportRow(dr);
                                    }

                                    // Code 2297 takes its read-only flag from the configuration,
                                    // code 2164 gets no flag, and every other code is read-only.
                                    if (code == 2297)
                                        dtSpr.ExtendedProperties.Add("dtreadonly", sprDesc.ReadOnly);
                                    else if (code != 2164)
                                        dtSpr.ExtendedProperties.Add("dtreadonly", true);

                                    // Passes the filter as well, which now includes any date
                                    // clause; both tables are disposed after the form returns.
                                    selectedRow = FormZvitSpr.GetRecordRow(dtSpr, value, code, args.Filter);
                                    dtSpr.Dispose();
                                    dt.Dispose();
                                    // Clears the extended filter from the args object once the
                                    // selection is made.
                                    args.Filter = string.Empty;
                                }
                                else
                                    throw new Exception("Довідник не знайдено");
                            }
                            else
                            {
                                // The plain lookup needs a period date; without one the call
                                // returns false.
                                if (dtPerDate == null)
                                    return false;

                                // With no cached code for this cell the lookup goes by the
                                // caller's value; otherwise the code remembered from the last
                                // selection in this cell is used and value is ignored.
                                if (dic_cell_info == null)
                                {
                                    long v = 0;
                                    // Numeric list types look up by the numeric code. A value that
                                    // does not parse falls through to a string lookup. A null
                                    // value is looked up as an empty string.
                                    if ((new_dic_cell_info.cellInfo.DicType == "INT" || new_dic_cell_info.cellInfo.DicType == "LONG")
                                        && long.TryParse(Convert.ToString(value), out v))//значит число
                                    {
                                        selectedRow = FormZvitSpr.GetRecordRow(code, value == null || value.ToString() == "" ? 0 : Convert.ToInt64(value), dtPerDate, dtPerDate);
                                    }
                                    else
                                    {
                                        // Codes 7 and 47 with a filter use the filter overload,
                                        // which takes no dates; every other string lookup uses the
                                        // period date as both bounds.
                                        if (existsGbl_0001 && args != null && !string.IsNullOrEmpty(args.Filter))
                                            selectedRow = FormZvitSpr.GetRecordRow(code, Convert.ToString(value), args.Filter);
                                        else
                                            selectedRow = FormZvitSpr.GetRecordRow(code, Convert.ToString(value), dtPerDate, dtPerDate);
                                    }
                                }
                                else
                                {
                                    selectedRow = FormZvitSpr.GetRecordRow(code, dic_cell_info.CodeValue, dtPerDate, dtPerDate);
                                }
                            }
                        }

            // Common result block for the branches that set selectedRow; a null row means nothing
            // was chosen and the method returns false.
            if (selectedRow != null)
            {
                xmlDocValue = new System.Xml.XmlDocument();
                System.Xml.XmlElement xmlMainNode = xmlDocValue.CreateElement("dictionary-value");
                xmlDocValue.AppendChild(xmlMainNode);
                try
                {
                    // Trimmed NUM, or CODE for code 2104; DBNull gives an empty string, and a
                    // missing column throws inside the try, which also gives an empty string.
                    this.valueNum = selectedRow[code == 2104 ? "CODE": "NUM"] != DBNull.Value ? selectedRow[code == 2104 ? "CODE": "NUM"].ToString().Trim() : string.Empty;//инкассо используем в строке код
                }
                catch
                {
                    valueNum = "";
                }
                try
                {
                    // NAME is not trimmed here; the same fallback to an empty string applies.
                    this.valueName = selectedRow["NAME"] != DBNull.Value ? selectedRow["NAME"].ToString() : string.Empty;
                }
                catch
                {
                    valueName = "";
                }
                // CODE is read outside any try, so the row must have a CODE column; DBNull gives
                // 0.
                long codeValue = selectedRow["CODE"] != DBNull.Value ? Convert.ToInt64(selectedRow["CODE"]) : 0;

                // A first selection adds the new cache entry with this code, a repeated one
                // updates the found entry, so the next open of the same cell starts from this
                // record.
                if (dic_cell_info == null)
                {
                    new_dic_cell_info.CodeValue = codeValue;
                    dicCellInfoList.Add(new_dic_cell_info);
                }
                else
                    dic_cell_info.CodeValue = codeValue;

                System.Xml.XmlAttribute name = xmlDocValue.CreateAttribute("name");
                name.Value = valueName;
                xmlMainNode.Attributes.Append(name);
                System.Xml.XmlAttribute valueAttr = xmlDocValue.CreateAttribute("value");
                valueAttr.Value = valueNum;
                xmlMainNode.Attributes.Append(valueAttr);

                // Every column other than NUM and NAME is written under ExtData.
                BuildExtensionData(this.selectedRow, xmlMainNode);

                isSelect = true;
            }

            return isSelect;
        }

        /// <summary>
        /// Linear search of the shared cache; returns the first entry whose CompareTo against the
        /// key gives 1, or null when none does.
        /// </summary>
        public DicCellInfo FindDicCellInfo(DicCellInfo new_dic_cell_info)
        {
            foreach (DicCellInfo item in dicCellInfoList)
            {
                if (item.CompareTo(new_dic_cell_info) == 1)
                    return item;
            }
            return null;
        }


        /// <summary>
        /// Writes one field element per column other than NUM and NAME, compared ignoring case,
        /// with the column name, its value and its CLR type name such as System.String. Nodes are
        /// created from xmlDocValue, so the element passed in must belong to that document.
        /// </summary>
        public void BuildExtensionData(DataRow selected_row, System.Xml.XmlElement xml_main_elem)
        {
            System.Xml.XmlElement extData = xmlDocValue.CreateElement("ExtData");
            xml_main_elem.AppendChild(extData);

            foreach (DataColumn dataColumn in selected_row.Table.Columns)
            {
                if (dataColumn.ColumnName.ToUpper() != "NUM" && dataColumn.ColumnName.ToUpper() != "NAME")
                {
                    System.Xml.XmlAttribute extDataName = xmlDocValue.CreateAttribute("name");
                    extDataName.Value = dataColumn.ColumnName;

                    System.Xml.XmlAttribute extDataType = xmlDocValue.CreateAttribute("type");
                    extDataType.Value = dataColumn.DataType.ToString();
                    System.Xml.XmlAttribute extDataValue = xmlDocValue.CreateAttribute("value");
                    // Byte-array columns are decoded as code page 866 text, and a DBNull array
                    // leaves the value attribute empty; other columns use ToString, which gives an
                    // empty string for DBNull.
                    if (dataColumn.DataType == typeof(System.Byte[]))
                    {
                        if (selected_row[dataColumn] != System.DBNull.Value)
                            extDataValue.Value = System.Text.Encoding.GetEncoding("cp866").GetString(selected_row[dataColumn] as System.Byte[]);
                    }
                    else
                        extDataValue.Value = selected_row[dataColumn].ToString();

                    System.Xml.XmlElement extDataField = xmlDocValue.CreateElement("field");
                    extDataField.Attributes.Append(extDataName);
                    extDataField.Attributes.Append(extDataValue);
                    extDataField.Attributes.Append(extDataType);

                    extData.AppendChild(extDataField);
                }
            }
        }

        /// <summary>
        /// The dictionary counterpart of the row overload. The type comes from the runtime value,
        /// and a null entry is written with the DBNull type and an empty value.
        /// </summary>
        public void BuildExtensionData(Dictionary<string, object> dicRow, System.Xml.XmlElement xml_main_elem)
        {
            System.Xml.XmlElement extData = xmlDocValue.CreateElement("ExtData");
            xml_main_elem.AppendChild(extData);

            foreach (KeyValuePair<string, object> dataColumn in dicRow)
            {
                if (dataColumn.Key.ToUpper() != "NUM" && dataColumn.Key.ToUpper() != "NAME")
                {
                    System.Xml.XmlAttribute extDataName = xmlDocValue.CreateAttribute("name");
                    extDataName.Value = dataColumn.Key;
                    object val = dataColumn.Value;

                    System.Xml.XmlAttribute extDataType = xmlDocValue.CreateAttribute("type");
                    extDataType.Value = val != null ? val.GetType().ToString() : typeof(System.DBNull).ToString();
                    System.Xml.XmlAttribute extDataValue = xmlDocValue.CreateAttribute("value");
                    // A null value fails the is test and goes to Convert.ToString, which gives an
                    // empty string.
                    if (val is System.Byte[])
                    {
                        if (val != null && val != System.DBNull.Value)
                            extDataValue.Value = System.Text.Encoding.GetEncoding("cp866").GetString(val as System.Byte[]);
                    }
                    else
                        extDataValue.Value = Convert.ToString(val);

                    System.Xml.XmlElement extDataField = xmlDocValue.CreateElement("field");
                    extDataField.Attributes.Append(extDataName);
                    extDataField.Attributes.Append(extDataValue);
                    extDataField.Attributes.Append(extDataType);

                    extData.AppendChild(extDataField);
                }
            }
        }


        /// <summary>
        /// Opens the dictionary with a null initial value.
        /// </summary>
        public bool ShowDictionary(int code)
        {
            return this.ShowDictionary(code, null);
        }

        public string DictionaryDataValue
        {
            get
            {
                // Before any XML is built this returns an empty element, <dictionary-value name=""
                // value=""></dictionary-value>.
                if (xmlDocValue != null)
                    return xmlDocValue.OuterXml;
                return string.Format("<dictionary-value name=\"{0}\" value=\"{1}\">{2}</dictionary-value>", "", "", "");
            }
        }

        /// <summary>
        /// The setter replaces the stored name without touching xmlDocValue, so DictionaryDataValue
        /// keeps the old XML.
        /// </summary>
        public string ValueName
        {
            get
            {
                return valueName;
            }
            set
            {
                valueName = value;
            }
        }

        /// <summary>
        /// The setter replaces the stored code text without touching xmlDocValue, so
        /// DictionaryDataValue keeps the old XML.
        /// </summary>
        public string ValueNum
        {
            get
            {
                return valueNum;
            }
            set
            {
                valueNum = value;
            }
        }

        /// <summary>
        /// Setting the row changes only the field; no XML is rebuilt from it.
        /// </summary>
        public DataRow SelectedRow
        {
            get
            {
                return selectedRow;
            }
            set
            {
                selectedRow = value;
            }
        }

        /// <summary>
        /// Code -1 counts as existing without asking IRefBook; any other code is checked through
        /// GetZvitExists.
        /// </summary>
        public bool IsDicExists(int code)
        {
            return code == -1 || (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetZvitExists(code);
        }

        /// <summary>
        /// When IsPg is true the name is lower-cased and left unquoted; otherwise it is wrapped in
        /// double quotes, so IDORG becomes idorg or "IDORG".
        /// </summary>
        public static string Quote(string name)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IUpgFromPrev)) as IUpgFromPrev).IsPg() ? name.ToLower() : "\"" + name + "\"";
        }

        /// <summary>
        /// Finds one record of the dictionary whose column fieldName equals fieldValue, within the
        /// optional filter, and builds the same XML result without a form. Returns that XML, or
        /// null when fieldValue is empty, a numeric value does not parse or no record matches.
        /// </summary>
        public string GetDicDataValue(int code, string filter, string fieldName, string fieldValue, DataTable sprShemaTable)
        {
            if (string.IsNullOrEmpty(fieldValue))
                return null;

            // Появилась необходимость обработки случая с IDORG (ошибка 17662), но на фильтр по справочнику Т03==CountryForm 
            // накладывается фильтр по режиму отчета. На 2022_1 мы не можем доставлять какие-либо изменения в эту часть кода нсси,
            // поэтому делаем такой грязный хак здесь, в специфике EvreTix - юимум автозаполнение должно работать.
            if (code == 250 && string.IsNullOrEmpty(filter))
            {
                // For codes 250 and 303 without a filter, the lookup is limited to the current
                // firm: firm 12 gives IDORG = 12, quoted as Quote decides.
                filter = Quote("IDORG") + " = " + Client.Globals.CurrentFirm.ToString();
            }
            if (code == 303 && string.IsNullOrEmpty(filter))
            {
                filter = Quote("IDORG") + " = " + Client.Globals.CurrentFirm.ToString();
            }

            fieldName = fieldName.ToUpper();
            IRefBook r = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
            bool filter_empty = string.IsNullOrEmpty(filter);
            // fieldName, once upper-cased, must name a column of sprShemaTable; that column's type
            // decides quoting and parsing.
            Type dataType = sprShemaTable.Columns[fieldName].DataType;

            // Values longer than a positive MaxLength are cut: with MaxLength 3, ABCD becomes ABC.
            if (sprShemaTable.Columns[fieldName].MaxLength > 0 && sprShemaTable.Columns[fieldName].MaxLength < fieldValue.Length)
                fieldValue = fieldValue.Substring(0, sprShemaTable.Columns[fieldName].MaxLength);

            bool isNumeric = dataType == typeof(short) || dataType == typeof(int) || dataType == typeof(long)
                || dataType == typeof(double) || dataType == typeof(float) || dataType == typeof(decimal);
            // Single quotes are doubled for non-numeric columns so the value stays one literal:
            // a'b becomes a''b.
            if (!isNumeric && fieldValue.Contains("'"))
                fieldValue = fieldValue.Replace("'", "''");
            // For fractional types the comma becomes a dot, so 1,5 becomes 1.5 and parses in the
            // invariant culture. For integer types the comma is kept, so 1,5 fails the parse and
            // the method returns null.
            if (dataType == typeof(double) || dataType == typeof(float) || dataType == typeof(decimal))
                if (fieldValue.Contains(","))
                    fieldValue = fieldValue.Replace(",", ".");

            if (isNumeric && !double.TryParse(fieldValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double numericValue))
                return null;

            // Non-numeric columns are compared to a quoted value, and numeric types use the raw value.
            // For example, NUM 'X' becomes  "num" = 'X'  or  num = 'X'  depending on the database.
            filter = filter + (filter_empty ? "" : " AND ")
                + string.Format(!isNumeric ? " {0} = '{1}' " : " {0} = {1} ", Quote(fieldName), fieldValue);
            // The matching record comes back as a column-to-value map; null or empty means no
            // match.
            Dictionary<string, object> dr = r.GetRecordByFilter(code, filter);

            if (dr == null || dr.Count == 0)
                return null;

            xmlDocValue = new System.Xml.XmlDocument();
            System.Xml.XmlElement xmlMainNode = xmlDocValue.CreateElement("dictionary-value");
            xmlDocValue.AppendChild(xmlMainNode);

            try
            {
                // NUM and NAME are trimmed; a record without one of these keys leaves the previous
                // field value in place.
                if (dr.ContainsKey("NUM"))
                {
                    valueNum = dr["NUM"] == null || dr["NUM"] == System.DBNull.Value ?
                        string.Empty : dr["NUM"].ToString().Trim();
                }
            }
            catch
            {
                valueNum = "";
            }

            try
            {
                if (dr.ContainsKey("NAME"))
                {
                    valueName = dr["NAME"] == null || dr["NAME"] == System.DBNull.Value ?
                    string.Empty : dr["NAME"].ToString().Trim();
                }
            }
            catch
            {
                valueName = "";
            }

            System.Xml.XmlAttribute name = xmlDocValue.CreateAttribute("name");
            name.Value = valueName;
            xmlMainNode.Attributes.Append(name);

            System.Xml.XmlAttribute value = xmlDocValue.CreateAttribute("value");
            value.Value = valueNum;
            xmlMainNode.Attributes.Append(value);

            // Uses the dictionary overload, so field types come from the runtime values.
            BuildExtensionData(dr, xmlMainNode);

            return xmlDocValue.OuterXml;
        }

        public DataTable GetSprShema(int code)
        {
            // Its columns are what GetDicDataValue expects as sprShemaTable: the names, data types
            // and MaxLength it reads.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetSprTableSchema(code);
        }



        /// <summary>
        /// Возвращает с сервера признак 'Декларация РНН'
        /// </summary>
        public bool IsRnnDoc(string DocCharCode)
        {
            // Passes the character code unchanged to ZTemplateImplData.IsRNNForm.
            return ZTemplateImplData.IsRNNForm(DocCharCode);
        }

        /// <summary>
        /// Возвращает с сервера признак 'Декларация РНН new-версия, в которой все хранится в XML в таблице TXML'
        /// в дальнейшем проверку на 'Декларация РНН' и на 'Декларация РНН new' нужно объединить
        /// </summary>
        public bool IsNewRnnDoc(string DocCharCode)
        {
            // Passes the character code unchanged to ZTemplateImplData.IsNewRNNForm.
            return ZTemplateImplData.IsNewRNNForm(DocCharCode);
        }
    }
}

/*
 * Groups report documents by reporting period and tells, for each period, which form sets are
 * mandatory. CreateDocListByPer sorts the documents with CompareByPer and cuts the sorted run into
 * DocPerList objects, keeping only documents whose send status is in an accepted set. Each
 * DocPerList caches its card and form codes for ContainsDocument. It hands out a fresh
 * CmplFormList through CmplEnumerator, which builds the form code arrays for the period's type and
 * date and yields them as FORMCMPLDataTable objects. DocCntDuplKey is a sortable key made of form
 * code, period type, period date and an optional inter-standard flag.
 */
using System;
using System.Collections.Generic;

using ZvitData;
using static ZvitData.TmplDS;

using ZvitInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// Список документов (в основном 1-ФЛ-№1), которые относится к одному отчетному периоду (тип и дата).
    /// </summary>
    public class DocPerList : List<ZDocumentImplData>
    {
        /// <summary>
        /// Список кодов картки
        /// </summary>
        List<long> _CardCodeList;
        /// <summary>
        /// Holds the distinct form codes of the documents, filled on first read of FormCodeList;
        /// _CardCodeList is filled the same way by CardCodeList.
        /// </summary>
        List<long> _FormCodeList;
        /// <summary>
        /// Признак, является ли данный список интерстандартным (типа "Трудові ресурси")
        /// </summary>
        bool _isInterStandarts;

        /// <summary>
        /// Gives one card code per document, in list order, with duplicates kept. It is built on
        /// first access from the documents present then and is returned unchanged afterwards.
        /// </summary>
        public List<long> CardCodeList
        {
            get
            {
                if (_CardCodeList == null)
                {
                    _CardCodeList = new List<long>();
                    foreach (ZDocumentImplData doc in this)
                    {
                        _CardCodeList.Add(doc.FCardCode);
                    }
                }
                return _CardCodeList;
            }
        }

        /// <summary>
        /// Gives each form code once, in order of first appearance. For example, documents with
        /// form codes 5, 7, 5 give [5, 7]. Like CardCodeList, it is built once on first access.
        /// </summary>
        public List<long> FormCodeList
        {
            get
            {
                if (_FormCodeList == null)
                {
                    _FormCodeList = new List<long>();
                    foreach (ZDocumentImplData doc in this)
                    {
                        long formCode = doc.FormCode;
                        // Contains is a linear scan, so building the list costs time proportional
                        // to the number of documents times the number of distinct codes.
                        if (!_FormCodeList.Contains(formCode))
                        {
                            _FormCodeList.Add(formCode);
                        }
                    }
                }
                return _FormCodeList;
            }
        }

        /// <summary>
        /// Признак, является ли данный список интерстандартным.
        /// </summary>
        public bool IsInterStandarts
        {
            get { return _isInterStandarts; }
        }

        /// <summary>
        /// Тип отчетного перода
        /// </summary>
        EPeriodType _PerType;
        /// <summary>
        /// Тип отчетного перода
        /// </summary>
        public EPeriodType PerType
        {
            get { return _PerType; }
        }

        /// <summary>
        /// Дата отчетного перода
        /// </summary>
        DateTime _PerDate;
        /// <summary>
        /// Дата отчетного перода
        /// </summary>
        public DateTime PerDate
        {
            get { return _PerDate; }
        }


        /// <summary>
        /// The period type arrives as an int from the card data; the period date and the
        /// inter-standard flag are stored as given.
        /// </summary>
        public DocPerList(int perType, DateTime perDate, bool isInterStandarts)
        {
            // Enum.Parse on the decimal string of the number maps it to the EPeriodType with that
            // underlying value. This matches the direct cast used in CreateDocListByPer, so the
            // equality test there works.
            _PerType = (EPeriodType)Enum.Parse(typeof(EPeriodType), perType.ToString());
            _PerDate = perDate;
            _isInterStandarts = isInterStandarts;
        }


        /// <summary>
        /// Разбивает документы на списки по периоду
        /// </summary>
        public static List<DocPerList> CreateDocListByPer(List<ZDocumentImplData> docDataList, bool isInterStandarts)
        {
            // Sorting by CompareByPer puts documents of the same period next to each other, so the
            // loop below needs to compare each document only with the current list. This sorts the
            // caller's list in place. An empty input gives an empty result; otherwise the first
            // list is built from the first document.
            docDataList.Sort(new Comparison<ZDocumentImplData>(DocPerList.CompareByPer));

            List<DocPerList> ret = new List<DocPerList>();
            if (docDataList.Count == 0)
                return ret;
            // The first list is created before the loop, and the loop starts again at document 0.
            // That document matches this list's period, so it goes through the same status check
            // as every other document.
            DocPerList currList = new DocPerList(docDataList[0].FCardData.PERTYPE, docDataList[0].FCardData.PERDATE, isInterStandarts);
            ret.Add(currList);

            foreach (ZDocumentImplData docData in docDataList)
            {
                // A new list starts only when date or type differs from the current one. Because
                // the input is sorted, each period gets exactly one list.
                if (currList._PerDate == docData.FCardData.PERDATE && currList._PerType == (EPeriodType)docData.FCardData.PERTYPE)
                {
                    if (currList.CanAddDocToPerList(docData))
                        currList.Add(docData);
                }
                else
                {
                    // The new list is added to the result even when the status check rejects the
                    // document that opened it. A period whose documents all fail the check
                    // therefore appears as an empty DocPerList.
                    currList = new DocPerList(docData.FCardData.PERTYPE, docData.FCardData.PERDATE, isInterStandarts);
                    if (currList.CanAddDocToPerList(docData))
                        currList.Add(docData);
                    ret.Add(currList);
                }
            }

            return ret;
        }

        /// <summary>
        /// Accepts a document only when its send status is one of the listed DocSendStt values.
        /// Documents with any other status are left out of the period lists but still cause their
        /// period's list to exist.
        /// </summary>
        bool CanAddDocToPerList(ZDocumentImplData docData)
        {
            return docData.FDocSendStt == DocSendStt.WAITSEND ||
                    docData.FDocSendStt == DocSendStt.FAILSEND ||
                    docData.FDocSendStt == DocSendStt.SENT ||
                    docData.FDocSendStt == DocSendStt.ADDED ||
                    docData.FDocSendStt == DocSendStt.PROGSENT ||
                    docData.FDocSendStt == DocSendStt.WAITDOCANSERTOEDRPOU ||
                    docData.FDocSendStt == DocSendStt.SENTEMAIL ||
                    docData.FDocSendStt == DocSendStt.ERRBACKFORMAT ||
                    docData.FDocSendStt == DocSendStt.WaitNote;
        }


        /// <summary>
        /// Orders by period date ascending, then by period type number ascending. For example, two
        /// documents with equal dates and types 1 and 3 give -1, and equal date and type give 0.
        /// </summary>
        public static int CompareByPer(object x, object y)
        {
            // Both arguments are read as ZDocumentImplData; the comparison dereferences them
            // without a null check.
            ZDocumentImplData x1 = x as ZDocumentImplData;
            ZDocumentImplData y1 = y as ZDocumentImplData;

            int perType1 = x1.FCardData.PERTYPE;
            DateTime perDate1 = x1.FCardData.PERDATE;
            int perType2 = y1.FCardData.PERTYPE;
            DateTime perDate2 = y1.FCardData.PERDATE;

            if (perDate1 == perDate2)
            {
                return (perType1 == perType2 ? 0 : (perType1 <= perType2 ? -1 : 1));
            }
            else
                return (perDate1 > perDate2 ? 1 : -1);
        }

        /// <summary>
        /// Содежит ли список запакованный документ по умолчанию?
        /// </summary>
        public bool HasDefaultPackedDoc
        {
            get { return HasPakedDoc(this); }
        }

        /// <summary>
        /// Looks the card code up in the cached CardCodeList, so the search is linear.
        /// </summary>
        public bool ContainsDocument(long cardCode)
        {
            return (CardCodeList.Contains(cardCode));
        }

        /// <summary>
        /// Returns true as soon as any row of the set table has a FORMCODE that some document in
        /// this list uses. An empty table gives false.
        /// </summary>
        public bool ContainsDocument(FORMCMPLDataTable cmplTable)
        {
            foreach (FORMCMPLRow row in cmplTable)
            {
                if (FormCodeList.Contains(row.FORMCODE))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Метод определяет, имеются ли в списке запакованные документы по умолчанию
        /// </summary>
        public static bool HasPakedDoc(List<ZDocumentImplData> docDataList)
        {
            // Stops at the first document that IsPackedDoc accepts; an empty list gives false.
            foreach (ZDocumentImplData docData in docDataList)
            {
                string charCode = docData.FCardData.CHARCODE;
                if (IsPackedDoc(docData))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Запакованные документы по умолчанию
        /// </summary>
        public static bool IsPackedDoc(ZDocumentImplData Doc)
        {
            string charCode = Doc.FCardData.CHARCODE;
            // Membership is an exact, case-sensitive string comparison against this fixed set of
            // template codes.
            if (charCode == "S0100108" || charCode == "S0100206" || charCode == "S0100305" ||
                   charCode == "S0104003" || charCode == "S0105004" || charCode == "S0106003" ||
                   charCode == "S0400111" || charCode == "S0400113" || charCode == "S0400114" || charCode == "S0400112" ||
                   charCode == "S0403411" || charCode == "S0403412" || charCode == "S0403413" || charCode == "S0403414" ||
                   charCode == "S0100109" || charCode == "S0100110" || charCode == "S0100111" || charCode == "S0100112" ||
                   charCode == "S0100209" || charCode == "S0100207" || charCode == "S0100211" || charCode == "S0100212" ||
                   charCode == "S0100306" || charCode == "S0100352" || charCode == "S0103352" || charCode == "S0100308" ||
                   charCode == "S0104004" || charCode == "S0104006" || charCode == "S0104007" ||
                   charCode == "S0105005" || charCode == "S0105006" || charCode == "S1901110" || charCode == "S1911108"
                )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Each read creates a new CmplFormList for this list's period, so every enumeration starts
        /// from the first set. Positions are not shared between reads.
        /// </summary>
        public IEnumerable<FORMCMPLDataTable> CmplEnumerator
        {
            get { return new CmplFormList(_PerType, _PerDate, _isInterStandarts); }
        }
    }

    /// <summary>
    /// Перечисление всех необходимых обязательных форм для заполнения
    /// (Обязательные комплекты)
    /// </summary>
    public class CmplFormList : System.Collections.Generic.IEnumerator<FORMCMPLDataTable>,
        System.Collections.Generic.IEnumerable<FORMCMPLDataTable>
    {
        #region Константы

        /// <summary>
        /// These boundaries are all compared with &gt;= in the constructor, so a period dated
        /// exactly on a boundary falls into the later branch.
        /// </summary>
        private readonly DateTime PerDate_04_2011 = new DateTime(2011, 4, 1);
        private readonly DateTime perDate_12_2011 = new DateTime(2011, 12, 1);
        private readonly DateTime PerDate_01_2012 = new DateTime(2012, 1, 1);
        private readonly DateTime PerDate_03_2013 = new DateTime(2013, 3, 1);
        private readonly DateTime PerDate_07_2013 = new DateTime(2013, 7, 1);
        private readonly DateTime PerDate_12_2013 = new DateTime(2013, 12, 1);
        private readonly DateTime PerDate_03_2014 = new DateTime(2014, 3, 1);
        private readonly DateTime PerDate_12_2014 = new DateTime(2014, 12, 1);

        #endregion


        /// <summary>
        /// Двумерный массив кодов шаблонов, которые нужно отображать в комплекте для периода с типом [i] и датой [j].
        /// i - индекс типа периода
        /// j - индекс даты
        /// Значением является массив кодов шаблонов форм
        /// </summary>
        protected readonly string[][] _CmplCharCodeList;

        /// <summary>
        /// Массив кодов шаблонов, которые нужно отображать в комплекте для периода с типом
        /// perType и датой perPer
        /// </summary>
        public string[][] CmplCharCodeList
        {
            get { return _CmplCharCodeList; }
        }

        /// <summary>
        /// Текущая позиция в комплекте
        /// </summary>
        private int _CmplPos;

        /// <summary>
        /// Перечисление всех форм обязательного комплекта до заданных даты и типа
        /// </summary>
        /// <param name="perType">Тип периода</param>
        /// <param name="perDate">Дата перода</param>
        public CmplFormList(EPeriodType perType, DateTime perDate, bool isInterStandarts)
        {
            // Always three slots. Slot 0 is the main set; slots 1 and 2 are extra sets. MoveNext
            // walks all three.
            _CmplCharCodeList = new string[3][];

            // Periods from PerDate_01_2012 on take this branch; older periods use the else branch,
            // which always fills all three slots.
            if (perDate >= PerDate_01_2012)
            {
                if (perType == EPeriodType.Month)
                {
                    // Example: a Month period dated on or after PerDate_12_2014 gets the seven
                    // codes in slot 0 and the two codes in slot 1; slot 2 is later set to an empty
                    // array.
                    if (perDate >= PerDate_12_2014)
                    {
                        _CmplCharCodeList[0] = new string[] { "S0100112", "S0100212", "S0100308", "S0103352", "S0104007",  "S0105006", "S0106004"};
                        if (perDate >= PerDate_12_2013)
                        {
                            _CmplCharCodeList[1] = new string[] { "S1901110", "S1911108" };
                        }
                    }
                    else if (perDate >= PerDate_12_2013)
                    {
                        // For Month periods in this date range, the inter-standard variant of slot
                        // 0 has five codes instead of seven.
                        if (!isInterStandarts)
                            _CmplCharCodeList[0] = new string[] { "S0100112", "S0100211", "S0100308","S0100352", "S0104006", "S0105005", "S0106004" };
                        else
                            _CmplCharCodeList[0] = new string[] { "S0100112", "S0100211", "S0100308", "S0100352", "S0104006" };

                        if (perDate >= PerDate_12_2013)
                        {
                            _CmplCharCodeList[1] = new string[] { "S1901110", "S1911108" };
                        }
                    }
                    else
                    {
                        if (!isInterStandarts)
                            _CmplCharCodeList[0] = new string[] { "S0100110", "S0100209", "S0100306", "S0104004", "S0105005", "S0105006", "S0106003" };
                        else
                            _CmplCharCodeList[0] = new string[] { "S0100110", "S0100209", "S0100306", "S0104004", "S0105005", "S0105006", "S0106003" };
                    }
                }
                else
                {
                    // Non-month periods get a two-code slot 0 chosen by date, checked from newest
                    // boundary to oldest. For example, a date on or after PerDate_07_2013 but
                    // before PerDate_03_2014 gets the second pair.
                    if (perDate >= PerDate_03_2014)
                        _CmplCharCodeList[0] = new string[] { "S0100112", "S0100212" };
                    else if (perDate >= PerDate_07_2013)
                        _CmplCharCodeList[0] = new string[] { "S0100112", "S0100211" };
                    else if (perDate >= PerDate_03_2013)
                        _CmplCharCodeList[0] = new string[] { "S0100111", "S0100211" };
                    else
                        _CmplCharCodeList[0] = new string[] { "S0100110", "S0100209" };
                }
                // Slots the branches above left unset become empty arrays. Enumeration then yields
                // an empty table for them, and GetCmplByCharCode can loop over them without a null
                // check.
                if (_CmplCharCodeList[1] == null)
                    _CmplCharCodeList[1] = new string[] { };
                if (_CmplCharCodeList[2] == null)
                    _CmplCharCodeList[2] = new string[] { };
            }
            else // до 01.01.2012г.
            {
                // Before PerDate_01_2012, slot 0 depends on period type and date; slots 1 and 2
                // depend only on the date.
                if (perType == EPeriodType.Month)
                {
                    if (perDate >= perDate_12_2011)
                        _CmplCharCodeList[0] = new string[] { "S0100109", "S0100208", "S0100305", "S0104003", "S0105004" };
                    else if (perDate >= PerDate_04_2011)
                        _CmplCharCodeList[0] = new string[] { "S0100109", "S0100207", "S0100305", "S0104003", "S0105004",  "S0106003"};
                    else
                        _CmplCharCodeList[0] = new string[] { "S0100108", "S0100206", "S0100305", "S0104003", "S0105004", "S0106003" };
                }
                else
                {
                    if (perDate >= PerDate_04_2011)
                        _CmplCharCodeList[0] = new string[] { "S0100109", "S0100207" };
                    else
                        _CmplCharCodeList[0] = new string[] { "S0100108", "S0100206" };
                }

                // In this branch slots 1 and 2 are always set, so all three sets are non-empty.
                if (perDate >= perDate_12_2011)
                    _CmplCharCodeList[1] = new string[] { "S0400113", "S0400112" };
                else
                    _CmplCharCodeList[1] = new string[] { "S0400111", "S0400112" };
                if (perDate >= perDate_12_2011)
                    _CmplCharCodeList[2] = new string[] { "S0403413", "S0403414" };
                else
                    _CmplCharCodeList[2] = new string[] { "S0403411", "S0403412" };
            }

            // Positions the enumerator before the first set. Current returns null until MoveNext
            // is called.
            _CmplPos = -1;

        }

        /// <summary>
        /// Возвращает содержимое комплекта в соответствии с типом периода и датой
        /// </summary>
        /// <param name="charCode">Код шаблона формы</param>
        public string[] GetCmplByCharCode(string charCode)
        {
            // Scans the slots in order 0, 1, 2 and returns the whole array that contains the code;
            // if no slot has it, the result is null. For example, "S1901110" for a Month period on
            // or after PerDate_12_2013 returns slot 1.
            foreach (string[] cmpl in _CmplCharCodeList)
            {
                foreach (string cc in cmpl)
                {
                    if (cc == charCode)
                        return cmpl;
                }
            }
            return null;
        }

        #region IEnumerator<FORMCMPLDataTable> Members

        public FORMCMPLDataTable Current
        {
            get
            {
                // Delegates to the non-generic Current, so each read builds a new table.
                return (FORMCMPLDataTable)((System.Collections.IEnumerator)this).Current;
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator Members

        object System.Collections.IEnumerator.Current
        {
            get
            {
                // Before the first MoveNext, and after an enumeration ends (MoveNext resets the
                // position), Current is null.
                if (_CmplPos == -1)
                    return null;
                else
                    return GetCurrentCmplTable(_CmplCharCodeList[_CmplPos]);
            }
        }

        /// <summary>
        /// Advances through the three slots. Once past the last slot it resets to -1 and returns
        /// false, so a later foreach on the same object starts over.
        /// </summary>
        public bool MoveNext()
        {
            // With three slots, positions 0, 1 and 2 return true and the fourth call returns
            // false.
            if (_CmplPos + 1 >= (_CmplCharCodeList.Length))
            {
                Reset();
                return false;
            }
            else
            {
                ++_CmplPos;
                return true;
            }
        }

        public void Reset()
        {
            _CmplPos = -1;
        }

        #endregion

        #region IEnumerable<FORMCMPLDataTable> Members
        /// <summary>
        /// Cоздает таблицу с данными обязательного комплекта для заданных периода и типа периода
        /// </summary>
        /// <param name="charCodeList">Массив кодов шаблонов для создания первого комплекта</param>
        protected FORMCMPLDataTable GetCurrentCmplTable(string[] charCodeList)
        {
            // Collects the forms for the given codes into one FORMDataTable, then copies them into
            // a new set table. An empty code array gives an empty table.
            FORMCMPLDataTable ret = new FORMCMPLDataTable();
            FORMDataTable formTable = new FORMDataTable();
            foreach (string cc in charCodeList)
            {
                // Each code is looked up through ObjHelper.GetReps, so every read of Current
                // queries the form source once per code.
                formTable.Merge(ObjHelper.GetReps.GetFormByCHARCODE(cc));
            }
            foreach (FORMRow formRow in formTable)
            {
                // Each row gets the form's code, name and template code, with 0 and false for the
                // last two columns.
                ret.AddFORMCMPLRow(formRow.CODE, formRow.NAME, formRow.CHARCODE, 0, false);
            }
            // Only the temporary form table is disposed; the returned set table belongs to the
            // caller.
            formTable.Dispose();
            return ret;
        }

        /// <summary>
        /// Returns this object itself rather than a new enumerator, so all enumerations of one
        /// instance share a single position.
        /// </summary>
        public System.Collections.Generic.IEnumerator<FORMCMPLDataTable> GetEnumerator()
        {
            return this;
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this;
        }

        #endregion
    }

    /// <summary>
    /// Ключ для счетчика
    /// </summary>
    public class DocCntDuplKey : IComparable<DocCntDuplKey>, IComparable
    {
        /// <summary>
        /// Код шаблона
        /// </summary>
        public string CharCode;
        /// <summary>
        /// Тип отчетного периода
        /// </summary>
        public EPeriodType PerType;
        /// <summary>
        /// Дата отчетного периода
        /// </summary>
        public DateTime PerDate;
        /// <summary>
        /// Признак, является ли документ интер-стандартным (типа "Трудові резерви")
        /// </summary>
        public bool? isInterStandarts;
        #region IComparable<DocCntDuplKey> Members

        /// <summary>
        /// Compares template code first, then period type, then period date, then the
        /// inter-standard flag.
        /// </summary>
        public int CompareTo(DocCntDuplKey other)
        {
            // A null key sorts before any key. CompareTo(object) passes a non-key object as null,
            // so it also returns 1.
            if (other == null)
                return 1;

            int ret;
            ret = CharCode.CompareTo(other.CharCode);
            if (ret == 0) ret = PerType.CompareTo(other.PerType);
            // Only the date part is compared, so two keys whose dates differ only in time of day
            // compare equal here.
            if (ret == 0) ret = (PerDate.Date.CompareTo(other.PerDate.Date));
            if (ret == 0)
            {
                // The flag decides the order only when both keys have it. If either side is null,
                // the keys count as equal once the code, type and date match.
                if (isInterStandarts.HasValue && other.isInterStandarts.HasValue)
                    ret = (isInterStandarts.Value.CompareTo(other.isInterStandarts.Value));
                else
                    ret = 0;
            }
            return ret;
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Converts obj with as, so an object of another type compares like null.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo(obj as DocCntDuplKey);
        }

        #endregion
    }
}

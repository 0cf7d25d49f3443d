using System;
using System.Collections.Generic;
using System.Data;

using static PayData.Posting;

using ZvitInterface;

namespace PayInterface.Envr
{
    /// <summary>
    /// Список проводок
    /// </summary>
    [Serializable]
    public class PostingList
    {
        /// <summary>
        /// Таблица проводок
        /// </summary>
        private Dictionary<int, PostingItem> tabPosting;
        /// <summary>
        /// Таблица проводок по фонду
        /// </summary>
        private POSTINGDataTable tabFundPostings;
        /// <summary>
        /// Таблица проводок по ВО
        /// </summary>
		private POSTINGDataTable tabVoPostings; 
              
        /// <summary>
        /// Таблица проводок
        /// </summary>
        public Dictionary<int, PostingItem> TabPosting
        {
            // The dictionary is keyed by posting code, and the AddItem overloads keep at most one
            // item per code.
            get { return this.tabPosting; }
            private set { this.tabPosting = value; }
        }
        /// <summary>
        /// Таблица проводок по фонду
        /// </summary>
        public POSTINGDataTable TabFundPostings
        {
            get { return this.tabFundPostings; }
            set { this.tabFundPostings = value; }
        }
        /// <summary>
        /// Таблица проводок по ВО
        /// </summary>
        public POSTINGDataTable TabVoPostings
        {
            get { return this.tabVoPostings; }
            set { this.tabVoPostings = value; }
        }

        /// <summary>
        /// These are public flags that callers set to record that the fund or VO posting tables
        /// were edited. This class only ever resets them, in the constructor.
        /// </summary>
        public bool IsChangeFundPosting;
        public bool IsChangeVoPosting;

        /// <summary>
        /// Конструктор
        /// </summary>
        public PostingList()
        {
            this.IsChangeFundPosting = this.IsChangeVoPosting = false;

            this.tabPosting = new Dictionary<int, PostingItem>();
			this.tabFundPostings = new POSTINGDataTable();
			this.tabVoPostings = new POSTINGDataTable(); 
        }

        /// <summary>
        /// Добавление элемента в таблицу
        /// </summary>
        /// <param name="code">Код проводки</param>
        /// <param name="num">Номер проводки</param>
        /// <param name="pdebet">Дебет</param>
        /// <param name="pdebetName">Имя дебета</param>
        /// <param name="pkredit">Кредит</param>
        /// <param name="pkreditName">Имя кредита</param>
        /// <param name="pname">Описание проводки</param>
        /// <param name="ppost_type">Тип проводки</param>
        /// <param name="ppost_sum">Тип суммы</param>
        /// <param name="ppost_subdiv">Код подразделения</param>
        /// <param name="ppost_calc">Признак бал. / внебал.</param>
        public PostingItem AddItem(int code, int num, int pdebet, string pdebetName, int pkredit, string pkreditName, string pname,
            short ppost_type, double ppost_sum, short ppost_subdiv, short ppost_calc)
        {
            PostingItem pitem = null;

            try
            {
                // If CreateItem throws, null is returned and nothing is added.
                pitem = this.CreateItem(code, num, pdebet, pdebetName, pkredit, pkreditName, pname, ppost_type, ppost_sum, ppost_subdiv, ppost_calc);

                // Dictionary.Add throws on a duplicate code and the catch swallows it, so the
                // first item for a code stays in the list. The caller still gets the newly created
                // item, even though it was not stored.
                this.tabPosting.Add(code, pitem);                 
            }
            catch
            {
            }

            return pitem;
        }
        /// <summary>
        /// Добавление элемента в таблицу
        /// </summary>
        /// <param name="row">Строка с данными о проводке</param>
        public PostingItem AddItem(ZRPHBPOSTINGRow row)
        {
            PostingItem pitem = null;

            try
            {
                pitem = this.CreateItem(row);

                // The row's CODE is the key, so a second row with the same CODE is dropped
                // silently and the earlier entry is kept.
                this.tabPosting.Add(row.CODE, pitem);                
            }
            catch
            {
            }
            return pitem;
        }
        /// <summary>
        /// Добавление элемента в таблицу
        /// </summary>
        /// <param name="pitem">Элемент проводки</param>
        public PostingItem AddItem(PostingItem pitem)
        {
            PostingItem pitem2 = null;

            try
            {
                // The caller's object is not stored. A fresh item is built from its values and
                // passes through the constructor's normalisation again.
                pitem2 = this.CreateItem(pitem.Code, pitem.Num, pitem.Debet, pitem.DebetName, pitem.Kredit, pitem.KreditName, pitem.Name,
                (short)pitem.Post_type, pitem.Post_sum, pitem.Post_subdiv, (short)pitem.Post_calc);

                // The key is the code of the incoming item. A duplicate leaves the existing entry
                // in place, and the new copy is still returned.
                this.tabPosting.Add(pitem.Code, pitem2);                
            }
            catch
            {
            }
            return pitem2;
        }

        /// <summary>
        /// Создание элемента таблицы
        /// </summary>
        /// <param name="row">Строка с данными о проводке</param>
        public PostingItem CreateItem(ZRPHBPOSTINGRow row)
        {
            ZRPHBPOSTINGDataTable tab = ((System.Data.DataRow)row).Table as ZRPHBPOSTINGDataTable;

            PostingItem pitem = new PostingItem(
                row.CODE,
                row.NUM,
                row.DEBET,
                ((System.Data.DataRow)(row))[tab.DEBET_NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.DEBET_NAME,
                row.KREDIT,
                ((System.Data.DataRow)(row))[tab.KREDIT_NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.KREDIT_NAME,
                row.NAME,
                ((System.Data.DataRow)(row))[tab.POST_TYPEColumn.ColumnName] == DBNull.Value ? (short)0 : row.POST_TYPE,
                ((System.Data.DataRow)(row))[tab.POST_SUMColumn.ColumnName] == DBNull.Value ? 0 : row.POST_SUM,
                ((System.Data.DataRow)(row))[tab.POST_SUBDIVColumn.ColumnName] == DBNull.Value ? (short)0 : row.POST_SUBDIV,
                ((System.Data.DataRow)(row))[tab.POST_CALCColumn.ColumnName] == DBNull.Value ? (short)0 : row.POST_CALC
            );

            return pitem;
        }
        /// <summary>
        /// Создание элемента таблицы
        /// </summary>
        /// <param name="code">Код проводки</param>
        /// <param name="num">Номер проводки</param>
        /// <param name="pdebet">Дебет</param>
        /// <param name="pdebetName">Имя дебета</param>
        /// <param name="pkredit">Кредит</param>
        /// <param name="pkreditName">Имя кредита</param>
        /// <param name="pname">Описание проводки</param>
        /// <param name="ppost_type">Тип проводки</param>
        /// <param name="ppost_sum">Тип суммы</param>
        /// <param name="ppost_subdiv">Код подразделения</param>
        /// <param name="ppost_calc">Признак бал. / внебал.</param>
        public PostingItem CreateItem(int code, int num, int pdebet, string pdebetName, int pkredit, string pkreditName, string pname,
            short ppost_type, double ppost_sum, short ppost_subdiv, short ppost_calc)
        {
            PostingItem pitem = new PostingItem(code, num, pdebet, pdebetName, pkredit, pkreditName, pname, ppost_type, ppost_sum, ppost_subdiv,
                ppost_calc);

            return pitem;
        }
        /// <summary>
        /// Получить элемент
        /// </summary>
        /// <param name="code">Код проводки</param>
        public PostingItem GetItem(int code)
        {
            PostingItem pitem = null;

            if (this.tabPosting.ContainsKey(code))
            {
                pitem = (PostingItem)this.tabPosting[code];
            }
            return pitem;
        }
        /// <summary>
        /// Получить элемент
        /// </summary>
        /// <param name="num">Номер проводки</param>
        public PostingItem GetItemByNum(int num)
        {
            PostingItem pitem = null;

            // This is a linear scan in dictionary enumeration order. If several items share a
            // number, whichever comes first is returned, and null when none matches.
            foreach (KeyValuePair<int, PostingItem> pp in this.tabPosting)
            {
                if (pp.Value.Num == num)
                {
                    pitem = pp.Value;
                    break;
                }
            }
            return pitem;
        }
        /// <summary>
        /// Получить элемент проводки по счетам ( дебету и кредиту ) и иммени
        /// </summary>
        /// <param name="debet">Код счета дебета</param>
        /// <param name="kredit">Код счета кредита</param>
        /// <param name="name">Наименование проводки</param>
        public PostingItem GetItemByCodes(int debet, int kredit, string name)
        {
            PostingItem pitem = null;

            // A null or empty name matches any item with the given debit and credit. Otherwise the
            // names are compared case-insensitively with ToUpper.
            bool bname = !string.IsNullOrEmpty(name);

            foreach (KeyValuePair<int, PostingItem> pp in this.tabPosting)
            {
                if (pp.Value.Debet == debet && pp.Value.Kredit == kredit)
                {
                    if (bname)
                    {
                        // Name is upper-cased without a null check, so an item with a null Name
                        // that matches on both accounts throws here when a name is given.
                        if (pp.Value.Name.ToUpper() == name.ToUpper())
                        {
                            pitem = pp.Value;
                            break;
                        }
                        else
                        {
                            // A pair with the right accounts but a different name is skipped, and
                            // the search goes on to the next item.
                            continue;
                        }
                    }
                    else
                    {
                        pitem = pp.Value;
                        break;
                    }
                }
            }
            return pitem;
        }
        /// <summary>
        /// Записать данные в таблицу
        /// </summary>
        public ZRPHBPOSTINGDataTable ToTable()
        {
            ZRPHBPOSTINGDataTable tab = new ZRPHBPOSTINGDataTable();

            foreach (KeyValuePair<int, PostingItem> pp in this.tabPosting)
            {
                ZRPHBPOSTINGRow row = (ZRPHBPOSTINGRow)tab.NewRow();
                row.CODE = pp.Value.Code;
                row.NUM = pp.Value.Num;
                row.DEBET = pp.Value.Debet;
                // An empty or null name leaves the column unset, so it goes back as DBNull.
                // CreateItem(row) reads that DBNull as an empty string again.
                if (string.IsNullOrEmpty(pp.Value.DebetName) == false)
                {
                    row.DEBET_NAME = pp.Value.DebetName;
                }
                row.KREDIT = pp.Value.Kredit;
                if (string.IsNullOrEmpty(pp.Value.KreditName) == false)
                {
                    row.KREDIT_NAME = pp.Value.KreditName;
                }
                row.NAME = pp.Value.Name;
                // The enums are stored back as short. The constructor's normalisation means only
                // in-range values are written.
                row.POST_TYPE = (short)pp.Value.Post_type;
                row.POST_SUM = pp.Value.Post_sum;
                row.POST_SUBDIV = pp.Value.Post_subdiv;
                row.POST_CALC = (short)pp.Value.Post_calc;

                // The row must be added before AcceptChanges. Each row then has Unchanged state,
                // so the returned table holds no pending inserts.
                row.Table.Rows.Add(row);
                row.Table.AcceptChanges();
            }

            return tab;
        }
      
        /// <summary>
        /// Получить проводки для записи ЛС
        /// </summary>
        /// <param name="code">Код ЛС</param>
        /// <param name="flag">true - по фонду, false - по ВО</param>
        public POSTINGDataTable GetCodePosting(long code, bool flag)
        {
            // The flag chooses the source table: true means the fund postings and false means the
            // VO postings.
            POSTINGDataTable sourtable;

            if (flag)
            {
                sourtable = this.tabFundPostings;
            }
            else
            {
                sourtable = this.tabVoPostings;
            }

            POSTINGDataTable tab = new POSTINGDataTable();

            // The copy keeps every row for the code, including those with ISCHANGE 3, which
            // DelCodePosting uses to mark deletion.
            foreach (POSTINGRow r in sourtable.Rows)
            {
                if (r.CODE == code)
                {
                    this.AddPostingRec(tab, r.CODE, r.CDPOSTING, r.ISCHANGE);
                }
            }

            return tab;           
        }
        /// <summary>
        /// Получить проводки для записи ЛС в виде текстов
        /// </summary>
        /// <param name="code">Код ЛС</param>
        /// <param name="flag">true - по фонду, false - по ВО</param>
        public POSTINGNAMEDataTable GetPostingName(long code, bool flag)
        {
            POSTINGNAMEDataTable tab = new POSTINGNAMEDataTable();

            foreach (POSTINGRow r in this.GetCodePosting(code, flag).Rows)
            {
                // ISCHANGE 3 marks a row as deleted by DelCodePosting, so such rows are left out
                // of the text view.
                if (r.ISCHANGE != 3)
                {
                    PostingItem pitem = this.GetItem(r.CDPOSTING);
                    // A posting code missing from the catalogue is skipped rather than shown as a
                    // blank line.
                    if (pitem != null)
                    {
                        this.AddPostingRec(tab, pitem.Code, pitem.DebetName, pitem.KreditName, pitem.Name);
                    }
                }
            }

            return tab;
        }
        /// <summary>
        /// Получить строку проводки для записи ЛС
        /// </summary>
        /// <param name="code">Код ЛС</param>
        /// <param name="codeposting">Код проводки</param>
        /// <param name="flag">true - по фонду, false - по ВО</param>
        public POSTINGRow GetPosting(int code, int codeposting, bool flag)
        {
            POSTINGDataTable sourtable;

            if (flag)
            {
                sourtable = this.tabFundPostings;
            }
            else
            {
                sourtable = this.tabVoPostings;
            }

            // Only the first row matching both the record code and the posting code is returned.
            // The result is null if none matches.
            foreach (POSTINGRow r in sourtable.Rows)
            {
                if (r.CODE == code && r.CDPOSTING == codeposting)
                {
                    return r;
                }
            }

            return null;
        }
        /// <summary>
        /// Получить строку проводки для записи ЛС
        /// </summary>
        /// <param name="tab">Таблица проводок по коду</param>
        /// <param name="code">Код ЛС</param>
        /// <param name="codeposting">Код проводки</param>
        public POSTINGRow GetPosting(POSTINGDataTable tab, int code, int codeposting)
        {
            // This overload searches a table the caller already holds, such as the result of
            // GetCodePosting, instead of the stored fund or VO tables.
            foreach (POSTINGRow r in tab.Rows)
            {
                if (r.CODE == code && r.CDPOSTING == codeposting)
                {
                    return r;
                }
            }

            return null;
        }
        /// <summary>
        /// Добавить строку проводки для записи ЛС
        /// в таблицу для грида
        /// </summary>
        /// <param name="table">Таблица - грида</param>
        /// <param name="code">Код ЛС</param>
        /// <param name="debet">Дебет</param>
        /// <param name="kredit">Кредит</param>
        /// <param name="name">Наименование проводки</param>
        public void AddPostingRec(POSTINGNAMEDataTable table, int code, string debet, string kredit, string name)
        {
            POSTINGNAMERow row = (POSTINGNAMERow)table.NewRow();

            row.CODE = code;
            row.DEBET = debet;
            row.KREDIT = kredit;
            row.NAME = name;

            // AcceptChanges runs on the whole table, so every pending change in it, not only this
            // row, becomes Unchanged.
            table.Rows.Add(row);
            table.AcceptChanges();
        }
        /// <summary>
        /// Добавить строку проводки для записи ЛС
        /// в таблицу по ЛС
        /// </summary>
        /// <param name="table">Таблица - проводок по ЛС</param>
        /// <param name="code">Код ЛС</param>
        /// <param name="codeposting">Код проводки</param>
        /// <param name="ischange">Признак изменения строки</param>
        public void AddPostingRec(POSTINGDataTable table, int code, int codeposting, short ischange)
        {
            POSTINGRow row = (POSTINGRow)table.NewRow();

            row.CODE = code;
            row.CDPOSTING = codeposting;
            row.ISCHANGE = ischange;

            table.Rows.Add(row);
            table.AcceptChanges();
        }
        /// <summary>
        /// Добавить строку проводки для записи ЛС
        /// в таблицу для грида
        /// </summary>
        /// <param name="drv">Вью таблицы - грида</param>
        /// <param name="code">Код ЛС</param>
        /// <param name="debet">Дебет</param>
        /// <param name="kredit">Кредит</param>
        /// <param name="name">Наименование проводки</param>
        public void AddPostingRec(DataRowView drv, int code, string debet, string kredit, string name)
        {
            // The row behind the view is cast to POSTINGNAMERow, so the view must come from a
            // POSTINGNAMEDataTable. Otherwise the cast throws.
            POSTINGNAMERow row = (POSTINGNAMERow)drv.Row;

            row.CODE = code;
            row.DEBET = debet;
            row.KREDIT = kredit;
            row.NAME = name;

            // Rows.Add throws if the row is already in the table, so the row behind the view must
            // still be detached.
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }
        /// <summary>
        /// Удалить строку проводки из таблицы по ЛС
        /// </summary>
        /// <param name="code">Код ЛС</param>
        /// <param name="codeposting">Код проводки</param>
        /// <param name="flag">true - по фонду, false - по ВО</param>
        public void DelCodePosting(int code, int codeposting, bool flag)
        {
            POSTINGDataTable sourtable;

            if (flag)
            {
                sourtable = this.tabFundPostings;
            }
            else
            {
                sourtable = this.tabVoPostings;
            }

            foreach (POSTINGRow r in sourtable.Rows)
            {
                // A posting code of 0 never matches, so calling with 0 marks nothing.
                if (r.CODE == code && codeposting != 0 && r.CDPOSTING == codeposting)
                {
                    // The row is not removed but marked with ISCHANGE 3. GetPostingName then hides
                    // it, and only the first matching row is marked.
                    r.ISCHANGE = 3;
                    break;
                }
            }

            // AcceptChanges runs on the whole source table, not just the marked row, and it also
            // runs when nothing was marked.
            sourtable.AcceptChanges();
        }
    }
}

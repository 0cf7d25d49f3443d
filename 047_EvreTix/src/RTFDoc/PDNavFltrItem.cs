/*
 * Holds one node of the document-folder navigator: its route, filter, two names, three lists of
 * state and status values, and counters that callers set. The constructors create the three lists
 * empty and the properties return the same list objects, so callers fill them in place. CompareTo
 * orders nodes by their state and status lists only. FullComparerTo is a separate identity check
 * on route, filter and reference.
 */
using System;
using System.Collections.Generic;

using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Властивості елементу перешуваних вузлів навігатора папок Документи (фільтри документів і номенклатури потокових доручень).
    /// </summary>
    public class PDNavFltrItem : IComparable
    {
        #region Поля

        /// <summary>
        /// Every constructor creates these lists, because the five-argument constructor chains to
        /// the four-argument one, so they are never null after construction.
        /// </summary>
        private List<DocSendStt> _States;
        private List<DocStatus> _Statuses;
        private List<NaklSendDpaStatus> _NaklSendDpaStatuses;

        private String _Name;
        private String _NameOne;
        private bool _HasUnread;
        private bool _UReadON;
        private int _Count;
        private int _UReadCount;
        private int _OpUReadCount;
        private int _AppUReadCount;
        private int _NtUReadCount;
        /// <summary>
        /// Only the five-argument constructor sets this; the four-argument one leaves it false.
        /// </summary>
        private bool _InRecycle;        
        private PDRstFilter _RstFilter;
        private RTFDocRoute _Route;
        /// <summary>
        /// Nothing in this class links this flag to _HasUnread or _UReadCount.
        /// </summary>
        private bool _IsUread = false;                  

        #endregion

        #region Конструктори

        public PDNavFltrItem(RTFDocRoute route, PDRstFilter filter, String name, String nameOne)
        {
            this._Route = route;
            this._RstFilter = filter;
            this._Name = name;
            this._NameOne = nameOne;
            this._States = new List<DocSendStt>();
            this._Statuses = new List<DocStatus>();
            this._NaklSendDpaStatuses = new List<NaklSendDpaStatus>();
            this._HasUnread = false;
            this._UReadON = false;
            this._Count = 0;
            this._UReadCount = 0;
            this._OpUReadCount = 0;
            this._AppUReadCount = 0;
            this._NtUReadCount = 0;          
        }

        /// <summary>
        /// The chained call runs first, so the lists and counters are initialised before the
        /// recycle flag is set.
        /// </summary>
        public PDNavFltrItem(RTFDocRoute route, PDRstFilter filter, string name, string nameOne, bool inRecycle) : this(route, filter, name, nameOne)
        {
            this._InRecycle = inRecycle;
        }

        #endregion

        #region Властивості

        public RTFDocRoute Route { get { return _Route; } }
        public PDRstFilter RstFilter { get { return _RstFilter; } }
        
        /// <summary>
        /// Ідентифікатори станів елеменру фільтру потокових доручень
        /// </summary>
        public List<DocSendStt> States { get { return _States; } }
        /// <summary>
        /// Ідентифікатори статусів елеменру фільтру потокових доручень
        /// </summary>
        public List<DocStatus> Statuses { get { return _Statuses; } }

        /// <summary>
        /// CompareTo ignores this list, so two nodes that differ only here compare as equal.
        /// </summary>
        public List<NaklSendDpaStatus> NaklSendDpaStatuses { get { return _NaklSendDpaStatuses; } }

        /// <summary>
        /// Назва елемета фільтру потокових доручень
        /// </summary>
        public String Name { get { return _Name; } }
        public String NameOne { get { return _NameOne; } }

        public bool InRecycle { get { return _InRecycle; } }
        public bool HasUnread { get { return _HasUnread; } set { _HasUnread = value; } }
        public bool UReadON { get { return _UReadON; } set { _UReadON = value; } }
        public int Count { get { return _Count; } set { _Count = value; } }
        /// <summary>
        /// The setter also recomputes HasUnread: 3 makes it true, while 0 or a negative value makes
        /// it false. HasUnread can still be changed later through its own setter.
        /// </summary>
        public int UReadCount { get { return _UReadCount; } set { _UReadCount = value; HasUnread = _UReadCount > 0; } }
        public int OpUReadCount { get { return _OpUReadCount; } set { _OpUReadCount = value; } }
        public int AppUReadCount { get { return _AppUReadCount; } set { _AppUReadCount = value; } }
        public int NtUReadCount { get { return _NtUReadCount; } set { _NtUReadCount = value; } }
        public bool IsUread { get { return _IsUread; } set { _IsUread = value; } }

        #endregion                

        #region IComparable Members

        public int CompareTo(object o)
        {
            PDNavFltrItem item = o as PDNavFltrItem;

            // Null or an object of another type gives -1, so this instance sorts before it.
            if (item == null)
                return -1;

            // Fewer states sorts first. A node with one state precedes a node with two, whatever
            // their values.
            int result = States.Count.CompareTo(item.States.Count);

            if (result != 0)
                return result;

            result = Statuses.Count.CompareTo(item.Statuses.Count);

            if (result != 0)
                return result;

            // The counts are equal at this point, so item.States[i] and item.Statuses[i] stay in
            // range.
            for (int i = 0; i < States.Count; i++)
            {
                // The first differing element decides, using that element type's own CompareTo.
                // For example, [A,B] against [A,C] is decided by comparing B with C.
                result = States[i].CompareTo(item.States[i]);

                if (result != 0)
                    return result;
            }

            for (int i = 0; i < Statuses.Count; i++)
            {
                result = Statuses[i].CompareTo(item.Statuses[i]);

                if (result != 0)
                    return result;
            }

            // Zero means the same states and statuses in the same order. Name, route, filter,
            // recycle flag and counters play no part in the order.
            return 0;
        }

        #endregion

        #region Методи

        /// <summary>
        /// Проверка на эквивалентность объектов (сравнение по руту, фильтру и ссылке на объект).
        /// </summary>
        /// <param name="navFilterItem">Объект на сравнение</param>
        /// <returns>Результат сравнения (bool значение)</returns>
        public bool FullComparerTo(PDNavFltrItem navFilterItem)
        {
            //проверяем рут документов
            if ((navFilterItem.Route == this.Route) && //проверяем фильтер
                (navFilterItem.RstFilter == this.RstFilter) && //проверяем ссылку объекта
                this == navFilterItem)
            {
                // True only when navFilterItem is this very instance. A null argument fails on its
                // first property access.
                return true;
            }

            return false;
        }

        #endregion
    }
}

/*
 * Holds the data for one mail navigator filter: route, filter, display names, lists of send states
 * and statuses, and counters for unread mail and document count that callers update. CompareTo
 * orders filters first by how many states and statuses they hold, then element by element.
 * PartInfo and PartList carry per-document data for incoming letters.
 */
namespace EvreTix.Mail
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using ZvitInterface;
    using ZvitInterface.RTFDoc;

    #endregion

    /// <summary>
    /// Описує фільтр навігатора
    /// </summary>
    public class MailNavFltrItem: IComparable
    {
        /// <summary>
        /// Exposed by reference through States, so callers fill the list after construction, and
        /// CompareTo reads it.
        /// </summary>
        private List<DocSendStt> _States;
        private List<DocStatus> _Statuses;
        private string _Name;
        private string _NameOne;
        /// <summary>
        /// Unread flag and count start false and 0 and are changed only by callers through the
        /// setters.
        /// </summary>
        private bool _HasUnread;
        private bool _UReadON;
        private int _Count;
        private PDRstFilter _RstFilter;
        private RTFDocRoute _Route;

        /// <summary>
        /// Stores the arguments as given and starts with empty state and status lists.
        /// </summary>
        public MailNavFltrItem(RTFDocRoute route, PDRstFilter filter, string name, string nameOne)
        {
            _Route = route;
            _RstFilter = filter;
            _Name = name;
            _NameOne = nameOne;
            _States = new List<DocSendStt>();
            _Statuses = new List<DocStatus>();
            _HasUnread = false;
            _UReadON = false;
            _Count = 0;
        }

        public RTFDocRoute Route
        {
            get { return _Route; }
        }

        public PDRstFilter RstFilter
        {
            get { return _RstFilter; }
        }

        public List<DocSendStt> States
        {
            get { return _States; }
        }

        public List<DocStatus> Statuses
        {
            get { return _Statuses; }
        }

        public string Name
        {
            get { return _Name; }
        }

        public string NameOne
        {
            get { return _NameOne; }
        }

        public bool HasUnread
        {
            get { return _HasUnread; }
            set { _HasUnread = value; }
        }

        public bool UReadON
        {
            get { return _UReadON; }
            set { _UReadON = value; }
        }

        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }

        #region IComparable Members

        public int CompareTo(object o)
        {
            // Any object that is not a MailNavFltrItem, null included, returns -1.
            if (!(o is MailNavFltrItem))
            {
                return -1;
            }
            MailNavFltrItem fltr = (MailNavFltrItem)o;
            // Shorter lists sort first: a filter with 1 state comes before one with 2 states,
            // whatever the values are.
            int result = States.Count.CompareTo(fltr.States.Count);
            if (result != 0)
            {
                return result;
            }
            result = Statuses.Count.CompareTo(fltr.Statuses.Count);
            if (result != 0)
            {
                return result;
            }
            // Both lists have equal lengths by this point, so indexing the other filter's lists
            // stays in range.
            for (int i = 0; i < States.Count; i++)
            {
                result = States[i].CompareTo(fltr.States[i]);
                if (result != 0)
                {
                    return result;
                }
            }
            for (int i = 0; i < Statuses.Count; i++)
            {
                result = Statuses[i].CompareTo(fltr.Statuses[i]);
                if (result != 0)
                {
                    return result;
                }
            }
            return 0;
        }

        #endregion

        public bool FullComparerTo(MailNavFltrItem navFilterItem)
        {
            // All three conditions must hold, and the last one requires the argument to be this
            // same instance, so the result is true only for the object itself. A null argument
            // throws NullReferenceException when Route is read.
            if ((navFilterItem.Route == this.Route)
                && (navFilterItem.RstFilter == this.RstFilter)
                && ((object)this == (object)navFilterItem))
            {
                return true;
            }
            return false;
        }

    }

    /// <summary>
    /// Описывает типовой докумнт во входящих письмах
    /// </summary>
    public class PartInfo
    {
        /// <summary>
        /// Ссылка на оригинальную абстракцию
        /// </summary>
        public RTFDocPart Part;
        /// <summary>
        /// Тип типового дожумента
        /// </summary>
        public short DocTypeCode;
        /// <summary>
        /// Внешнее имя документа
        /// </summary>
        public string Name;
        /// <summary>
        /// Показывает есть ли нечитанный документ
        /// </summary>
        public bool HasUnread;
    }

    /// <summary>
    /// Adds no members to List&lt;PartInfo&gt;.
    /// </summary>
    public class PartList : List<PartInfo>
    {

    }
}

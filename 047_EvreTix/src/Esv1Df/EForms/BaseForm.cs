/*
 * Adapts the MELVILIA document model to WinForms and Infragistics grid controls. A custom summary
 * calculator fills a grid footer by reading one decimal field from a main document row instead of
 * adding up grid rows. EsvDocDict ties one property, of the document itself or of a table row, to
 * a numbered dictionary. It opens the dictionary picker, prepares the filter and linked values
 * through BeforeSpr, and writes the chosen value back into the document. EsvDocTable presents a
 * document table as an IBindingList of typed row wrappers, builds a new wrapper on each access,
 * and raises ListChanged only while LockChangeEvents is zero.
 */
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.Esv1Df.EForms
{
    /// <summary>
    /// Grid summary calculator whose result comes from a stored document field rather than from the
    /// rows the grid passes in.
    /// </summary>
    internal class Esv1DfSummaryCalculator : ICustomSummaryCalculator
    {
        private readonly IDocumentRow _Main;
        private readonly string _Field;
        public Esv1DfSummaryCalculator(IDocumentRow main, string field)
        {
            _Main = main;
            _Field = field;
        }
        /// <summary>
        /// Nothing is accumulated per row, because EndCustomSummary takes its result straight from
        /// _Main.
        /// </summary>
        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {

        }

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {

        }

        /// <summary>
        /// Returns the decimal value of _Field on the main row, so the footer shows what the
        /// document holds. For example, a stored 150.00 appears even when the visible rows add up
        /// to something else.
        /// </summary>
        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            return _Main.GetDecimalValue(_Field);
        }
    }

    /// <summary>
    /// When _Row is null the property belongs to the document itself; otherwise it is a column of
    /// that table row.
    /// </summary>
    internal class EsvDocDict
    {
        private readonly VisualDocument _VDoc;

        private readonly PropertyInfo _Prop;

        private readonly IDocumentRow _Row;

        public EsvDocDict(VisualDocument vDoc, string propName, IDocumentRow row)
        {
            _VDoc = vDoc;
            _Row = row;
            // The lookup ignores case and searches the row's properties when a row is given, else
            // the document's; with no match _Prop stays null, and GetDictId then returns null.
            _Prop = (row ?? vDoc).Properties.FirstOrDefault((PropertyInfo p) => string.Compare(p.Name, propName, ignoreCase: true) == 0);
        }

        /// <summary>
        /// Returns true only when ShowDictionary reports a selection and the value has been written
        /// back. It returns false when the property has no numeric dictionary id, the dictionary
        /// service is absent, or the id is unknown to it.
        /// </summary>
        public bool ShowDict()
        {
            bool res = false;
            // The current value is the starting value passed to ShowDictionary; a null value is
            // sent as an empty string.
            string val = (_Row ?? (IDocumentRow)_VDoc).GetStringValue(_Prop) ?? string.Empty;
            if (int.TryParse(_Prop?.Dictionary, out int dicId))
            {
                // The dictionary service is resolved from the environment on every call; if it is
                // missing, the call fails the same way as for an unknown dictionary.
                MELVILIA.Report.IReportDictionary rd = MELVILIA.Config.MELVILIAEnvironment.GetObject<MELVILIA.Report.IReportDictionary>();
                if (rd == null || !rd.IsDicExists(dicId))
                {
                    return false;
                }
                // For dictionary 47 on a property whose group index is above zero, the INDTAXNUM
                // field of the same group replaces the starting value when that field exists and
                // is non-empty. For example, in group 2 a filled INDTAXNUM is sent instead of the
                // property's own value.
                if (dicId == 47 && _Prop.GroupIdx.HasValue && _Prop.GroupIdx.Value > 0)
                {
                    MELVILIA.Report.Info.FieldInfo fld = _VDoc.GetFieldInfoInGroup(_Prop.GroupIdx.Value, "INDTAXNUM");
                    if (fld != null)
                    {
                        string taxNum = _VDoc.GetField(fld.FieldName, false);
                        if (!string.IsNullOrEmpty(taxNum))
                        {
                            val = taxNum;
                        }
                    }
                }
                // BeforeSpr is attached just around ShowDictionary so the picker is prepared for
                // this particular property, and it is detached afterwards whether or not a value
                // was chosen.
                rd.ShowDictionaryEvent += new MELVILIA.Report.Control.ShowDictionaryEventHandler(BeforeSpr);
                if (rd.ShowDictionary(dicId, val))
                {
                    // The name fields REP_DPANM and REP_ORIGDPANM also copy the choice's numeric
                    // code into their paired code fields, but only when the document defines those
                    // fields.
                    if ((_Prop.Name.ToUpper().Trim() == "REP_DPANM") && (_VDoc.GetFieldInfo("REP_DPACD", false) != null))
                    {
                        _VDoc.SetField("REP_DPACD", rd.ValueNum);
                    }
                    if ((_Prop.Name.ToUpper().Trim() == "REP_ORIGDPANM") && (_VDoc.GetFieldInfo("REP_ORIGDPACD", false) != null))
                    {
                        _VDoc.SetField("REP_ORIGDPACD", rd.ValueNum);
                    }
                    // Row-bound properties receive the chosen data value in their table cell;
                    // document-level properties receive it in the document field.
                    if (_Row != null)
                    {
                        _VDoc.SetTableField(_Row.DocumentTable.Name, _Row.RowIndex, _Prop.Name, rd.DictionaryDataValue);
                    }
                    else
                    {
                        _VDoc.SetField(_Prop.Name, rd.DictionaryDataValue);
                    }
                    res = true;
                }
                rd.ShowDictionaryEvent -= new MELVILIA.Report.Control.ShowDictionaryEventHandler(BeforeSpr);
            }
            return res;
        }

        /// <summary>
        /// Returns null when the property is missing, when its dictionary text is not an integer,
        /// or when that integer is zero.
        /// </summary>
        public int? GetDictId()
        {
            if (int.TryParse(_Prop?.Dictionary, out var dicId) && dicId != 0)
            {
                return dicId;
            }
            return null;
        }

        /// <summary>
        /// Prepares the picker arguments before display. It clears the filter, lets the document
        /// adjust it through CallBeforeSpr, copies the field's multi-select flag, then loads the
        /// current value of each linked field. Document-level properties pass row 0 and a null
        /// table name.
        /// </summary>
        internal void BeforeSpr(object sender, MELVILIA.Report.Control.ShowDictionaryEventArgs arg)
        {
            int row = _Row?.RowIndex ?? 0;
            string tab = _Row?.DocumentTable?.Name;
            arg.Filter = string.Empty;
            _VDoc.CallBeforeSpr(arg, tab, _Prop.Name, row);
            arg.IsDicMultiSelect = _VDoc.GetFieldInfo(_Prop.Name, false).IsDicMultiSelect;
            for (int i = 0; i < arg.DicDocData.Count; i++)
            {
                MELVILIA.Report.Control.DocDicData dd = arg.DicDocData[i];
                // Entries without a table name are left untouched. MAIN refers to a document-level
                // field; any other name refers to the cell at dd.Line of that table.
                if (!string.IsNullOrEmpty(dd.Table))
                {
                    if (dd.Table != "MAIN")
                    {
                        dd.Value = _VDoc.GetTableField(dd.Table, dd.Line, dd.FieldName, false);
                    }
                    else
                    {
                        dd.Value = _VDoc.GetField(dd.FieldName, false);
                    }
                }
            }
            arg.IsDicInited = true;
        }
    }

    internal class EsvDocTableColumnAttribute : Attribute { }

    /// <summary>
    /// Live view over a document table: no rows are cached, so Count and the indexer query Tab on
    /// every use, and T wraps a table row through its Row property.
    /// </summary>
    internal class EsvDocTable<T> : IBindingList, IList, ICollection, IEnumerable, IEnumerable<T> where T : EsvDocTableRow, new()
    {
        public MELVILIA.Document.Data.IDocumentTable Tab { get; private set; }
        /// <summary>
        /// A counter rather than a flag, so nested suppressions unwind correctly. Each increment
        /// needs a matching decrement, and the guarded methods raise events again only at zero.
        /// </summary>
        public int LockChangeEvents { get; set; }

        public EsvDocTable(MELVILIA.Document.Data.IDocumentTable tab)
        {
            Tab = tab;
        }
        /// <summary>
        /// Each read builds a new T around the table row, so two reads of the same index return
        /// different objects that share one underlying row.
        /// </summary>
        public object this[int index]
        {
            get
            {
                T row = new T();
                row.Row = Tab.GetRow(index);
                return row;
            }
            set { }
        }

        public bool AllowNew => true;

        public bool AllowEdit => true;

        public bool AllowRemove => true;

        public bool SupportsChangeNotification => true;

        public bool SupportsSearching => false;

        public bool SupportsSorting => false;

        public bool IsSorted => false;

        public event ListChangedEventHandler ListChanged;

        public PropertyDescriptor SortProperty => null;

        public ListSortDirection SortDirection => ListSortDirection.Ascending;

        public bool IsReadOnly => false;

        public bool IsFixedSize => false;

        public int Count => Tab.GetRowCount();

        public object SyncRoot => this;

        public bool IsSynchronized => true;

        public int Add(object value)
        {
            throw new NotSupportedException();
        }
        public void AddIndex(PropertyDescriptor property)
        {
        }

        /// <summary>
        /// Appends a table row and reports ItemAdded at the index the table assigned to that new
        /// row.
        /// </summary>
        public object AddNew()
        {
            T row = new T();
            row.Row = Tab.GetRow(Tab.NewRow());
            if (LockChangeEvents == 0)
            {
                ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, row.Row.RowIndex));
            }
            return row;
        }

        /// <summary>
        /// Inserts at index and reports ItemAdded at that same position, returning the new row
        /// wrapped in T.
        /// </summary>
        public T AddNew(int index)
        {
            T row = new T();
            row.Row = Tab.GetRow(Tab.InsertRow(index));
            if (LockChangeEvents == 0)
            {
                ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, index));
            }
            return row;
        }

        /// <summary>
        /// Sorting happens inside the table with events suppressed, then one Reset is sent even if
        /// LockChangeEvents was already nonzero, so bound controls reload the whole list. If
        /// Tab.Sort throws, finally still restores the counter and no Reset is sent.
        /// </summary>
        public void Sort(List<Tuple<string, MELVILIA.Report.Control.SortType>> sortDesc)
        {
            LockChangeEvents++;
            try
            {
                this.Tab.Sort(sortDesc);
            }
            finally
            {
                LockChangeEvents--;
            }
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Clears through the table's IList implementation and reports a Reset, since no single
        /// index describes the change.
        /// </summary>
        public void Clear()
        {
            ((IList)Tab).Clear();
            if (LockChangeEvents == 0)
            {
                ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
            }
        }

        public bool Contains(object value)
        {
            return true;
        }

        public void CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        public int Find(PropertyDescriptor property, object key)
        {
            throw new NotSupportedException();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(Tab);
        }

        /// <summary>
        /// Walks the table by row index and re-reads the row count at every step, so rows added or
        /// removed during enumeration are reflected.
        /// </summary>
        class Enumerator : IEnumerator<T>
        {
            private readonly MELVILIA.Document.Data.IDocumentTable _Tab;
            private T _Row;

            public T Current => _Row;
            object IEnumerator.Current => _Row;

            public void Dispose()
            {
            }
            public Enumerator(MELVILIA.Document.Data.IDocumentTable tab)
            {
                _Tab = tab;
            }
            /// <summary>
            /// _Row holds the position; null means before the first row or finished. With 3 rows,
            /// successive calls wrap rows 0, 1 and 2, and the next call sees index 2 equal to cnt -
            /// 1 and stops. An empty table stops at once.
            /// </summary>
            public bool MoveNext()
            {
                int cnt = _Tab.GetRowCount();
                MELVILIA.Document.Data.IDocumentRow row = null;
                if (cnt == 0)
                {
                    _Row = null;
                    return false;
                }
                if (_Row == null)
                {
                    row = _Tab.GetRow(0);
                }
                else
                {
                    if (_Row.Row.RowIndex == cnt - 1)
                    {
                        _Row = null;
                        return false;
                    }
                    row = _Tab.GetRow(_Row.Row.RowIndex + 1);
                }
                _Row = new T();
                _Row.Row = row;
                return true;
            }
            /// <summary>
            /// Clearing _Row makes the next MoveNext start again from row 0.
            /// </summary>
            public void Reset()
            {
                _Row = null;
            }
        }

        /// <summary>
        /// The index is read from the wrapped row itself, so value must be a T.
        /// </summary>
        public int IndexOf(object value)
        {
            T row = value as T;
            return row.Row.RowIndex;
        }

        /// <summary>
        /// Only a blank row is inserted at index; the passed value is not copied into it.
        /// </summary>
        public void Insert(int index, object value)
        {
            Tab.InsertRow(index);
            if (LockChangeEvents == 0)
            {
                ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, index));
            }
        }

        /// <summary>
        /// The index is read before removal because the event must report the row's former
        /// position.
        /// </summary>
        public void Remove(object value)
        {
            T row = value as T;
            int index = row.Row.RowIndex;
            Tab.RemoveRow(index);
            if (LockChangeEvents == 0)
            {
                ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
            }
        }

        public void RemoveAt(int index)
        {
            Tab.RemoveRow(index);
            if (LockChangeEvents == 0)
            {
                ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
            }
        }
        public void RemoveIndex(PropertyDescriptor property)
        {
        }
        public void RemoveSort()
        {
            throw new NotSupportedException();
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return new Enumerator(Tab);
        }

        /// <summary>
        /// Tells bound controls to refresh everything, for example after the table was changed
        /// directly through Tab; it is raised regardless of LockChangeEvents.
        /// </summary>
        public void Reload()
        {
            this.ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
        }
    }
}

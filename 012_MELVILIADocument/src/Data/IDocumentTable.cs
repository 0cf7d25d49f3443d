/*
 * Contract for a table of document rows that works both as a typed list and as an IBindingList. It
 * covers row access, insertion and removal, sorting, auto-increment numbering and a row limit.
 * Clear and Count are redeclared with new because the inherited list interfaces each define them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Control;

namespace MELVILIA.Document.Data
{
    public interface IDocumentTable : IList<IDocumentRow>, IBindingList
    {
        new void Clear();

        new int Count { get; }

        string Name { get; }

        PropertyInfo[] Properties { get; }

        Document Doc { get; }

        int GetRowCount();
        IDocumentRow GetRow(int row_index);

        int NewRow();
        void RemoveRow(int row_index);
        int InsertRow(int index);

        PropertyInfo GetPropertyByName(string name);

        void Sort(string fieldName, SortType type);
        void Sort(string fieldName);
        bool SortInfo(out string fieldName, out SortType type);

        /// <summary>
        /// Applies the ordered pairs of field and direction as one multi-key sort.
        /// </summary>
        void Sort(List<Tuple<string, SortType>> sortDesc);

        void RecalcIncFields();

        bool EnableNativeAutoinc { get; set; }

        bool HasAutoinc { get; }

        int LimitRowCount { get; set; }

    }
}

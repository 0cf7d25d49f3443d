// Stand-in for the Infragistics control suite (Infragistics.Win.ValueListItemEnumerator): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>Walks the entries of a value list.</summary>
    public class ValueListItemEnumerator : IEnumerator<ValueListItem>
    {
        private readonly ValueListItem[] items;
        private int index = -1;

        internal ValueListItemEnumerator(ValueListItem[] items)
        {
            this.items = items;
        }

        public ValueListItem Current { get { return items[index]; } }
        object IEnumerator.Current { get { return Current; } }
        public bool MoveNext() { return ++index < items.Length; }
        public void Reset() { index = -1; }
        public void Dispose() { }
    }
}

// Stand-in for the Infragistics control suite (Infragistics.Win.ValueListsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The value lists of a grid layout, by key.</summary>
    public class ValueListsCollection : KeyedSubObjectsCollection<ValueList>
    {
        public ValueList Add()
        {
            ValueList list = new ValueList();
            Add(list);
            return list;
        }

        public ValueList Add(string key)
        {
            ValueList list = new ValueList();
            list.Key = key;
            Add(list);
            return list;
        }
    }
}

// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>The columns and rows of a group laid out as a table.</summary>
    public class OptionsTableLayoutGroup
    {
        public ItemCollection<ColumnDefinition> ColumnDefinitions { get; } = new ItemCollection<ColumnDefinition>();

        public ItemCollection<RowDefinition> RowDefinitions { get; } = new ItemCollection<RowDefinition>();
    }
}

/*
 * Provides one shared Infragistics grid editor data filter for the columns whose keys are
 * registered in ColumnKeys. For an ordinary cell in such a column, Convert hands the editor null.
 * For the filter row, Convert builds the column's value list through CreateValueListForColumn and
 * replaces the filter value with the matching item's display text. Any other value, or a failed
 * lookup, passes through unchanged.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvreTix.CorrespondenceJournal
{
    internal class ImageFilterCellDataFilter: IEditorDataFilter
    {
        /// <summary>
        /// Created on first read of Instance, and the private constructor keeps other code from
        /// making more.
        /// </summary>
        private static ImageFilterCellDataFilter _Instance;
        private ImageFilterCellDataFilter() {}
        public static ImageFilterCellDataFilter Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new ImageFilterCellDataFilter();

                return _Instance;
            }
        }

        /// <summary>
        /// Method defined to satisify IEditorDataFilter interface
        /// </summary>
        public object Convert(EditorDataFilterConvertArgs conversionArgs)
        {
            // In the filter row, someone wants the value. Return empty.
            if (conversionArgs.Direction == ConversionDirection.OwnerToEditor)
            {
                // A cell context means an ordinary grid cell, so marking Handled and returning
                // null leaves the editor blank for registered columns.
                var col = conversionArgs.Context as UltraGridCell;
                if (col != null && ColumnKeys.Contains(col.Column.Key))
                {
                    conversionArgs.Handled = true;
                    return null;
                }
            }

            // In the filter row, we are converting the value of the cell to display in the editor area
            FilterCellUIElement uiElement;
            uiElement = conversionArgs.Context as FilterCellUIElement;

            if (uiElement != null && conversionArgs.Direction == ConversionDirection.OwnerToEditor)
            {
                var cellElement = uiElement.SelectableItem as UltraGridFilterCell;
                if (cellElement != null)
                {
                    // don't want to return null, because we want the default 
                    // "<All Rows>" value to be there
                    if (conversionArgs.Value != DBNull.Value)
                    {
                        // Find the corresponding item in the ValueList to give us the display value
                        ValueList vl = null;
                        // A fresh list is built on each conversion. It comes back null for
                        // unregistered columns, which skips the lookup and returns the raw value.
                        CreateValueListForColumn(cellElement.Column.Key, ref vl);
                        if (vl != null)
                        {
                            string retText = null;
                            try
                            {
                                // Every item is checked and the last match wins, with data values
                                // compared by Equals. For example, the value "1" yields item "1"'s
                                // text, and a null value matches the "empty" marker item and
                                // yields "(Порожні)".
                                foreach (var vli in vl.ValueListItems)
                                {
                                    if (vli.DataValue.Equals(conversionArgs.Value) ||
                                        (vli.DataValue.ToString() == "empty" && conversionArgs.Value == null))
                                        retText = vli.DisplayText;
                                }
                                // With no text found, Handled stays false and the value is
                                // returned as is.
                                if (!String.IsNullOrEmpty(retText))
                                {
                                    conversionArgs.Handled = true;
                                    return retText;
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            return conversionArgs.Value;
        }

        /// <summary>
        /// Clearing before adding lets a list be refilled without duplicate items. For an
        /// unregistered key the reference is set to null even when the caller passed in a list.
        /// </summary>
        public static void CreateValueListForColumn(string colName, ref ValueList vl)
        {
            if (vl == null)
            {
                vl = new ValueList();
            }
            if (ColumnKeys.Contains(colName))
            {
                vl.ValueListItems.Clear();
                ValueListItem vli = new ValueListItem("empty", "(Порожні)");
                vl.ValueListItems.Add(vli);

                vli = new ValueListItem("0", "Ні");
                // The "0" and "1" items carry bitmaps from UCGlobalAutoProcJournal, so the filter
                // dropdown shows images next to their text.
                vli.Appearance.Image = UCGlobalAutoProcJournal.BmpRet;
                vl.ValueListItems.Add(vli);

                vli = new ValueListItem("1", "Так");
                vli.Appearance.Image = UCGlobalAutoProcJournal.BmpAcc;
                vl.ValueListItems.Add(vli);
            }
            else
                vl = null;

        }

        /// <summary>
        /// Shared by Convert and CreateValueListForColumn. While it is empty, both treat every
        /// column as unregistered.
        /// </summary>
        public static List<string> ColumnKeys = new List<string>();

    }
}

/*
 * Shows grid values to the editor in two special ways. Data cells of the REGIMG column get no
 * value. Filter-row cells show the display text of the matching item in the column's value list
 * instead of the raw value. Only owner-to-editor conversions change; everything else passes
 * through untouched.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

namespace EvreTix.Nakl
{
    /// <summary>
    /// DataFilter для колонки REGIMG и отображения значений в строке фильтра
    /// </summary>
    class ImageFilterCellDataFilter : IEditorDataFilter
    {
        private static ImageFilterCellDataFilter _Instance;

        /// <summary>
        /// The private constructor makes Instance the only way to get an object, so every editor
        /// shares one filter.
        /// </summary>
        private ImageFilterCellDataFilter()
        {
        }

        public static ImageFilterCellDataFilter Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ImageFilterCellDataFilter();
                }
                return _Instance;
            }
        }

        public object Convert(EditorDataFilterConvertArgs conversionArgs)
        {
            // Values going from the editor back to the owner are returned as they are, so stored
            // data is never rewritten.
            if (conversionArgs.Direction != ConversionDirection.OwnerToEditor)
            {
                return conversionArgs.Value;
            }

            // смотрим запросы от основных ячеек
            UltraGridCell cell = conversionArgs.Context as UltraGridCell;
            // Ordinary REGIMG cells, but not the filter-row cell of that column, are marked
            // handled and hand the editor null.
            if (cell != null && cell.IsFilterRowCell == false && cell.Column.Key == "REGIMG")
            {
                conversionArgs.Handled = true;
                return null;
            }

            // смотрим запросы от ячеек строки-фильтра
            FilterCellUIElement filterCell = conversionArgs.Context as FilterCellUIElement;

            if (filterCell != null)
            {
                if (filterCell.SelectableItem is UltraGridFilterCell fCell)
                {
                    // DBNull in the filter cell skips the lookup and reaches the final return
                    // unchanged.
                    if (conversionArgs.Value != DBNull.Value)
                    {
                        ValueList lst = null;
                        // A null list means the column has no lookup, so the raw value is kept.
                        UCNaklSelect.CreateValueListForColumn(fCell.Column.Key, ref lst);
                        if (lst != null)
                        {
                            string res = null;
                            try
                            {
                                // The loop never breaks, so if items 1 and 2 share a DataValue,
                                // item 2's text wins.
                                foreach (ValueListItem lValItem in lst.ValueListItems)
                                {
                                    if (lValItem.DataValue.Equals(conversionArgs.Value))
                                        res = lValItem.DisplayText;
                                }
                                // With no match, or a match whose text is empty, the raw value
                                // falls through.
                                if (string.IsNullOrEmpty(res) == false)
                                {
                                    conversionArgs.Handled = true;
                                    return res;
                                }
                            }
                            catch
                            {

                            }

                        }

                    }
                }
            }

            // This is also reached when the lookup throws, since the empty catch swallows the
            // error.
            return conversionArgs.Value;
        }
    }
}

/*
 * Supports the partner grid's display with a sort comparer, a filter-row drawing hook and an
 * editor value converter. QrySttColComaparer orders grid cells by the integer in their row's
 * QRYSTT column and puts DBNull first. CreatingTextUIElement replaces the text of the CHECKSTATUS
 * filter cell with an image held in a static field, so that field should be set before the grid
 * draws. CustomDataFilter turns a date into one of four captions through GetCaption, and only when
 * the value is going to the editor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitData;
using ZvitShared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using EvreTix.Properties;

namespace EvreTix.Spr
{
public partial class UCPartnerRst : UserControl, ITabUserControl2, ITabUserControl, IZvitSprWindow, IDisposable, ICustomToolCaption, IInteractiveDictionary
{
    /// <summary>
    /// Static lookup from tool keys to resource key names; some keys map to themselves, such as
    /// find and the two filter keys.
    /// </summary>
    private static readonly Dictionary<string, string> _customRes = new Dictionary<string, string> {
        { "del_rec", "delete_item" },
        { "edit_rec", "edit_item" },
        { "delGrp", "del" },
        { "addGrp", "create" },
        { "find", "find" },
        { "add_rec", "add_item" },
        { "filter_on", "filter_on" },
        { "filter_off", "filter_off" },
        { "btUpdPartnInfo", "check_contragent" },
        { "bnSetDFDenied", "toggle_send_block" },     
    };

    private class QrySttColComaparer : IComparer
    {
        /// <summary>
        /// Both arguments are cast to UltraGridCell, and their bound DataRowView rows are read. The
        /// column is looked up on the first row's table, so both rows need a QRYSTT column.
        /// Non-null values are compared as Int32, so a value of 3 sorts after 2 whatever type it is
        /// stored as.
        /// </summary>
        public int Compare(object o1, object o2)
        {
            UltraGridRow urow1 = ((UltraGridCell)o1).Row;
            UltraGridRow urow2 = ((UltraGridCell)o2).Row;

            DataRow row1 = ((System.Data.DataRowView)urow1.ListObject).Row;
            PartnerDS.HBPARTNERRow row2 = (PartnerDS.HBPARTNERRow)((System.Data.DataRowView)urow2.ListObject).Row;

            DataColumn column = row1.Table.Columns[QRYSTT];

            o1 = row1[column];
            o2 = row2[column];

            if (o1 == System.DBNull.Value) {
                if (o2 == System.DBNull.Value) {
                    return 0; // both DBNull.Value
                }
                else {
                    return -1; // DBNull.Value is always less than not DBNull.Value
                }
            }
            else if (o2 == System.DBNull.Value) {
                return 1; // not DBNull.Value is always greater than DBNull.Value
            }

            return Convert.ToInt32(o1).CompareTo(Convert.ToInt32(o2));
        }
    }

    private static readonly string STRC_DFDENIED_DISP = "DFDENIED_DISP";
}

public class CreatingTextUIElement : IUIElementCreationFilter
{
    public static string FilterValue;
    public static Image CheckStatusFilterImage;
    /// <summary>
    /// Acts only on a display-text element whose grandparent is a combo editor and whose selectable
    /// item is a filter cell. The text is cleared, and an 18 by 18 image is placed at the element's
    /// top-left corner.
    /// </summary>
    public void AfterCreateChildElements(UIElement parent)
    {
        EditorWithTextDisplayTextUIElement element1 = parent as EditorWithTextDisplayTextUIElement;
        if (element1 != null)
        {
            UIElement parentEl = element1.Parent;
            if (parentEl.Parent.GetType() == typeof(EditorWithComboUIElement))
            {
                UltraGridFilterCell cell = parentEl.SelectableItem as UltraGridFilterCell;
                if (cell != null)
                {
                    if (cell.Column.Key == "CHECKSTATUS")
                    {
                        element1.Text = string.Empty;
                        ImageUIElement imgElementFltr = new ImageUIElement(parentEl, CheckStatusFilterImage);
                        imgElementFltr.Rect = new Rectangle(element1.Rect.X, element1.Rect.Y, 18, 18);
                        element1.ChildElements.Add(imgElementFltr);
                    }
                    
                }
            }
        }
    }
    /// <summary>
    /// Returning false lets the grid build the default child elements before
    /// AfterCreateChildElements runs.
    /// </summary>
    public bool BeforeCreateChildElements(UIElement parent)
    {
        return false;
    }
}

class CustomDataFilter : IEditorDataFilter
{
    object IEditorDataFilter.Convert(EditorDataFilterConvertArgs args)
    {
        // Values going from the editor back to the data source pass through unchanged.
        if (args.Direction == Infragistics.Win.ConversionDirection.ToEditor)
        {
            args.Handled = true;
            return GetCaption(args.Value);
        }
        return args.Value;
    }

    public static string GetCaption(object val)
    {
        if (val != System.DBNull.Value)
        {
            DateTime dtm = Convert.ToDateTime(val);
            // A date earlier than one year past DateTime.MinValue, such as 0001-06-01, gets the
            // never-issued caption.
            if (dtm < DateTime.MinValue.AddYears(1))
                return @"Не видавалася";
            // The check is inclusive, so a date equal to today still gets the active caption.
            if (DateTime.Today <= Convert.ToDateTime(val))
                return @"Діюча";
            return @"Недіюча";
        }
        return "Невідомо";
    }
}

}

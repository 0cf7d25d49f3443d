/*
 * Draws the grid's filter-row cells for columns whose config field has a value list. The grid
 * builds each cell's usual child elements first, then AfterCreateChildElements swaps the editor's
 * text. For a Bmp list, the text becomes the matching item's image; for any other list, it becomes
 * the raw filter value. RstGridUtils supplies the config, and fields are looked up by the grid
 * column's key.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.Rst.V2
{
    #region Creating Uielement with image

    public class CreatingTextUIElement : IUIElementCreationFilter
    {
        private RstGridUtils _GridSetup;

        public CreatingTextUIElement(RstGridUtils gridSetup)
        {
            _GridSetup = gridSetup;
        }
        /// <summary>
        /// Acts only on filter-row cells drawn with a combo editor. Other elements keep the
        /// children the grid built.
        /// </summary>
        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent.SelectableItem == null || !(parent.SelectableItem is UltraGridFilterCell))
            {
                return;
            }

            //текст комірки із зображенням з ListBox
            if (parent is EditorWithComboUIElement elem && parent is EditorWithComboUIElement)
            {
                UltraGridFilterCell curColumn = parent.SelectableItem as UltraGridFilterCell;
                // The config field is found by the column key. Its list's Type decides between
                // image and text; the images themselves come from the grid column's own ValueList.
                VList vl = _GridSetup.Cfg.Fields[curColumn.Column.Key].ValList;

                if (vl != null)
                {
                    string value;

                    // While the active cell is being edited with a valid entry, the editor's
                    // pending value is shown instead of the committed filter value.
                    if (curColumn.IsActiveCell && curColumn.EditorResolved != null && curColumn.EditorResolved.IsInEditMode && curColumn.EditorResolved.IsValid)
                    {
                        value = curColumn.EditorResolved.Value == null ? string.Empty : curColumn.EditorResolved.Value + "";
                    }
                    else
                    {
                        value = curColumn.Value == null ? string.Empty : curColumn.Value + "";
                    }

                    System.Drawing.Image img = null;
                    // Items are matched on their string forms, so a DataValue of 3 matches the
                    // value "3". A null value has been turned into the empty string above.
                    foreach (ValueListItem vlItem in (curColumn.Column.ValueList as ValueList).ValueListItems)
                    {
                        if (vlItem.DataValue + "" == value)
                        {
                            img = vlItem.Appearance.Image as System.Drawing.Image;
                            break;
                        }
                    }

                    if (vl.Type == VListType.Bmp)
                    {
                        if (img != null)
                        {
                            for (int i = 0; i < parent.ChildElements.Count; i++)
                            {
                                if (parent.ChildElements[i] is EditorWithTextUIElement)
                                {
                                    System.Drawing.Rectangle elemRec = parent.ChildElements[i].Rect;
                                    // The image element takes the text element's rectangle, so it
                                    // appears exactly where the text was.
                                    parent.ChildElements.RemoveAt(i);
                                    ImageUIElement imgElem = new ImageUIElement(elem, img);
                                    imgElem.Rect = elemRec;
                                    elem.ChildElements.Add(imgElem);
                                    break;
                                }
                            }

                            // The tooltip is set to a single space, and the method returns so the
                            // text branch is skipped.
                            curColumn.ToolTipText = " ";
                            return;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(value))
                        {
                            for (int i = 0; i < parent.ChildElements.Count; i++)
                            {
                                if (parent.ChildElements[i] is EditorWithTextUIElement)
                                {
                                    // Shows the raw filter value rather than the list's display
                                    // text.
                                    TextUIElement txtElem = new TextUIElement(parent, value.ToString());
                                    txtElem.Rect = parent.ChildElements[i].Rect;
                                    parent.ChildElements.RemoveAt(i);
                                    parent.ChildElements.Add(txtElem);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returning false lets the grid create its default child elements before
        /// AfterCreateChildElements changes them.
        /// </summary>
        public bool BeforeCreateChildElements(UIElement parent)
        {
            return false;
        }

    }
    #endregion
}

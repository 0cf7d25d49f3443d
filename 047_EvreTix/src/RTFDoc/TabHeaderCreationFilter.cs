/*
 * Resizes the tabs of a tab row after the row builds its child elements, so that each tab is as
 * wide as its caption in a bold font. The filter collects the row's tab item elements and sorts
 * them by tab index through its own Compare. It measures each caption with a bold font built from
 * the ZvitFontConstants name and size. It then places the tabs edge to edge, left to right,
 * starting at the first tab's original X.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvreTix.RTFDoc
{
    class TabHeaderCreationFilter : IUIElementCreationFilter, IComparer<TabItemUIElement>
    {
        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent is TabRowUIElement)
            {
                Font font = null;
                try
                {
                    using (Graphics g = parent.Control.CreateGraphics())
                    {
                        int startRect = 0;
                        List<TabItemUIElement> tabItemUIElements = new List<TabItemUIElement>();

                        foreach (UIElement element in parent.ChildElements)
                        {
                            if (element is TabItemUIElement)
                            {
                                tabItemUIElements.Add((TabItemUIElement)element);
                            }
                        }

                        // Sorting makes the layout follow the tab Index rather than the order of
                        // the child elements.
                        tabItemUIElements.Sort(this);
                        foreach (var el in tabItemUIElements)
                        {
                            // The font is created only once a tab exists, and the finally block
                            // disposes it.
                            if (font == null)
                            {
                                font = new Font(ZvitClientInterface.ZvitFontConstants.FontName, ZvitClientInterface.ZvitFontConstants.FontSize, FontStyle.Bold, GraphicsUnit.Point);
                            }

                            SizeF sizeF = g.MeasureString(el.TabItem.Text, font);

                            if (startRect == 0)
                            {
                                startRect = el.Rect.X;
                            }

                            // The width is the measured width truncated, plus 10 pixels of
                            // padding, so 57.8 becomes 67; Y and Height are kept.
                            el.Rect = new Rectangle(startRect, el.Rect.Y, (int)sizeF.Width + 10, el.Rect.Height);
                            startRect += el.Rect.Width;
                        }
                    }
                }
                finally
                {
                    if (font != null)
                    {
                        font.Dispose();
                    }
                }
            }
        }

        public bool BeforeCreateChildElements(UIElement parent)
        {
            // Returning false lets the default child creation run, so AfterCreateChildElements has
            // elements to resize.
            return false;
        }

        public int Compare(TabItemUIElement i1, TabItemUIElement i2)
        {
            return i1.TabItem.Index.CompareTo(i2.TabItem.Index);
        }
    }
}

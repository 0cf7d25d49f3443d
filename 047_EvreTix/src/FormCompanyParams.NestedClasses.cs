/*
 * Holds helper classes for the company parameters form. Most of them plug into the Infragistics
 * element pipeline, which calls them while option sets and tab controls draw or build their child
 * elements. One draw filter reads the form's uosAdd2Transport control each time it draws, so the
 * colours follow that control's current value. Two creation filters change layout: one spaces a
 * two-button option set evenly, and the other swaps the tab headers for a thin line. The other
 * classes are small data holders for signature key types and for the results of a DocFlow check
 * thread.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitInterface;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;

using Infragistics.Win.UltraWinTabs;

using MELVILIA.Report.Control;

namespace EvreTix
{
    public partial class FormCompanyParams : FormZBase
    {
        #region UltraOptionSetDrawFilter CreationFilter 
        /// <summary>
        /// Only option button elements reach DrawElement, because GetPhasesToFilter asks for
        /// BeforeDrawElement on those alone. The button whose item matches the option set's current
        /// value is drawn black, and the rest are drawn gray.
        /// </summary>
        private class UltraOptionSetDrawFilter : IUIElementDrawFilter
        {
            /// <summary>
            /// This is the owning form, kept so the current value of uosAdd2Transport can be read
            /// at draw time rather than captured once.
            /// </summary>
            private FormCompanyParams _Frm;

            public UltraOptionSetDrawFilter(FormCompanyParams frm)
            {
                _Frm = frm;
            }

            public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                if (drawParams.Element != null)
                {
                    // The element's context is cast to ValueListItem, and its DataValue is
                    // compared with the option set's Value as it is at this draw.
                    if (((drawParams.Element.GetContext() as Infragistics.Win.ValueListItem).DataValue == _Frm.uosAdd2Transport.Value))
                    {
                        drawParams.AppearanceData.ForeColor = Color.Black;
                    }
                    else
                    {
                        drawParams.AppearanceData.ForeColor = Color.Gray;
                    }
                }
                // Returning false lets default drawing go ahead with the changed ForeColor.
                return false;
            }

            public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                if (drawParams.Element is OptionSetOptionButtonUIElement)
                {
                    return DrawPhase.BeforeDrawElement;
                }
                return DrawPhase.None;
            }
        }
        /// <summary>
        /// Once an option set has built its children, this filter rearranges them if there are
        /// exactly two option buttons. It stacks them vertically with equal gaps above, between and
        /// below.
        /// </summary>
        private class UltraOptionSetCreationFilterTwoSymmetricHorizontal : IUIElementCreationFilter
        {
            public bool BeforeCreateChildElements(UIElement parent)
            {
                // Returning false keeps the normal creation of the child elements, so the layout
                // is adjusted only afterwards.
                return false;
            }

            public void AfterCreateChildElements(UIElement parent)
            {
                if ((parent is OptionSetEmbeddableUIElement &&
                    parent.ChildElements.Count == 2 &&
                    parent.ChildElements[0] is OptionSetOptionButtonUIElement &&
                    parent.ChildElements[1] is OptionSetOptionButtonUIElement))
                {
                    Rectangle optionSetRect = parent.RectInsideBorders;
                    UIElement elOptionTrue = parent.ChildElements[0];
                    UIElement elOptionFalse = parent.ChildElements[1];
                    Rectangle RCOptionTrue = elOptionTrue.Rect;
                    Rectangle RCOptionFalse = elOptionFalse.Rect;
                    int heigth = RCOptionTrue.Height + RCOptionFalse.Height;
                    // The buttons are moved only when both fit in the area together; otherwise
                    // they keep their default positions.
                    if (heigth <= optionSetRect.Height)
                    {
                        // Free space is split into three gaps, for example area 50, buttons 16 and
                        // 16 gives gap 6, so Y offsets from the area top are 6 and 28.
                        int optiontoOptionDist = (optionSetRect.Height - RCOptionTrue.Height - RCOptionFalse.Height) / 3;
                        elOptionTrue.Rect = new Rectangle(RCOptionTrue.X, optionSetRect.Y + optiontoOptionDist, RCOptionTrue.Width, RCOptionTrue.Height);
                        // The second button sits below the first button's height plus two gaps.
                        // Both buttons keep their X and Width.
                        elOptionFalse.Rect = new Rectangle(RCOptionFalse.X, optionSetRect.Y + RCOptionTrue.Height + 2 * optiontoOptionDist, RCOptionFalse.Width, RCOptionFalse.Height);
                    }
                }

            }
        }
        #endregion
        #region Класси для сигнатур
        /// <summary>
        /// This is an immutable pair of a numeric ID and a display name; both are set only through
        /// the constructor.
        /// </summary>
        private class SignKeyType
        {
            private int id;
            private string name;

            public int ID { get => id;  }
            public string Name { get => name; }

            public SignKeyType(int id, string name)
            {
                this.id = id;
                this.name = name;
            }
        }
        #endregion



        /*
         *  Структура для передачі результату thread перевірки робочої сторінки DocFlow
         */
        internal class ChkThParams : ZvitInterface.MailChkParams
        {
            /// <summary>
            /// ErrMsg and WrnMsg start empty, so an empty value means the check thread reported no
            /// error or warning.
            /// </summary>
            public string ErrMsg = string.Empty;
            public string WrnMsg = string.Empty;

            public ChkThParams() { }
        }

        /*
         *  Клас для керування відображенням 
         */

        internal class HideTabHeaders : IUIElementCreationFilter 
        {
            public HideTabHeaders() { }

            /// <summary>
            /// This method is left empty; all the work happens before the children are created.
            /// </summary>
            public void AfterCreateChildElements(UIElement parent)
            {
                
            }

            public bool BeforeCreateChildElements(UIElement parent)
            {
                // The tab header area gets one TabLineUIElement, 2 pixels high, along its bottom
                // edge, and none of the usual headers. For example, an area at Y 10 with height 24
                // gets a line at Y 32 with height 2, as wide as the area.
                if (parent is Infragistics.Win.UltraWinTabControl.TabHeaderAreaUIElement) {

                    Infragistics.Win.UltraWinTabControl.TabHeaderAreaUIElement ta = parent as Infragistics.Win.UltraWinTabControl.TabHeaderAreaUIElement;
                    Infragistics.Win.UltraWinTabs.TabLineUIElement tle = new Infragistics.Win.UltraWinTabs.TabLineUIElement(parent, ta.TabManager);

                    Rectangle r = new Rectangle(ta.Rect.X, ta.Rect.Y + ta.Rect.Height - 2, ta.Rect.Width, 2);
                    tle.Rect = r;

                    ta.ChildElements.Clear();
                    ta.ChildElements.Add(tle);
                    // Returning true tells the control that the children are already created,
                    // which stops the default tab headers from being built.
                    return true;
                }              return false;
            }
        }
    }
}

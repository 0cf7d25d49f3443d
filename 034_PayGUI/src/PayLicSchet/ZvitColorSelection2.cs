/*
 * Draw filter that paints selected and active items of an UltraGrid, UltraListView or UltraTree in
 * that control's active-appearance back colour. It then passes the call on to the draw filter the
 * control had when this object was built. DrawElement recolours only when the active appearance
 * explicitly sets BackColor and otherwise leaves the appearance alone. GetPhasesToFilter adds the
 * focus and image-background phases to the wrapped filter's phases, so DrawElement also runs for
 * those.
 */
namespace PayGUI.PayLicSchet
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTree;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ZvitColorSelection2 : IUIElementDrawFilter
    {
        /// <summary>
        /// Filter the control held at construction; building this object before assigning it to
        /// control.DrawFilter keeps the earlier filter in the chain.
        /// </summary>
        private IUIElementDrawFilter _Filter;

        public ZvitColorSelection2(IUltraControl control)
        {
            this._Filter = control.DrawFilter;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            bool handled;
            UltraGrid control = drawParams.Element.Control as UltraGrid;
            Nullable<Color> nullable = null;
            // The colour source is tried as grid, then list view, then tree; any other control
            // type, or a missing explicit BackColor, leaves nullable empty and skips recolouring.
            if ((control != null) && (control.DisplayLayout.Override.HasActiveRowAppearance && control.DisplayLayout.Override.ActiveRowAppearance.HasPropertyBeenSet(AppearancePropFlags.BackColor)))
            {
                nullable = new Color?(control.DisplayLayout.Override.ActiveRowAppearance.BackColor);
            }
            else
            {
                UltraListView view = drawParams.Element.Control as UltraListView;
                if ((view != null) && (view.ItemSettings.HasActiveAppearance && view.ItemSettings.ActiveAppearance.HasPropertyBeenSet(AppearancePropFlags.BackColor)))
                {
                    nullable = new Color?(view.ItemSettings.ActiveAppearance.BackColor);
                }
                else
                {
                    UltraTree tree = drawParams.Element.Control as UltraTree;
                    if ((tree != null) && (tree.Override.HasActiveNodeAppearance && tree.Override.ActiveNodeAppearance.HasPropertyBeenSet(AppearancePropFlags.BackColor)))
                    {
                        nullable = new Color?(tree.Override.ActiveNodeAppearance.BackColor);
                    }
                }
            }
            if (nullable.HasValue && (drawParams.Element.SelectableItem != null))
            {
                // Any selected item takes the colour directly, whatever its kind.
                if (drawParams.Element.SelectableItem.IsSelected)
                {
                    drawParams.AppearanceData.BackColor = nullable.Value;
                }
                else
                {
                    UltraGridRow selectableItem = drawParams.Element.SelectableItem as UltraGridRow;
                    UltraGridCell cell = drawParams.Element.SelectableItem as UltraGridCell;
                    // In the active row, the active cell gets the full colour unless it is in edit
                    // mode, so the editor keeps its own look; the row's other cells get
                    // ControlPaint.LightLight of it.
                    if ((cell != null) && cell.Row.IsActiveRow)
                    {
                        if (cell.IsActiveCell)
                        {
                            if (!cell.IsInEditMode)
                            {
                                drawParams.AppearanceData.BackColor = nullable.Value;
                            }
                        }
                        else
                        {
                            drawParams.AppearanceData.BackColor = ControlPaint.LightLight(nullable.Value);
                        }
                    }
                    else if ((selectableItem != null) && selectableItem.IsActiveRow)
                    {
                        drawParams.AppearanceData.BackColor = nullable.Value;
                    }
                    else
                    {
                        // An active but unselected list item or tree node also gets the colour.
                        UltraListViewItem item = drawParams.Element.SelectableItem as UltraListViewItem;
                        if ((item != null) && item.IsActive)
                        {
                            drawParams.AppearanceData.BackColor = nullable.Value;
                        }
                        else
                        {
                            UltraTreeNode node = drawParams.Element.SelectableItem as UltraTreeNode;
                            if ((node != null) && node.IsActive)
                            {
                                drawParams.AppearanceData.BackColor = nullable.Value;
                            }
                        }
                    }
                }
            }
            // The wrapped filter runs only for phases it requested, and its result is returned;
            // otherwise false lets default drawing continue with the changed back colour.
            if ((this._Filter != null) && ((this._Filter.GetPhasesToFilter(ref drawParams) & drawPhase) != DrawPhase.None))
            {
                handled = this._Filter.DrawElement(drawPhase, ref drawParams);
            }
            else
            {
                handled = false;
            }
            return handled;
        }

        /// <summary>
        /// With no wrapped filter, only BeforeDrawImageBackground and BeforeDrawFocus are
        /// requested.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            DrawPhase phases = DrawPhase.None;
            if (this._Filter != null)
            {
                phases = this._Filter.GetPhasesToFilter(ref drawParams);
            }
            return phases | DrawPhase.BeforeDrawImageBackground | DrawPhase.BeforeDrawFocus;
        }
    }
}

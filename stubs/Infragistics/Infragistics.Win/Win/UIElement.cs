// Stand-in for the Infragistics control suite (Infragistics.Win.UIElement): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A drawn part of a control: its rectangle, its parent and children, and what it stands for.</summary>
    public class UIElement
    {
        private readonly List<UIElement> childElements = new List<UIElement>();

        public UIElement(UIElement parent)
        {
            Parent = parent;
            if (parent != null) parent.childElements.Add(this);
        }

        public UIElement Parent { get; private set; }
        public Rectangle Rect { get; set; }
        public Rectangle RectInvalid { get { return Rect; } }
        public List<UIElement> ChildElements { get { return childElements; } }
        public Control Control { get; set; }
        public object Context { get; set; }

        /// <summary>The nearest object of the given type that this element or an ancestor stands for.</summary>
        public object GetContext(Type type)
        {
            for (UIElement element = this; element != null; element = element.Parent)
                if (element.Context != null && type.IsInstanceOfType(element.Context))
                    return element.Context;
            return null;
        }

        /// <summary>As GetContext(type), looking no further than this element unless asked to.</summary>
        public object GetContext(Type type, bool checkParentElementContexts)
        {
            if (checkParentElementContexts)
                return GetContext(type);
            return Context != null && type.IsInstanceOfType(Context) ? Context : null;
        }

        public object GetContext()
        {
            return Context;
        }

        public UIElement GetAncestor(Type type)
        {
            for (UIElement element = Parent; element != null; element = element.Parent)
                if (type.IsInstanceOfType(element))
                    return element;
            return null;
        }

        public UIElement GetDescendant(Type type)
        {
            foreach (UIElement child in childElements)
            {
                if (type.IsInstanceOfType(child)) return child;
                UIElement found = child.GetDescendant(type);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The deepest element under a point.</summary>
        public UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point)) return null;
            foreach (UIElement child in childElements)
            {
                UIElement found = child.ElementFromPoint(point);
                if (found != null) return found;
            }
            return this;
        }

        public void Invalidate()
        {
            if (Control != null) Control.Invalidate(Rect);
        }

        /// <summary>The object the element lets the user select (a cell, row, item or node), if any.</summary>
        public Infragistics.Shared.ISelectableItem SelectableItem { get { return Context as Infragistics.Shared.ISelectableItem; } }
        public bool Enabled { get { return Control == null || Control.Enabled; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Rectangle RectInsideBorders { get { Rectangle r = Rect; r.Inflate(-1, -1); return r; } }
        public UIElement ControlElement { get { UIElement e = this; while (e.Parent != null) e = e.Parent; return e; } }

        public void DirtyChildElements(bool invalidate) { if (invalidate) Invalidate(); }
    }
}

// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A group or an item of an accordion; a click on an item raises its Click.</summary>
    public class AccordionControlElement
    {
        public event EventHandler Click;

        public string Name { get; set; }

        public string Text { get; set; }

        public object Tag { get; set; }

        public ElementStyle Style { get; set; }

        public bool Expanded { get; set; }

        public int HeaderIndent { get; set; }

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public ItemCollection<AccordionControlElement> Elements { get; } = new ItemCollection<AccordionControlElement>();

        internal void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}

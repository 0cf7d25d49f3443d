// Stand-in for the Infragistics control suite (Infragistics.Win.AppearanceBase): only the members the project calls.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The look of an element: colours, font, alignment and image.</summary>
    public abstract class AppearanceBase : KeyedSubObjectBase
    {
        protected AppearanceBase() { }

        protected AppearanceBase(string key) : base(key) { }

        public abstract Color BackColor { get; set; }
        public abstract Color ForeColor { get; set; }
        public abstract FontData FontData { get; }
        public abstract object Image { get; set; }

        public string TextHAlignAsString { get { return ((Appearance)this).TextHAlignAsString; } set { ((Appearance)this).TextHAlignAsString = value; } }
    }
}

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

        /// <summary>
        /// These cast this to Appearance and throw InvalidCastException on any other subclass; in
        /// the suite they belong to the base itself.
        /// </summary>
        public string TextHAlignAsString { get { return ((Appearance)this).TextHAlignAsString; } set { ((Appearance)this).TextHAlignAsString = value; } }
        public string TextVAlignAsString { get { return ((Appearance)this).TextVAlignAsString; } set { ((Appearance)this).TextVAlignAsString = value; } }
        public HAlign TextHAlign { get { return ((Appearance)this).TextHAlign; } set { ((Appearance)this).TextHAlign = value; } }
        public VAlign TextVAlign { get { return ((Appearance)this).TextVAlign; } set { ((Appearance)this).TextVAlign = value; } }
        public Color BorderColor { get { return ((Appearance)this).BorderColor; } set { ((Appearance)this).BorderColor = value; } }
    }
}

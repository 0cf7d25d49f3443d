// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraCheckEditor): only the members the project calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A check box with a nullable value.</summary>
    public class UltraCheckEditor : UltraToggleEditorBase, ISupportInitialize
    {
        public UltraCheckEditor()
        {
            CheckStateChanged += delegate { CheckedValueChanged?.Invoke(this, EventArgs.Empty); };
        }

        /// <summary>A null (DBNull) bound to Checked shows unchecked, as Windows Forms' formatting binding gives it; Mono's binding
        /// formats nothing and throws InvalidCastException, which left the later controls of the form unbound (empty).</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            foreach (Binding binding in DataBindings)
                if (binding.PropertyName == "Checked" && binding.NullValue == null)
                    binding.NullValue = false;
            base.OnBindingContextChanged(e);
        }

        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public EditCheckStyle Style { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public GlyphInfo GlyphInfo { get; set; }
        public Appearance CheckedAppearance { get; set; }
        public Appearance HotTrackAppearance { get; set; }

        /// <summary>True, false, or null when indeterminate.</summary>
        public object CheckedValue
        {
            get { return CheckState == CheckState.Indeterminate ? null : (object)Checked; }
            set
            {
                if (value == null || value is DBNull) CheckState = CheckState.Indeterminate;
                else Checked = Convert.ToBoolean(value);
            }
        }

        public event EventHandler CheckedValueChanged;
        public event BeforeCheckStateChangedEventHandler BeforeCheckStateChanged;

        protected override void OnClick(EventArgs e)
        {
            if (BeforeCheckStateChanged != null)
            {
                BeforeCheckStateChangedEventArgs args = new BeforeCheckStateChangedEventArgs(CheckState, Checked ? CheckState.Unchecked : CheckState.Checked);
                BeforeCheckStateChanged(this, args);
                if (args.Cancel) return;
            }
            base.OnClick(e);
        }

        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public TextRenderingMode TextRenderingMode { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        /// <summary>
        /// The draw filter is stored but never called in this stub. The library calls a set draw
        /// filter while it draws the control.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public event ToggleEditorBase.ValidateCheckStateHandler ValidateCheckState;
        /// <summary>
        /// BeginInit, EndInit, BeginUpdate and EndUpdate do nothing here. In the library,
        /// BeginUpdate stops painting until EndUpdate.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}

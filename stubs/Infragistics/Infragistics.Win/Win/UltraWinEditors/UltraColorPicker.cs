// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraColorPicker): only the members the project calls.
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
    /// <summary>A colour editor: a button opens the colour dialog.</summary>
    public class UltraColorPicker : TextEditorControlBase
    {
        private Color color = Color.Empty;

        public UltraColorPicker()
        {
            ButtonsRight.Add(new EditorButton("color"));
            // The button opens the standard Windows Forms ColorDialog, where the library's picker
            // drops down its own colour palettes.
            EditorButtonClick += delegate
            {
                using (ColorDialog dialog = new ColorDialog { Color = color })
                    if (dialog.ShowDialog(this) == DialogResult.OK) Color = dialog.Color;
            };
        }

        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                Text = value.IsEmpty ? string.Empty : (value.IsNamedColor ? value.Name : ColorTranslator.ToHtml(value));
                TextBox.BackColor = value.IsEmpty ? SystemColors.Window : value;
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override object Value { get { return color; } set { Color = value is Color ? (Color)value : Color.Empty; } }

        public event EventHandler ColorChanged;

        public Color DefaultColor { get; set; }
    }
}

// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraPictureBox): only the members the project calls.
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
    public class UltraPictureBox : PictureBox
    {
        public new UIElementBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public bool AutoSize { get; set; }
        public ScaleImage ScaleImage { get; set; }
        public HAlign ImageHAlign { get; set; }
        // The picture is held as an object, as the designer code hands it in; an image shows.
        public new object Image { get { return base.Image; } set { base.Image = value as System.Drawing.Image; } }

        public Color BorderShadowColor { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
    }
}

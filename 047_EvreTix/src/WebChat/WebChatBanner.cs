/*
 * Supplies the web chat entry point for a toolbar: one shared borderless button that opens the
 * chat form when clicked, built the first time the type is used, plus a factory for thin divider
 * panels to place beside it. The Image and HoverImage properties swap the button's normal and
 * hover/pressed pictures in place.
 */
using System.Windows.Forms;
using Infragistics.Win.Misc;

using Common.UI;

#pragma warning disable 612
#pragma warning disable 1591

namespace EvreTix.WebChat {
  public class WebChatBanner {

    public static Control CreateToolbarDivider () {
      // 1) Create a thin panel with its own Paint event
      var divider = new Panel();
      divider.Width = 8;
      divider.Height = 22;
      divider.BackColor = System.Drawing.Color.Transparent;
      // Docked to fill, so the parent's layout can override the 8×22 size set above; the Paint
      // handler reads the size when it paints.
      divider.Dock = DockStyle.Fill;

      // 2) Draw a single vertical line in pixel-mode (no SmoothingMode) at the middle of the panel
      divider.Paint += (s, e) =>
        {
          // Centre column of the current width, e.g. 8 px wide gives x = 4, so the line stays
          // centred after a resize.
          int xDark = divider.Width / 2;
          using (var penLight = new System.Drawing.Pen(System.Drawing.Color.FromArgb(180, 180, 180)))
          {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            e.Graphics.DrawLine(penLight, xDark, 0, xDark, divider.Height);
          }
        };

      return divider;
    }

    public static System.Drawing.Image Image {
      // Casts to Bitmap, so whatever was stored must be a Bitmap or the getter throws
      // InvalidCastException.
      get { return (System.Drawing.Bitmap)WebChatButton.Appearance.Image; }
      set {
        WebChatButton.Appearance.Image = value;
      }
    }

    public static System.Drawing.Image HoverImage {
      get { return (System.Drawing.Bitmap)WebChatButton.HotTrackAppearance.Image; }
      set {
        // Hover and pressed share one picture, so the button keeps the hover look while it is
        // clicked.
        WebChatButton.HotTrackAppearance.Image = value;
        WebChatButton.PressedAppearance.Image = value;
      }
    }

    private static UltraButton InitBtn () {
      UltraButton btn = new UltraButton() {
        Name = "btnWebChat"
      };

      btn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonBorderless;
      btn.Size = new System.Drawing.Size(169, 40);
      // Image size equals the button size, so the picture covers the whole 169×40 face.
      btn.ImageSize = new System.Drawing.Size(169, 40);

      //веbchat
      btn.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "chat", true);
      btn.Appearance.ImageHAlign = Infragistics.Win.HAlign.Left;
      btn.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
      // Borders are transparent in normal, hover and pressed states alike, so the borderless look
      // holds in each state.
      btn.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
      btn.HotTrackAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
      btn.PressedAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;

      btn.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "chat_Fill", true);
      btn.PressedAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "chat_Fill", true);
      btn.ShowFocusRect = false;

      btn.Click += (o, e) => {
        FormWebChat.Run();
      };

      return btn;
    }

    /// <summary>
    /// Single static instance shared by every caller; a WinForms control has one parent at a time,
    /// so adding it to another container moves it there.
    /// </summary>
    public static UltraButton WebChatButton = InitBtn();
  }
}

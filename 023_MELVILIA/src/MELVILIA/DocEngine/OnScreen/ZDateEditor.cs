/*
 * A flat, borderless Infragistics date editor with app styling turned off. It also passes mouse
 * wheel messages to its parent, so scrolling over it scrolls the surrounding area as well.
 */
using MELVILIA.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;

namespace MELVILIA.DocEngine.OnScreen
{
    internal class ZDateEditor : UltraDateTimeEditor, IAppearanceProvider
    {
        private const uint WM_MOUSEWHEEL = 0x020A;
        private const uint WM_MOUSEHWHEEL = 0x020E;

        public ZDateEditor()
        {
            UseFlatMode = DefaultableBoolean.True;
            UseAppStyling = false;
            this.BorderStyle = UIElementBorderStyle.None;
        }

        protected override void WndProc(ref Message m)
        {
            switch ((uint)m.Msg)
            {
                case WM_MOUSEWHEEL:
                case WM_MOUSEHWHEEL:
                    // The parent only receives the message if it exists and has a window handle.
                    if (this.Parent != null && this.Parent.IsHandleCreated)
                    {
                        // The wheel message is handed on with its original parameters to the
                        // parent's handle, and the editor still processes it itself below.
                        WinApi.PostMessage(this.Parent.Handle, (uint)m.Msg, m.WParam, m.LParam);
                    }
                    base.WndProc(ref m);
                    return;
                default:
                    base.WndProc(ref m);
                    return;

            }
        }

        AppearanceBase IAppearanceProvider.Appearance
        {
            get { return this.Appearance; }
        }
    }
}

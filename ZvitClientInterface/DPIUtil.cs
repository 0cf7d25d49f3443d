using System.Drawing;

namespace ZvitClientInterface
{
    /// <summary>
    /// Scales sizes given at 96 dots per inch to the resolution of the screen.
    /// </summary>
    public static class DPIUtil
    {
        private static int _Dpi;

        private static int Dpi
        {
            get
            {
                if (_Dpi == 0)
                {
                    using (Graphics g = Graphics.FromHwnd(System.IntPtr.Zero))
                        _Dpi = (int)g.DpiX;
                    if (_Dpi == 0)
                        _Dpi = 96;
                }
                return _Dpi;
            }
        }

        /// <summary>
        /// The size in pixels at the screen's resolution of a size given at 96 dots per inch.
        /// </summary>
        public static int RD(this int size)
        {
            return size * Dpi / 96;
        }
    }
}

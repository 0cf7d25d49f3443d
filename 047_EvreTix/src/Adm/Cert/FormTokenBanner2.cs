using System.Windows.Forms;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// A stand-in for the maker's advertising banner of its signing tokens (the "more information" a certificate
    /// contract banner leads to; its pages are not part of this source): no banner is shown.
    /// </summary>
    public class FormTokenBanner2 : Form
    {
        /// <summary>Shows the banner: not shown.</summary>
        public static void Run()
        {
        }
    }
}

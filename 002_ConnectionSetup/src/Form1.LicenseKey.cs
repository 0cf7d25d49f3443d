/*
 * Adds to Form1 a static license key property, shared by every instance of the form and empty by
 * default.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Microsoft.Win32;
using Npgsql;
using Common.UI;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;

namespace ConnectionSetup
{
    public partial class Form1 : Form
    {
        static string LicKey { get; set; } = string.Empty;
    }
}

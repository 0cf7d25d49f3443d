/*
 * Borderless FormZBase dialog; InitializeComponent adds buttons returning DialogResult OK or
 * Cancel.
 */
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;

namespace EvreTix.Adm.Cert.Helper
{
    public partial class FormSendSuccess : FormZBase
    {
        public FormSendSuccess()
        {
            InitializeComponent();
        }
    }
}

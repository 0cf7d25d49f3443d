/*
 * User control whose group box caption is exposed as TitleText; its two check editors carry
 * CtrlUsing attributes for the View and Edit settings types.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;
using ZvitInterface;
using MELVILIA.Config;
using ZvitInterface.ExeCryptor;
using ZvitShared.AutomaticProcessing;



namespace EvreTix.Adm
{
    public partial class UCAccessLogs : CommonClass
    {
        public UCAccessLogs()
        {
            InitializeComponent();
        }



        /// <summary>
        /// The override reads and writes the group box caption directly, so the title has no
        /// separate stored copy.
        /// </summary>
        public override string TitleText
        {
            get
            {
                return ctrlTitle.Text;
            }
            set
            {
                ctrlTitle.Text = value;
            }
        }

    }
}

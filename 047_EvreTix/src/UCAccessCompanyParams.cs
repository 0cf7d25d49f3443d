/*
 * Presents a group box of check editors, each tagged through CtrlUsing with a company-parameter
 * SettingsType, and lets the CommonClass base tick or clear them all at once through
 * MethodSetChBsCall.
 */
using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitClientInterface.Client;

namespace EvreTix
{
    public partial class UCAccessCompanyParams : CommonClass
    {
        #region Методы и функции

        public UCAccessCompanyParams()
        {
            InitializeComponent();

            // InitializeComponent must run first, because the check editors are null until it
            // creates them; in OnlyRepDocflow mode CbEditCorp is hidden.
            if (Globals.InteropMode == ZvitInterface.PrgInteropMode.OnlyRepDocflow)
            {
                CbEditCorp.Visible = false;
                CbEditSigning.Text = "Редагування параметрів \"Підпис\", \"Перевірка підписів\"";
            }            
            
            MethodSetChBsCall += new MethodSetCBsCall(UCAccessCompanyParams_MethodSetCBsCall);
        }

        #endregion

        #region Свойства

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

        #endregion

        #region Обработка событий

        /// <summary>
        /// Visits only direct children of ctrlTitle and sets Checked on every UltraCheckEditor
        /// among them, hidden CbEditCorp included; other control types are skipped.
        /// </summary>
        private void UCAccessCompanyParams_MethodSetCBsCall(bool check)
        {
            foreach (Control ctrl in ctrlTitle.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor cb = ctrl as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                if (cb != null) cb.Checked = check;
            }
        }

        #endregion
    }
}

/*
 * Shows six check editors for reference-book rights, each bound by CtrlUsing to a Directory
 * SettingsType, inside a group box whose caption is exposed as TitleText.
 */
using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;

namespace EvreTix
{
    public partial class UCAccessRefBookList : CommonClass
    {
        #region Методы и функции

        public UCAccessRefBookList()
        {
            InitializeComponent();

            MethodSetChBsCall += new MethodSetCBsCall(UCAccessRefBookList_MethodSetCBsCall);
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
        /// Runs when the base class raises MethodSetChBsCall; ticks or clears every check editor
        /// placed directly in ctrlTitle and skips other control types.
        /// </summary>
        private void UCAccessRefBookList_MethodSetCBsCall(bool check)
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

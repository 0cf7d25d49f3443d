/*
 * A user control whose group box holds two check boxes and whose TitleText reads and writes the
 * group's caption. The constructor attaches a handler to the inherited MethodSetChBsCall delegate
 * that sets every check box in the group to one checked state.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace EvreTix.Spr.Classif
{
    public partial class UCAccessSprClassif : CommonClass
    {
        public UCAccessSprClassif()
        {
            // Must run before anything touches ctrlTitle, which it creates.
            InitializeComponent();

            //присоединяем внешний метод к соответствующему делегату элемента класса UserControl
            this.MethodSetChBsCall += new MethodSetCBsCall(UCAccessSprClassif_MethodSetCBsCall);
        }

        #region List of CheckBoxes
        /// <summary>
        /// Each attribute pairs a check box with a settings type.
        /// </summary>
        [CtrlUsing(ZvitInterface.Adm.SettingsType.Create)]
        public UltraCheckEditor CbEdit;

        [CtrlUsing(ZvitInterface.Adm.SettingsType.Delete)]
        public UltraCheckEditor CbDelete;
        #endregion

        public override string TitleText
        {
            get { return ctrlTitle.Text; }
            set { ctrlTitle.Text = value; }
        }

        #region Методы Делегатов присоединенные к Классу

        /// <summary>
        /// Only direct children of the group box are visited, so a check box nested deeper keeps
        /// its state.
        /// </summary>
        private void UCAccessSprClassif_MethodSetCBsCall(bool check)
        {
            foreach (Control c in ctrlTitle.Controls)
            {
                if (c as UltraCheckEditor != null)
                {
                    ((UltraCheckEditor)c).Checked = check;
                }
            }
        }

        #endregion
    }
}

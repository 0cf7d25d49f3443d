/*
 * A user control with one group box of check editors for the law blanks settings; the constructor
 * attaches a handler to the inherited MethodSetChBsCall event that sets every check editor in that
 * group box to the value the event passes.
 */
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;

namespace EvreTix.Org.Wizard
{
    public partial class UCAccessManageLawBlanks : CommonClass
    {
        [CtrlUsing(SettingsType.LawBlanks)] public UltraCheckEditor CbEdit;

        /// <summary>
        /// Конструктор
        /// </summary>
        public UCAccessManageLawBlanks()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, so ctrlTitle and its children already exist
            // when the handler first runs.
            MethodSetChBsCall += UCAccessManageLawBlanks_MethodSetCBsCall;
        }

        /// <summary>
        /// Заголовок элемента управления
        /// </summary>
        public override string TitleText
        {
            get => ctrlTitle.Text;
            set => ctrlTitle.Text = value;
        }

        private void UCAccessManageLawBlanks_MethodSetCBsCall(bool check)
        {
            // Only direct children of ctrlTitle are visited; a check editor nested inside another
            // container would not be changed.
            foreach (var t in from object t in ctrlTitle.Controls
                              let fla = t as UltraCheckEditor
                              where fla != null
                              select fla)
            {
                t.Checked = check;
            }
        }
    }
}

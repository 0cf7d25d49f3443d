/*
 * User control with three public check boxes inside a group box, whose caption is read and written
 * through TitleText.
 */
namespace EvreTix.Spr.HBSIURSpr
{
    using System.Windows.Forms;
    using EvreTix.Adm.UserAcc.Library.Interfaces;


    public partial class UCAccessSIURSpr : CommonClass
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public UCAccessSIURSpr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Заголовок відповідного користувацького елемента управління
        /// </summary>
        public override string TitleText
        {
            // Maps straight onto the group box caption, so setting it replaces the designer's
            // default text.
            get { return ctrlTitle.Text; }
            set { ctrlTitle.Text = value; }
        }
    }
}

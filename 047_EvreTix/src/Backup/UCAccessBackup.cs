/*
 * User control whose title is stored in, and read from, the text of the group box holding its
 * backup check boxes.
 */
namespace EvreTix.Backup
{
    public partial class UCAccessBackup : EvreTix .Adm.UserAcc.Library.Interfaces.CommonClass
    {
        public UCAccessBackup()
        {
            // This must run first, because TitleText uses ctrlTitle, which is created here.
            InitializeComponent();
        }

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

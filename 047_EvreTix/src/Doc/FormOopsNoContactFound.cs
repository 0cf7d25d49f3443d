/*
 * Fixed-size modal notice with two images and an OK button, whose mouse-up handler also closes the
 * form with an OK result.
 */
using ZvitClientInterface;

namespace EvreTix.Doc
{
    public partial class FormOopsNoContactFound : FormZBase
    {
        public FormOopsNoContactFound()
        {
            InitializeComponent();
        }

        private void ultraPictureBox3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}

/*
 * Builds a fixed, scrollable panel of labelled editors and choice lists, all set up in
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace EvreTix.Org.UserControls
{
    public partial class UCFdmu : UserControl
    {
        public UCFdmu() {
            InitializeComponent();
        }
    }
}

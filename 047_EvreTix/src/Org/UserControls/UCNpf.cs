/*
 * A scrollable user control showing labeled pension-fund, bank, registration and manager fields;
 * it has no logic.
 */
using System.Windows.Forms;

namespace EvreTix.Org.UserControls
{
    public partial class UCNpf : UserControl
    {
        public UCNpf()
        {
            // Creates and places every editor; until this runs, all those fields are null.
            InitializeComponent();
        }
    }
}

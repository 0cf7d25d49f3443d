/*
 * Borderless dialog whose image buttons close it with a DialogResult: Yes for auditor, OK
 * otherwise, Cancel to close.
 */
using System;
using System.Windows.Forms;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class FormIFRSSend : Form
    {
        public FormIFRSSend()
        {
            InitializeComponent();
        }

        private void FormIFRSSend_Load(object sender, EventArgs e)
        {

        }
        public void SetKUA()
        {
            // The KUA button sits at the same spot under this one, so hiding it reveals the KUA
            // button, which also returns OK.
            utbActuariy.Visible = false;
        }

    }
}

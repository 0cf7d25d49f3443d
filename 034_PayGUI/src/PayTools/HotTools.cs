/*
 * Shows an empty modal window with no controls: Run creates the form, blocks until the user closes
 * it, and disposes it when the using block ends.
 */
using DevExpress.XtraEditors;
using ZvitClientInterface.Client;


namespace PayGUI.PayTools
{
    public class HotTools : ZvitClientInterface.FormZBase
    {
        public HotTools()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns nothing, and the dialog result is discarded.
        /// </summary>
        public static void Run()
        {
            using (HotTools ht = new HotTools())
                ht.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HotTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 322);
            this.Name = "HotTools";
            this.Text = "HotTools";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
    }
}

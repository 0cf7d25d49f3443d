/*
 * Modal prompt asking whether to accept or reject a pending document. The accept and reject
 * buttons both close it with DialogResult.OK and record the choice in Imported. The exit button,
 * which is also the CancelButton, closes it with Cancel and leaves Imported unchanged. Imported
 * therefore carries the answer only when ShowDialog returns OK.
 */
namespace EvreTix.RTFDoc
{
    public class FormAcceptPrimaryDoc : ZvitClientInterface.FormZBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts false, and only the accept handler sets it to true.
        /// </summary>
        public bool Imported { get; set; }
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private DevExpress.XtraEditors.SimpleButton ubAccept;
        private DevExpress.XtraEditors.SimpleButton ubReject;
        private DevExpress.XtraEditors.SimpleButton ubExit;

        public FormAcceptPrimaryDoc()
        {
            InitializeComponent();
            // Outside standalone mode, the reject and exit buttons get the shared custom style,
            // while the accept button keeps its designer look.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.STANDALONE)
                Common.UI.CustomControls.SetButtonsStyle(ubReject, ubExit);
        }

        private void ubAccept_Click(object sender, System.EventArgs e)
        {
            Imported = true;
        }

        private void ubReject_Click(object sender, System.EventArgs e)
        {
            Imported = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Designer
        private void InitializeComponent()
        {
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ubAccept = new DevExpress.XtraEditors.SimpleButton();
            this.ubReject = new DevExpress.XtraEditors.SimpleButton();
            this.ubExit = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(9, 10);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(245, 27);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Документ очікує відповіді.\r\nВи бажаєте погодити чи відхилити документ?";
            // 
            // ubAccept
            // 
            this.ubAccept.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubAccept.Appearance.Options.UseFont = true;
            this.ubAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubAccept.Location = new System.Drawing.Point(9, 50);
            this.ubAccept.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ubAccept.Name = "ubAccept";
            this.ubAccept.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubAccept.Size = new System.Drawing.Size(90, 22);
            this.ubAccept.TabIndex = 1;
            this.ubAccept.Text = "Погодити";
            this.ubAccept.Click += new System.EventHandler(this.ubAccept_Click);
            // 
            // ubReject
            // 
            this.ubReject.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubReject.Appearance.Options.UseFont = true;
            this.ubReject.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubReject.Location = new System.Drawing.Point(118, 50);
            this.ubReject.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ubReject.Name = "ubReject";
            this.ubReject.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubReject.Size = new System.Drawing.Size(84, 22);
            this.ubReject.TabIndex = 2;
            this.ubReject.Text = "Відхилити";
            this.ubReject.Click += new System.EventHandler(this.ubReject_Click);
            // 
            // ubExit
            // 
            this.ubExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubExit.Appearance.Options.UseFont = true;
            this.ubExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubExit.Location = new System.Drawing.Point(219, 50);
            this.ubExit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ubExit.Name = "ubExit";
            this.ubExit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubExit.Size = new System.Drawing.Size(84, 22);
            this.ubExit.TabIndex = 3;
            this.ubExit.Text = "Вихід";
            // 
            // FormAcceptPrimaryDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubExit;
            this.ClientSize = new System.Drawing.Size(334, 90);
            this.Controls.Add(this.ubExit);
            this.Controls.Add(this.ubReject);
            this.Controls.Add(this.ubAccept);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAcceptPrimaryDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Увага";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

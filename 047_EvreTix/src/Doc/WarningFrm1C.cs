/*
 * Shows a fixed-size, screen-centered dialog with a label warning that turning off automatic
 * recalculation affects how report details are filled. Its OK button returns DialogResult.OK and
 * is also the accept button, so Enter triggers it.
 */
using DevExpress.Utils;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Doc
{
    public class WarningFrm1C : FormZBase
        {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        public WarningFrm1C()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposal of the designer container happens only on an explicit Dispose, not from a
            // finalizer. The base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // ultraPanel1
            // 
            ultraPanel1.ClientArea.Controls.Add(ultraLabel1);
            ultraPanel1.Dock = DockStyle.Top;
            ultraPanel1.Location = new Point(0, 0);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new Size(334, 160);
            ultraPanel1.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            ultraLabel1.Dock = DockStyle.Fill;
            ultraLabel1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ultraLabel1.Location = new Point(0, 0);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(334, 160);
            ultraLabel1.TabIndex = 0;
            ultraLabel1.Text = "Зверніть увагу! Відключення автоперерахунку впливає на коректне заповнення реквізитів звіту. Перевірте правильність заповнення реквізитів та підписів звіту.";
            // 
            // ultraButton1
            // 
            ultraButton1.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ultraButton1.Appearance.Options.UseFont = true;
            ultraButton1.DialogResult = DialogResult.OK;
            ultraButton1.Location = new Point(247, 166);
            ultraButton1.Name = "ultraButton1";
            ultraButton1.ShowFocusRectangle = DefaultBoolean.False;
            ultraButton1.Size = new Size(75, 23);
            ultraButton1.TabIndex = 1;
            ultraButton1.Text = "ОК";
            // 
            // WarningFrm1C
            // 
            AcceptButton = ultraButton1;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(334, 198);
            Controls.Add(ultraButton1);
            Controls.Add(ultraPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WarningFrm1C";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Увага!";
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}

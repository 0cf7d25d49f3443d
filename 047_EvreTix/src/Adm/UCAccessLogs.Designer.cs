using EvreTix.Adm.UserAcc.Library.Classes;
using ZvitInterface.Adm;

namespace EvreTix.Adm
{
    partial class UCAccessLogs
    {
        private System.ComponentModel.IContainer components = null;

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
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbView = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbView)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbEdit);
            this.ctrlTitle.Controls.Add(this.CbView);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(625, 443);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbEdit
            // 
            this.CbEdit.AutoSize = true;
            this.CbEdit.Location = new System.Drawing.Point(13, 60);
            this.CbEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CbEdit.Name = "CbEdit";
            this.CbEdit.Size = new System.Drawing.Size(222, 20);
            this.CbEdit.TabIndex = 9;
            this.CbEdit.Text = "Редагування параметрів аудиту";
            // 
            // CbView
            // 
            this.CbView.AutoSize = true;
            this.CbView.Location = new System.Drawing.Point(13, 28);
            this.CbView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CbView.Name = "CbView";
            this.CbView.Size = new System.Drawing.Size(202, 20);
            this.CbView.TabIndex = 7;
            this.CbView.Text = "Перегляд параметрів аудиту";
            // 
            // UCAccessLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UCAccessLogs";
            this.Size = new System.Drawing.Size(625, 443);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbView)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        [CtrlUsing(SettingsType.Edit)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEdit;
        [CtrlUsing(SettingsType.View)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbView;
    }
}

/*
 * Manages two license-code permission check boxes, each tagged by CtrlUsing with a SettingsType. A
 * handler registered on MethodSetChBsCall sets every check editor in the group box to the same
 * state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Adm.UserAcc.Library;

namespace EvreTix.Adm.UserAcc.UserControls
{
    public class UCManageLicense : CommonClass
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

        /// <summary>
        /// Marks this check box with the setting it stands for, so code that reads CtrlUsing can
        /// match the control to SettingsType.DOWNLOADLIC.
        /// </summary>
        [CtrlUsing(SettingsType.DOWNLOADLIC)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDownloadLic;

        [CtrlUsing(SettingsType.EDITLIC)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbEditLic;

        public UCManageLicense()
        {
            InitializeComponent();
            MethodSetChBsCall += new MethodSetCBsCall(this.UCManageLicense_MethodSetCBsCall);
        }

        private void UCManageLicense_MethodSetCBsCall(bool check)
        {
            // Only the group box's direct children are visited, and controls that are not check
            // editors are skipped.
            foreach (Control c in this.ultraGroupBox1.Controls)
            {
                var cb = c as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                if (cb != null)
                    cb.Checked = check;
            }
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
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbEditLic = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDownloadLic = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbEditLic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDownloadLic)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cbEditLic);
            this.ultraGroupBox1.Controls.Add(this.cbDownloadLic);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(233, 166);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Керування кодом доступу:";
            // 
            // cbEditLic
            // 
            this.cbEditLic.AutoSize = true;
            this.cbEditLic.Location = new System.Drawing.Point(10, 49);
            this.cbEditLic.Name = "cbEditLic";
            this.cbEditLic.Size = new System.Drawing.Size(89, 17);
            this.cbEditLic.TabIndex = 1;
            this.cbEditLic.Text = "Редагування";
            // 
            // cbDownloadLic
            // 
            this.cbDownloadLic.AutoSize = true;
            this.cbDownloadLic.Location = new System.Drawing.Point(10, 23);
            this.cbDownloadLic.Name = "cbDownloadLic";
            this.cbDownloadLic.Size = new System.Drawing.Size(169, 17);
            this.cbDownloadLic.TabIndex = 0;
            this.cbDownloadLic.Text = "Завантаження коду доступу";
            // 
            // UCManageLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "UCManageLicense";
            this.Size = new System.Drawing.Size(233, 166);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbEditLic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDownloadLic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

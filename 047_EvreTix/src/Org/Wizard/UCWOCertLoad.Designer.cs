using System.Windows.Forms;
using Infragistics.Win.Misc;
using EvreTix.Properties;

namespace EvreTix.Org.Wizard
{
    partial class UCWOCertLoad
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOCertLoad));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.ultraPanel2.ClientArea.SuspendLayout();
			this.ultraPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.AccessibleDescription = null;
			this.ultraPanel1.AccessibleName = null;
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			appearance2.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(appearance2, "appearance2");
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			appearance2.ForceApplyResources = "FontData|";
			this.ultraPanel1.Appearance = appearance2;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.AccessibleDescription = null;
			this.ultraPanel1.ClientArea.AccessibleName = null;
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
			this.ultraPanel1.ClientArea.Font = null;
			this.ultraPanel1.Font = null;
			this.ultraPanel1.Name = "ultraPanel1";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AccessibleDescription = null;
			this.ultraLabel1.AccessibleName = null;
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			resources.ApplyResources(appearance1, "appearance1");
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			appearance1.ForceApplyResources = "FontData|";
			this.ultraLabel1.Appearance = appearance1;
			this.ultraLabel1.BackgroundImage = null;
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AccessibleDescription = null;
			this.ultraLabel2.AccessibleName = null;
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.BackgroundImage = null;
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AccessibleDescription = null;
			this.ultraLabel3.AccessibleName = null;
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.BackgroundImage = null;
			this.ultraLabel3.Font = null;
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// ultraPanel2
			// 
			this.ultraPanel2.AccessibleDescription = null;
			this.ultraPanel2.AccessibleName = null;
			resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
			// 
			// ultraPanel2.ClientArea
			// 
			this.ultraPanel2.ClientArea.AccessibleDescription = null;
			this.ultraPanel2.ClientArea.AccessibleName = null;
			this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
			this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
			this.ultraPanel2.ClientArea.Font = null;
			this.ultraPanel2.Font = null;
			this.ultraPanel2.Name = "ultraPanel2";
			// 
			// ultraProgressBar
			// 
			this.ultraProgressBar.AccessibleDescription = null;
			this.ultraProgressBar.AccessibleName = null;
			resources.ApplyResources(this.ultraProgressBar, "ultraProgressBar");
			this.ultraProgressBar.BackgroundImage = null;
			this.ultraProgressBar.Font = null;
			this.ultraProgressBar.Name = "ultraProgressBar";
			// 
			// UCWOCertLoad
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.ultraProgressBar);
			this.Controls.Add(this.ultraPanel2);
			this.Controls.Add(this.ultraPanel1);
			this.Font = null;
			this.Name = "UCWOCertLoad";
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			this.ultraPanel2.ClientArea.ResumeLayout(false);
			this.ultraPanel2.ClientArea.PerformLayout();
			this.ultraPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion
	}
}

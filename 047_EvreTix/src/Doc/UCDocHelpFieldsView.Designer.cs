using System.Windows.Forms;
using System.Drawing;

namespace EvreTix.Doc
{
    partial class UCDocHelpFieldsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.textControl = new TXTextControl.TextControl();
            this.statusBar = new TXTextControl.StatusBar();
            this.SuspendLayout();
            // 
            // textControl
            // 
            this.textControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textControl.EditMode = TXTextControl.EditMode.ReadOnly;
            this.textControl.Font = new System.Drawing.Font("Arial", 10F);
            this.textControl.Location = new System.Drawing.Point(0, 0);
            this.textControl.Name = "textControl";
            this.textControl.Padding = new System.Windows.Forms.Padding(8);
            this.textControl.Size = new System.Drawing.Size(693, 603);
            this.textControl.StatusBar = this.statusBar;
            this.textControl.TabIndex = 3;
            // 
            // statusBar
            // 
            this.statusBar.BackColor = System.Drawing.SystemColors.Control;
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar.Location = new System.Drawing.Point(0, 603);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(693, 22);
            this.statusBar.TabIndex = 4;
            // 
            // UCDocHelpFieldsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textControl);
            this.Controls.Add(this.statusBar);
            this.ImeMode = ImeMode.NoControl;
            this.Name = "UCDocHelpFieldsView";
            this.Size = new System.Drawing.Size(693, 625);
            this.Load += new System.EventHandler(this.UCDocHelpFieldsView_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private TXTextControl.TextControl textControl;
        private TXTextControl.StatusBar statusBar;
    }
}

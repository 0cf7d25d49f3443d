/*
 * Filters an UltraListView through a docked text box: each text change walks every item of the
 * assigned list view and sets its Visible flag. Empty text makes every item visible again. The
 * ListView setter must be called before the user types, since the handler reads the stored field
 * directly.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvreTix.UserControls
{
    public class UCUltraListViewFitler : UserControl
    {
        #region Private Members

        UltraListView _listView;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor utFilterBox;

        #endregion

        public UCUltraListViewFitler()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Write-only; only the reference is kept and no list view events are hooked, so items
        /// added later are filtered only at the next text change.
        /// </summary>
        public UltraListView ListView
        {
            set
            {
                _listView = value;
            }
        }

        /// <summary>
        /// Defaults to false, which compares lower-cased copies of both strings.
        /// </summary>
        public bool CaseSensitive { set; get; }

        #endregion

        #region Private Methods

        private void utFilterBox_TextChanged(object sender, EventArgs e)
        {
            foreach (var item in  _listView.Items)
            {
                // With CaseSensitive false, "Evre" keeps item "evreTix" visible; with true, the
                // ordinal Contains hides it.
                item.Visible = string.IsNullOrEmpty(this.utFilterBox.Text) 
                    || (CaseSensitive && item.Text.Contains(this.utFilterBox.Text)) 
                    || (!CaseSensitive && item.Text.ToLower().Contains(this.utFilterBox.Text.ToLower()));
            }
        }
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
            this.utFilterBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.utFilterBox)).BeginInit();
            this.SuspendLayout();
            // 
            // utFilterBox
            // 
            this.utFilterBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utFilterBox.Location = new System.Drawing.Point(0, 0);
            this.utFilterBox.Name = "utFilterBox";
            this.utFilterBox.Size = new System.Drawing.Size(91, 21);
            this.utFilterBox.TabIndex = 0;
            this.utFilterBox.TextChanged += new System.EventHandler(this.utFilterBox_TextChanged);
            // 
            // UCUltraListViewFitler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utFilterBox);
            this.Name = "UCUltraListViewFitler";
            this.Size = new System.Drawing.Size(91, 21);
            ((System.ComponentModel.ISupportInitialize)(this.utFilterBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}

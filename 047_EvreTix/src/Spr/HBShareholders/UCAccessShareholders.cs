/*
 * A Windows Forms user control that fills itself with a group box holding three public check
 * boxes, which callers read and set directly. The group box caption serves as the control's title
 * through the overridden TitleText. The constructor builds every child control, so TitleText and
 * the check boxes are usable once construction finishes.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Interfaces;

#endregion

namespace EvreTix.Spr.HBShareholders
{
    public class UCAccessShareholders : CommonClass
    {
        
        #region UI Controls

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbExport;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEdit;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDelete;

        #endregion

        #region Constructor

        public UCAccessShareholders()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes the group box caption, so setting it replaces the default caption
        /// assigned in InitializeComponent.
        /// </summary>
        public override string TitleText
        {
            get
            {
                return ctrlTitle.Text;
            }
            set
            {
                ctrlTitle.Text = value;
            }
        }

        #endregion

        #region Disposal

        /// <summary>
        /// The components container is only disposed on explicit disposal and only when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region UI Initialization

        /// <summary>
        /// Each BeginInit and SuspendLayout call is paired with an EndInit or ResumeLayout call at
        /// the end, so layout runs once after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).BeginInit();
            this.SuspendLayout();
            // ctrlTitle
            this.ctrlTitle.Controls.Add(this.CbExport);
            this.ctrlTitle.Controls.Add(this.CbEdit);
            this.ctrlTitle.Controls.Add(this.CbDelete);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(501, 319);
            this.ctrlTitle.TabIndex = 2;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // CbExport
            this.CbExport.AutoSize = true;
            this.CbExport.Location = new System.Drawing.Point(10, 75);
            this.CbExport.Name = "CbExport";
            this.CbExport.Size = new System.Drawing.Size(107, 17);
            this.CbExport.TabIndex = 12;
            this.CbExport.Text = "Експорт на диск";
            // CbEdit
            this.CbEdit.AutoSize = true;
            this.CbEdit.Location = new System.Drawing.Point(10, 23);
            this.CbEdit.Name = "CbEdit";
            this.CbEdit.Size = new System.Drawing.Size(257, 17);
            this.CbEdit.TabIndex = 10;
            this.CbEdit.Text = "Створення (створення, редагування, імпорт)";
            // CbDelete
            this.CbDelete.AutoSize = true;
            this.CbDelete.Location = new System.Drawing.Point(10, 49);
            this.CbDelete.Name = "CbDelete";
            this.CbDelete.Size = new System.Drawing.Size(79, 17);
            this.CbDelete.TabIndex = 9;
            this.CbDelete.Text = "Видалення";
            // UCAccessShareholders
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAccessShareholders";
            this.Size = new System.Drawing.Size(501, 319);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

namespace EvreTix.Doc
{
    partial class TestForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.viewVisualDocument = new MELVILIA.Designer.Control.ViewVisualDocument();
            this.SuspendLayout();
            // 
            // viewVisualDocument
            // 
            this.viewVisualDocument.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.viewVisualDocument.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.viewVisualDocument.DBCellBrush = System.Drawing.Color.PapayaWhip;
            this.viewVisualDocument.DBErrorCellBrush = System.Drawing.Color.Red;
            this.viewVisualDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.viewVisualDocument.DontShowSprList = null;
            this.viewVisualDocument.IncludeFloatSep = false;
            this.viewVisualDocument.Location = new System.Drawing.Point(0, 0);
            this.viewVisualDocument.Name = "viewVisualDocument";
            this.viewVisualDocument.NullFormatedValue = " -";
            this.viewVisualDocument.PageMargin = new System.Windows.Forms.Padding(20);
            this.viewVisualDocument.PrintDocRek = false;
            this.viewVisualDocument.Report = null;
            this.viewVisualDocument.Size = new System.Drawing.Size(689, 220);
            this.viewVisualDocument.TabIndex = 1;
            this.viewVisualDocument.UmDigit = 0;
            this.viewVisualDocument.ViewAsBlank = false;
            this.viewVisualDocument.ViewMode = false;
            this.viewVisualDocument.ViewNote = false;
            this.viewVisualDocument.VisualDocument = null;
            // 
            // TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 384);
            this.Controls.Add(this.viewVisualDocument);
            this.Name = "TestForm";
            this.Text = "TestForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private MELVILIA.Designer.Control.ViewVisualDocument viewVisualDocument;


    }
}

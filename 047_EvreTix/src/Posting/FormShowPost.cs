/*
 * Shows a posting file as read-only text in a maximized window. The constructor builds the
 * controls, then gets the file's raw bytes through the IGovPosting service and puts them in the
 * editor. Escape closes the form with a Cancel result.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Posting
{
    public class FormShowPost : FormZBase
    {
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tePost;
        private IContainer components;
        public FormShowPost(string fileName)
        {
            InitializeComponent();
            LoadData(fileName);
        }

        private void FormShowPost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult closes a modally shown form. KeyPreview is true, so Escape
                // reaches this handler even while the editor has focus.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void LoadData(string fileName)
        {
            // IGovPosting is resolved from the current environment's provider. The bytes are
            // decoded with code page 1251, and a null result leaves the editor empty.
            IGovPosting igp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IGovPosting)) as IGovPosting;
            byte[] posting = igp.GetNakedData(fileName);
            if (posting == null)
            {
                tePost.Clear();
            }
            else
            {
                tePost.Text = Encoding.GetEncoding(1251).GetString(posting);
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
            this.tePost = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.tePost)).BeginInit();
            this.SuspendLayout();
            // 
            // tePost
            // 
            this.tePost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tePost.Location = new System.Drawing.Point(0, 0);
            this.tePost.Multiline = true;
            this.tePost.Name = "tePost";
            this.tePost.ReadOnly = true;
            this.tePost.Size = new System.Drawing.Size(292, 266);
            this.tePost.TabIndex = 0;
            // 
            // FormShowPost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.tePost);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormShowPost";
            this.Text = "Лист державного органа";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormShowPost_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tePost)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

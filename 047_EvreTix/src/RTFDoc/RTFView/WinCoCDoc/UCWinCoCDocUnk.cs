/*
 * Shows a placeholder for a document that cannot be rendered: a message label with download and
 * open buttons. SetData stores the file name and bytes, and enables download only when the byte
 * array is not null. Neither button acts on the data itself. Each raises an event
 * (DownloadAppendix or OpenAppendix) for the hosting code to handle. Zoom is fixed at 1.
 */
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ZvitClientInterface.Client;
using ZvitInterface;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace EvreTix.RTFDoc.RTFView.WinCoCDoc
{
    /// <summary>
    /// Зображення невідомого документу
    /// </summary>
    public class UCWinCoCDocUnk : UserControl, EveryDoc.IEveryDocZoom
    {
        #region Private fields

        private string _FileName;
        private byte[] _Data;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private SimpleButton btnDownload;
        private UltraLabel ultraLabel1;
        private UltraGroupBox ultraGroupBox1;
        private Panel panel1;
        private SimpleButton btnOpenViewAppendix;

        #endregion

        #region Properties

        /// <summary>
        /// Масштаб зображення (для невідомого документу не змінюється)
        /// </summary>
        public float Zoom
        {
            // Always 1, and the setter discards its value, so callers of the zoom interface can
            // set it without effect.
            get { return 1f; }
            set { }
        }

        #endregion

        #region Constructors

        public UCWinCoCDocUnk() : base()
        {
            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.ValderixInteropMode1) // для ValderixInteropMode1 стилі окремо не задаємо, тобто користуємось тими, яки встановлено в майні MDI-контролу
            {
                Common.UI.CustomControls.SetButtonsStyle(
                    this.btnDownload, this.btnOpenViewAppendix);
            }

            // Download stays disabled until SetData supplies a non-null array.
            btnDownload.Enabled = false;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Встановлює дані для документу
        /// </summary>
        /// <param name="fileName">назва файлу</param>
        /// <param name="data">дані документу</param>
        public void SetData(string fileName, byte[] data)
        {
            _FileName = fileName;
            _Data = data;

            // Only null disables download; an empty array still enables it.
            btnDownload.Enabled = _Data != null;
        }

        #endregion //Public Methods

        #region Новий код

        // Оголошення події
        /// <summary>
        /// Подія виникає при необхідності завантажити додаток до документа
        /// </summary>
        public event EventHandler DownloadAppendix;

        /// <summary>
        /// Raises DownloadAppendix with this control as sender; if nothing is subscribed, the click
        /// does nothing.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Час виклику події
            if (DownloadAppendix != null)
                DownloadAppendix(this, EventArgs.Empty);
        }


        // Оголошення події
        /// <summary>
        /// Подія виникає при необхідності відкрити додаток до документа
        /// </summary>
        public event EventHandler OpenAppendix;

        /// <summary>
        /// Unlike download, this button is never disabled, so OpenAppendix can fire before SetData
        /// has been called.
        /// </summary>
        private void btnOpenViewAppendix_Click(object sender, EventArgs e)
        {
            // Час виклику події
            if (OpenAppendix != null)
                OpenAppendix(this, EventArgs.Empty);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 is anchored only to the top, so it stays horizontally centred as the group box
        /// resizes: (666 − 413) / 2 ≈ 126, close to its x of 129. The table is added last, so it
        /// docks first and sits above the group box.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnDownload = new SimpleButton();
            this.ultraLabel1 = new UltraLabel();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.panel1 = new Panel();
            this.btnOpenViewAppendix = new SimpleButton();
            ((ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Location = new Point(40, 40);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(666, 0);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnDownload
            // 
            this.btnDownload.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnDownload.Appearance.Options.UseFont = true;
            this.btnDownload.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDownload.Location = new Point(44, 62);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new Size(137, 35);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "Зберегти";
            this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
            // 
            // ultraLabel1
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.SizeInPoints = 14F;
            appearance1.ForeColor = Color.Black;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Dock = DockStyle.Top;
            this.ultraLabel1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel1.Location = new Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new Size(0, 16);
            this.ultraLabel1.Size = new Size(413, 56);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Неможливо відобразити документ";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = GroupBoxBorderStyle.None;
            this.ultraGroupBox1.Controls.Add(this.panel1);
            this.ultraGroupBox1.Dock = DockStyle.Top;
            this.ultraGroupBox1.Location = new Point(40, 40);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(666, 130);
            this.ultraGroupBox1.TabIndex = 3;
            this.ultraGroupBox1.UseAppStyling = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top;
            this.panel1.Controls.Add(this.btnOpenViewAppendix);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.btnDownload);
            this.panel1.Location = new Point(129, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(413, 103);
            this.panel1.TabIndex = 3;
            // 
            // btnOpenViewAppendix
            // 
            this.btnOpenViewAppendix.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnOpenViewAppendix.Appearance.Options.UseFont = true;
            this.btnOpenViewAppendix.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOpenViewAppendix.Location = new Point(234, 62);
            this.btnOpenViewAppendix.Name = "btnOpenViewAppendix";
            this.btnOpenViewAppendix.Size = new Size(137, 35);
            this.btnOpenViewAppendix.TabIndex = 1;
            this.btnOpenViewAppendix.Text = "Відкрити";
            this.btnOpenViewAppendix.Click += new EventHandler(this.btnOpenViewAppendix_Click);
            // 
            // UCWinCoCDocUnk
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCWinCoCDocUnk";
            this.Padding = new Padding(40);
            this.Size = new Size(746, 516);
            ((ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

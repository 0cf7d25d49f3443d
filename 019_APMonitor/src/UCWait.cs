/*
 * Shows a wait or progress overlay as one of five panels, chosen once by the kind passed to the
 * constructor. The chosen panel is re-centred on every resize. Outside WorkManager mode the
 * control paints itself with a dimmed snapshot of its own window. In WorkManager mode it uses
 * default painting and clips its Region to the visible panel, so only that panel appears. Caption
 * writes to all five labels on the main thread, SetProgress and SetProgressSub drive the bars and
 * pump messages, and both cancel buttons raise CancelButtonClick.
 */
using System;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZvitClientInterface;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinProgressBar;
using ZvitInterface;
using MELVILIA.Common;


namespace APMonitor
{
    using Utils = ZvitClientInterface.Utils;

    /// <summary>
    /// Окно ожидания (с возможностью запуститить на другом потоке)
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class UCWait : UserControl
    {
        /// <summary>
        /// Dimmed snapshot built on the first non-WorkManager paint and reused by every later
        /// paint; it is disposed in Dispose.
        /// </summary>
        private Bitmap bmp = null;
        /// <summary>
        /// Fixed at construction; the constructor and OnSizeChanged both branch on it to pick the
        /// same panel.
        /// </summary>
        private readonly ZvitClientInterface.WaitWindowKind _kind;

        #region Designer Variables

        private System.ComponentModel.IContainer components;
        private Panel pnlWait;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel lblWait;
        private Panel pnlProgress;
        private UltraGroupBox ultraGroupBox2;
        private UltraLabel lblProgress;
        private UltraProgressBar pbProgress;
        private Panel pnlWaitCanceled;
        private UltraGroupBox ultraGroupBox3;
        private UltraLabel lblWaitCanceled;
        private UltraButton CancelButton;
        private Panel pnlProgWithCancel;
        private UltraGroupBox ultraGroupBox4;
        private UltraButton CancelProgress;
        private UltraProgressBar pbProgressCancel;
        private UltraLabel lblProgCancel;
        private Panel pnlProgressDbl;
        private UltraGroupBox ugbDoubleProgress;
        private UltraProgressBar upbProgressSub;
        private UltraProgressBar upbProgressMain;
        private UltraLabel lblDblProgressImport;
        #endregion

        public UCWait(ZvitClientInterface.WaitWindowKind kind)
        {
            _kind = kind;

            InitializeComponent();

            // Custom painting is set up only outside WorkManager. Opaque stops background erasing,
            // so OnPaint must cover the whole area with the bitmap.
            if (Client.Globals.InteropMode != PrgInteropMode.WorkManager)
            {
                SetStyle(ControlStyles.UserPaint
                    | ControlStyles.Opaque
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.StandardClick
                    | ControlStyles.Selectable
                    | ControlStyles.AllPaintingInWmPaint, true);
            }

            // Any kind not matched here, including ones added later, falls through to the plain
            // progress panel.
            if (_kind == ZvitClientInterface.WaitWindowKind.Wait)
                pnlWait.Visible = true;
            else if (_kind == ZvitClientInterface.WaitWindowKind.WaitCanceled)
                pnlWaitCanceled.Visible = true;
            else if (_kind == ZvitClientInterface.WaitWindowKind.ProgressCanceled)
                pnlProgWithCancel.Visible = true;
            else if (_kind == ZvitClientInterface.WaitWindowKind.ProgressDbl)
                pnlProgressDbl.Visible = true;
            else
                pnlProgress.Visible = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Client.Globals.InteropMode == PrgInteropMode.WorkManager)
            {
                base.OnPaint(e); // прорисовка для WorkManager
                return;
            }

            //прорисовка затемнения
            if (bmp == null)
            {
                // Sized to the control at the moment of the first paint.
                bmp = new Bitmap(this.Width, this.Height);

                // Copies the current pixels of this window's device context into bmp with SRCCOPY.
                IntPtr hDC = WinApi.GetWindowDC(this.Handle);
                // Magically paint the z-Order of windows behind us
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    WinApi.BitBlt(g.GetHdc(), 0, 0, this.Width, this.Height, hDC,
                        0, 0, WinApi.TernaryRasterOperations.SRCCOPY);
                    // The HDC taken from g must be released before g is used again for
                    // FillRectangle.
                    g.ReleaseHdc();
                    // Paint semi-transparency
                    using (Brush b = new SolidBrush(Color.FromArgb(128, ZvitColors.BaseGray)))
                        g.FillRectangle(b, this.ClientRectangle);
                    g.Flush();
                }
                // The window DC is released once the copy into the bitmap is done.
                WinApi.ReleaseDC(this.Handle, hDC);
            }
            // ClientRectangle is the source rectangle, so only the client-sized part of the
            // snapshot is drawn at the origin.
            e.Graphics.DrawImage(bmp, 0, 0, this.ClientRectangle, GraphicsUnit.Pixel);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_kind == ZvitClientInterface.WaitWindowKind.Wait)
            {
                // Integer centring: with the designer size 436x492 and pnlWait 413x56, Top =
                // (492-56)/2 = 218 and Left = (436-413)/2 = 11.
                pnlWait.Top = (ClientRectangle.Height - pnlWait.Height) / 2;
                pnlWait.Left = (ClientRectangle.Width - pnlWait.Width) / 2;
            }

            else if (_kind == ZvitClientInterface.WaitWindowKind.WaitCanceled)
            {
                pnlWaitCanceled.Top = (ClientRectangle.Height - pnlWaitCanceled.Height) / 2;
                pnlWaitCanceled.Left = (ClientRectangle.Width - pnlWaitCanceled.Width) / 2;
            }

            else if (_kind == ZvitClientInterface.WaitWindowKind.ProgressCanceled)
            {
                pnlProgWithCancel.Top = (ClientRectangle.Height - pnlProgWithCancel.Height) / 2;
                pnlProgWithCancel.Left = (ClientRectangle.Width - pnlProgWithCancel.Width) / 2;
            }
            else if (_kind == ZvitClientInterface.WaitWindowKind.ProgressDbl)
            {
                pnlProgressDbl.Top = (ClientRectangle.Height - pnlProgressDbl.Height) / 2;
                pnlProgressDbl.Left = (ClientRectangle.Width - pnlProgressDbl.Width) / 2;
            }
            else
            {
                pnlProgress.Top = (ClientRectangle.Height - pnlProgress.Height) / 2;
                pnlProgress.Left = (ClientRectangle.Width - pnlProgress.Width) / 2;
            }

            // This runs after centring, so the clip Region uses the panel's new position; a new
            // Region is assigned on each resize.
            if (Client.Globals.InteropMode == PrgInteropMode.WorkManager)
            {
                var bounds = new Rectangle();

                if (_kind == ZvitClientInterface.WaitWindowKind.Wait)
                {
                    bounds = pnlWait.Bounds;
                }
                else if (_kind == ZvitClientInterface.WaitWindowKind.WaitCanceled)
                {
                    bounds = pnlWaitCanceled.Bounds;
                }
                else if (_kind == ZvitClientInterface.WaitWindowKind.ProgressCanceled)
                {
                    bounds = pnlProgWithCancel.Bounds;
                }
                else if (_kind == ZvitClientInterface.WaitWindowKind.ProgressDbl)
                {
                    bounds = pnlProgressDbl.Bounds;
                }
                else
                {
                    bounds = pnlProgress.Bounds;
                }

                Region = new Region(bounds);
            }
        }

        /// <summary>
        /// Заголовок окна
        /// </summary>
        public string Caption
        {
            set
            {
                //редиректим на главный поток (если вдруг мы обращаемся не с него), т.к. контрол 
                //принадлежит главному потоку и ссылка на него не пробросится
                Utils.RunInMainThread(delegate
                {
                    // In WorkManager mode the labels keep their designer text.
                    if (Client.Globals.InteropMode == PrgInteropMode.WorkManager) return;

                    // The chained assignment fills every label, so whichever panel is visible
                    // shows the caption.
                    lblWait.Text = // wait
                    lblProgress.Text = // progress
                    lblWaitCanceled.Text = // wait cancel
                    lblProgCancel.Text = // progress cancel
                    lblDblProgressImport.Text = // double progress
                        value; 
                });
            }
        }

        /// <summary>
        /// Установить состояние прогресса
        /// </summary>
        /// <param name="max">Максимум</param>
        /// <param name="current">Текущий прогресс</param>
        public void SetProgress(int max, int current)
        {
            // Updates all three single bars, including the main bar of the double layout, whatever
            // the kind. Unlike Caption, this does not redirect to the main thread, so it should be
            // called on the thread that owns the control.
            pbProgress.Minimum =
            pbProgressCancel.Minimum =
            upbProgressMain.Minimum = 0;

            pbProgress.Maximum =
            pbProgressCancel.Maximum =
            upbProgressMain.Maximum = max;

            pbProgress.Value =
            pbProgressCancel.Value =
            upbProgressMain.Value = current;

            // Processes pending messages so the bars repaint and cancel clicks are handled while a
            // long loop runs on the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Установка прогресса для второго прогресса
        /// </summary>
        /// <param name="max"></param>
        /// <param name="current"></param>
        public void SetProgressSub(int max, int current)
        {
            // Touches only the second bar of the double-progress panel.
            upbProgressSub.Minimum = 0;
            upbProgressSub.Maximum = max;
            upbProgressSub.Value = current;

            Application.DoEvents();
        }
        /// <summary>
        /// Форматирование для прогрес-баров
        /// </summary>
        /// <param name="PercentFormat"></param>
        public void SetPercentFormat(string PercentFormat)
        {
            // The format goes to three bars. The main double-progress bar instead gets a fixed
            // [Value]/[Maximum] template.
            this.pbProgress.PercentFormat = PercentFormat;
            this.pbProgressCancel.PercentFormat = PercentFormat;
            this.upbProgressSub.PercentFormat = PercentFormat;

            this.upbProgressMain.Text = "([Value] з [Maximum])";
        }

        /// <summary>
        /// Событие на нажатие кнопки "Cancel"
        /// </summary>
        public event EventHandler CancelButtonClick;
        private void CancelButtonClickR(object sender, EventArgs e)
        {
            // With no subscribers a click does nothing. Both CancelButton and CancelProgress are
            // wired to this handler.
            if (CancelButtonClick != null)
            {
                CancelButtonClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Очистка ресурсов, используемых элементом управления.
        /// </summary>
        /// <param name="disposing">Значение true, если управляемый ресурс должен быть удален; в противном случае - значение false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The bitmap is released on either path and the field is cleared, so a second Dispose
            // skips it.
            if (this.bmp != null)
            {
                this.bmp.Dispose();
                this.bmp = null;
            }

            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Builds all five panels hidden at separate design-time positions. The constructor then
        /// shows one, and OnSizeChanged moves it to the centre.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.pnlWait = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblWait = new Infragistics.Win.Misc.UltraLabel();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lblProgress = new Infragistics.Win.Misc.UltraLabel();
            this.pnlWaitCanceled = new System.Windows.Forms.Panel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.CancelButton = new Infragistics.Win.Misc.UltraButton();
            this.lblWaitCanceled = new Infragistics.Win.Misc.UltraLabel();
            this.pnlProgWithCancel = new System.Windows.Forms.Panel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.CancelProgress = new Infragistics.Win.Misc.UltraButton();
            this.pbProgressCancel = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lblProgCancel = new Infragistics.Win.Misc.UltraLabel();
            this.pnlProgressDbl = new System.Windows.Forms.Panel();
            this.ugbDoubleProgress = new Infragistics.Win.Misc.UltraGroupBox();
            this.upbProgressSub = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.upbProgressMain = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lblDblProgressImport = new Infragistics.Win.Misc.UltraLabel();
            this.pnlWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.pnlWaitCanceled.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.pnlProgWithCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.pnlProgressDbl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbDoubleProgress)).BeginInit();
            this.ugbDoubleProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWait
            // 
            this.pnlWait.Controls.Add(this.ultraGroupBox1);
            this.pnlWait.Location = new System.Drawing.Point(20, 94);
            this.pnlWait.Name = "pnlWait";
            this.pnlWait.Size = new System.Drawing.Size(413, 56);
            this.pnlWait.TabIndex = 0;
            this.pnlWait.Visible = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblWait);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(413, 56);
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // lblWait
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lblWait.Appearance = appearance1;
            this.lblWait.Location = new System.Drawing.Point(9, 8);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(398, 40);
            this.lblWait.TabIndex = 0;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.ultraGroupBox2);
            this.pnlProgress.Location = new System.Drawing.Point(20, 156);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(413, 80);
            this.pnlProgress.TabIndex = 1;
            this.pnlProgress.Visible = false;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.pbProgress);
            this.ultraGroupBox2.Controls.Add(this.lblProgress);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(413, 80);
            this.ultraGroupBox2.TabIndex = 2;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(9, 48);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(398, 23);
            this.pbProgress.TabIndex = 1;
            this.pbProgress.Text = "[Formatted]";
            // 
            // lblProgress
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.lblProgress.Appearance = appearance2;
            this.lblProgress.Location = new System.Drawing.Point(9, 8);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(398, 35);
            this.lblProgress.TabIndex = 0;
            // 
            // pnlWaitCanceled
            // 
            this.pnlWaitCanceled.Controls.Add(this.ultraGroupBox3);
            this.pnlWaitCanceled.Location = new System.Drawing.Point(20, 17);
            this.pnlWaitCanceled.Name = "pnlWaitCanceled";
            this.pnlWaitCanceled.Size = new System.Drawing.Size(413, 71);
            this.pnlWaitCanceled.TabIndex = 2;
            this.pnlWaitCanceled.Visible = false;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.CancelButton);
            this.ultraGroupBox3.Controls.Add(this.lblWaitCanceled);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(413, 71);
            this.ultraGroupBox3.TabIndex = 2;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(170, 42);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(79, 23);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "Відмінити";
            this.CancelButton.Click += new System.EventHandler(this.CancelButtonClickR);
            // 
            // lblWaitCanceled
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.lblWaitCanceled.Appearance = appearance3;
            this.lblWaitCanceled.Location = new System.Drawing.Point(16, 16);
            this.lblWaitCanceled.Name = "lblWaitCanceled";
            this.lblWaitCanceled.Size = new System.Drawing.Size(391, 23);
            this.lblWaitCanceled.TabIndex = 0;
            // 
            // pnlProgWithCancel
            // 
            this.pnlProgWithCancel.Controls.Add(this.ultraGroupBox4);
            this.pnlProgWithCancel.Location = new System.Drawing.Point(20, 369);
            this.pnlProgWithCancel.Name = "pnlProgWithCancel";
            this.pnlProgWithCancel.Size = new System.Drawing.Size(413, 107);
            this.pnlProgWithCancel.TabIndex = 3;
            this.pnlProgWithCancel.Visible = false;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.CancelProgress);
            this.ultraGroupBox4.Controls.Add(this.pbProgressCancel);
            this.ultraGroupBox4.Controls.Add(this.lblProgCancel);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(413, 107);
            this.ultraGroupBox4.TabIndex = 2;
            // 
            // CancelProgress
            // 
            this.CancelProgress.Location = new System.Drawing.Point(170, 78);
            this.CancelProgress.Name = "CancelProgress";
            this.CancelProgress.Size = new System.Drawing.Size(79, 23);
            this.CancelProgress.TabIndex = 2;
            this.CancelProgress.Text = "Відмінити";
            this.CancelProgress.Click += new System.EventHandler(this.CancelButtonClickR);
            // 
            // pbProgressCancel
            // 
            this.pbProgressCancel.Location = new System.Drawing.Point(9, 48);
            this.pbProgressCancel.Name = "pbProgressCancel";
            this.pbProgressCancel.Size = new System.Drawing.Size(398, 23);
            this.pbProgressCancel.TabIndex = 1;
            this.pbProgressCancel.Text = "[Formatted]";
            // 
            // lblProgCancel
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.lblProgCancel.Appearance = appearance4;
            this.lblProgCancel.Location = new System.Drawing.Point(9, 8);
            this.lblProgCancel.Name = "lblProgCancel";
            this.lblProgCancel.Size = new System.Drawing.Size(398, 35);
            this.lblProgCancel.TabIndex = 0;
            // 
            // pnlProgressDbl
            // 
            this.pnlProgressDbl.Controls.Add(this.ugbDoubleProgress);
            this.pnlProgressDbl.Location = new System.Drawing.Point(20, 242);
            this.pnlProgressDbl.Name = "pnlProgressDbl";
            this.pnlProgressDbl.Size = new System.Drawing.Size(413, 121);
            this.pnlProgressDbl.TabIndex = 3;
            this.pnlProgressDbl.Visible = false;
            // 
            // ugbDoubleProgress
            // 
            this.ugbDoubleProgress.Controls.Add(this.upbProgressSub);
            this.ugbDoubleProgress.Controls.Add(this.upbProgressMain);
            this.ugbDoubleProgress.Controls.Add(this.lblDblProgressImport);
            this.ugbDoubleProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbDoubleProgress.Location = new System.Drawing.Point(0, 0);
            this.ugbDoubleProgress.Name = "ugbDoubleProgress";
            this.ugbDoubleProgress.Size = new System.Drawing.Size(413, 121);
            this.ugbDoubleProgress.TabIndex = 2;
            // 
            // upbProgressMain
            // 
            this.upbProgressMain.Location = new System.Drawing.Point(9, 48);
            this.upbProgressMain.Name = "upbProgressMain";
            this.upbProgressMain.Size = new System.Drawing.Size(398, 23);
            this.upbProgressMain.TabIndex = 1;
            this.upbProgressMain.Text = "[Formatted]";
            // 
            // lblDblProgressImport
            // 
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.lblDblProgressImport.Appearance = appearance5;
            this.lblDblProgressImport.Location = new System.Drawing.Point(9, 8);
            this.lblDblProgressImport.Name = "lblDblProgressImport";
            this.lblDblProgressImport.Size = new System.Drawing.Size(398, 35);
            this.lblDblProgressImport.TabIndex = 0;
            // 
            // upbProgressSub
            // 
            this.upbProgressSub.Location = new System.Drawing.Point(9, 83);
            this.upbProgressSub.Name = "upbProgressSub";
            this.upbProgressSub.Size = new System.Drawing.Size(398, 23);
            this.upbProgressSub.TabIndex = 2;
            this.upbProgressSub.Text = "[Formatted]";
            // 
            // UCWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlProgressDbl);
            this.Controls.Add(this.pnlProgWithCancel);
            this.Controls.Add(this.pnlWaitCanceled);
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.pnlWait);
            this.Name = "UCWait";
            this.Size = new System.Drawing.Size(436, 492);
            this.pnlWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.pnlWaitCanceled.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.pnlProgWithCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.pnlProgressDbl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbDoubleProgress)).EndInit();
            this.ugbDoubleProgress.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

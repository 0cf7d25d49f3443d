/*
 * Shows a paged dialog of integer numbers that are not in tnLS and returns the one the user
 * selects. Each Edit overload creates the form, shows it modally, reads the first selected item's
 * value if the dialog closes with OK, and then disposes the form. On Load, LicShetTn_Load sets the
 * bounds tnMin and tnMax and the start point tnCurr, then calls FillPage. FillPage moves the
 * shared cursor tnPos, and Fill lists up to 24 free numbers from there. Every navigation button
 * goes through FillPage, which relies on Fill leaving tnPos just past the last number it checked.
 */
namespace PayGUI.PayLicSchet
{
    using Common.UI;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinListView;
    using static PayData.LicSchet;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using ZvitInterface;

    public class LicShetTn : FormZBase
    {
        /// <summary>
        /// Lowest and highest number navigation can reach; in mode 1 these are the first and last
        /// elements of the caller's list.
        /// </summary>
        private int tnMin;
        private int tnMax;
        /// <summary>
        /// Start of the CURR page: the smallest used number in mode 0, tnMin in mode 1.
        /// </summary>
        private int tnCurr;
        private int pageSize;
        /// <summary>
        /// Scan cursor shared by FillPage and Fill; after Fill it points one past the last number
        /// checked, which is where NEXT resumes.
        /// </summary>
        private int tnPos;
        /// <summary>
        /// Numbers Fill never lists; mode 0 appends every ZrpLicSchet TN to it on Load, mode 1
        /// replaces it with the caller's list.
        /// </summary>
        public List<int> tnLS;
        /// <summary>
        /// 0 loads used numbers from the ZrpLicSchet rows, 1 uses a caller-supplied list;
        /// LicShetTn_Load branches on it.
        /// </summary>
        public int _Status;
        private IContainer components;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel6;
        private DevExpress.XtraEditors.SimpleButton ubOK;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private UltraPanel upNavigate;
        private DevExpress.XtraEditors.SimpleButton ubCurr;
        private DevExpress.XtraEditors.SimpleButton ubEnd;
        private DevExpress.XtraEditors.SimpleButton ubNext;
        private DevExpress.XtraEditors.SimpleButton ubLast;
        private DevExpress.XtraEditors.SimpleButton ubStart;
        private UltraListView ulvTn;

        public LicShetTn()
        {
            this.InitializeComponent();
            // Styling is applied only outside CommunicationWithServer mode, and ubOK is not in the
            // array, so it keeps its designer look in both modes.
            if (Globals.InteropMode != PrgInteropMode.CommunicationWithServer)
            {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.ubCancel, this.ubCurr, this.ubEnd, this.ubNext, this.ubLast, this.ubStart });
            }
            // Edit(List<int>) replaces this list in its object initializer, which runs after the
            // constructor, so the caller's list is the one used.
            this.tnLS = new List<int>();
            this.ulvTn.ItemSettings.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "user", 36);
            this.ulvTn.ItemSettings.HotTrackingAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "user_Fill", 36);
        }

        /// <summary>
        /// Mode 0 picker; returns 0 when the dialog is cancelled, nothing is selected or the value
        /// does not parse, and with multi-selection only SelectedItems[0] counts.
        /// </summary>
        internal static int Edit()
        {
            int num = 0;
            LicShetTn tn = new LicShetTn {
                Text = "Вибір табельного номера",
                _Status = 0
            };
            tn.ShowDialog();
            if (tn.DialogResult == DialogResult.OK)
            {
                try
                {
                    if (tn.ulvTn.SelectedItems.Count > 0)
                    {
                        num = int.Parse(tn.ulvTn.SelectedItems[0].Value.ToString());
                    }
                }
                catch
                {
                }
            }
            tn.Dispose();
            return num;
        }

        /// <summary>
        /// Mode 1 picker; navigation is hidden, so only the first page from lst[0] is offered; lst
        /// needs at least one element, since Load reads its first and last elements.
        /// </summary>
        internal static int Edit(List<int> lst)
        {
            int num = 0;
            LicShetTn tn = new LicShetTn {
                Text = "Вибір табельного номера",
                _Status = 1,
                tnLS = lst
            };
            tn.upNavigate.Visible = false;
            tn.ShowDialog();
            if (tn.DialogResult == DialogResult.OK)
            {
                try
                {
                    if (tn.ulvTn.SelectedItems.Count > 0)
                    {
                        num = int.Parse(tn.ulvTn.SelectedItems[0].Value.ToString());
                    }
                }
                catch
                {
                }
            }
            tn.Dispose();
            return num;
        }

        /// <summary>
        /// Overwrites the designer placeholder captions before the first page is filled.
        /// </summary>
        private void Translate()
        {
            this.ubCancel.Text = "Скасувати";
            this.ubOK.Text = "Призначити";
            this.ubStart.Text = "Початок";
            this.ubEnd.Text = "Кінець";
            this.ubLast.Text = "<< Назад";
            this.ubCurr.Text = "Поточний";
            this.ubNext.Text = "Далі >>";
        }

        /// <summary>
        /// Starts with tnMin 1, pageSize 24, and tnCurr and tnMax at the same large upper bound,
        /// narrows them for the active mode, then shows the CURR page.
        /// </summary>
        private void LicShetTn_Load(object sender, EventArgs e)
        {
            this.Translate();
            this.tnMin = 1;
            this.tnCurr = 0x3b9aca00;
            this.tnMax = 0x3b9aca00;
            this.tnPos = 1;
            this.pageSize = 0x18;
            if (this._Status == 1)
            {
                // The first and last list elements are taken as the bounds in the order the caller
                // supplied, without sorting.
                this.tnMin = this.tnLS[0];
                this.tnMax = this.tnLS[this.tnLS.Count - 1];
                this.tnCurr = this.tnMin;
            }
            else
            {
                foreach (LICSCHETRow row in PayEnv.Env.Instance().Unit.ZrpLicSchet.Rows)
                {
                    this.tnLS.Add(row.TN);
                }
                // Walks up from 1 to the first unused number; for example, used {1, 2, 4} gives
                // tnMin 3.
                this.tnMin = 1;
                while (this.tnMin < this.tnMax)
                {
                    if (!this.tnLS.Contains(this.tnMin))
                    {
                        break;
                    }
                    this.tnMin++;
                }
                // Walks down from the upper bound to the highest unused number, stopping at tnMin
                // at the latest.
                this.tnMax = 0x3b9aca00;
                while (this.tnMax > this.tnMin)
                {
                    if (!this.tnLS.Contains(this.tnMax))
                    {
                        break;
                    }
                    this.tnMax--;
                }
                // tnCurr ends as the smallest used number; with {1, 2, 4} the page starts at 1 and
                // shows 3, 5, 6 and so on, while with no TNs it stays at the upper bound and the
                // page shows that one number.
                foreach (int num in this.tnLS)
                {
                    if (num < this.tnCurr)
                    {
                        this.tnCurr = num;
                    }
                }
            }
            this.FillPage(NPos.CURR);
        }

        /// <summary>
        /// NEXT has no case, so it keeps the position Fill left and continues right after the
        /// current page.
        /// </summary>
        private void FillPage(NPos pos)
        {
            switch (pos)
            {
                case NPos.CURR:
                    this.tnPos = this.tnCurr;
                    break;

                case NPos.END:
                    // Starts 24 below tnMax so that the page ends at tnMax; used numbers in that
                    // range shorten the page.
                    this.tnPos = this.tnMax - this.pageSize;
                    break;

                case NPos.LAST:
                    // tnPos sits one past the current page, so going back two page sizes reaches
                    // the previous page exactly only when no used numbers were skipped; for
                    // example, from page 49–72 tnPos 73 becomes 25, and from 25–48, 49 − 48 = 1 ≤
                    // tnMin gives tnMin.
                    if ((this.tnPos - (this.pageSize * 2)) <= this.tnMin)
                    {
                        this.tnPos = this.tnMin;
                    }
                    else
                    {
                        this.tnPos -= this.pageSize * 2;
                    }
                    break;

                case NPos.START:
                    this.tnPos = this.tnMin;
                    break;
            }
            this.Fill();
        }

        /// <summary>
        /// Stores each free number as both key text and Value, which Edit parses back; used numbers
        /// are skipped without being counted, so a page can span more than 24 numbers.
        /// </summary>
        private void Fill()
        {
            int num = 0;
            this.ulvTn.BeginUpdate();
            this.ulvTn.Items.Clear();
            while (num < this.pageSize)
            {
                if (!this.tnLS.Contains(this.tnPos))
                {
                    this.ulvTn.Items.Add(this.tnPos.ToString(), this.tnPos);
                    num++;
                }
                // Compares tnPos against tnMax, so the loop ends when the page is full or the
                // upper bound has been checked.
                this.tnPos++;
                if (this.tnPos <= this.tnMax)
                {
                    continue;
                }
                break;
            }
            this.ulvTn.EndUpdate();
        }

        private void ubStart_Click(object sender, EventArgs e)
        {
            this.FillPage(NPos.START);
        }

        private void ubEnd_Click(object sender, EventArgs e)
        {
            this.FillPage(NPos.END);
        }

        private void ubLast_Click(object sender, EventArgs e)
        {
            this.FillPage(NPos.LAST);
        }

        private void ubCurr_Click(object sender, EventArgs e)
        {
            this.FillPage(NPos.CURR);
        }

        private void ubNext_Click(object sender, EventArgs e)
        {
            this.FillPage(NPos.NEXT);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry DialogResult values that close the modal dialog and give Edit the
        /// result it checks; the list allows multi-selection and Load is wired to LicShetTn_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicShetTn));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.upNavigate = new Infragistics.Win.Misc.UltraPanel();
            this.ubCurr = new DevExpress.XtraEditors.SimpleButton();
            this.ubEnd = new DevExpress.XtraEditors.SimpleButton();
            this.ubNext = new DevExpress.XtraEditors.SimpleButton();
            this.ubLast = new DevExpress.XtraEditors.SimpleButton();
            this.ubStart = new DevExpress.XtraEditors.SimpleButton();
            this.ulvTn = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            this.upNavigate.ClientArea.SuspendLayout();
            this.upNavigate.SuspendLayout();
            ((ISupportInitialize) this.ulvTn).BeginInit();
            base.SuspendLayout();
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel6);
            this.ultraPanel1.Dock = DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0x12d);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(0x1f8, 0x1b);
            this.ultraPanel1.TabIndex = 6;
            this.ultraPanel6.ClientArea.Controls.Add(this.ubOK);
            this.ultraPanel6.ClientArea.Controls.Add(this.ubCancel);
            this.ultraPanel6.Dock = DockStyle.Right;
            this.ultraPanel6.Location = new System.Drawing.Point(0x117, 0);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(0xe1, 0x1b);
            this.ultraPanel6.TabIndex = 2;
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubOK.DialogResult = DialogResult.OK;
            this.ubOK.Location = new System.Drawing.Point(13, 3);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(0x61, 0x17);
            this.ubOK.TabIndex = 1;
            this.ubOK.Text = "ultraButton2";
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubCancel.DialogResult = DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(0x74, 3);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(0x61, 0x17);
            this.ubCancel.TabIndex = 0;
            this.ubCancel.Text = "ultraButton1";
            this.upNavigate.ClientArea.Controls.Add(this.ubCurr);
            this.upNavigate.ClientArea.Controls.Add(this.ubEnd);
            this.upNavigate.ClientArea.Controls.Add(this.ubNext);
            this.upNavigate.ClientArea.Controls.Add(this.ubLast);
            this.upNavigate.ClientArea.Controls.Add(this.ubStart);
            this.upNavigate.Dock = DockStyle.Bottom;
            this.upNavigate.Location = new System.Drawing.Point(0, 0x10b);
            this.upNavigate.Name = "upNavigate";
            this.upNavigate.Size = new System.Drawing.Size(0x1f8, 0x22);
            this.upNavigate.TabIndex = 7;
            this.ubCurr.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.ubCurr.Appearance.Options.UseFont = true;
            this.ubCurr.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubCurr.Location = new System.Drawing.Point(210, 4);
            this.ubCurr.Name = "ubCurr";
            this.ubCurr.Size = new System.Drawing.Size(0x4b, 0x17);
            this.ubCurr.TabIndex = 4;
            this.ubCurr.Text = "ultraButton1";
            this.ubCurr.Click += new EventHandler(this.ubCurr_Click);
            this.ubEnd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.ubEnd.Appearance.Options.UseFont = true;
            this.ubEnd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubEnd.Location = new System.Drawing.Point(0x1a1, 4);
            this.ubEnd.Name = "ubEnd";
            this.ubEnd.Size = new System.Drawing.Size(0x4b, 0x17);
            this.ubEnd.TabIndex = 3;
            this.ubEnd.Text = "ultraButton4";
            this.ubEnd.Click += new EventHandler(this.ubEnd_Click);
            this.ubNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.ubNext.Appearance.Options.UseFont = true;
            this.ubNext.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubNext.Location = new System.Drawing.Point(0x124, 4);
            this.ubNext.Name = "ubNext";
            this.ubNext.Size = new System.Drawing.Size(0x4b, 0x17);
            this.ubNext.TabIndex = 2;
            this.ubNext.Text = "ultraButton3";
            this.ubNext.Click += new EventHandler(this.ubNext_Click);
            this.ubLast.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.ubLast.Appearance.Options.UseFont = true;
            this.ubLast.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubLast.Location = new System.Drawing.Point(0x81, 4);
            this.ubLast.Name = "ubLast";
            this.ubLast.Size = new System.Drawing.Size(0x4b, 0x17);
            this.ubLast.TabIndex = 1;
            this.ubLast.Text = "ultraButton2";
            this.ubLast.Click += new EventHandler(this.ubLast_Click);
            this.ubStart.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.ubStart.Appearance.Options.UseFont = true;
            this.ubStart.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubStart.Location = new System.Drawing.Point(12, 4);
            this.ubStart.Name = "ubStart";
            this.ubStart.Size = new System.Drawing.Size(0x4b, 0x17);
            this.ubStart.TabIndex = 0;
            this.ubStart.Text = "ultraButton1";
            this.ubStart.Click += new EventHandler(this.ubStart_Click);
            this.ulvTn.Dock = DockStyle.Fill;
            this.ulvTn.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Multi;
            this.ulvTn.Location = new System.Drawing.Point(0, 0);
            this.ulvTn.MainColumn.Key = "Табельні номери";
            this.ulvTn.MainColumn.VisiblePositionInDetailsView = 1;
            this.ulvTn.MainColumn.Width = 510;
            this.ulvTn.Name = "ulvTn";
            this.ulvTn.Size = new System.Drawing.Size(0x1f8, 0x10b);
            this.ulvTn.TabIndex = 9;
            this.ulvTn.Text = "ultraListView1";
            this.ulvTn.ViewSettingsDetails.FullRowSelect = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1f8, 0x148);
            base.Controls.Add(this.ulvTn);
            base.Controls.Add(this.upNavigate);
            base.Controls.Add(this.ultraPanel1);
            base.Name = "LicShetTn";
            this.Text = "Вибір табельного номера";
            base.Load += new EventHandler(this.LicShetTn_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ResumeLayout(false);
            this.upNavigate.ClientArea.ResumeLayout(false);
            this.upNavigate.ResumeLayout(false);
            ((ISupportInitialize) this.ulvTn).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// NEXT is served by falling through FillPage's switch.
        /// </summary>
        private enum NPos
        {
            START,
            END,
            LAST,
            NEXT,
            CURR
        }
    }
}

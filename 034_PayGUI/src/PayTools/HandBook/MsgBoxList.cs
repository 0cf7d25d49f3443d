/*
 * Shows a fixed-size modal dialog with an optional grid of DataTable rows above a wrapping message
 * label, plus Save and Cancel buttons. The constructors set the caption, message, Save-button
 * text, check mode and, optionally, the label font. LoadForm must be called before the form is
 * shown, because it creates the grid and label and then sets the form height from them. In check
 * mode every CHECK cell starts ticked, and that column stays editable when it is among the shown
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win.Misc;

namespace PayGUI.PayTools.HandBook
{
    public class MsgBoxList : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// When true, LoadForm ticks every CHECK cell and leaves the CHECK column editable if
        /// fields lists it.
        /// </summary>
        private bool isCheck;
        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnCancel;
        private SimpleButton btnSave;
        private string sMsg = string.Empty;
        private Color FontColor = Color.Black;
        private float FontSize = 8.25F;

        public MsgBoxList()
        {
            InitializeComponent();
            // Only the Cancel button gets the custom style, and only when the program is not in
            // client interop mode.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Client)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { btnCancel });
            }
        }

        public MsgBoxList(string scaption, string sMsg, string sCaptionOk, bool ischeck)
        {
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Client)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { btnCancel });
            }
            this.Text = scaption;
            btnSave.Text = sCaptionOk;
            this.isCheck = ischeck;
            this.sMsg = sMsg;
        }

        /// <summary>
        /// FontColor and FontSize affect only the message label, not the grid.
        /// </summary>
        public MsgBoxList(string scaption, string sMsg, string sCaptionOk, bool ischeck, Color FontColor, float FontSize)
        {
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Client)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { btnCancel });
            }
            this.Text = scaption;
            btnSave.Text = sCaptionOk;
            this.isCheck = ischeck;
            this.sMsg = sMsg;
            this.FontColor = FontColor;
            this.FontSize = FontSize;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes the dialog and returns OK to the caller
            // of ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stacks controls from the top at y = 10. fields names the columns to show, and every
        /// other column is hidden. fields is queried only when the table has rows, so it may be
        /// null only for an empty or null table.
        /// </summary>
        internal void LoadForm(DataTable dtTable, List<string> fields)
        {
            int _left = 10;
            int _bottom = 10;
            int _height;
            // At most 8 rows are visible, and further rows scroll. For fewer rows, the grid
            // shrinks to fit them.
            int n = 8;
            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                if (dtTable.Rows.Count < n)
                {
                    n = dtTable.Rows.Count;
                }
                Infragistics.Win.UltraWinGrid.UltraGrid _grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
                _grid.DataSource = dtTable;
                _grid.Location = new Point(_left, _bottom);
                _grid.Width = 380;
                this.Controls.Add(_grid);

                // The ticks are written into the caller's DataTable itself.
                if (isCheck && dtTable.Columns.Contains("CHECK"))
                {
                    foreach (var row in dtTable.Rows)
                    {
                        ((DataRow)row)["CHECK"] = true;
                    }
                }

                _grid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
                _grid.DisplayLayout.Override.DefaultRowHeight = 21;
                // Each row takes 22 pixels (21 plus a 1-pixel gap). For example, 3 rows with a
                // 20-pixel header give 3 * 22 + 20 + 1 = 87.
                _height = (_grid.DisplayLayout.Override.DefaultRowHeight + 1) * n + _grid.DisplayLayout.Bands[0].Columns[0].Header.SizeResolved.Height + 1;
                _grid.Size = new Size(_grid.Width, _height);
                _bottom += _height + 10;

                foreach (DataColumn col in dtTable.Columns)
                {
                    if (_grid.DisplayLayout.Bands[0].Columns.Exists(col.ColumnName))
                    {
                        _grid.DisplayLayout.Bands[0].Columns[col.ColumnName].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;

                        if (!fields.Contains(col.ColumnName))
                        {
                            _grid.DisplayLayout.Bands[0].Columns[col.ColumnName].Hidden = true;
                        }
                        else
                        {
                            _grid.DisplayLayout.Bands[0].Columns[col.ColumnName].Hidden = false;
                            _grid.DisplayLayout.Bands[0].Columns[col.ColumnName].PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                        }
                        // Every matched column becomes read-only except CHECK, which stays
                        // editable only in check mode when fields lists it.
                        if (!(isCheck && fields.Contains(col.ColumnName) && col.ColumnName == "CHECK"))
                        {
                            _grid.DisplayLayout.Bands[0].Columns[col.ColumnName].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }

                }
                // After the per-column auto-resize, the columns are stretched or shrunk to fill
                // the fixed 380-pixel grid width.
                _grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            }



            UltraLabel _lbl = new UltraLabel();
            _lbl.AutoSize = true;
            // The label wraps at 380 pixels and grows to at most 200 pixels in height.
            _lbl.MaximumSize = new Size(380, 200);
            _lbl.Text = sMsg;
            _lbl.Font = new Font(_lbl.Font.FontFamily, FontSize);
            _lbl.Appearance.ForeColor = FontColor;
            _lbl.Location = new Point(_left, _bottom);
            this.Controls.Add(_lbl);
            // This reads the label's auto-sized height after the label has been added to the form.
            _bottom += _lbl.Height + 10;

            // The extra 45 pixels cover the title bar and bottom margin. MaximumSize caps the
            // result at 350. The buttons are anchored to the bottom, so they follow the new
            // height.
            this.Height = _bottom + this.btnCancel.Height + 45;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel is the form's CancelButton and returns DialogResult.Cancel, so Esc closes the
        /// dialog. Save is the AcceptButton, so Enter runs btnSave_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new SimpleButton();
            this.btnSave = new SimpleButton();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(307, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnSave.Location = new Point(226, 235);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Зберегти";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // MsgBoxList
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(394, 272);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(400, 350);
            this.Name = "MsgBoxList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

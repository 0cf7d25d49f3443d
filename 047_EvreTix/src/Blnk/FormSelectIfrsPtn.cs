/*
 * A dialog that lists items fetched for IdOrg and the current user and, when closed with OK, loads
 * full details for the chosen row into Info. Load either fills the grid and selects its first row,
 * or shows an empty-data message and disables OK. Closing with OK demands a selected row; without
 * one the close is cancelled and a message is shown. A double-click on a cell sets the OK result,
 * which closes the form through the same check.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Blnk {
    public class FormSelectIfrsPtn : FormZBase {
        private IContainer components = null;
        private UltraPanel upUCDoc;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private UltraGrid ugPtn;
        private UltraLabel lblEmpty;

        public FormSelectIfrsPtn(long idOrg) {
            IdOrg = idOrg;
            InitializeComponent();
            // The custom button style is applied to Cancel only when the interop mode is not E1.
            if (Client.Globals.InteropMode != PrgInteropMode.E1)
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
        }

        private long IdOrg { get; }
        public PartnerIfrsInfo Info { get; private set; }

        private void FormSelectIfrsPtn_Load(object sender, System.EventArgs e) {
            var items = ObjHelper.GetPartner.GetPartnerIfrsInfoList(IdOrg, Client.Globals.UserID);
            if (items != null && items.Any()) {
                ugPtn.DataSource = items;
                // Activating and selecting the first row gives the closing check a row even if the
                // user presses OK or Enter without clicking.
                ugPtn.Rows[0].Activate();
                ugPtn.Rows[0].Selected = true;
            } else {
                // On a null or empty list, the label fills the form in front of the hidden grid
                // and OK is disabled, so Cancel is the only way out.
                lblEmpty.Dock = DockStyle.Fill;
                lblEmpty.BringToFront();
                lblEmpty.Show();
                ugPtn.Hide();
                btnOk.Enabled = false;
            }
        }

        private void FormSelectIfrsPtn_FormClosing(object sender, FormClosingEventArgs e) {
            // Cancel or any other non-OK close skips validation and leaves Info null.
            if (DialogResult != DialogResult.OK)
                return;
            var selRow = GridController.GetSelectedRows(ugPtn, false)?.FirstOrDefault() as UltraGridRow;
            var obj = selRow?.ListObject as PartnerIfrsListItem;
            if (obj == null) {
                // Cancelling the close keeps the dialog open until a row is chosen or the user
                // cancels.
                e.Cancel = true;
                MsgBox.Show("Оберіть контрагента!", MessageBoxIcon.Hand);
                return;
            }
            Info = ObjHelper.GetIPartner.GetPartnerIfrsInfo(obj.PtnCode);
        }

        private void ugPtn_DoubleClickCell(object sender, DoubleClickCellEventArgs e) {
            // Setting DialogResult on a modal form closes it and runs the FormClosing validation.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            Infragistics.Win.Appearance appearanceGrid = new Infragistics.Win.Appearance();
            UltraGridBand band0 = new UltraGridBand("Band 0", -1);
            UltraGridColumn colPtnCode = new UltraGridColumn("PtnCode");
            UltraGridColumn colPtnEdrpou = new UltraGridColumn("PtnEdrpou");
            UltraGridColumn colPtnName = new UltraGridColumn("PtnName");
            Infragistics.Win.Appearance appearanceGroupByBox = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBandLabel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearancePrompt = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceActiveCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceActiveRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCardArea = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceGroupByRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceHeader = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceTemplateAddRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLblEmpty = new Infragistics.Win.Appearance();
            upUCDoc = new UltraPanel();
            btnCancel = new SimpleButton();
            btnOk = new SimpleButton();
            ugPtn = new UltraGrid();
            lblEmpty = new UltraLabel();
            upUCDoc.ClientArea.SuspendLayout();
            upUCDoc.SuspendLayout();
            ((ISupportInitialize)ugPtn).BeginInit();
            SuspendLayout();
            // 
            // upUCDoc
            // 
            upUCDoc.ClientArea.Controls.Add(btnCancel);
            upUCDoc.ClientArea.Controls.Add(btnOk);
            upUCDoc.Dock = DockStyle.Bottom;
            upUCDoc.Location = new Point(0, 330);
            upUCDoc.Name = "upUCDoc";
            upUCDoc.Size = new Size(697, 39);
            upUCDoc.TabIndex = 11;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnCancel.Appearance.Options.UseFont = true;
            btnCancel.ShowFocusRectangle = DefaultBoolean.False;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.ImeMode = ImeMode.NoControl;
            btnCancel.Location = new Point(600, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 23);
            btnCancel.TabIndex = 14;
            btnCancel.Text = "Скасувати";
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnOk.Appearance.Options.UseFont = true;
            btnOk.ShowFocusRectangle = DefaultBoolean.False;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.ImeMode = ImeMode.NoControl;
            btnOk.Location = new Point(509, 8);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(85, 23);
            btnOk.TabIndex = 13;
            btnOk.Text = "ОК";
            // 
            // ugPtn
            // 
            appearanceGrid.BackColor = SystemColors.Window;
            appearanceGrid.BorderColor = SystemColors.InactiveCaption;
            ugPtn.DisplayLayout.Appearance = appearanceGrid;
            ugPtn.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            colPtnCode.Header.Caption = "";
            colPtnCode.Header.VisiblePosition = 0;
            colPtnCode.Hidden = true;
            colPtnEdrpou.Header.Caption = "ЄДРПОУ";
            colPtnEdrpou.Header.VisiblePosition = 1;
            colPtnEdrpou.RowLayoutColumnInfo.PreferredCellSize = new Size(110, 0);
            colPtnName.Header.Caption = "Найменування";
            colPtnName.Header.VisiblePosition = 2;
            colPtnName.MaxWidth = 280;
            colPtnName.Width = 275;
            band0.Columns.AddRange(new object[] { colPtnCode, colPtnEdrpou, colPtnName });
            band0.RowLayoutStyle = RowLayoutStyle.GroupLayout;
            ugPtn.DisplayLayout.BandsSerializer.Add(band0);
            ugPtn.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            ugPtn.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearanceGroupByBox.BackColor = SystemColors.ActiveBorder;
            appearanceGroupByBox.BackColor2 = SystemColors.ControlDark;
            appearanceGroupByBox.BackGradientStyle = GradientStyle.Vertical;
            appearanceGroupByBox.BorderColor = SystemColors.Window;
            ugPtn.DisplayLayout.GroupByBox.Appearance = appearanceGroupByBox;
            appearanceBandLabel.ForeColor = SystemColors.GrayText;
            ugPtn.DisplayLayout.GroupByBox.BandLabelAppearance = appearanceBandLabel;
            ugPtn.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            ugPtn.DisplayLayout.GroupByBox.Hidden = true;
            appearancePrompt.BackColor = SystemColors.ControlLightLight;
            appearancePrompt.BackColor2 = SystemColors.Control;
            appearancePrompt.BackGradientStyle = GradientStyle.Elliptical;
            appearancePrompt.ForeColor = SystemColors.GrayText;
            ugPtn.DisplayLayout.GroupByBox.PromptAppearance = appearancePrompt;
            ugPtn.DisplayLayout.MaxColScrollRegions = 1;
            ugPtn.DisplayLayout.MaxRowScrollRegions = 1;
            appearanceActiveCell.BackColor = SystemColors.Window;
            appearanceActiveCell.ForeColor = SystemColors.ControlText;
            ugPtn.DisplayLayout.Override.ActiveCellAppearance = appearanceActiveCell;
            appearanceActiveRow.BackColor = SystemColors.Highlight;
            appearanceActiveRow.ForeColor = SystemColors.HighlightText;
            ugPtn.DisplayLayout.Override.ActiveRowAppearance = appearanceActiveRow;
            ugPtn.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            ugPtn.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            ugPtn.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            ugPtn.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            ugPtn.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearanceCardArea.BackColor = SystemColors.Window;
            ugPtn.DisplayLayout.Override.CardAreaAppearance = appearanceCardArea;
            appearanceCell.BorderColor = Color.Silver;
            appearanceCell.TextTrimming = TextTrimming.EllipsisCharacter;
            ugPtn.DisplayLayout.Override.CellAppearance = appearanceCell;
            ugPtn.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
            ugPtn.DisplayLayout.Override.CellPadding = 0;
            ugPtn.DisplayLayout.Override.DefaultRowHeight = 19;
            appearanceGroupByRow.BackColor = SystemColors.Control;
            appearanceGroupByRow.BackColor2 = SystemColors.ControlDark;
            appearanceGroupByRow.BackGradientAlignment = GradientAlignment.Element;
            appearanceGroupByRow.BackGradientStyle = GradientStyle.Elliptical;
            appearanceGroupByRow.BorderColor = SystemColors.Window;
            ugPtn.DisplayLayout.Override.GroupByRowAppearance = appearanceGroupByRow;
            appearanceHeader.TextHAlignAsString = "Left";
            ugPtn.DisplayLayout.Override.HeaderAppearance = appearanceHeader;
            ugPtn.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            ugPtn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearanceRow.BackColor = SystemColors.Window;
            appearanceRow.BorderColor = Color.Silver;
            ugPtn.DisplayLayout.Override.RowAppearance = appearanceRow;
            ugPtn.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            ugPtn.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            ugPtn.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            ugPtn.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            ugPtn.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            appearanceTemplateAddRow.BackColor = SystemColors.ControlLight;
            ugPtn.DisplayLayout.Override.TemplateAddRowAppearance = appearanceTemplateAddRow;
            ugPtn.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            ugPtn.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ugPtn.Dock = DockStyle.Fill;
            ugPtn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ugPtn.Location = new Point(0, 0);
            ugPtn.Name = "ugPtn";
            ugPtn.Size = new Size(697, 330);
            ugPtn.TabIndex = 12;
            ugPtn.Text = "ultraGrid1";
            ugPtn.DoubleClickCell += new DoubleClickCellEventHandler(ugPtn_DoubleClickCell);
            // 
            // lblEmpty
            // 
            appearanceLblEmpty.TextHAlignAsString = "Center";
            appearanceLblEmpty.TextVAlignAsString = "Middle";
            lblEmpty.Appearance = appearanceLblEmpty;
            lblEmpty.Location = new Point(384, 112);
            lblEmpty.Name = "lblEmpty";
            lblEmpty.Size = new Size(296, 160);
            lblEmpty.TabIndex = 13;
            lblEmpty.Text = "Відсутні дані контрагентів!\r\n\r\nЗаповніть розділ \"Для аудитора\" у довіднику контрагентів.";
            lblEmpty.Visible = false;
            // 
            // FormSelectIfrsPtn
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(697, 369);
            Controls.Add(lblEmpty);
            Controls.Add(ugPtn);
            Controls.Add(upUCDoc);
            Name = "FormSelectIfrsPtn";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Створити за контрагента";
            FormClosing += new FormClosingEventHandler(FormSelectIfrsPtn_FormClosing);
            Load += new System.EventHandler(FormSelectIfrsPtn_Load);
            upUCDoc.ClientArea.ResumeLayout(false);
            upUCDoc.ResumeLayout(false);
            ((ISupportInitialize)ugPtn).EndInit();
            ResumeLayout(false);
        }
    }
}

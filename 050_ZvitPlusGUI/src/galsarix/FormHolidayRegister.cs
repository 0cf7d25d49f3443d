/*
 * A modal dialog for editing one holiday row supplied as a DataRowView. Edit opens it, and the
 * Load handler binds two check boxes and three text boxes to the row's columns through BSHoliday.
 * The yearly-repeat check box switches both date boxes between day.month and day.month.year and
 * writes the result back to the row. OK validates the dates and the name before closing, and Edit
 * then commits or cancels the row edit depending on how the dialog closed.
 */
namespace ZvitPlusGUI.galsarix {
    using ZvitClientInterface;
    using Common.UI;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;
    using ZvitInterface;
    
    
    public class FormHolidayRegister : FormZBase {
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceReply;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceFreeDay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDBeg;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDEnd;
        private BindingSource BSHoliday;
        private IContainer components;

        /// <summary>
        /// Values typed into the bound controls stay pending on the row until this method calls
        /// EndEdit (dialog closed with OK) or CancelEdit (any other result, such as the Cancel
        /// button or closing the window).
        /// </summary>
        public static void Edit(DataRowView drv) {
            FormHolidayRegister MAKEDIALOG = new FormHolidayRegister(drv);
            if ((MAKEDIALOG.ShowDialog() == DialogResult.OK)) {
                drv.EndEdit();
            }
            else {
                drv.CancelEdit();
            }
            MAKEDIALOG.Dispose();
        }
        
        /// <summary>
        /// Private, so forms are only created through Edit. Only the data source is set here. The
        /// bindings are added in the Load handler, after BSHoliday already points at the row.
        /// </summary>
        private FormHolidayRegister(DataRowView drv) {
            this.InitializeComponent();
            if ((Client.Globals.InteropMode != PrgInteropMode.Web)) {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.btnCancel });
            }
            this.BSHoliday.DataSource = drv;
        }

        /// <summary>
        /// Checking the box trims each date box to its first five characters, so "25.12.2024"
        /// becomes "25.12". Unchecking appends the current year to a non-empty text of five
        /// characters or fewer, so "25.12" becomes "25.12." plus the year. MaxLength is changed
        /// only after the text fits it.
        /// </summary>
        private void uceReply_CheckStateChanged(object sender, System.EventArgs e) {
            if (this.uceReply.Checked) {
                if (((this.uteDBeg.Text.Length > 5) 
                            && (!string.IsNullOrEmpty(this.uteDBeg.Text) == true))) {
                    this.uteDBeg.Text = this.uteDBeg.Text.Remove(5);
                }
                
                if (((this.uteDEnd.Text.Length > 5) 
                            && (!string.IsNullOrEmpty(this.uteDEnd.Text) == true))) {
                    this.uteDEnd.Text = this.uteDEnd.Text.Remove(5);
                }
                
                this.uteDBeg.MaxLength = 5;
                this.uteDEnd.MaxLength = 5;
            }
            else {
                if (((this.uteDBeg.Text.Length <= 5) 
                            && (!string.IsNullOrEmpty(this.uteDBeg.Text) == true))) {
                    this.uteDBeg.Text = (this.uteDBeg.Text + "." 
                                + System.DateTime.Now.Year.ToString());
                }
                
                if (((this.uteDEnd.Text.Length <= 5) 
                            && (!string.IsNullOrEmpty(this.uteDEnd.Text) == true))) {
                    this.uteDEnd.Text = (this.uteDEnd.Text + "." 
                                + System.DateTime.Now.Year.ToString());
                }
                
                this.uteDBeg.MaxLength = 10;
                this.uteDEnd.MaxLength = 10;
            }
            // WriteValue pushes the new text into the row right away. The null-conditional is
            // needed because Load binds uceReply first, so this handler can run while the date
            // boxes have no Text binding yet.
            this.uteDBeg.DataBindings["Text"]?.WriteValue();
            this.uteDEnd.DataBindings["Text"]?.WriteValue();
        }
        
        /// <summary>
        /// Checks the start date, then the end date, then the name, and stops at the first failure
        /// by focusing that box. Both formats are accepted whatever the check box state. SPDT only
        /// serves as the out target.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e) {
            System.DateTime SPDT;
            if (System.DateTime.TryParseExact(this.uteDBeg.Text, new[] {
                            "dd.MM.yyyy",
                            "dd.MM"}, DateTimeFormatInfo.CurrentInfo, 
                    System.Globalization.DateTimeStyles.None, out SPDT) == false) {
                MsgBox.Show("Неправильний формат дати", 
                    Client.Globals.PrgName, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
                this.uteDBeg.Focus();
                return;
            }
            
            // An empty end date is allowed. An empty start date fails the parse above and is
            // rejected.
            if (((System.DateTime.TryParseExact(this.uteDEnd.Text, 
                            new[] {
                                    "dd.MM.yyyy",
                                    "dd.MM"}, DateTimeFormatInfo.CurrentInfo, 
                            System.Globalization.DateTimeStyles.None, out SPDT) 
                        == false) 
                        && (!string.IsNullOrEmpty(this.uteDEnd.Text) == true))) {
                MsgBox.Show("Неправильний формат дати", 
                    Client.Globals.PrgName, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
                this.uteDEnd.Focus();
                return;
            }
            
            if (string.IsNullOrEmpty(this.uteName.Text)) {
                MsgBox.Show("Введіть назву свята", 
                    Client.Globals.PrgName, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
                this.uteName.Focus();
                return;
            }
            // Setting DialogResult closes the modal form, and Edit then commits the row.
            this.DialogResult = DialogResult.OK;
        }
        
        /// <summary>
        /// Shared by both date boxes. Assigning Text raises TextChanged again, but the new text has
        /// no comma, so the handler stops there. The caret is moved to the end because replacing
        /// the text would otherwise leave it elsewhere.
        /// </summary>
        private void uteDBeg_TextChanged(object sender, System.EventArgs e) {
            if ((sender as Infragistics.Win.UltraWinEditors.UltraTextEditor).Text.Contains(",")) {
                (sender as Infragistics.Win.UltraWinEditors.UltraTextEditor).Text = (sender as 
                        Infragistics.Win.UltraWinEditors.UltraTextEditor).Text.Replace(',', '.');
                (sender as Infragistics.Win.UltraWinEditors.UltraTextEditor).SelectionStart = (
                        sender as Infragistics.Win.UltraWinEditors.UltraTextEditor).Text.Length;
            }
        }
        
        /// <summary>
        /// The order matters: binding uceReply can raise its CheckStateChanged handler while the
        /// date boxes are still unbound and empty.
        /// </summary>
        private void FormHolidayRegister_Load(object sender, System.EventArgs e) {
            this.uceReply.DataBindings.Add(new Binding("Checked", this.BSHoliday, "REPLY", true));
            this.uceFreeDay.DataBindings.Add(new Binding("Checked", this.BSHoliday, "FRDAY", true));
            this.uteName.DataBindings.Add(new Binding("Text", this.BSHoliday, "NAME", true));
            this.uteDBeg.DataBindings.Add(new Binding("Text", this.BSHoliday, "DBEG", true));
            this.uteDEnd.DataBindings.Add(new Binding("Text", this.BSHoliday, "DEND", true));
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Cancel carries DialogResult.Cancel, so it closes without validation. OK is the
        /// AcceptButton, so pressing Enter runs the same checks. Both date boxes start with
        /// MaxLength 10.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uceReply = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.BSHoliday = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uceFreeDay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteDBeg = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteDEnd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.BSHoliday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(14, 84);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(145, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Повторюється кожний рік :";
            // 
            // uceReply
            // 
            this.uceReply.Location = new System.Drawing.Point(163, 84);
            this.uceReply.Name = "uceReply";
            this.uceReply.Size = new System.Drawing.Size(19, 16);
            this.uceReply.TabIndex = 1;
            this.uceReply.CheckStateChanged += new System.EventHandler(this.uceReply_CheckStateChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 106);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(86, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Вихідний день :";
            // 
            // uceFreeDay
            // 
            this.uceFreeDay.Location = new System.Drawing.Point(163, 106);
            this.uceFreeDay.Name = "uceFreeDay";
            this.uceFreeDay.Size = new System.Drawing.Size(19, 20);
            this.uceFreeDay.TabIndex = 3;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(14, 36);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Дата початку :";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(14, 62);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Дата закінчення :";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(290, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Location = new System.Drawing.Point(207, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(14, 12);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel5.TabIndex = 10;
            this.ultraLabel5.Text = "Назва :";
            // 
            // uteName
            // 
            this.uteName.Location = new System.Drawing.Point(163, 5);
            this.uteName.MaxLength = 50;
            this.uteName.Name = "uteName";
            this.uteName.Size = new System.Drawing.Size(200, 21);
            this.uteName.TabIndex = 11;
            // 
            // uteDBeg
            // 
            this.uteDBeg.Location = new System.Drawing.Point(163, 32);
            this.uteDBeg.MaxLength = 10;
            this.uteDBeg.Name = "uteDBeg";
            this.uteDBeg.Size = new System.Drawing.Size(200, 21);
            this.uteDBeg.TabIndex = 12;
            this.uteDBeg.TextChanged += new System.EventHandler(this.uteDBeg_TextChanged);
            // 
            // uteDEnd
            // 
            this.uteDEnd.Location = new System.Drawing.Point(163, 58);
            this.uteDEnd.MaxLength = 10;
            this.uteDEnd.Name = "uteDEnd";
            this.uteDEnd.Size = new System.Drawing.Size(200, 21);
            this.uteDEnd.TabIndex = 13;
            this.uteDEnd.TextChanged += new System.EventHandler(this.uteDBeg_TextChanged);
            // 
            // FormHolidayRegister
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(375, 166);
            this.Controls.Add(this.uteDEnd);
            this.Controls.Add(this.uteDBeg);
            this.Controls.Add(this.uteName);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.uceFreeDay);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.uceReply);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormHolidayRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Редагування свята";
            this.Load += new System.EventHandler(this.FormHolidayRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BSHoliday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

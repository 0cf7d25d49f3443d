/*
 * Sets out, on a group box, check boxes for an address book's access rights: edit, delete, and six
 * address groups the user may see. Each public check box carries a CtrlUsing attribute that names
 * the SettingsType it stands for. The six address-group boxes share one CheckedChanged handler,
 * which stops all six from being cleared at once. A bulk-set request from the base class reaches
 * every check box inside the group box.
 */
namespace EvreTix.Mail
{
    public class UCAccessSprAddrBook: EvreTix.Adm.UserAcc.Library.Interfaces.CommonClass
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Edit)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEdit;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Delete)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDelete;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.MailAddrGov)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbMailAddrGov;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.MailAddrPrivate)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbMailAddrPrivate;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.MailAddrPartner)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbMailAddrPartner;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.MailAddrUDK)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbMailAddrUDK;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.MailAddrDPI)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbMailAddrDPI;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.MailAddrPdr)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbMailAddrPdr;

        public UCAccessSprAddrBook()
        {
            InitializeComponent();
            //===================================
            MethodSetChBsCall += UCAccessSprAddrBook_MethodSetCBsCall;
        }


        /// <summary>
        /// Повертає або встановлює текст заголовка контрола (встановлює на формі "Доступ до елементів довідників")
        /// </summary>
        public override string TitleText
        {
            get
            {
                return this.ctrlTitle.Text;
            }
            set
            {
                this.ctrlTitle.Text = value;
            }
        }

        private void Checker_CheckedChanged(object sender, System.EventArgs e)
        {
            // Counts the address-group boxes that are cleared, from 0 to 6; for example, with only
            // CbMailAddrGov checked the count is 5.
            int cntCheckers = (CbMailAddrGov.Checked ? 0 : 1) + (CbMailAddrDPI.Checked ? 0 : 1) + (CbMailAddrPrivate.Checked ? 0 : 1) + (CbMailAddrPdr.Checked ? 0 : 1) + (CbMailAddrUDK.Checked ? 0 : 1) + (CbMailAddrPartner.Checked ? 0 : 1);
            // The count passes 5 only when the box just cleared was the last checked one. That box
            // is checked again, which fires this handler once more with a count of 5, so it
            // doesn't loop.
            if (cntCheckers > 5)
            {
                ZvitClientInterface.MsgBox.Show("Заборона для відображення цих адрес повністю закриє доступ до Адресної книги. Якщо Ви цього хочете, то зніміть галочку біля підсистеми Адресна книга.");
                (sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked = true;
            }
        }
        private void UCAccessSprAddrBook_MethodSetCBsCall(bool check)
        {
            // Walks the group box's child controls, so CbEdit and CbDelete are set along with the
            // six address-group boxes.
            foreach (object o in ctrlTitle.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor cb = o as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                if (cb != null)
                    cb.Checked = check;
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

        /// <summary>
        /// Only the six address-group boxes get Checker_CheckedChanged. CbEdit and CbDelete have no
        /// handler and do not count toward the guard.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbMailAddrUDK = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbMailAddrDPI = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbMailAddrPdr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbMailAddrPrivate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbMailAddrPartner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbMailAddrGov = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrUDK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrPdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrPrivate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrGov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbMailAddrUDK);
            this.ctrlTitle.Controls.Add(this.CbMailAddrDPI);
            this.ctrlTitle.Controls.Add(this.CbMailAddrPdr);
            this.ctrlTitle.Controls.Add(this.CbMailAddrPrivate);
            this.ctrlTitle.Controls.Add(this.CbMailAddrPartner);
            this.ctrlTitle.Controls.Add(this.CbMailAddrGov);
            this.ctrlTitle.Controls.Add(this.CbEdit);
            this.ctrlTitle.Controls.Add(this.CbDelete);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(469, 360);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbMailAddrUDK
            // 
            this.CbMailAddrUDK.AutoSize = true;
            this.CbMailAddrUDK.Location = new System.Drawing.Point(10, 153);
            this.CbMailAddrUDK.Name = "CbMailAddrUDK";
            this.CbMailAddrUDK.Size = new System.Drawing.Size(218, 17);
            this.CbMailAddrUDK.TabIndex = 16;
            this.CbMailAddrUDK.Text = "Відображення адрес відділень ДКСУ";
            this.CbMailAddrUDK.CheckedChanged += new System.EventHandler(this.Checker_CheckedChanged);
            // 
            // CbMailAddrDPI
            // 
            this.CbMailAddrDPI.AutoSize = true;
            this.CbMailAddrDPI.Location = new System.Drawing.Point(10, 127);
            this.CbMailAddrDPI.Name = "CbMailAddrDPI";
            this.CbMailAddrDPI.Size = new System.Drawing.Size(154, 17);
            this.CbMailAddrDPI.TabIndex = 15;
            this.CbMailAddrDPI.Text = "Відображення адрес ДПС";
            this.CbMailAddrDPI.CheckedChanged += new System.EventHandler(this.Checker_CheckedChanged);
            // 
            // CbMailAddrPdr
            // 
            this.CbMailAddrPdr.AutoSize = true;
            this.CbMailAddrPdr.Location = new System.Drawing.Point(10, 101);
            this.CbMailAddrPdr.Name = "CbMailAddrPdr";
            this.CbMailAddrPdr.Size = new System.Drawing.Size(192, 17);
            this.CbMailAddrPdr.TabIndex = 14;
            this.CbMailAddrPdr.Text = "Відображення адрес підрозділів";
            this.CbMailAddrPdr.CheckedChanged += new System.EventHandler(this.Checker_CheckedChanged);
            // 
            // CbMailAddrPrivate
            // 
            this.CbMailAddrPrivate.AutoSize = true;
            this.CbMailAddrPrivate.Location = new System.Drawing.Point(10, 75);
            this.CbMailAddrPrivate.Name = "CbMailAddrPrivate";
            this.CbMailAddrPrivate.Size = new System.Drawing.Size(164, 17);
            this.CbMailAddrPrivate.TabIndex = 13;
            this.CbMailAddrPrivate.Text = "Відображення інших адрес";
            this.CbMailAddrPrivate.CheckedChanged += new System.EventHandler(this.Checker_CheckedChanged);
            // 
            // CbMailAddrPartner
            // 
            this.CbMailAddrPartner.AutoSize = true;
            this.CbMailAddrPartner.Location = new System.Drawing.Point(10, 49);
            this.CbMailAddrPartner.Name = "CbMailAddrPartner";
            this.CbMailAddrPartner.Size = new System.Drawing.Size(200, 17);
            this.CbMailAddrPartner.TabIndex = 12;
            this.CbMailAddrPartner.Text = "Відображення адрес контрагентів";
            this.CbMailAddrPartner.CheckedChanged += new System.EventHandler(this.Checker_CheckedChanged);
            // 
            // CbMailAddrGov
            // 
            this.CbMailAddrGov.AutoSize = true;
            this.CbMailAddrGov.Location = new System.Drawing.Point(10, 23);
            this.CbMailAddrGov.Name = "CbMailAddrGov";
            this.CbMailAddrGov.Size = new System.Drawing.Size(238, 17);
            this.CbMailAddrGov.TabIndex = 11;
            this.CbMailAddrGov.Text = "Відображення адрес для подачі звітності";
            this.CbMailAddrGov.CheckedChanged += new System.EventHandler(this.Checker_CheckedChanged);
            // 
            // CbEdit
            // 
            this.CbEdit.AutoSize = true;
            this.CbEdit.Location = new System.Drawing.Point(10, 193);
            this.CbEdit.Name = "CbEdit";
            this.CbEdit.Size = new System.Drawing.Size(216, 17);
            this.CbEdit.TabIndex = 9;
            this.CbEdit.Text = "Створення (створення, редагування) ";
            // 
            // CbDelete
            // 
            this.CbDelete.AutoSize = true;
            this.CbDelete.Location = new System.Drawing.Point(10, 219);
            this.CbDelete.Name = "CbDelete";
            this.CbDelete.Size = new System.Drawing.Size(79, 17);
            this.CbDelete.TabIndex = 8;
            this.CbDelete.Text = "Видалення";
            // 
            // UCAccessSprAddrBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAccessSprAddrBook";
            this.Size = new System.Drawing.Size(469, 360);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrUDK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrPdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrPrivate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrPartner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMailAddrGov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

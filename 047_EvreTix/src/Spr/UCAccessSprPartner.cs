/*
 * Builds a panel of seven Infragistics check boxes inside one group box, each marking a settings
 * type for partner records or document-flow actions. The constructor lays out the controls and
 * then hooks the base class's MethodSetChBsCall event, so that call can tick or clear every box at
 * once. TitleText exposes the group box caption.
 */
#region USINGS
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitData;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
#endregion

namespace EvreTix.Spr
{
    public class UCAccessSprPartner : CommonClass
    {
        #region DESIGN
        private IContainer components;
        private UltraGroupBox ctrlTitle;

        #region Конструкторы
        public UCAccessSprPartner()
        {
            InitializeComponent();

            // The handler walks ctrlTitle.Controls, so it is attached only after
            // InitializeComponent has created the group box and its check boxes.
            MethodSetChBsCall += new MethodSetCBsCall(UCAccessDocs_MethodSetChBsCall);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.ctrlTitle = new UltraGroupBox();
            this.CDDFStatusCkeck = new UltraCheckEditor();
            this.CdDfDeny = new UltraCheckEditor();
            this.CbCheckContragent = new UltraCheckEditor();
            this.CbAddAddressBook = new UltraCheckEditor();
            this.CbExport = new UltraCheckEditor();
            this.CbDelete = new UltraCheckEditor();
            this.CbEdit = new UltraCheckEditor();
            ((ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((ISupportInitialize)(this.CDDFStatusCkeck)).BeginInit();
            ((ISupportInitialize)(this.CdDfDeny)).BeginInit();
            ((ISupportInitialize)(this.CbCheckContragent)).BeginInit();
            ((ISupportInitialize)(this.CbAddAddressBook)).BeginInit();
            ((ISupportInitialize)(this.CbExport)).BeginInit();
            ((ISupportInitialize)(this.CbDelete)).BeginInit();
            ((ISupportInitialize)(this.CbEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CDDFStatusCkeck);
            this.ctrlTitle.Controls.Add(this.CdDfDeny);
            this.ctrlTitle.Controls.Add(this.CbCheckContragent);
            this.ctrlTitle.Controls.Add(this.CbAddAddressBook);
            this.ctrlTitle.Controls.Add(this.CbExport);
            this.ctrlTitle.Controls.Add(this.CbDelete);
            this.ctrlTitle.Controls.Add(this.CbEdit);
            this.ctrlTitle.Dock = DockStyle.Fill;
            this.ctrlTitle.Location = new Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new Size(469, 360);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CDDFStatusCkeck
            // 
            this.CDDFStatusCkeck.AutoSize = true;
            this.CDDFStatusCkeck.Location = new Point(10, 179);
            this.CDDFStatusCkeck.Name = "CDDFStatusCkeck";
            this.CDDFStatusCkeck.Size = new Size(224, 17);
            this.CDDFStatusCkeck.TabIndex = 18;
            this.CDDFStatusCkeck.Text = "Перевірка можливості документообігу";
            // 
            // CdDfDeny
            // 
            this.CdDfDeny.AutoSize = true;
            this.CdDfDeny.Location = new Point(10, 153);
            this.CdDfDeny.Name = "CdDfDeny";
            this.CdDfDeny.Size = new Size(198, 17);
            this.CdDfDeny.TabIndex = 17;
            this.CdDfDeny.Text = "Заборона відправки повідомлень";
            // 
            // CbCheckContragent
            // 
            this.CbCheckContragent.AutoSize = true;
            this.CbCheckContragent.Location = new Point(10, 127);
            this.CbCheckContragent.Name = "CbCheckContragent";
            this.CbCheckContragent.Size = new Size(170, 17);
            this.CbCheckContragent.TabIndex = 16;
            this.CbCheckContragent.Text = "Оновлення даних з інтернету";
            // 
            // CbAddAddressBook
            // 
            this.CbAddAddressBook.AutoSize = true;
            this.CbAddAddressBook.Location = new Point(10, 101);
            this.CbAddAddressBook.Name = "CbAddAddressBook";
            this.CbAddAddressBook.Size = new Size(167, 17);
            this.CbAddAddressBook.TabIndex = 15;
            this.CbAddAddressBook.Text = "Додавання в адресну книгу";
            // 
            // CbExport
            // 
            this.CbExport.AutoSize = true;
            this.CbExport.Location = new Point(10, 75);
            this.CbExport.Name = "CbExport";
            this.CbExport.Size = new Size(64, 17);
            this.CbExport.TabIndex = 14;
            this.CbExport.Text = "Експорт";
            // 
            // CbDelete
            // 
            this.CbDelete.AutoSize = true;
            this.CbDelete.Location = new Point(10, 49);
            this.CbDelete.Name = "CbDelete";
            this.CbDelete.Size = new Size(79, 17);
            this.CbDelete.TabIndex = 13;
            this.CbDelete.Text = "Видалення";
            // 
            // CbEdit
            // 
            this.CbEdit.AutoSize = true;
            this.CbEdit.Location = new Point(10, 23);
            this.CbEdit.Name = "CbEdit";
            this.CbEdit.Size = new Size(257, 17);
            this.CbEdit.TabIndex = 12;
            this.CbEdit.Text = "Створення (створення, редагування, імпорт) ";
            // 
            // UCAccessSprPartner
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAccessSprPartner";
            this.Size = new Size(469, 360);
            ((ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((ISupportInitialize)(this.CDDFStatusCkeck)).EndInit();
            ((ISupportInitialize)(this.CdDfDeny)).EndInit();
            ((ISupportInitialize)(this.CbCheckContragent)).EndInit();
            ((ISupportInitialize)(this.CbAddAddressBook)).EndInit();
            ((ISupportInitialize)(this.CbExport)).EndInit();
            ((ISupportInitialize)(this.CbDelete)).EndInit();
            ((ISupportInitialize)(this.CbEdit)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region METHODS

        /// <summary>
        /// The caption starts as the placeholder text set in InitializeComponent until a caller
        /// assigns a real title.
        /// </summary>
        public override string TitleText
        {
            get { return this.ctrlTitle.Text; }
            set { this.ctrlTitle.Text = value; }
        }

        /// <summary>
        /// Only direct children of the group box are touched, and any child that is not an
        /// UltraCheckEditor is skipped, so check(true) ticks all seven boxes.
        /// </summary>
        private void UCAccessDocs_MethodSetChBsCall(bool check)
        {
            foreach (Control item in ctrlTitle.Controls)
            {
                UltraCheckEditor cbTitle = item as UltraCheckEditor;
                if (cbTitle != null)
                    cbTitle.Checked = check;
            }
        }
        #endregion

        #region Значения Чекбоксов

        /// <summary>
        /// Each box's attribute names its settings type, but the bulk handler reaches a new box
        /// only if InitializeComponent also adds it to ctrlTitle.Controls.
        /// </summary>
        [CtrlUsing(ZvitInterface.Adm.SettingsType.SPR_PARTNER_EDIT)]
        public UltraCheckEditor CbEdit;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.SPR_PARTNER_DELETE)]
        public UltraCheckEditor CbDelete;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.SPR_PARTNER_EXPORT)]
        public UltraCheckEditor CbExport;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.DF_METHOD_CHECK_CONTRAGENT)]
        public UltraCheckEditor CbCheckContragent;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.DF_METHOD_ADD_TO_ADDRESSBOOK)]
        public UltraCheckEditor CbAddAddressBook;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.DF_METHOD_CHECK_DF_STATUS)]
        public UltraCheckEditor CDDFStatusCkeck;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.DF_REJECT_SENDING_DOCS)]
        public UltraCheckEditor CdDfDeny;
        #endregion
    }
}

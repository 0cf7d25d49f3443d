/*
 * Lays out a group box whose caption serves as the control's title, holding a single check box,
 * CbDelete, as a public field tagged with CtrlUsing for SettingsType.Posting. The constructor
 * builds the layout and then subscribes to the inherited MethodSetChBsCall event, so a request
 * raised by the base class can set or clear every check box in the group box at once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface.Adm;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using EvreTix.Adm.UserAcc.Library.Classes;
using Infragistics.Win.UltraWinTabControl;

namespace EvreTix.Posting
{
    /// <summary>
    /// Элемент управление доступом
    /// </summary>
    public class UCAccessGovPosting : CommonClass
    {
        #region Конструктор

        /// <summary>
        /// Конструктор
        /// </summary>
        public UCAccessGovPosting()
        {
            // InitializeComponent has to run first because it creates ctrlTitle, which both the
            // handler and TitleText use.
            InitializeComponent();

            //Обработчик общего метода
            MethodSetChBsCall += new MethodSetCBsCall(UCAccessGovPosting_MethodSetCBsCall);
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Свойство для задания загаловка элемента
        /// </summary>
        public override string TitleText
        {
            get
            {
                // TitleText reads and writes the group box caption, so setting it replaces the
                // designer default text.
                return ctrlTitle.Text;
            }
            set
            {
                ctrlTitle.Text = value;
            }
        }

        #endregion // Свойства

        #region ОБРАБОТЧИКИ 

        /// <summary>
        /// Отметка всех флажков в элементе
        /// </summary>
        private void UCAccessGovPosting_MethodSetCBsCall(bool check)
        {
            // Only the direct children of the group box are visited, so a check box placed inside
            // another container within it would not be changed.
            foreach (Control c in ctrlTitle.Controls)
            {
                // The "as" cast yields null for children that are not check boxes, and those are
                // skipped.
                Infragistics.Win.UltraWinEditors.UltraCheckEditor chb = c as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                if (chb != null)
                {
                    chb.Checked = check;
                }
            }
        }

        #endregion // ОБРАБОТЧИКИ

        #region Автоматически генерируемый код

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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbDelete);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(469, 215);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbDelete
            // 
            this.CbDelete.Location = new System.Drawing.Point(10, 23);
            this.CbDelete.Name = "CbDelete";
            this.CbDelete.Size = new System.Drawing.Size(120, 20);
            this.CbDelete.TabIndex = 7;
            this.CbDelete.Text = "Видалення";
            // 
            // UCAccessGovPosting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAccessGovPosting";
            this.Size = new System.Drawing.Size(469, 215);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Переменные

        /// <summary>
        /// Stays null unless the designer code assigns a container, so Dispose disposes nothing
        /// extra in that case.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;

        // БЛОК ДОПУСКОВ

        [CtrlUsing(SettingsType.Posting)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDelete;

        #endregion
    }
}

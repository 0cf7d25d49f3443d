using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;

namespace EvreTix.Spr.Persons
{
    public class UCAccessPersonSpr : CommonClass
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region CtlDeclar - объявления контролов

        #region Infragistics.Win.Misc.UltraGroupBox ctrlTitle - Заголовок элемента управления:

        /// <summary>
        /// Заголовок элемента управления:
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;

        #endregion // Infragistics.Win.Misc.UltraGroupBox ctrlTitle - Заголовок элемента управления:

        #region Infragistics.Win.UltraWinEditors.UltraCheckEditor CbExport - 

        [CtrlUsing(SettingsType.Export)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbExport;

        #endregion // Infragistics.Win.UltraWinEditors.UltraCheckEditor CbExport - 

        #region Infragistics.Win.UltraWinEditors.UltraCheckEditor CbPrint - 

        [CtrlUsing(SettingsType.Print)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbPrint;

        #endregion // Infragistics.Win.UltraWinEditors.UltraCheckEditor CbPrint - 

        #region Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEdit - 

        [CtrlUsing(SettingsType.EditData)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEdit;

        #endregion // Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEdit - 

        #region Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDelete - Видалення

        /// <summary>
        /// Видалення
        /// </summary>
        [CtrlUsing(SettingsType.DeleteData)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDelete;

        #endregion // Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDelete - Видалення

        #endregion // #region CtlDeclar - объявления контролов

        /// <summary>
        /// Конструктор
        /// </summary>
        public UCAccessPersonSpr()
        {
            InitializeComponent();
            this.MethodSetChBsCall += new MethodSetCBsCall(UCAccessPersonSpr_MethodSetCBsCall);
        }

        /// <summary>
        /// Заголовок 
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

        /// <summary>
        /// Выбирает всех детей
        /// </summary>
        /// <param name="check">Отметить или нет</param>
        private void UCAccessPersonSpr_MethodSetCBsCall(bool check)
        {
            foreach (object obj in this.ctrlTitle.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor check1 = obj as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                if (check1 != null)
                {
                    check1.Checked = check;
                }
            }
        }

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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbPrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbExport);
            this.ctrlTitle.Controls.Add(this.CbPrint);
            this.ctrlTitle.Controls.Add(this.CbEdit);
            this.ctrlTitle.Controls.Add(this.CbDelete);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(469, 343);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbExport
            // 
            this.CbExport.AutoSize = true;
            this.CbExport.Location = new System.Drawing.Point(10, 101);
            this.CbExport.Name = "CbExport";
            this.CbExport.Size = new System.Drawing.Size(107, 17);
            this.CbExport.TabIndex = 12;
            this.CbExport.Text = "Експорт на диск";
            // 
            // CbPrint
            // 
            this.CbPrint.AutoSize = true;
            this.CbPrint.Location = new System.Drawing.Point(10, 75);
            this.CbPrint.Name = "CbPrint";
            this.CbPrint.Size = new System.Drawing.Size(48, 17);
            this.CbPrint.TabIndex = 11;
            this.CbPrint.Text = "Друк";
            // 
            // CbEdit
            // 
            this.CbEdit.AutoSize = true;
            this.CbEdit.Location = new System.Drawing.Point(10, 23);
            this.CbEdit.Name = "CbEdit";
            this.CbEdit.Size = new System.Drawing.Size(257, 17);
            this.CbEdit.TabIndex = 10;
            this.CbEdit.Text = "Створення (створення, редагування, імпорт)";
            // 
            // CbDelete
            // 
            this.CbDelete.AutoSize = true;
            this.CbDelete.Location = new System.Drawing.Point(10, 49);
            this.CbDelete.Name = "CbDelete";
            this.CbDelete.Size = new System.Drawing.Size(79, 17);
            this.CbDelete.TabIndex = 9;
            this.CbDelete.Text = "Видалення";
            // 
            // UCAccessPersonSpr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAccessPersonSpr";
            this.Size = new System.Drawing.Size(469, 343);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion // Код, автоматически созданный конструктором компонентов
    }
}

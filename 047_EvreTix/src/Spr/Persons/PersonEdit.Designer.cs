using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace EvreTix.Spr.Persons
{
    partial class PersonEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSeial;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTaxInsp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtINN;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheSPD;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheSPFU;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheWorkBook;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheWOFree;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheNotUsed;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDocWhoGive;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDocNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDocSeries;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDoc;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceSex;
        private System.Windows.Forms.BindingSource dtbindingSource;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private System.Windows.Forms.BindingSource expBS;
        #region filling
        private System.Windows.Forms.Panel PersonEdit_Fill_Panel;
        private System.Windows.Forms.Panel PersonEdit_Fill_Panel_Fill_Panel;
        #endregion
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager uToolBar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Bottom;
        private ZvitClientInterface.InputGrid ugExp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchUseMobilePhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtEmail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDepartment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtMName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbUKR;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteEnd;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteAdd;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteWhenGive;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteBirthdate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucUseEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtMobTel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox uPictureBoxSign;
        private UltraLabel lblNoSignImage;
        private UltraGroupBox ultraGroupBox5;
        private UltraCheckEditor ucheNRC;
        private UltraNumericEditor uteTn;
        private UltraLabel ultraLabel21;
        private DevExpress.XtraEditors.SimpleButton ubDelPic;
        private DevExpress.XtraEditors.SimpleButton ubtnRefreshINDANI;
        private DevExpress.XtraEditors.SimpleButton ubtnOk;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private DevExpress.XtraEditors.SimpleButton ubntAddPerson;
        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            ImagesDispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            ucheNRC = new UltraCheckEditor();
            utxtMobTel = new UltraTextEditor();
            ucUseEmail = new UltraCheckEditor();
            udteBirthdate = new UltraDateTimeEditor();
            ucbUKR = new UltraCheckEditor();
            utxtMName = new UltraTextEditor();
            utxtFName = new UltraTextEditor();
            ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            uchUseMobilePhone = new UltraCheckEditor();
            utxtEmail = new UltraTextEditor();
            ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            uceSex = new UltraComboEditor();
            ucheSPD = new UltraCheckEditor();
            utxtAddress = new UltraTextEditor();
            ucheWOFree = new UltraCheckEditor();
            ucheWorkBook = new UltraCheckEditor();
            utxtPhone = new UltraTextEditor();
            ucheSPFU = new UltraCheckEditor();
            ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            udteEnd = new UltraDateTimeEditor();
            udteAdd = new UltraDateTimeEditor();
            ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            utxtTaxInsp = new UltraTextEditor();
            utxtLName = new UltraTextEditor();
            utxtINN = new UltraTextEditor();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            udteWhenGive = new UltraDateTimeEditor();
            utxtDocWhoGive = new UltraTextEditor();
            utxtDocNum = new UltraTextEditor();
            utxtDocSeries = new UltraTextEditor();
            utxtDoc = new UltraTextEditor();
            ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelSeial = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            ucheNotUsed = new UltraCheckEditor();
            dtbindingSource = new System.Windows.Forms.BindingSource(this.components);
            ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            panel1 = new System.Windows.Forms.Panel();
            ugExp = new ZvitClientInterface.InputGrid();
            expBS = new System.Windows.Forms.BindingSource(this.components);
            _panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            uToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            _panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            PersonEdit_Fill_Panel = new System.Windows.Forms.Panel();
            PersonEdit_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
            ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ubntAddPerson = new DevExpress.XtraEditors.SimpleButton();
            ubtnRefreshINDANI = new DevExpress.XtraEditors.SimpleButton();
            ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            uteTn = new UltraNumericEditor();
            ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            utxtDepartment = new UltraTextEditor();
            ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            ubDelPic = new DevExpress.XtraEditors.SimpleButton();
            lblNoSignImage = new UltraLabel();
            uPictureBoxSign = new UltraPictureBox();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox1)).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ucheNRC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtMobTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ucUseEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udteBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ucbUKR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtMName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtFName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uchUseMobilePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uceSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ucheSPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ucheWOFree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ucheWorkBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ucheSPFU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox3)).BeginInit();
            ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(udteEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udteAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtTaxInsp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtLName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox2)).BeginInit();
            ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(udteWhenGive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDocWhoGive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDocSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ucheNotUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox4)).BeginInit();
            ultraGroupBox4.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ugExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(expBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uToolBar)).BeginInit();
            PersonEdit_Fill_Panel.SuspendLayout();
            PersonEdit_Fill_Panel_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(uteTn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox5)).BeginInit();
            ultraGroupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            ultraGroupBox1.Controls.Add(ucheNRC);
            ultraGroupBox1.Controls.Add(utxtMobTel);
            ultraGroupBox1.Controls.Add(ucUseEmail);
            ultraGroupBox1.Controls.Add(udteBirthdate);
            ultraGroupBox1.Controls.Add(ucbUKR);
            ultraGroupBox1.Controls.Add(utxtMName);
            ultraGroupBox1.Controls.Add(utxtFName);
            ultraGroupBox1.Controls.Add(ultraLabel20);
            ultraGroupBox1.Controls.Add(ultraLabel19);
            ultraGroupBox1.Controls.Add(ultraLabel16);
            ultraGroupBox1.Controls.Add(uchUseMobilePhone);
            ultraGroupBox1.Controls.Add(utxtEmail);
            ultraGroupBox1.Controls.Add(ultraLabel15);
            ultraGroupBox1.Controls.Add(uceSex);
            ultraGroupBox1.Controls.Add(ucheSPD);
            ultraGroupBox1.Controls.Add(utxtAddress);
            ultraGroupBox1.Controls.Add(ucheWOFree);
            ultraGroupBox1.Controls.Add(ucheWorkBook);
            ultraGroupBox1.Controls.Add(utxtPhone);
            ultraGroupBox1.Controls.Add(ucheSPFU);
            ultraGroupBox1.Controls.Add(ultraGroupBox3);
            ultraGroupBox1.Controls.Add(utxtTaxInsp);
            ultraGroupBox1.Controls.Add(utxtLName);
            ultraGroupBox1.Controls.Add(utxtINN);
            ultraGroupBox1.Controls.Add(ultraLabel7);
            ultraGroupBox1.Controls.Add(ultraLabel6);
            ultraGroupBox1.Controls.Add(ultraLabel5);
            ultraGroupBox1.Controls.Add(ultraLabel4);
            ultraGroupBox1.Controls.Add(ultraLabel3);
            ultraGroupBox1.Controls.Add(ultraLabel2);
            ultraGroupBox1.Controls.Add(ultraLabel1);
            ultraGroupBox1.Location = new System.Drawing.Point(12, 8);
            ultraGroupBox1.Margin = new System.Windows.Forms.Padding(8);
            ultraGroupBox1.Name = "ultraGroupBox1";
            ultraGroupBox1.Size = new System.Drawing.Size(335, 635);
            ultraGroupBox1.TabIndex = 0;
            ultraGroupBox1.Text = "Фізична особа";
            // 
            // ucheNRC
            // 
            ucheNRC.Location = new System.Drawing.Point(12, 604);
            ucheNRC.Name = "ucheNRC";
            ucheNRC.Size = new System.Drawing.Size(317, 20);
            ucheNRC.TabIndex = 25;
            ucheNRC.Text = "Ознака неповного робочого часу";
            // 
            // utxtMobTel
            // 
            utxtMobTel.Location = new System.Drawing.Point(147, 350);
            utxtMobTel.MaxLength = 20;
            utxtMobTel.Name = "utxtMobTel";
            utxtMobTel.Size = new System.Drawing.Size(176, 21);
            utxtMobTel.TabIndex = 24;
            utxtMobTel.ValueChanged += utxtMobTel_ValueChanged;
            // 
            // ucUseEmail
            // 
            ucUseEmail.Enabled = false;
            ucUseEmail.Location = new System.Drawing.Point(12, 376);
            ucUseEmail.Name = "ucUseEmail";
            ucUseEmail.Size = new System.Drawing.Size(311, 20);
            ucUseEmail.TabIndex = 22;
            ucUseEmail.Text = "Використовувати E-mail";
            // 
            // udteBirthdate
            // 
            udteBirthdate.FormatString = "dd.MM.yyyy";
            udteBirthdate.Location = new System.Drawing.Point(147, 192);
            udteBirthdate.MaskInput = "";
            udteBirthdate.Name = "udteBirthdate";
            udteBirthdate.ShowInkButton = Infragistics.Win.ShowInkButton.Auto;
            udteBirthdate.Size = new System.Drawing.Size(102, 21);
            udteBirthdate.TabIndex = 21;
            // 
            // ucbUKR
            // 
            ucbUKR.Location = new System.Drawing.Point(12, 31);
            ucbUKR.Name = "ucbUKR";
            ucbUKR.Size = new System.Drawing.Size(253, 20);
            ucbUKR.TabIndex = 0;
            ucbUKR.Text = "Громадянин України";
            // 
            // utxtMName
            // 
            utxtMName.Location = new System.Drawing.Point(147, 138);
            utxtMName.MaxLength = 100;
            utxtMName.Name = "utxtMName";
            utxtMName.Size = new System.Drawing.Size(176, 21);
            utxtMName.TabIndex = 4;
            // 
            // utxtFName
            // 
            utxtFName.Location = new System.Drawing.Point(147, 111);
            utxtFName.MaxLength = 100;
            utxtFName.Name = "utxtFName";
            utxtFName.Size = new System.Drawing.Size(176, 21);
            utxtFName.TabIndex = 3;
            // 
            // ultraLabel20
            // 
            ultraLabel20.AutoSize = true;
            ultraLabel20.Location = new System.Drawing.Point(12, 142);
            ultraLabel20.Name = "ultraLabel20";
            ultraLabel20.Size = new System.Drawing.Size(72, 14);
            ultraLabel20.TabIndex = 16;
            ultraLabel20.Text = "По батькові :";
            // 
            // ultraLabel19
            // 
            ultraLabel19.AutoSize = true;
            ultraLabel19.Location = new System.Drawing.Point(12, 115);
            ultraLabel19.Name = "ultraLabel19";
            ultraLabel19.Size = new System.Drawing.Size(30, 14);
            ultraLabel19.TabIndex = 15;
            ultraLabel19.Text = "Ім'я :";
            // 
            // ultraLabel16
            // 
            ultraLabel16.AutoSize = true;
            ultraLabel16.Location = new System.Drawing.Point(12, 357);
            ultraLabel16.Name = "ultraLabel16";
            ultraLabel16.Size = new System.Drawing.Size(85, 14);
            ultraLabel16.TabIndex = 14;
            ultraLabel16.Text = "Моб. телефон :";
            // 
            // uchUseMobilePhone
            // 
            uchUseMobilePhone.Enabled = false;
            uchUseMobilePhone.Location = new System.Drawing.Point(12, 402);
            uchUseMobilePhone.Name = "uchUseMobilePhone";
            uchUseMobilePhone.Size = new System.Drawing.Size(311, 20);
            uchUseMobilePhone.TabIndex = 12;
            uchUseMobilePhone.Text = "Використовувати моб. телефон";
            // 
            // utxtEmail
            // 
            utxtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            utxtEmail.Location = new System.Drawing.Point(147, 326);
            utxtEmail.MaxLength = 50;
            utxtEmail.Name = "utxtEmail";
            utxtEmail.Size = new System.Drawing.Size(176, 21);
            utxtEmail.TabIndex = 10;
            utxtEmail.ValueChanged += utxtEmail_ValueChanged;
            utxtEmail.TextChanged += utxtEmail_TextChanged;
            utxtEmail.KeyPress += utxtEmail_KeyPress;
            // 
            // ultraLabel15
            // 
            ultraLabel15.AutoSize = true;
            ultraLabel15.Location = new System.Drawing.Point(12, 330);
            ultraLabel15.Name = "ultraLabel15";
            ultraLabel15.Size = new System.Drawing.Size(43, 14);
            ultraLabel15.TabIndex = 11;
            ultraLabel15.Text = "E-mail :";
            // 
            // uceSex
            // 
            uceSex.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            uceSex.Location = new System.Drawing.Point(147, 165);
            uceSex.Name = "uceSex";
            uceSex.Size = new System.Drawing.Size(102, 21);
            uceSex.TabIndex = 5;
            // 
            // ucheSPD
            // 
            ucheSPD.Location = new System.Drawing.Point(12, 578);
            ucheSPD.Name = "ucheSPD";
            ucheSPD.Size = new System.Drawing.Size(317, 20);
            ucheSPD.TabIndex = 17;
            ucheSPD.Text = "Ознаки фізичної особи СПД";
            // 
            // utxtAddress
            // 
            utxtAddress.Location = new System.Drawing.Point(147, 273);
            utxtAddress.MaxLength = 100;
            utxtAddress.Multiline = true;
            utxtAddress.Name = "utxtAddress";
            utxtAddress.Size = new System.Drawing.Size(176, 47);
            utxtAddress.TabIndex = 9;
            // 
            // ucheWOFree
            // 
            ucheWOFree.Location = new System.Drawing.Point(12, 500);
            ucheWOFree.Name = "ucheWOFree";
            ucheWOFree.Size = new System.Drawing.Size(317, 20);
            ucheWOFree.TabIndex = 14;
            ucheWOFree.Text = "Без сплати внесків (наявність спецстажу)";
            // 
            // ucheWorkBook
            // 
            ucheWorkBook.Location = new System.Drawing.Point(12, 526);
            ucheWorkBook.Name = "ucheWorkBook";
            ucheWorkBook.Size = new System.Drawing.Size(317, 20);
            ucheWorkBook.TabIndex = 15;
            ucheWorkBook.Text = "Наявність трудової книжки";
            // 
            // utxtPhone
            // 
            utxtPhone.Location = new System.Drawing.Point(147, 246);
            utxtPhone.MaxLength = 15;
            utxtPhone.Name = "utxtPhone";
            utxtPhone.Size = new System.Drawing.Size(102, 21);
            utxtPhone.TabIndex = 8;
            // 
            // ucheSPFU
            // 
            ucheSPFU.Location = new System.Drawing.Point(12, 552);
            ucheSPFU.Name = "ucheSPFU";
            ucheSPFU.Size = new System.Drawing.Size(317, 20);
            ucheSPFU.TabIndex = 16;
            ucheSPFU.Text = "Звітувався до ПФУ по даній установі";
            // 
            // ultraGroupBox3
            // 
            ultraGroupBox3.Controls.Add(udteEnd);
            ultraGroupBox3.Controls.Add(udteAdd);
            ultraGroupBox3.Controls.Add(ultraLabel9);
            ultraGroupBox3.Controls.Add(ultraLabel8);
            ultraGroupBox3.Location = new System.Drawing.Point(0, 425);
            ultraGroupBox3.Name = "ultraGroupBox3";
            ultraGroupBox3.Size = new System.Drawing.Size(335, 68);
            ultraGroupBox3.TabIndex = 13;
            // 
            // udteEnd
            // 
            udteEnd.FormatString = "dd.MM.yyyy";
            udteEnd.Location = new System.Drawing.Point(147, 39);
            udteEnd.MaskInput = "";
            udteEnd.Name = "udteEnd";
            udteEnd.ShowInkButton = Infragistics.Win.ShowInkButton.Auto;
            udteEnd.Size = new System.Drawing.Size(100, 21);
            udteEnd.TabIndex = 20;
            // 
            // udteAdd
            // 
            udteAdd.FormatString = "dd.MM.yyyy";
            udteAdd.Location = new System.Drawing.Point(147, 12);
            udteAdd.MaskInput = "";
            udteAdd.Name = "udteAdd";
            udteAdd.ShowInkButton = Infragistics.Win.ShowInkButton.Auto;
            udteAdd.Size = new System.Drawing.Size(100, 21);
            udteAdd.TabIndex = 19;
            // 
            // ultraLabel9
            // 
            ultraLabel9.AutoSize = true;
            ultraLabel9.Location = new System.Drawing.Point(12, 42);
            ultraLabel9.Name = "ultraLabel9";
            ultraLabel9.Size = new System.Drawing.Size(64, 14);
            ultraLabel9.TabIndex = 2;
            ultraLabel9.Text = "Звільнено :";
            // 
            // ultraLabel8
            // 
            ultraLabel8.AutoSize = true;
            ultraLabel8.Location = new System.Drawing.Point(12, 14);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(61, 14);
            ultraLabel8.TabIndex = 1;
            ultraLabel8.Text = "Прийнято :";
            // 
            // utxtTaxInsp
            // 
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            utxtTaxInsp.ButtonsRight.Add(editorButton1);
            utxtTaxInsp.ButtonsRight.Add(editorButton2);
            utxtTaxInsp.Location = new System.Drawing.Point(147, 219);
            utxtTaxInsp.Name = "utxtTaxInsp";
            utxtTaxInsp.ReadOnly = true;
            utxtTaxInsp.Size = new System.Drawing.Size(176, 21);
            utxtTaxInsp.TabIndex = 7;
            utxtTaxInsp.EditorButtonClick += utxtTaxInsp_EditorButtonClick;
            // 
            // utxtLName
            // 
            utxtLName.Location = new System.Drawing.Point(147, 84);
            utxtLName.MaxLength = 100;
            utxtLName.Name = "utxtLName";
            utxtLName.Size = new System.Drawing.Size(176, 21);
            utxtLName.TabIndex = 2;
            // 
            // utxtINN
            // 
            utxtINN.Location = new System.Drawing.Point(147, 57);
            utxtINN.MaxLength = 10;
            utxtINN.Name = "utxtINN";
            utxtINN.Size = new System.Drawing.Size(102, 21);
            utxtINN.TabIndex = 1;
            // 
            // ultraLabel7
            // 
            ultraLabel7.AutoSize = true;
            ultraLabel7.Location = new System.Drawing.Point(12, 276);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new System.Drawing.Size(49, 14);
            ultraLabel7.TabIndex = 6;
            ultraLabel7.Text = "Адреса :";
            // 
            // ultraLabel6
            // 
            ultraLabel6.AutoSize = true;
            ultraLabel6.Location = new System.Drawing.Point(12, 250);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(58, 14);
            ultraLabel6.TabIndex = 5;
            ultraLabel6.Text = "Телефон :";
            // 
            // ultraLabel5
            // 
            ultraLabel5.AutoSize = true;
            ultraLabel5.Location = new System.Drawing.Point(12, 223);
            ultraLabel5.Name = "ultraLabel5";
            ultraLabel5.Size = new System.Drawing.Size(59, 14);
            ultraLabel5.TabIndex = 4;
            ultraLabel5.Text = "Інспекція :";
            // 
            // ultraLabel4
            // 
            ultraLabel4.AutoSize = true;
            ultraLabel4.Location = new System.Drawing.Point(12, 196);
            ultraLabel4.Name = "ultraLabel4";
            ultraLabel4.Size = new System.Drawing.Size(105, 14);
            ultraLabel4.TabIndex = 3;
            ultraLabel4.Text = "Дата народження :";
            // 
            // ultraLabel3
            // 
            ultraLabel3.AutoSize = true;
            ultraLabel3.Location = new System.Drawing.Point(12, 169);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(41, 14);
            ultraLabel3.TabIndex = 2;
            ultraLabel3.Text = "Стать :";
            // 
            // ultraLabel2
            // 
            ultraLabel2.AutoSize = true;
            ultraLabel2.Location = new System.Drawing.Point(12, 88);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(61, 14);
            ultraLabel2.TabIndex = 1;
            ultraLabel2.Text = "Прізвище :";
            // 
            // ultraLabel1
            // 
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new System.Drawing.Point(12, 61);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(77, 14);
            ultraLabel1.TabIndex = 0;
            ultraLabel1.Text = "Ідент. номер :";
            // 
            // ultraGroupBox2
            // 
            ultraGroupBox2.Controls.Add(udteWhenGive);
            ultraGroupBox2.Controls.Add(utxtDocWhoGive);
            ultraGroupBox2.Controls.Add(utxtDocNum);
            ultraGroupBox2.Controls.Add(utxtDocSeries);
            ultraGroupBox2.Controls.Add(utxtDoc);
            ultraGroupBox2.Controls.Add(ultraLabel14);
            ultraGroupBox2.Controls.Add(ultraLabel13);
            ultraGroupBox2.Controls.Add(ultraLabel12);
            ultraGroupBox2.Controls.Add(ultraLabelSeial);
            ultraGroupBox2.Controls.Add(ultraLabel10);
            ultraGroupBox2.Location = new System.Drawing.Point(361, 8);
            ultraGroupBox2.Name = "ultraGroupBox2";
            ultraGroupBox2.Size = new System.Drawing.Size(411, 165);
            ultraGroupBox2.TabIndex = 1;
            ultraGroupBox2.Text = "Посвідчення особи";
            // 
            // udteWhenGive
            // 
            udteWhenGive.FormatString = "dd.MM.yyyy";
            udteWhenGive.Location = new System.Drawing.Point(114, 138);
            udteWhenGive.MaskInput = "";
            udteWhenGive.Name = "udteWhenGive";
            udteWhenGive.ShowInkButton = Infragistics.Win.ShowInkButton.Auto;
            udteWhenGive.Size = new System.Drawing.Size(100, 21);
            udteWhenGive.TabIndex = 21;
            // 
            // utxtDocWhoGive
            // 
            utxtDocWhoGive.Location = new System.Drawing.Point(114, 111);
            utxtDocWhoGive.MaxLength = 200;
            utxtDocWhoGive.Name = "utxtDocWhoGive";
            utxtDocWhoGive.Size = new System.Drawing.Size(291, 21);
            utxtDocWhoGive.TabIndex = 3;
            // 
            // utxtDocNum
            // 
            utxtDocNum.Location = new System.Drawing.Point(114, 84);
            utxtDocNum.MaxLength = 10;
            utxtDocNum.Name = "utxtDocNum";
            utxtDocNum.Size = new System.Drawing.Size(291, 21);
            utxtDocNum.TabIndex = 2;
            // 
            // utxtDocSeries
            // 
            utxtDocSeries.Location = new System.Drawing.Point(114, 57);
            utxtDocSeries.MaxLength = 10;
            utxtDocSeries.Name = "utxtDocSeries";
            utxtDocSeries.Size = new System.Drawing.Size(291, 21);
            utxtDocSeries.TabIndex = 1;
            // 
            // utxtDoc
            // 
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = " X ";
            utxtDoc.ButtonsRight.Add(editorButton3);
            utxtDoc.ButtonsRight.Add(editorButton4);
            utxtDoc.Location = new System.Drawing.Point(114, 30);
            utxtDoc.Name = "utxtDoc";
            utxtDoc.ReadOnly = true;
            utxtDoc.Size = new System.Drawing.Size(291, 21);
            utxtDoc.TabIndex = 0;
            utxtDoc.ValueChanged += utxtDoc_ValueChanged;
            utxtDoc.EditorButtonClick += utxtDoc_EditorButtonClick;
            // 
            // ultraLabel14
            // 
            ultraLabel14.AutoSize = true;
            ultraLabel14.Location = new System.Drawing.Point(16, 142);
            ultraLabel14.Name = "ultraLabel14";
            ultraLabel14.Size = new System.Drawing.Size(78, 14);
            ultraLabel14.TabIndex = 5;
            ultraLabel14.Text = "Коли видане :";
            // 
            // ultraLabel13
            // 
            ultraLabel13.AutoSize = true;
            ultraLabel13.Location = new System.Drawing.Point(16, 115);
            ultraLabel13.Name = "ultraLabel13";
            ultraLabel13.Size = new System.Drawing.Size(73, 14);
            ultraLabel13.TabIndex = 4;
            ultraLabel13.Text = "Ким видане :";
            // 
            // ultraLabel12
            // 
            ultraLabel12.AutoSize = true;
            ultraLabel12.Location = new System.Drawing.Point(16, 88);
            ultraLabel12.Name = "ultraLabel12";
            ultraLabel12.Size = new System.Drawing.Size(45, 14);
            ultraLabel12.TabIndex = 3;
            ultraLabel12.Text = "Номер :";
            // 
            // ultraLabelSeial
            // 
            ultraLabelSeial.Location = new System.Drawing.Point(16, 61);
            ultraLabelSeial.Name = "ultraLabelSeial";
            ultraLabelSeial.Size = new System.Drawing.Size(90, 14);
            ultraLabelSeial.TabIndex = 2;
            ultraLabelSeial.Text = "Серія :";
            // 
            // ultraLabel10
            // 
            ultraLabel10.AutoSize = true;
            ultraLabel10.Location = new System.Drawing.Point(16, 34);
            ultraLabel10.Name = "ultraLabel10";
            ultraLabel10.Size = new System.Drawing.Size(63, 14);
            ultraLabel10.TabIndex = 1;
            ultraLabel10.Text = "Документ :";
            // 
            // ucheNotUsed
            // 
            ucheNotUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            ucheNotUsed.Location = new System.Drawing.Point(12, 646);
            ucheNotUsed.Name = "ucheNotUsed";
            ucheNotUsed.Size = new System.Drawing.Size(183, 20);
            ucheNotUsed.TabIndex = 5;
            ucheNotUsed.Text = "Не використовується";
            // 
            // dtbindingSource
            // 
            dtbindingSource.BindingComplete += dtbindingSource_BindingComplete;
            // 
            // ultraGroupBox4
            // 
            ultraGroupBox4.Controls.Add(panel1);
            ultraGroupBox4.Location = new System.Drawing.Point(361, 178);
            ultraGroupBox4.Name = "ultraGroupBox4";
            ultraGroupBox4.Size = new System.Drawing.Size(411, 168);
            ultraGroupBox4.TabIndex = 2;
            ultraGroupBox4.Text = "Спецстаж";
            // 
            // panel1
            // 
            panel1.Controls.Add(ugExp);
            panel1.Controls.Add(_panel1_Toolbars_Dock_Area_Left);
            panel1.Controls.Add(_panel1_Toolbars_Dock_Area_Right);
            panel1.Controls.Add(_panel1_Toolbars_Dock_Area_Bottom);
            panel1.Controls.Add(_panel1_Toolbars_Dock_Area_Top);
            panel1.Location = new System.Drawing.Point(2, 29);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(405, 132);
            panel1.TabIndex = 0;
            // 
            // ugExp
            // 
            ugExp.DataSource = expBS;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ugExp.DisplayLayout.Appearance = appearance1;
            ugExp.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ugExp.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugExp.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ugExp.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            ugExp.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            ugExp.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            ugExp.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugExp.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            ugExp.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            ugExp.DisplayLayout.MaxColScrollRegions = 1;
            ugExp.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            ugExp.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            ugExp.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            ugExp.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            ugExp.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ugExp.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ugExp.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ugExp.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            ugExp.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ugExp.DisplayLayout.Override.CellAppearance = appearance8;
            ugExp.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ugExp.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            ugExp.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            ugExp.DisplayLayout.Override.HeaderAppearance = appearance10;
            ugExp.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ugExp.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            ugExp.DisplayLayout.Override.RowAppearance = appearance11;
            ugExp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            ugExp.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            ugExp.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            ugExp.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugExp.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugExp.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            ugExp.Dock = System.Windows.Forms.DockStyle.Fill;
            ugExp.Location = new System.Drawing.Point(0, 35);
            ugExp.Name = "ugExp";
            ugExp.Size = new System.Drawing.Size(405, 97);
            ugExp.TabIndex = 0;
            ugExp.Text = "inputGrid1";
            ugExp.ClickCellButton += ugExp_ClickCellButton;
            ugExp.BeforeRowDeactivate += ugExp_BeforeRowDeactivate;
            ugExp.CellDataError += ugExp_CellDataError;
            // 
            // expBS
            // 
            expBS.ListChanged += expBS_ListChanged;
            // 
            // _panel1_Toolbars_Dock_Area_Left
            // 
            _panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            _panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            _panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            _panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            _panel1_Toolbars_Dock_Area_Left.Name = "_panel1_Toolbars_Dock_Area_Left";
            _panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 97);
            _panel1_Toolbars_Dock_Area_Left.ToolbarsManager = uToolBar;
            // 
            // uToolBar
            // 
            uToolBar.DesignerFlags = 1;
            uToolBar.DockWithinContainer = panel1;
            uToolBar.ImageSizeSmall = new System.Drawing.Size(24, 24);
            uToolBar.LockToolbars = true;
            uToolBar.SettingsKey = "PersonEdit.uToolBar";
            uToolBar.ShowFullMenusDelay = 500;
            uToolBar.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool1, buttonTool2 });
            ultraToolbar1.Text = "UltraToolbar1";
            uToolBar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { ultraToolbar1 });
            buttonTool3.SharedPropsInternal.Caption = "Додати";
            buttonTool4.SharedPropsInternal.Caption = "Видалити";
            uToolBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool3, buttonTool4 });
            uToolBar.BeforeToolbarListDropdown += ultraToolbarsManager1_BeforeToolbarListDropdown;
            uToolBar.ToolClick += uToolBar_ToolClick;
            // 
            // _panel1_Toolbars_Dock_Area_Right
            // 
            _panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            _panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            _panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(405, 35);
            _panel1_Toolbars_Dock_Area_Right.Name = "_panel1_Toolbars_Dock_Area_Right";
            _panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 97);
            _panel1_Toolbars_Dock_Area_Right.ToolbarsManager = uToolBar;
            // 
            // _panel1_Toolbars_Dock_Area_Bottom
            // 
            _panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            _panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            _panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            _panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 132);
            _panel1_Toolbars_Dock_Area_Bottom.Name = "_panel1_Toolbars_Dock_Area_Bottom";
            _panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(405, 0);
            _panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = uToolBar;
            // 
            // _panel1_Toolbars_Dock_Area_Top
            // 
            _panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            _panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            _panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            _panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            _panel1_Toolbars_Dock_Area_Top.Name = "_panel1_Toolbars_Dock_Area_Top";
            _panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(405, 35);
            _panel1_Toolbars_Dock_Area_Top.ToolbarsManager = uToolBar;
            // 
            // PersonEdit_Fill_Panel
            // 
            PersonEdit_Fill_Panel.Controls.Add(PersonEdit_Fill_Panel_Fill_Panel);
            PersonEdit_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            PersonEdit_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            PersonEdit_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            PersonEdit_Fill_Panel.Name = "PersonEdit_Fill_Panel";
            PersonEdit_Fill_Panel.Size = new System.Drawing.Size(784, 676);
            PersonEdit_Fill_Panel.TabIndex = 0;
            // 
            // PersonEdit_Fill_Panel_Fill_Panel
            // 
            PersonEdit_Fill_Panel_Fill_Panel.AutoScroll = true;
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ubtnCancel);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ubntAddPerson);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ubtnRefreshINDANI);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ubtnOk);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(uteTn);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ultraLabel21);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(utxtDepartment);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ultraLabel18);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ultraGroupBox4);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ucheNotUsed);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ultraGroupBox2);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ultraGroupBox1);
            PersonEdit_Fill_Panel_Fill_Panel.Controls.Add(ultraGroupBox5);
            PersonEdit_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            PersonEdit_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            PersonEdit_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            PersonEdit_Fill_Panel_Fill_Panel.Name = "PersonEdit_Fill_Panel_Fill_Panel";
            PersonEdit_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(784, 676);
            PersonEdit_Fill_Panel_Fill_Panel.TabIndex = 0;
            // 
            // ubtnCancel
            // 
            ubtnCancel.AllowFocus = false;
            ubtnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            ubtnCancel.Appearance.Options.UseFont = true;
            ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ubtnCancel.Location = new System.Drawing.Point(697, 644);
            ubtnCancel.Name = "ubtnCancel";
            ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubtnCancel.Size = new System.Drawing.Size(75, 23);
            ubtnCancel.TabIndex = 9;
            ubtnCancel.Text = "Скасувати";
            // 
            // ubntAddPerson
            // 
            ubntAddPerson.AllowFocus = false;
            ubntAddPerson.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            ubntAddPerson.Appearance.Options.UseFont = true;
            ubntAddPerson.Location = new System.Drawing.Point(377, 644);
            ubntAddPerson.Name = "ubntAddPerson";
            ubntAddPerson.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubntAddPerson.Size = new System.Drawing.Size(109, 23);
            ubntAddPerson.TabIndex = 6;
            ubntAddPerson.Text = "Додати новий";
            ubntAddPerson.Click += ubntAddPerson_Click;
            // 
            // ubtnRefreshINDANI
            // 
            ubtnRefreshINDANI.AllowFocus = false;
            ubtnRefreshINDANI.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            ubtnRefreshINDANI.Appearance.Options.UseFont = true;
            ubtnRefreshINDANI.AutoWidthInLayoutControl = true;
            ubtnRefreshINDANI.Location = new System.Drawing.Point(492, 644);
            ubtnRefreshINDANI.Name = "ubtnRefreshINDANI";
            ubtnRefreshINDANI.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubtnRefreshINDANI.Size = new System.Drawing.Size(118, 23);
            ubtnRefreshINDANI.TabIndex = 7;
            ubtnRefreshINDANI.Text = "Оновити";
            ubtnRefreshINDANI.Click += ubtnRefreshINDANI_Click;
            // 
            // ubtnOk
            // 
            ubtnOk.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            ubtnOk.Appearance.Options.UseFont = true;
            ubtnOk.AutoWidthInLayoutControl = true;
            ubtnOk.Location = new System.Drawing.Point(616, 644);
            ubtnOk.Name = "ubtnOk";
            ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubtnOk.Size = new System.Drawing.Size(75, 23);
            ubtnOk.TabIndex = 8;
            ubtnOk.Text = "ОК";
            ubtnOk.Click += ubtnOk_Click;
            // 
            // uteTn
            // 
            uteTn.Location = new System.Drawing.Point(498, 608);
            uteTn.MinValue = 0;
            uteTn.Name = "uteTn";
            uteTn.PromptChar = ' ';
            uteTn.Size = new System.Drawing.Size(102, 21);
            uteTn.TabIndex = 23;
            // 
            // ultraLabel21
            // 
            ultraLabel21.AutoSize = true;
            ultraLabel21.Location = new System.Drawing.Point(363, 612);
            ultraLabel21.Name = "ultraLabel21";
            ultraLabel21.Size = new System.Drawing.Size(104, 14);
            ultraLabel21.TabIndex = 22;
            ultraLabel21.Text = "Табельний номер :";
            // 
            // utxtDepartment
            // 
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton6.Key = "del";
            editorButton6.Text = " X ";
            utxtDepartment.ButtonsRight.Add(editorButton5);
            utxtDepartment.ButtonsRight.Add(editorButton6);
            utxtDepartment.Location = new System.Drawing.Point(361, 528);
            utxtDepartment.Name = "utxtDepartment";
            utxtDepartment.ReadOnly = true;
            utxtDepartment.Size = new System.Drawing.Size(411, 21);
            utxtDepartment.TabIndex = 3;
            utxtDepartment.EditorButtonClick += utxtDepartment_EditorButtonClick;
            // 
            // ultraLabel18
            // 
            ultraLabel18.AutoSize = true;
            ultraLabel18.Location = new System.Drawing.Point(361, 508);
            ultraLabel18.Name = "ultraLabel18";
            ultraLabel18.Size = new System.Drawing.Size(62, 14);
            ultraLabel18.TabIndex = 16;
            ultraLabel18.Text = "Підрозділ :";
            // 
            // ultraGroupBox5
            // 
            ultraGroupBox5.Controls.Add(ubDelPic);
            ultraGroupBox5.Controls.Add(lblNoSignImage);
            ultraGroupBox5.Controls.Add(uPictureBoxSign);
            ultraGroupBox5.Location = new System.Drawing.Point(361, 352);
            ultraGroupBox5.Name = "ultraGroupBox5";
            ultraGroupBox5.Size = new System.Drawing.Size(411, 150);
            ultraGroupBox5.TabIndex = 21;
            ultraGroupBox5.Text = "Зображення підпису";
            // 
            // ubDelPic
            // 
            ubDelPic.AllowFocus = false;
            ubDelPic.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            ubDelPic.Appearance.Options.UseFont = true;
            ubDelPic.AutoWidthInLayoutControl = true;
            ubDelPic.Location = new System.Drawing.Point(186, 117);
            ubDelPic.Name = "ubDelPic";
            ubDelPic.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubDelPic.Size = new System.Drawing.Size(92, 25);
            ubDelPic.TabIndex = 20;
            ubDelPic.Text = "Видалити";
            ubDelPic.Click += ubDelPic_Click;
            // 
            // lblNoSignImage
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.ImageBackgroundAlpha = Infragistics.Win.Alpha.Transparent;
            appearance16.TextHAlignAsString = "Center";
            lblNoSignImage.Appearance = appearance16;
            lblNoSignImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblNoSignImage.Location = new System.Drawing.Point(51, 72);
            lblNoSignImage.Name = "lblNoSignImage";
            lblNoSignImage.Size = new System.Drawing.Size(100, 23);
            lblNoSignImage.TabIndex = 19;
            lblNoSignImage.Text = "Відсутнє...";
            lblNoSignImage.Visible = false;
            lblNoSignImage.Click += lblNoSignImage_Click;
            // 
            // uPictureBoxSign
            // 
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            uPictureBoxSign.Appearance = appearance17;
            uPictureBoxSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            uPictureBoxSign.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            uPictureBoxSign.BorderShadowColor = System.Drawing.Color.Empty;
            uPictureBoxSign.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            uPictureBoxSign.Location = new System.Drawing.Point(18, 29);
            uPictureBoxSign.Name = "uPictureBoxSign";
            uPictureBoxSign.Size = new System.Drawing.Size(162, 113);
            uPictureBoxSign.TabIndex = 17;
            uPictureBoxSign.Click += uPictureBoxSign_Click;
            // 
            // PersonEdit
            // 
            AcceptButton = ubtnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(784, 676);
            Controls.Add(PersonEdit_Fill_Panel);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(800, 750);
            MinimizeBox = false;
            Name = "PersonEdit";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Фізична особа";
            FormClosing += PersonEdit_FormClosing;
            Load += PersonEdit_Load;
            Shown += PersonEdit_Shown;
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox1)).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ucheNRC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtMobTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ucUseEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udteBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ucbUKR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtMName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtFName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uchUseMobilePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uceSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ucheSPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ucheWOFree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ucheWorkBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ucheSPFU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox3)).EndInit();
            ultraGroupBox3.ResumeLayout(false);
            ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(udteEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udteAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtTaxInsp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtLName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtINN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox2)).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(udteWhenGive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDocWhoGive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDocSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ucheNotUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox4)).EndInit();
            ultraGroupBox4.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ugExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(expBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uToolBar)).EndInit();
            PersonEdit_Fill_Panel.ResumeLayout(false);
            PersonEdit_Fill_Panel_Fill_Panel.ResumeLayout(false);
            PersonEdit_Fill_Panel_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(uteTn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(utxtDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox5)).EndInit();
            ultraGroupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

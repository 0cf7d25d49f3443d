namespace EvreTix.Issuers
{
    partial class FormDKCPFRSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDKCPFRSettings));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucheROZM_OMP = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheObligFirm = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheFON = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheCert = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheIpotekOblig = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ugbQuartInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucheDerjTOV = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheHoldTOV = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchePeredanoTOV = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheAkcionTOV = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uosEmitent = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ugbQuart2014Settings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucheFST_OZN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_KONSFZ = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_CPINBR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ugbYear2014Settings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucheE_ATTYPE = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheROZM_PRIV = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheROZM_PUBL = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_KONSFZ_Year = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheFST_PZMSFZ = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheFST_OZN_Year = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_ROZPOR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_SANAC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_BORG = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_TSOBL = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_ISI = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_STRAH = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheE_FINUST = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucheROZM_OMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheObligFirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheFON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheIpotekOblig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbQuartInfo)).BeginInit();
            this.ugbQuartInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucheDerjTOV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheHoldTOV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchePeredanoTOV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheAkcionTOV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosEmitent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbQuart2014Settings)).BeginInit();
            this.ugbQuart2014Settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucheFST_OZN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_KONSFZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_CPINBR)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbYear2014Settings)).BeginInit();
            this.ugbYear2014Settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_ATTYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheROZM_PRIV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheROZM_PUBL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_KONSFZ_Year)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheFST_PZMSFZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheFST_OZN_Year)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_ROZPOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_SANAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_BORG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_TSOBL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_ISI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_STRAH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_FINUST)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ucheROZM_OMP);
            this.ultraGroupBox1.Controls.Add(this.ucheObligFirm);
            this.ultraGroupBox1.Controls.Add(this.ucheFON);
            this.ultraGroupBox1.Controls.Add(this.ucheCert);
            this.ultraGroupBox1.Controls.Add(this.ucheIpotekOblig);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 90);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(804, 55);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Емітент здійснив відкрите розміщення";
            // 
            // ucheROZM_OMP
            // 
            this.ucheROZM_OMP.Location = new System.Drawing.Point(590, 19);
            this.ucheROZM_OMP.Name = "ucheROZM_OMP";
            this.ucheROZM_OMP.Size = new System.Drawing.Size(160, 30);
            this.ucheROZM_OMP.TabIndex = 4;
            this.ucheROZM_OMP.Text = "Облігацій місцевих позик";
            this.ucheROZM_OMP.Visible = false;
            // 
            // ucheObligFirm
            // 
            this.ucheObligFirm.Location = new System.Drawing.Point(434, 19);
            this.ucheObligFirm.Name = "ucheObligFirm";
            this.ucheObligFirm.Size = new System.Drawing.Size(150, 30);
            this.ucheObligFirm.TabIndex = 3;
            this.ucheObligFirm.Text = "Облігацій підприємства";
            // 
            // ucheFON
            // 
            this.ucheFON.Location = new System.Drawing.Point(141, 19);
            this.ucheFON.Name = "ucheFON";
            this.ucheFON.Size = new System.Drawing.Size(131, 30);
            this.ucheFON.TabIndex = 0;
            this.ucheFON.Text = "Сертифікатів ФОН";
            // 
            // ucheCert
            // 
            this.ucheCert.Location = new System.Drawing.Point(278, 19);
            this.ucheCert.Name = "ucheCert";
            this.ucheCert.Size = new System.Drawing.Size(150, 30);
            this.ucheCert.TabIndex = 2;
            this.ucheCert.Text = "Іпотечних сертифікатів";
            // 
            // ucheIpotekOblig
            // 
            this.ucheIpotekOblig.Location = new System.Drawing.Point(6, 19);
            this.ucheIpotekOblig.Name = "ucheIpotekOblig";
            this.ucheIpotekOblig.Size = new System.Drawing.Size(129, 30);
            this.ucheIpotekOblig.TabIndex = 0;
            this.ucheIpotekOblig.Text = "Іпотечних облігацій";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(726, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Location = new System.Drawing.Point(645, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ugbQuartInfo
            // 
            this.ugbQuartInfo.Controls.Add(this.ucheDerjTOV);
            this.ugbQuartInfo.Controls.Add(this.ucheHoldTOV);
            this.ugbQuartInfo.Controls.Add(this.uchePeredanoTOV);
            this.ugbQuartInfo.Controls.Add(this.ucheAkcionTOV);
            this.ugbQuartInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ugbQuartInfo.Location = new System.Drawing.Point(0, 621);
            this.ugbQuartInfo.Name = "ugbQuartInfo";
            this.ugbQuartInfo.Size = new System.Drawing.Size(804, 169);
            this.ugbQuartInfo.TabIndex = 4;
            // 
            // ucheDerjTOV
            // 
            this.ucheDerjTOV.Location = new System.Drawing.Point(17, 52);
            this.ucheDerjTOV.Name = "ucheDerjTOV";
            this.ucheDerjTOV.Size = new System.Drawing.Size(775, 20);
            this.ucheDerjTOV.TabIndex = 1;
            this.ucheDerjTOV.Text = "Державне (національне) акціонерне  товариство";
            // 
            // ucheHoldTOV
            // 
            this.ucheHoldTOV.Location = new System.Drawing.Point(17, 78);
            this.ucheHoldTOV.Name = "ucheHoldTOV";
            this.ucheHoldTOV.Size = new System.Drawing.Size(688, 35);
            this.ucheHoldTOV.TabIndex = 2;
            this.ucheHoldTOV.Text = "Холдингова компанія, що має державну частку в обсязі 25 відсотків і більше акцій у статутному капіталі за станом на перше число звітного кварталу";
            // 
            // uchePeredanoTOV
            // 
            this.uchePeredanoTOV.Location = new System.Drawing.Point(16, 119);
            this.uchePeredanoTOV.Name = "uchePeredanoTOV";
            this.uchePeredanoTOV.Size = new System.Drawing.Size(764, 45);
            this.uchePeredanoTOV.TabIndex = 3;
            this.uchePeredanoTOV.Text = resources.GetString("uchePeredanoTOV.Text");
            // 
            // ucheAkcionTOV
            // 
            this.ucheAkcionTOV.Location = new System.Drawing.Point(17, 6);
            this.ucheAkcionTOV.Name = "ucheAkcionTOV";
            this.ucheAkcionTOV.Size = new System.Drawing.Size(688, 40);
            this.ucheAkcionTOV.TabIndex = 0;
            this.ucheAkcionTOV.Text = "Акціонерне товариство, що має державну частку в обсязі 25 відсотків і більше акцій у статутному капіталі за станом на перше число звітного кварталу";
            // 
            // uosEmitent
            // 
            appearance1.BorderColor = System.Drawing.Color.Gray;
            this.uosEmitent.Appearance = appearance1;
            this.uosEmitent.BorderStyle = (Infragistics.Win.UIElementBorderStyle)16;
            this.uosEmitent.CheckedIndex = 0;
            this.uosEmitent.Dock = System.Windows.Forms.DockStyle.Top;
            this.uosEmitent.ItemOrigin = new System.Drawing.Point(10, 10);
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Підприємство";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Банк";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Суб'єкт малого підприємництва";
            this.uosEmitent.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uosEmitent.ItemSpacingHorizontal = 10;
            this.uosEmitent.ItemSpacingVertical = 10;
            this.uosEmitent.Location = new System.Drawing.Point(0, 0);
            this.uosEmitent.Name = "uosEmitent";
            this.uosEmitent.Size = new System.Drawing.Size(804, 90);
            this.uosEmitent.TabIndex = 0;
            this.uosEmitent.Text = "Підприємство";
            // 
            // ugbQuart2014Settings
            // 
            this.ugbQuart2014Settings.Controls.Add(this.ucheFST_OZN);
            this.ugbQuart2014Settings.Controls.Add(this.ucheE_KONSFZ);
            this.ugbQuart2014Settings.Controls.Add(this.ucheE_CPINBR);
            this.ugbQuart2014Settings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ugbQuart2014Settings.Location = new System.Drawing.Point(0, 517);
            this.ugbQuart2014Settings.Name = "ugbQuart2014Settings";
            this.ugbQuart2014Settings.Size = new System.Drawing.Size(804, 104);
            this.ugbQuart2014Settings.TabIndex = 3;
            // 
            // ucheFST_OZN
            // 
            this.ucheFST_OZN.Location = new System.Drawing.Point(17, 58);
            this.ucheFST_OZN.Name = "ucheFST_OZN";
            this.ucheFST_OZN.Size = new System.Drawing.Size(686, 40);
            this.ucheFST_OZN.TabIndex = 3;
            this.ucheFST_OZN.Text = "Надається у складі квартальної інформації фінансова звітність емітента, яка складена за міжнародними стандартами фінансової звітності";
            // 
            // ucheE_KONSFZ
            // 
            this.ucheE_KONSFZ.Location = new System.Drawing.Point(16, 32);
            this.ucheE_KONSFZ.Name = "ucheE_KONSFZ";
            this.ucheE_KONSFZ.Size = new System.Drawing.Size(776, 20);
            this.ucheE_KONSFZ.TabIndex = 2;
            this.ucheE_KONSFZ.Text = "Емітент має дочірні підприємства і складає та подає консолідовану фінансову звітність";
            // 
            // ucheE_CPINBR
            // 
            this.ucheE_CPINBR.Location = new System.Drawing.Point(16, 6);
            this.ucheE_CPINBR.Name = "ucheE_CPINBR";
            this.ucheE_CPINBR.Size = new System.Drawing.Size(776, 20);
            this.ucheE_CPINBR.TabIndex = 1;
            this.ucheE_CPINBR.Text = "Цінні папери емітента перебувають у біржовому реєстрі фондової біржі ";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnOK);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 790);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(804, 45);
            this.ultraPanel1.TabIndex = 5;
            // 
            // ugbYear2014Settings
            // 
            this.ugbYear2014Settings.Controls.Add(this.ucheE_ATTYPE);
            this.ugbYear2014Settings.Controls.Add(this.ucheROZM_PRIV);
            this.ugbYear2014Settings.Controls.Add(this.ucheROZM_PUBL);
            this.ugbYear2014Settings.Controls.Add(this.ucheE_KONSFZ_Year);
            this.ugbYear2014Settings.Controls.Add(this.ucheFST_PZMSFZ);
            this.ugbYear2014Settings.Controls.Add(this.ucheFST_OZN_Year);
            this.ugbYear2014Settings.Controls.Add(this.ucheE_ROZPOR);
            this.ugbYear2014Settings.Controls.Add(this.ucheE_SANAC);
            this.ugbYear2014Settings.Controls.Add(this.ucheE_BORG);
            this.ugbYear2014Settings.Controls.Add(this.ucheE_TSOBL);
            this.ugbYear2014Settings.Controls.Add(this.ucheE_ISI);
            this.ugbYear2014Settings.Controls.Add(this.ucheE_STRAH);
            this.ugbYear2014Settings.Controls.Add(this.ucheE_FINUST);
            this.ugbYear2014Settings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ugbYear2014Settings.Location = new System.Drawing.Point(0, 145);
            this.ugbYear2014Settings.Name = "ugbYear2014Settings";
            this.ugbYear2014Settings.Size = new System.Drawing.Size(804, 372);
            this.ugbYear2014Settings.TabIndex = 2;
            // 
            // ucheE_ATTYPE
            // 
            this.ucheE_ATTYPE.Location = new System.Drawing.Point(17, 345);
            this.ucheE_ATTYPE.Name = "ucheE_ATTYPE";
            this.ucheE_ATTYPE.Size = new System.Drawing.Size(412, 20);
            this.ucheE_ATTYPE.TabIndex = 12;
            this.ucheE_ATTYPE.Text = "Приватне акціонерне товариство";
            // 
            // ucheROZM_PRIV
            // 
            this.ucheROZM_PRIV.Location = new System.Drawing.Point(17, 319);
            this.ucheROZM_PRIV.Name = "ucheROZM_PRIV";
            this.ucheROZM_PRIV.Size = new System.Drawing.Size(775, 20);
            this.ucheROZM_PRIV.TabIndex = 11;
            this.ucheROZM_PRIV.Text = "Емітент здійснив приватне (закрите) розміщення цінних паперів";
            // 
            // ucheROZM_PUBL
            // 
            this.ucheROZM_PUBL.Location = new System.Drawing.Point(17, 293);
            this.ucheROZM_PUBL.Name = "ucheROZM_PUBL";
            this.ucheROZM_PUBL.Size = new System.Drawing.Size(775, 20);
            this.ucheROZM_PUBL.TabIndex = 10;
            this.ucheROZM_PUBL.Text = "Емітент здійснив публічне (відкрите) розміщення цінних паперів";
            // 
            // ucheE_KONSFZ_Year
            // 
            this.ucheE_KONSFZ_Year.Location = new System.Drawing.Point(17, 267);
            this.ucheE_KONSFZ_Year.Name = "ucheE_KONSFZ_Year";
            this.ucheE_KONSFZ_Year.Size = new System.Drawing.Size(775, 20);
            this.ucheE_KONSFZ_Year.TabIndex = 9;
            this.ucheE_KONSFZ_Year.Text = "Емітент має дочірні підприємства і складає та подає консолідовану фінансову звітність";
            // 
            // ucheFST_PZMSFZ
            // 
            this.ucheFST_PZMSFZ.Location = new System.Drawing.Point(17, 241);
            this.ucheFST_PZMSFZ.Name = "ucheFST_PZMSFZ";
            this.ucheFST_PZMSFZ.Size = new System.Drawing.Size(623, 20);
            this.ucheFST_PZMSFZ.TabIndex = 8;
            this.ucheFST_PZMSFZ.Text = "Перше застосування Міжнародних стандартів фінансової звітності";
            // 
            // ucheFST_OZN_Year
            // 
            this.ucheFST_OZN_Year.Location = new System.Drawing.Point(17, 200);
            this.ucheFST_OZN_Year.Name = "ucheFST_OZN_Year";
            this.ucheFST_OZN_Year.Size = new System.Drawing.Size(507, 35);
            this.ucheFST_OZN_Year.TabIndex = 7;
            this.ucheFST_OZN_Year.Text = "Надається у складі річної інформації фінансова звітність емітента, яка складена за міжнародними стандартами фінансової звітності";
            // 
            // ucheE_ROZPOR
            // 
            this.ucheE_ROZPOR.Location = new System.Drawing.Point(17, 174);
            this.ucheE_ROZPOR.Name = "ucheE_ROZPOR";
            this.ucheE_ROZPOR.Size = new System.Drawing.Size(775, 20);
            this.ucheE_ROZPOR.TabIndex = 6;
            this.ucheE_ROZPOR.Text = "Щодо акціонерного товариства введено процедуру розпорядження майном і призначено розпорядника майна";
            // 
            // ucheE_SANAC
            // 
            this.ucheE_SANAC.Location = new System.Drawing.Point(17, 148);
            this.ucheE_SANAC.Name = "ucheE_SANAC";
            this.ucheE_SANAC.Size = new System.Drawing.Size(775, 20);
            this.ucheE_SANAC.TabIndex = 5;
            this.ucheE_SANAC.Text = "Щодо акціонерного товариства винесено судом ухвалу про санацію та призначено керуючого санацією";
            // 
            // ucheE_BORG
            // 
            this.ucheE_BORG.Location = new System.Drawing.Point(17, 122);
            this.ucheE_BORG.Name = "ucheE_BORG";
            this.ucheE_BORG.Size = new System.Drawing.Size(623, 20);
            this.ucheE_BORG.TabIndex = 4;
            this.ucheE_BORG.Text = "Розміщені боргові цінні папери з забезпеченням випуску";
            // 
            // ucheE_TSOBL
            // 
            this.ucheE_TSOBL.Location = new System.Drawing.Point(17, 81);
            this.ucheE_TSOBL.Name = "ucheE_TSOBL";
            this.ucheE_TSOBL.Size = new System.Drawing.Size(660, 35);
            this.ucheE_TSOBL.TabIndex = 3;
            this.ucheE_TSOBL.Text = "Випущені цільові облігації підприємства, виконання зобов'язань за якими здійснюється шляхом передачі об'єкта (частини об'єкта) житлового будівництва";
            // 
            // ucheE_ISI
            // 
            this.ucheE_ISI.Location = new System.Drawing.Point(17, 55);
            this.ucheE_ISI.Name = "ucheE_ISI";
            this.ucheE_ISI.Size = new System.Drawing.Size(593, 20);
            this.ucheE_ISI.TabIndex = 2;
            this.ucheE_ISI.Text = "Емітент здійснює діяльність інститутів спільного інвестування";
            // 
            // ucheE_STRAH
            // 
            this.ucheE_STRAH.Location = new System.Drawing.Point(17, 29);
            this.ucheE_STRAH.Name = "ucheE_STRAH";
            this.ucheE_STRAH.Size = new System.Drawing.Size(593, 20);
            this.ucheE_STRAH.TabIndex = 1;
            this.ucheE_STRAH.Text = "Емітент здійснює страхову діяльність";
            // 
            // ucheE_FINUST
            // 
            this.ucheE_FINUST.Location = new System.Drawing.Point(17, 3);
            this.ucheE_FINUST.Name = "ucheE_FINUST";
            this.ucheE_FINUST.Size = new System.Drawing.Size(245, 20);
            this.ucheE_FINUST.TabIndex = 0;
            this.ucheE_FINUST.Text = "Емітент є фінансовою установою";
            // 
            // FormDKCPFRSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(804, 835);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ugbYear2014Settings);
            this.Controls.Add(this.ugbQuart2014Settings);
            this.Controls.Add(this.uosEmitent);
            this.Controls.Add(this.ugbQuartInfo);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDKCPFRSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Налаштування";
            this.Load += new System.EventHandler(this.FormDKCPFRSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucheROZM_OMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheObligFirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheFON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheIpotekOblig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbQuartInfo)).EndInit();
            this.ugbQuartInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucheDerjTOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheHoldTOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchePeredanoTOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheAkcionTOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosEmitent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbQuart2014Settings)).EndInit();
            this.ugbQuart2014Settings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucheFST_OZN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_KONSFZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_CPINBR)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbYear2014Settings)).EndInit();
            this.ugbYear2014Settings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_ATTYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheROZM_PRIV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheROZM_PUBL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_KONSFZ_Year)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheFST_PZMSFZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheFST_OZN_Year)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_ROZPOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_SANAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_BORG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_TSOBL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_ISI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_STRAH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheE_FINUST)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheFON;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheCert;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheIpotekOblig;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Infragistics.Win.Misc.UltraGroupBox ugbQuartInfo;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosEmitent;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheDerjTOV;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheHoldTOV;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchePeredanoTOV;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheAkcionTOV;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheObligFirm;
        private Infragistics.Win.Misc.UltraGroupBox ugbQuart2014Settings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheFST_OZN;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_KONSFZ;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_CPINBR;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ugbYear2014Settings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_ATTYPE;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheROZM_PRIV;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheROZM_PUBL;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_KONSFZ_Year;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheFST_PZMSFZ;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheFST_OZN_Year;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_ROZPOR;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_SANAC;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_BORG;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_TSOBL;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_ISI;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_STRAH;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheE_FINUST;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheROZM_OMP;
    }
}

namespace EvreTix.Org.UserControls
{
    partial class UCFdmu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            this.eViznOrgDerjVladi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eGospTov = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eOznEdrpou = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.eStrateg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eStrategDocDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.eStrategDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eMonopolist = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.eMonopolistDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eMonopolistDocDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.eMalePidpr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eNeESubjectGosp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eStatusChodoPrivatiz = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ePorushennaZupBankr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.eBankrProc = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditor3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eNumSprava = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eDateSprava = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.eStadiaBankr = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditor9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor10 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor11 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor12 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraCheckEditor13 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraDateTimeEditor4 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraTextEditor7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditor14 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraDateTimeEditor5 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraTextEditor13 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor12 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.eViznOrgDerjVladi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eGospTov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eOznEdrpou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eStrateg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eStrategDocDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eStrategDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMonopolist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eMonopolistDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMonopolistDocDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMalePidpr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNeESubjectGosp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eStatusChodoPrivatiz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePorushennaZupBankr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDateSprava)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eStadiaBankr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).BeginInit();
            this.SuspendLayout();
            // 
            // eViznOrgDerjVladi
            // 
            this.eViznOrgDerjVladi.Location = new System.Drawing.Point(3, 3);
            this.eViznOrgDerjVladi.Name = "eViznOrgDerjVladi";
            this.eViznOrgDerjVladi.Size = new System.Drawing.Size(256, 20);
            this.eViznOrgDerjVladi.TabIndex = 0;
            this.eViznOrgDerjVladi.Text = "\"Визнано\" органом державної влади";
            // 
            // eGospTov
            // 
            this.eGospTov.Location = new System.Drawing.Point(3, 29);
            this.eGospTov.Name = "eGospTov";
            this.eGospTov.Size = new System.Drawing.Size(473, 20);
            this.eGospTov.TabIndex = 1;
            this.eGospTov.Text = "Госпорарське товариство / Балансоутримувач майна, що не увійшло до СФ влади";
            // 
            // eOznEdrpou
            // 
            this.eOznEdrpou.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem9.DataValue = "Л";
            valueListItem9.DisplayText = "Ліквідовано";
            valueListItem10.DataValue = "Н";
            valueListItem10.DisplayText = "Не значиться в ЄДРПОУ";
            valueListItem11.DataValue = "Р";
            valueListItem11.DisplayText = "В резерві ідентифікаційних кодів";
            valueListItem12.DataValue = "Д";
            valueListItem12.DisplayText = "Дублі серед знайдених";
            valueListItem13.DataValue = "Ч";
            valueListItem13.DisplayText = "Помилковій код";
            valueListItem14.DataValue = "У";
            valueListItem14.DisplayText = "Дублі серед незнайдених";
            valueListItem15.DataValue = "Б";
            valueListItem15.DisplayText = "Без статусу юридичної особи";
            this.eOznEdrpou.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
            this.eOznEdrpou.Location = new System.Drawing.Point(224, 55);
            this.eOznEdrpou.Name = "eOznEdrpou";
            this.eOznEdrpou.Size = new System.Drawing.Size(312, 21);
            this.eOznEdrpou.TabIndex = 2;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(3, 59);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "Ознака ЄДРПОУ:";
            // 
            // eStrateg
            // 
            this.eStrateg.Location = new System.Drawing.Point(3, 82);
            this.eStrateg.Name = "eStrateg";
            this.eStrateg.Size = new System.Drawing.Size(120, 20);
            this.eStrateg.TabIndex = 4;
            this.eStrateg.Text = "Стратег";
            // 
            // eStrategDocDate
            // 
            this.eStrategDocDate.Location = new System.Drawing.Point(221, 19);
            this.eStrategDocDate.Name = "eStrategDocDate";
            this.eStrategDocDate.Size = new System.Drawing.Size(312, 21);
            this.eStrategDocDate.TabIndex = 5;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(11, 23);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Дата документа:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.eStrategDocNum);
            this.ultraGroupBox1.Controls.Add(this.eStrategDocDate);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 108);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(545, 76);
            this.ultraGroupBox1.TabIndex = 7;
            this.ultraGroupBox1.Text = "Включення до переліку стратегів";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(11, 51);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(108, 23);
            this.ultraLabel3.TabIndex = 8;
            this.ultraLabel3.Text = "Номер документа:";
            // 
            // eStrategDocNum
            // 
            this.eStrategDocNum.Location = new System.Drawing.Point(221, 47);
            this.eStrategDocNum.Name = "eStrategDocNum";
            this.eStrategDocNum.Size = new System.Drawing.Size(312, 21);
            this.eStrategDocNum.TabIndex = 7;
            // 
            // eMonopolist
            // 
            this.eMonopolist.Location = new System.Drawing.Point(0, 190);
            this.eMonopolist.Name = "eMonopolist";
            this.eMonopolist.Size = new System.Drawing.Size(120, 20);
            this.eMonopolist.TabIndex = 8;
            this.eMonopolist.Text = "Монополіст";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.eMonopolistDocNum);
            this.ultraGroupBox2.Controls.Add(this.eMonopolistDocDate);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 216);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(545, 76);
            this.ultraGroupBox2.TabIndex = 9;
            this.ultraGroupBox2.Text = "Включення до переліку монополістів";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(11, 51);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(108, 23);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "Номер документа:";
            // 
            // eMonopolistDocNum
            // 
            this.eMonopolistDocNum.Location = new System.Drawing.Point(221, 47);
            this.eMonopolistDocNum.Name = "eMonopolistDocNum";
            this.eMonopolistDocNum.Size = new System.Drawing.Size(312, 21);
            this.eMonopolistDocNum.TabIndex = 7;
            // 
            // eMonopolistDocDate
            // 
            this.eMonopolistDocDate.Location = new System.Drawing.Point(221, 19);
            this.eMonopolistDocDate.Name = "eMonopolistDocDate";
            this.eMonopolistDocDate.Size = new System.Drawing.Size(312, 21);
            this.eMonopolistDocDate.TabIndex = 5;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(11, 23);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "Дата документа:";
            // 
            // eMalePidpr
            // 
            this.eMalePidpr.Location = new System.Drawing.Point(3, 298);
            this.eMalePidpr.Name = "eMalePidpr";
            this.eMalePidpr.Size = new System.Drawing.Size(136, 20);
            this.eMalePidpr.TabIndex = 10;
            this.eMalePidpr.Text = "Мале підприємство";
            // 
            // eNeESubjectGosp
            // 
            this.eNeESubjectGosp.Location = new System.Drawing.Point(2, 324);
            this.eNeESubjectGosp.Name = "eNeESubjectGosp";
            this.eNeESubjectGosp.Size = new System.Drawing.Size(194, 20);
            this.eNeESubjectGosp.TabIndex = 11;
            this.eNeESubjectGosp.Text = "Не є суб\'ектом господарювання";
            // 
            // eStatusChodoPrivatiz
            // 
            this.eStatusChodoPrivatiz.Location = new System.Drawing.Point(2, 350);
            this.eStatusChodoPrivatiz.Name = "eStatusChodoPrivatiz";
            this.eStatusChodoPrivatiz.Size = new System.Drawing.Size(169, 20);
            this.eStatusChodoPrivatiz.TabIndex = 12;
            this.eStatusChodoPrivatiz.Text = "Статус щодо приватизації";
            // 
            // ePorushennaZupBankr
            // 
            this.ePorushennaZupBankr.Location = new System.Drawing.Point(2, 376);
            this.ePorushennaZupBankr.Name = "ePorushennaZupBankr";
            this.ePorushennaZupBankr.Size = new System.Drawing.Size(356, 20);
            this.ePorushennaZupBankr.TabIndex = 13;
            this.ePorushennaZupBankr.Text = "Порушення, зупинення, припинення справи про банкрутство";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.eBankrProc);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor3);
            this.ultraGroupBox3.Controls.Add(this.eNumSprava);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox3.Controls.Add(this.ultraTextEditor3);
            this.ultraGroupBox3.Controls.Add(this.eDateSprava);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox3.Controls.Add(this.eStadiaBankr);
            this.ultraGroupBox3.Location = new System.Drawing.Point(3, 402);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(545, 131);
            this.ultraGroupBox3.TabIndex = 14;
            this.ultraGroupBox3.Text = "Процедура банкрутства";
            // 
            // eBankrProc
            // 
            this.eBankrProc.Location = new System.Drawing.Point(6, 105);
            this.eBankrProc.Name = "eBankrProc";
            this.eBankrProc.Size = new System.Drawing.Size(135, 17);
            this.eBankrProc.TabIndex = 7;
            this.eBankrProc.Text = "Процедура банкрутства:";
            // 
            // ultraComboEditor3
            // 
            this.ultraComboEditor3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem16.DataValue = ((long)(1));
            valueListItem16.DisplayText = "Введено процедуру розпорядження майном";
            valueListItem17.DataValue = ((long)(2));
            valueListItem17.DisplayText = "Введено процедуру санації";
            valueListItem18.DataValue = ((long)(3));
            valueListItem18.DisplayText = "Введено ліквідаційну процедуру";
            valueListItem19.DataValue = ((long)(4));
            valueListItem19.DisplayText = "Затверджено мирову угоду";
            this.ultraComboEditor3.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19});
            this.ultraComboEditor3.Location = new System.Drawing.Point(221, 101);
            this.ultraComboEditor3.Name = "ultraComboEditor3";
            this.ultraComboEditor3.Size = new System.Drawing.Size(312, 21);
            this.ultraComboEditor3.TabIndex = 6;
            // 
            // eNumSprava
            // 
            this.eNumSprava.Location = new System.Drawing.Point(6, 78);
            this.eNumSprava.Name = "eNumSprava";
            this.eNumSprava.Size = new System.Drawing.Size(100, 17);
            this.eNumSprava.TabIndex = 5;
            this.eNumSprava.Text = "Номер справи:";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(6, 51);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel7.TabIndex = 4;
            this.ultraLabel7.Text = "Дата справи:";
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.Location = new System.Drawing.Point(221, 74);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor3.TabIndex = 3;
            // 
            // eDateSprava
            // 
            this.eDateSprava.Location = new System.Drawing.Point(221, 47);
            this.eDateSprava.Name = "eDateSprava";
            this.eDateSprava.Size = new System.Drawing.Size(312, 21);
            this.eDateSprava.TabIndex = 2;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(111, 17);
            this.ultraLabel6.TabIndex = 1;
            this.ultraLabel6.Text = "Стадія банкрутства:";
            // 
            // eStadiaBankr
            // 
            this.eStadiaBankr.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem20.DataValue = ((long)(1));
            valueListItem20.DisplayText = "Порушено справу про банкрутство";
            valueListItem21.DataValue = ((long)(2));
            valueListItem21.DisplayText = "Зупинено справу про банкрутство";
            valueListItem22.DataValue = ((long)(3));
            valueListItem22.DisplayText = "Припинено справу про банкрутство (за рішенням господарського суду)";
            this.eStadiaBankr.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem20,
            valueListItem21,
            valueListItem22});
            this.eStadiaBankr.Location = new System.Drawing.Point(221, 19);
            this.eStadiaBankr.Name = "eStadiaBankr";
            this.eStadiaBankr.Size = new System.Drawing.Size(312, 21);
            this.eStadiaBankr.TabIndex = 0;
            // 
            // ultraComboEditor4
            // 
            this.ultraComboEditor4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem23.DataValue = ((long)(0));
            valueListItem23.DisplayText = "Реорганізація";
            valueListItem24.DataValue = ((long)(1));
            valueListItem24.DisplayText = "Ліквідація";
            valueListItem25.DataValue = ((long)(2));
            valueListItem25.DisplayText = "Реструктуризація";
            this.ultraComboEditor4.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem23,
            valueListItem24,
            valueListItem25});
            this.ultraComboEditor4.Location = new System.Drawing.Point(224, 539);
            this.ultraComboEditor4.Name = "ultraComboEditor4";
            this.ultraComboEditor4.Size = new System.Drawing.Size(312, 21);
            this.ultraComboEditor4.TabIndex = 15;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(3, 543);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel10.TabIndex = 16;
            this.ultraLabel10.Text = "Зміна стану:";
            // 
            // ultraCheckEditor9
            // 
            this.ultraCheckEditor9.Location = new System.Drawing.Point(3, 566);
            this.ultraCheckEditor9.Name = "ultraCheckEditor9";
            this.ultraCheckEditor9.Size = new System.Drawing.Size(431, 20);
            this.ultraCheckEditor9.TabIndex = 17;
            this.ultraCheckEditor9.Text = "Господарське товариство / Балансоутримувач майна, що не увійшло до СФ";
            // 
            // ultraCheckEditor10
            // 
            this.ultraCheckEditor10.Location = new System.Drawing.Point(3, 592);
            this.ultraCheckEditor10.Name = "ultraCheckEditor10";
            this.ultraCheckEditor10.Size = new System.Drawing.Size(168, 20);
            this.ultraCheckEditor10.TabIndex = 18;
            this.ultraCheckEditor10.Text = "Орендар державного ЦМК";
            // 
            // ultraCheckEditor11
            // 
            this.ultraCheckEditor11.Location = new System.Drawing.Point(3, 618);
            this.ultraCheckEditor11.Name = "ultraCheckEditor11";
            this.ultraCheckEditor11.Size = new System.Drawing.Size(234, 20);
            this.ultraCheckEditor11.TabIndex = 19;
            this.ultraCheckEditor11.Text = "в т.ч. ЦМК структурних підрозділів";
            // 
            // ultraCheckEditor12
            // 
            this.ultraCheckEditor12.Location = new System.Drawing.Point(3, 644);
            this.ultraCheckEditor12.Name = "ultraCheckEditor12";
            this.ultraCheckEditor12.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor12.TabIndex = 20;
            this.ultraCheckEditor12.Text = "Є нерезидентом";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox4.Controls.Add(this.ultraTextEditor5);
            this.ultraGroupBox4.Controls.Add(this.ultraTextEditor4);
            this.ultraGroupBox4.Location = new System.Drawing.Point(3, 696);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(545, 74);
            this.ultraGroupBox4.TabIndex = 21;
            this.ultraGroupBox4.Text = "Корпоративні права держави (КПД):";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(6, 50);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(130, 17);
            this.ultraLabel12.TabIndex = 3;
            this.ultraLabel12.Text = "Розмір КПД (тис.грн.):";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel11.TabIndex = 2;
            this.ultraLabel11.Text = "Розмір КПД(%):";
            // 
            // ultraTextEditor5
            // 
            this.ultraTextEditor5.Location = new System.Drawing.Point(221, 46);
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor5.TabIndex = 1;
            // 
            // ultraTextEditor4
            // 
            this.ultraTextEditor4.Location = new System.Drawing.Point(221, 19);
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            this.ultraTextEditor4.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor4.TabIndex = 0;
            // 
            // ultraCheckEditor13
            // 
            this.ultraCheckEditor13.Location = new System.Drawing.Point(3, 670);
            this.ultraCheckEditor13.Name = "ultraCheckEditor13";
            this.ultraCheckEditor13.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor13.TabIndex = 22;
            this.ultraCheckEditor13.Text = "КПД";
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox5.Controls.Add(this.ultraDateTimeEditor4);
            this.ultraGroupBox5.Controls.Add(this.ultraTextEditor7);
            this.ultraGroupBox5.Controls.Add(this.ultraTextEditor6);
            this.ultraGroupBox5.Location = new System.Drawing.Point(3, 776);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(545, 102);
            this.ultraGroupBox5.TabIndex = 23;
            this.ultraGroupBox5.Text = "Прийнято на облік на підставі:";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(6, 77);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel15.TabIndex = 7;
            this.ultraLabel15.Text = "Дата:";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(6, 50);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel14.TabIndex = 6;
            this.ultraLabel14.Text = "Номер:";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel13.TabIndex = 5;
            this.ultraLabel13.Text = "Назва:";
            // 
            // ultraDateTimeEditor4
            // 
            this.ultraDateTimeEditor4.Location = new System.Drawing.Point(221, 73);
            this.ultraDateTimeEditor4.Name = "ultraDateTimeEditor4";
            this.ultraDateTimeEditor4.Size = new System.Drawing.Size(312, 21);
            this.ultraDateTimeEditor4.TabIndex = 2;
            // 
            // ultraTextEditor7
            // 
            this.ultraTextEditor7.Location = new System.Drawing.Point(221, 46);
            this.ultraTextEditor7.Name = "ultraTextEditor7";
            this.ultraTextEditor7.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor7.TabIndex = 1;
            // 
            // ultraTextEditor6
            // 
            this.ultraTextEditor6.Location = new System.Drawing.Point(221, 19);
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            this.ultraTextEditor6.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor6.TabIndex = 0;
            // 
            // ultraTextEditor8
            // 
            this.ultraTextEditor8.Location = new System.Drawing.Point(224, 884);
            this.ultraTextEditor8.Name = "ultraTextEditor8";
            this.ultraTextEditor8.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor8.TabIndex = 24;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(2, 888);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(142, 17);
            this.ultraLabel16.TabIndex = 25;
            this.ultraLabel16.Text = "Розмір державної частки:";
            // 
            // ultraCheckEditor14
            // 
            this.ultraCheckEditor14.Location = new System.Drawing.Point(3, 911);
            this.ultraCheckEditor14.Name = "ultraCheckEditor14";
            this.ultraCheckEditor14.Size = new System.Drawing.Size(267, 20);
            this.ultraCheckEditor14.TabIndex = 26;
            this.ultraCheckEditor14.Text = "На балансі відсутнє державне майно";
            // 
            // ultraGroupBox6
            // 
            this.ultraGroupBox6.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox6.Controls.Add(this.ultraGroupBox7);
            this.ultraGroupBox6.Controls.Add(this.ultraTextEditor9);
            this.ultraGroupBox6.Location = new System.Drawing.Point(3, 937);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(545, 207);
            this.ultraGroupBox6.TabIndex = 27;
            this.ultraGroupBox6.Text = "Дані про земельну ділянку:";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(209, 17);
            this.ultraLabel17.TabIndex = 8;
            this.ultraLabel17.Text = "Загальний розмір земельної ділянки:";
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox7.Controls.Add(this.ultraDateTimeEditor5);
            this.ultraGroupBox7.Controls.Add(this.ultraTextEditor13);
            this.ultraGroupBox7.Controls.Add(this.ultraTextEditor12);
            this.ultraGroupBox7.Controls.Add(this.ultraTextEditor11);
            this.ultraGroupBox7.Controls.Add(this.ultraTextEditor10);
            this.ultraGroupBox7.Location = new System.Drawing.Point(6, 46);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(533, 155);
            this.ultraGroupBox7.TabIndex = 1;
            this.ultraGroupBox7.Text = "Державний акт:";
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Location = new System.Drawing.Point(6, 131);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel22.TabIndex = 12;
            this.ultraLabel22.Text = "Ким виданий:";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Location = new System.Drawing.Point(6, 104);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel21.TabIndex = 11;
            this.ultraLabel21.Text = "Дата видачі:";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Location = new System.Drawing.Point(6, 77);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(108, 17);
            this.ultraLabel20.TabIndex = 10;
            this.ultraLabel20.Text = "Номер документа:";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(6, 50);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel19.TabIndex = 9;
            this.ultraLabel19.Text = "Серія:";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel18.TabIndex = 8;
            this.ultraLabel18.Text = "Назва документа:";
            // 
            // ultraDateTimeEditor5
            // 
            this.ultraDateTimeEditor5.Location = new System.Drawing.Point(215, 100);
            this.ultraDateTimeEditor5.Name = "ultraDateTimeEditor5";
            this.ultraDateTimeEditor5.Size = new System.Drawing.Size(312, 21);
            this.ultraDateTimeEditor5.TabIndex = 4;
            // 
            // ultraTextEditor13
            // 
            this.ultraTextEditor13.Location = new System.Drawing.Point(215, 127);
            this.ultraTextEditor13.Name = "ultraTextEditor13";
            this.ultraTextEditor13.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor13.TabIndex = 3;
            // 
            // ultraTextEditor12
            // 
            this.ultraTextEditor12.Location = new System.Drawing.Point(215, 73);
            this.ultraTextEditor12.Name = "ultraTextEditor12";
            this.ultraTextEditor12.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor12.TabIndex = 2;
            // 
            // ultraTextEditor11
            // 
            this.ultraTextEditor11.Location = new System.Drawing.Point(215, 46);
            this.ultraTextEditor11.Name = "ultraTextEditor11";
            this.ultraTextEditor11.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor11.TabIndex = 1;
            // 
            // ultraTextEditor10
            // 
            this.ultraTextEditor10.Location = new System.Drawing.Point(215, 19);
            this.ultraTextEditor10.Name = "ultraTextEditor10";
            this.ultraTextEditor10.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor10.TabIndex = 0;
            // 
            // ultraTextEditor9
            // 
            this.ultraTextEditor9.Location = new System.Drawing.Point(221, 19);
            this.ultraTextEditor9.Name = "ultraTextEditor9";
            this.ultraTextEditor9.Size = new System.Drawing.Size(312, 21);
            this.ultraTextEditor9.TabIndex = 0;
            // 
            // UCFdmu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ultraGroupBox6);
            this.Controls.Add(this.ultraCheckEditor14);
            this.Controls.Add(this.ultraLabel16);
            this.Controls.Add(this.ultraTextEditor8);
            this.Controls.Add(this.ultraGroupBox5);
            this.Controls.Add(this.ultraCheckEditor13);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.ultraCheckEditor12);
            this.Controls.Add(this.ultraCheckEditor11);
            this.Controls.Add(this.ultraCheckEditor10);
            this.Controls.Add(this.ultraCheckEditor9);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.ultraComboEditor4);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ePorushennaZupBankr);
            this.Controls.Add(this.eStatusChodoPrivatiz);
            this.Controls.Add(this.eNeESubjectGosp);
            this.Controls.Add(this.eMalePidpr);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.eMonopolist);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.eStrateg);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.eOznEdrpou);
            this.Controls.Add(this.eGospTov);
            this.Controls.Add(this.eViznOrgDerjVladi);
            this.Name = "UCFdmu";
            this.Size = new System.Drawing.Size(576, 1158);
            ((System.ComponentModel.ISupportInitialize)(this.eViznOrgDerjVladi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eGospTov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eOznEdrpou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eStrateg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eStrategDocDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eStrategDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMonopolist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eMonopolistDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMonopolistDocDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMalePidpr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNeESubjectGosp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eStatusChodoPrivatiz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePorushennaZupBankr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDateSprava)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eStadiaBankr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.ultraGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            this.ultraGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            this.ultraGroupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eViznOrgDerjVladi;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eGospTov;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eOznEdrpou;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eStrateg;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor eStrategDocDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eStrategDocNum;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eMonopolist;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eMonopolistDocNum;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor eMonopolistDocDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eMalePidpr;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eNeESubjectGosp;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eStatusChodoPrivatiz;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ePorushennaZupBankr;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eStadiaBankr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor eDateSprava;
        private Infragistics.Win.Misc.UltraLabel eNumSprava;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel eBankrProc;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor10;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor12;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor13;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor14;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor9;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
    }
}

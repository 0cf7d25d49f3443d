namespace EvreTix.TELDANEX.MothlyPersonification.BSV
{
	partial class FormBSV
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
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
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtSecondName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtSurname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtEnd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtBeg = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtSpecExp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtMinutes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtHours = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtRulesChange = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtDays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtNormForMonth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.bsBSV = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.uceSeason = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSpecExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRulesChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtNormForMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBSV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSeason)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox1.Controls.Add(this.utxtSecondName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.utxtName);
            this.ultraGroupBox1.Controls.Add(this.utxtSurname);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox1.Controls.Add(this.utxtIPN);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(618, 144);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Застрахована особа (ЗО)";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(10, 76);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel13.TabIndex = 18;
            this.ultraLabel13.Text = "Ім\'я :";
            // 
            // utxtSecondName
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSecondName.Appearance = appearance1;
            this.utxtSecondName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            editorButton2.Visible = false;
            this.utxtSecondName.ButtonsRight.Add(editorButton1);
            this.utxtSecondName.ButtonsRight.Add(editorButton2);
            this.utxtSecondName.Location = new System.Drawing.Point(252, 111);
            this.utxtSecondName.MaxLength = 250;
            this.utxtSecondName.Name = "utxtSecondName";
            this.utxtSecondName.ReadOnly = true;
            this.utxtSecondName.Size = new System.Drawing.Size(332, 21);
            this.utxtSecondName.TabIndex = 3;
            this.utxtSecondName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 115);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel2.TabIndex = 17;
            this.ultraLabel2.Text = "По батькові :";
            // 
            // utxtName
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtName.Appearance = appearance2;
            this.utxtName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = " X ";
            editorButton4.Visible = false;
            this.utxtName.ButtonsRight.Add(editorButton3);
            this.utxtName.ButtonsRight.Add(editorButton4);
            this.utxtName.Location = new System.Drawing.Point(252, 84);
            this.utxtName.MaxLength = 250;
            this.utxtName.Name = "utxtName";
            this.utxtName.ReadOnly = true;
            this.utxtName.Size = new System.Drawing.Size(332, 21);
            this.utxtName.TabIndex = 2;
            this.utxtName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // utxtSurname
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSurname.Appearance = appearance3;
            this.utxtSurname.BackColor = System.Drawing.Color.Cornsilk;
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton6.Key = "del";
            editorButton6.Text = " X ";
            editorButton6.Visible = false;
            this.utxtSurname.ButtonsRight.Add(editorButton5);
            this.utxtSurname.ButtonsRight.Add(editorButton6);
            this.utxtSurname.Location = new System.Drawing.Point(252, 57);
            this.utxtSurname.MaxLength = 250;
            this.utxtSurname.Name = "utxtSurname";
            this.utxtSurname.ReadOnly = true;
            this.utxtSurname.Size = new System.Drawing.Size(332, 21);
            this.utxtSurname.TabIndex = 1;
            this.utxtSurname.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(10, 61);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel12.TabIndex = 16;
            this.ultraLabel12.Text = "Прізвище :";
            // 
            // utxtIPN
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtIPN.Appearance = appearance4;
            this.utxtIPN.BackColor = System.Drawing.Color.Cornsilk;
            editorButton7.Key = "show";
            editorButton7.Text = "...";
            editorButton8.Key = "del";
            editorButton8.Text = " X ";
            editorButton8.Visible = false;
            this.utxtIPN.ButtonsRight.Add(editorButton7);
            this.utxtIPN.ButtonsRight.Add(editorButton8);
            this.utxtIPN.Location = new System.Drawing.Point(252, 30);
            this.utxtIPN.MaxLength = 10;
            this.utxtIPN.Name = "utxtIPN";
            this.utxtIPN.ReadOnly = true;
            this.utxtIPN.Size = new System.Drawing.Size(140, 21);
            this.utxtIPN.TabIndex = 0;
            this.utxtIPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(10, 34);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(236, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Номер облікової картки ЗО по ДРФО ДПС :";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(10, 34);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Код :";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.utxtEnd);
            this.ultraGroupBox4.Controls.Add(this.utxtBeg);
            this.ultraGroupBox4.Controls.Add(this.utxtSpecExp);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraGroupBox4.Location = new System.Drawing.Point(0, 296);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(289, 129);
            this.ultraGroupBox4.TabIndex = 2;
            this.ultraGroupBox4.Text = "Підстава";
            // 
            // utxtEnd
            // 
            this.utxtEnd.Location = new System.Drawing.Point(107, 85);
            this.utxtEnd.Name = "utxtEnd";
            this.utxtEnd.Size = new System.Drawing.Size(35, 21);
            this.utxtEnd.TabIndex = 2;
            this.utxtEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // utxtBeg
            // 
            this.utxtBeg.Location = new System.Drawing.Point(107, 58);
            this.utxtBeg.Name = "utxtBeg";
            this.utxtBeg.Size = new System.Drawing.Size(35, 21);
            this.utxtBeg.TabIndex = 1;
            this.utxtBeg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // utxtSpecExp
            // 
            editorButton9.Key = "show";
            editorButton9.Text = "...";
            editorButton10.Key = "del";
            editorButton10.Text = " X ";
            this.utxtSpecExp.ButtonsRight.Add(editorButton9);
            this.utxtSpecExp.ButtonsRight.Add(editorButton10);
            this.utxtSpecExp.Location = new System.Drawing.Point(107, 30);
            this.utxtSpecExp.MaxLength = 1000;
            this.utxtSpecExp.Name = "utxtSpecExp";
            this.utxtSpecExp.ReadOnly = true;
            this.utxtSpecExp.Size = new System.Drawing.Size(173, 21);
            this.utxtSpecExp.TabIndex = 0;
            this.utxtSpecExp.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtSpecExp_EditorButtonClick);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(10, 89);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel11.TabIndex = 4;
            this.ultraLabel11.Text = "Кінець дії :";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(10, 62);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(69, 14);
            this.ultraLabel10.TabIndex = 3;
            this.ultraLabel10.Text = "Початок дії :";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox2.Controls.Add(this.utxtMinutes);
            this.ultraGroupBox2.Controls.Add(this.utxtHours);
            this.ultraGroupBox2.Controls.Add(this.utxtRulesChange);
            this.ultraGroupBox2.Controls.Add(this.utxtDays);
            this.ultraGroupBox2.Controls.Add(this.utxtNormForMonth);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 144);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(618, 152);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Варіант необхідної одиниці виміру та фактична тривалість спеціального стажу за к" +
                "одом підстави";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(515, 96);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(7, 14);
            this.ultraLabel8.TabIndex = 12;
            this.ultraLabel8.Text = "|";
            // 
            // utxtMinutes
            // 
            this.utxtMinutes.Location = new System.Drawing.Point(528, 92);
            this.utxtMinutes.Name = "utxtMinutes";
            this.utxtMinutes.Size = new System.Drawing.Size(55, 21);
            this.utxtMinutes.TabIndex = 3;
            this.utxtMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // utxtHours
            // 
            this.utxtHours.Location = new System.Drawing.Point(452, 92);
            this.utxtHours.Name = "utxtHours";
            this.utxtHours.Size = new System.Drawing.Size(55, 21);
            this.utxtHours.TabIndex = 2;
            this.utxtHours.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // utxtRulesChange
            // 
            this.utxtRulesChange.Location = new System.Drawing.Point(452, 65);
            this.utxtRulesChange.Name = "utxtRulesChange";
            this.utxtRulesChange.Size = new System.Drawing.Size(131, 21);
            this.utxtRulesChange.TabIndex = 1;
            this.utxtRulesChange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // utxtDays
            // 
            this.utxtDays.Location = new System.Drawing.Point(452, 38);
            this.utxtDays.Name = "utxtDays";
            this.utxtDays.Size = new System.Drawing.Size(131, 21);
            this.utxtDays.TabIndex = 0;
            this.utxtDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // utxtNormForMonth
            // 
            this.utxtNormForMonth.Location = new System.Drawing.Point(452, 119);
            this.utxtNormForMonth.Name = "utxtNormForMonth";
            this.utxtNormForMonth.Size = new System.Drawing.Size(131, 21);
            this.utxtNormForMonth.TabIndex = 4;
            this.utxtNormForMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(9, 123);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(437, 14);
            this.ultraLabel7.TabIndex = 6;
            this.ultraLabel7.Text = "Норма тривалості роботи для її зарахування за повний місяць стажу (знаменик)  :";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(9, 96);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(287, 14);
            this.ultraLabel6.TabIndex = 5;
            this.ultraLabel6.Text = "Кількість годин-хвилин (годин | хвилин) (чисельник)  :";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(9, 69);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(182, 14);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Кількість нормо-змін (знаменик) :";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(9, 42);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(148, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Кількість днів (чисельник) :";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(529, 390);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 5;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOk.Location = new System.Drawing.Point(448, 390);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 4;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(307, 317);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(91, 34);
            this.ultraLabel9.TabIndex = 6;
            this.ultraLabel9.Text = "Ознака \"сезон\" :";
            // 
            // uceSeason
            // 
            this.uceSeason.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "1. Повністю в межах року";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "2. Незавершення в межах року";
            valueListItem3.DataValue = 3;
            valueListItem3.DisplayText = "3. Завершення в межах року";
            this.uceSeason.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uceSeason.Location = new System.Drawing.Point(404, 315);
            this.uceSeason.Name = "uceSeason";
            this.uceSeason.Size = new System.Drawing.Size(200, 21);
            this.uceSeason.TabIndex = 3;
            // 
            // FormBSV
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(618, 425);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.uceSeason);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormBSV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Таблиця 8 додатку 4. Наявність у застрахованих осіб підстав для зарахування спеці" +
                "ального стажу";
            this.Load += new System.EventHandler(this.FormBSV_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSpecExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRulesChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtNormForMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBSV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSeason)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIPN;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSpecExp;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtMinutes;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtHours;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtRulesChange;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDays;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtNormForMonth;
		private DevExpress.XtraEditors.SimpleButton ubtnCancel;
		private DevExpress.XtraEditors.SimpleButton ubtnOk;
		private System.Windows.Forms.BindingSource bsBSV;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtEnd;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtBeg;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceSeason;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSecondName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSurname;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
	}
}

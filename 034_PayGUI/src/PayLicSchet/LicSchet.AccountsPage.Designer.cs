using System.Windows.Forms;

namespace PayGUI.PayLicSchet
{
    partial class LicSchet
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton19 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton20 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton25 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton26 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton27 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton28 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton29 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton30 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicSchet));
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            // 
            // uteTitle
            // 
            this.uteTitle.Name = "uteTitle";
            this.uteTitle.ReadOnly = true;
            this.uteTitle.Size = new System.Drawing.Size(80, 21);
            this.uteTitle.TabIndex = 29;
            // 
            // uteTitleName
            // 
            editorButton7.Key = "show";
            editorButton7.Text = "...";
            editorButton8.Key = "del";
            editorButton8.Text = " X ";
            this.uteTitleName.ButtonsRight.Add(editorButton7);
            this.uteTitleName.ButtonsRight.Add(editorButton8);
            this.uteTitleName.Location = new System.Drawing.Point(271, 530);
            this.uteTitleName.Name = "uteTitleName";
            this.uteTitleName.ReadOnly = true;
            this.uteTitleName.Size = new System.Drawing.Size(241, 21);
            this.uteTitleName.TabIndex = 30;
            // 
            // ulTitle
            // 
            this.ulTitle.Location = new System.Drawing.Point(22, 535);
            this.ulTitle.Name = "ulTitle";
            this.ulTitle.Size = new System.Drawing.Size(142, 23);
            this.ulTitle.TabIndex = 136;
            this.ulTitle.Text = "Звання:";
            // 
            // DT_END
            // 
            this.DT_END.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.DT_END.InputMask = "{date}";
            this.DT_END.Location = new System.Drawing.Point(185, 214);
            this.DT_END.Name = "DT_END";
            this.DT_END.NonAutoSizeHeight = 20;
            this.DT_END.Size = new System.Drawing.Size(100, 20);
            this.DT_END.TabIndex = 14;
            this.DT_END.Text = "..";
            // 
            // umeBirthdate
            // 
            this.umeBirthdate.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeBirthdate.InputMask = "{date}";
            this.umeBirthdate.Location = new System.Drawing.Point(185, 164);
            this.umeBirthdate.Name = "umeBirthdate";
            this.umeBirthdate.NonAutoSizeHeight = 20;
            this.umeBirthdate.Size = new System.Drawing.Size(100, 20);
            this.umeBirthdate.TabIndex = 10;
            this.umeBirthdate.Text = "..";
            // 
            // DT_BEG
            // 
            this.DT_BEG.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.DT_BEG.InputMask = "{date}";
            this.DT_BEG.Location = new System.Drawing.Point(185, 189);
            this.DT_BEG.Name = "DT_BEG";
            this.DT_BEG.NonAutoSizeHeight = 20;
            this.DT_BEG.Size = new System.Drawing.Size(100, 20);
            this.DT_BEG.TabIndex = 12;
            this.DT_BEG.Text = "..";
            // 
            // ucheSPD
            // 
            this.ucheSPD.Location = new System.Drawing.Point(405, 214);
            this.ucheSPD.Name = "ucheSPD";
            this.ucheSPD.Size = new System.Drawing.Size(222, 20);
            this.ucheSPD.TabIndex = 15;
            this.ucheSPD.Text = "Ознаки фізичної особи СПД";
            // 
            // ucheNRC
            // 
            this.ucheNRC.Location = new System.Drawing.Point(405, 479);
            this.ucheNRC.Name = "ucheNRC";
            this.ucheNRC.Size = new System.Drawing.Size(250, 20);
            this.ucheNRC.TabIndex = 15;
            this.ucheNRC.Text = "Ознака неповного робочого часу";
            // 
            // ucheWOFee
            // 
            this.ucheWOFee.Location = new System.Drawing.Point(405, 140);
            this.ucheWOFee.Name = "ucheWOFee";
            this.ucheWOFee.Size = new System.Drawing.Size(222, 20);
            this.ucheWOFee.TabIndex = 9;
            this.ucheWOFee.Text = "Без сплати внесків";
            // 
            // ucheWorkBook
            // 
            this.ucheWorkBook.Location = new System.Drawing.Point(405, 164);
            this.ucheWorkBook.Name = "ucheWorkBook";
            this.ucheWorkBook.Size = new System.Drawing.Size(222, 20);
            this.ucheWorkBook.TabIndex = 11;
            this.ucheWorkBook.Text = "Наявність трудової книжки";
            // 
            // ucheSPFU
            // 
            this.ucheSPFU.Location = new System.Drawing.Point(405, 189);
            this.ucheSPFU.Name = "ucheSPFU";
            this.ucheSPFU.Size = new System.Drawing.Size(260, 20);
            this.ucheSPFU.TabIndex = 13;
            this.ucheSPFU.Text = "Звітувався до ПФУ по даній установі";
            // 
            // uceSex
            // 
            this.uceSex.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uceSex.Location = new System.Drawing.Point(185, 139);
            this.uceSex.Name = "uceSex";
            this.uceSex.Size = new System.Drawing.Size(100, 21);
            this.uceSex.TabIndex = 8;
            // 
            // ulSex
            // 
            this.ulSex.Location = new System.Drawing.Point(22, 143);
            this.ulSex.Name = "ulSex";
            this.ulSex.Size = new System.Drawing.Size(149, 17);
            this.ulSex.TabIndex = 127;
            this.ulSex.Text = "Стать:";
            // 
            // uteINN
            // 
            this.uteINN.Location = new System.Drawing.Point(185, 39);
            this.uteINN.MaxLength = 10;
            this.uteINN.Name = "uteINN";
            this.uteINN.Size = new System.Drawing.Size(200, 21);
            this.uteINN.TabIndex = 4;
            // 
            // ulIndNum
            // 
            this.ulIndNum.Location = new System.Drawing.Point(22, 39);
            this.ulIndNum.Name = "ulIndNum";
            this.ulIndNum.Size = new System.Drawing.Size(158, 28);
            this.ulIndNum.TabIndex = 125;
            this.ulIndNum.Text = "Ідентифікаційний номер:";
            // 
            // uteTn_old
            // 
            editorButton9.Key = "show";
            editorButton9.Text = "...";
            editorButton10.Key = "del";
            editorButton10.Text = " X ";
            this.uteTn_old.ButtonsRight.Add(editorButton9);
            this.uteTn_old.ButtonsRight.Add(editorButton10);
            this.uteTn_old.Location = new System.Drawing.Point(391, 15);
            this.uteTn_old.Name = "uteTn_old";
            this.uteTn_old.Size = new System.Drawing.Size(54, 21);
            this.uteTn_old.TabIndex = 3;
            this.uteTn_old.Visible = false;
            // 
            // ulTn
            // 
            this.ulTn.Location = new System.Drawing.Point(22, 19);
            this.ulTn.Name = "ulTn";
            this.ulTn.Size = new System.Drawing.Size(149, 23);
            this.ulTn.TabIndex = 123;
            this.ulTn.Text = "Табельний номер:";
            // 
            // ulDT_mod
            // 
            this.ulDT_mod.Location = new System.Drawing.Point(448, 6);
            this.ulDT_mod.Name = "ulDT_mod";
            this.ulDT_mod.Size = new System.Drawing.Size(180, 30);
            this.ulDT_mod.TabIndex = 122;
            this.ulDT_mod.Text = "Дата заповнення";
            // 
            // uteSalary
            // 
            this.uteSalary.Location = new System.Drawing.Point(185, 478);
            this.uteSalary.MaxLength = 100;
            this.uteSalary.Name = "uteSalary";
            this.uteSalary.Size = new System.Drawing.Size(200, 21);
            this.uteSalary.TabIndex = 26;
            // 
            // uteRank
            // 
            this.uteRank.Location = new System.Drawing.Point(185, 504);
            this.uteRank.MaxLength = 100;
            this.uteRank.Name = "uteRank";
            this.uteRank.ReadOnly = true;
            this.uteRank.Size = new System.Drawing.Size(80, 21);
            this.uteRank.TabIndex = 27;
            // 
            // uteRankName
            // 
            editorButton11.Key = "show";
            editorButton11.Text = "...";
            editorButton12.Key = "del";
            editorButton12.Text = " X ";
            this.uteRankName.ButtonsRight.Add(editorButton11);
            this.uteRankName.ButtonsRight.Add(editorButton12);
            this.uteRankName.Location = new System.Drawing.Point(271, 504);
            this.uteRankName.Name = "uteRankName";
            this.uteRankName.ReadOnly = true;
            this.uteRankName.Size = new System.Drawing.Size(241, 21);
            this.uteRankName.TabIndex = 28;
            // 
            // uteSpSost
            // 
            this.uteSpSost.Location = new System.Drawing.Point(185, 321);
            this.uteSpSost.MaxLength = 100;
            this.uteSpSost.Name = "uteSpSost";
            this.uteSpSost.ReadOnly = true;
            this.uteSpSost.Size = new System.Drawing.Size(80, 21);
            this.uteSpSost.TabIndex = 16;
            // 
            // uteSpSostName
            // 
            editorButton13.Key = "show";
            editorButton13.Text = "...";
            editorButton14.Key = "del";
            editorButton14.Text = " X ";
            this.uteSpSostName.ButtonsRight.Add(editorButton13);
            this.uteSpSostName.ButtonsRight.Add(editorButton14);
            this.uteSpSostName.Location = new System.Drawing.Point(271, 321);
            this.uteSpSostName.Name = "uteSpSostName";
            this.uteSpSostName.ReadOnly = true;
            this.uteSpSostName.Size = new System.Drawing.Size(241, 21);
            this.uteSpSostName.TabIndex = 17;
            // 
            // uteSysPayment
            // 
            this.uteSysPayment.Location = new System.Drawing.Point(185, 452);
            this.uteSysPayment.MaxLength = 100;
            this.uteSysPayment.Name = "uteSysPayment";
            this.uteSysPayment.ReadOnly = true;
            this.uteSysPayment.Size = new System.Drawing.Size(80, 21);
            this.uteSysPayment.TabIndex = 24;
            // 
            // utePaymentName
            // 
            editorButton15.Key = "show";
            editorButton15.Text = "...";
            editorButton16.Key = "del";
            editorButton16.Text = " X ";
            this.utePaymentName.ButtonsRight.Add(editorButton15);
            this.utePaymentName.ButtonsRight.Add(editorButton16);
            this.utePaymentName.Location = new System.Drawing.Point(271, 452);
            this.utePaymentName.Name = "utePaymentName";
            this.utePaymentName.ReadOnly = true;
            this.utePaymentName.Size = new System.Drawing.Size(241, 21);
            this.utePaymentName.TabIndex = 25;
            // 
            // uteGraphic
            // 
            this.uteGraphic.Location = new System.Drawing.Point(185, 426);
            this.uteGraphic.MaxLength = 100;
            this.uteGraphic.Name = "uteGraphic";
            this.uteGraphic.ReadOnly = true;
            this.uteGraphic.Size = new System.Drawing.Size(80, 21);
            this.uteGraphic.TabIndex = 22;
            // 
            // uteGraphicName
            // 
            editorButton17.Key = "show";
            editorButton17.Text = "...";
            editorButton18.Key = "del";
            editorButton18.Text = " X ";
            this.uteGraphicName.ButtonsRight.Add(editorButton17);
            this.uteGraphicName.ButtonsRight.Add(editorButton18);
            this.uteGraphicName.Location = new System.Drawing.Point(271, 426);
            this.uteGraphicName.Name = "uteGraphicName";
            this.uteGraphicName.ReadOnly = true;
            this.uteGraphicName.Size = new System.Drawing.Size(241, 21);
            this.uteGraphicName.TabIndex = 23;
            // 
            // utePost
            // 
            this.utePost.Location = new System.Drawing.Point(185, 373);
            this.utePost.MaxLength = 100;
            this.utePost.Name = "utePost";
            this.utePost.ReadOnly = true;
            this.utePost.Size = new System.Drawing.Size(80, 21);
            this.utePost.TabIndex = 20;
            // 
            // utePostName
            // 
            editorButton19.Key = "show";
            editorButton19.Text = "...";
            editorButton20.Key = "del";
            editorButton20.Text = " X ";
            this.utePostName.ButtonsRight.Add(editorButton19);
            this.utePostName.ButtonsRight.Add(editorButton20);
            this.utePostName.Location = new System.Drawing.Point(271, 373);
            this.utePostName.Name = "utePostName";
            this.utePostName.ReadOnly = true;
            this.utePostName.Size = new System.Drawing.Size(241, 21);
            this.utePostName.TabIndex = 21;
            // 
            // uteDepCode
            // 
            this.uteDepCode.Location = new System.Drawing.Point(185, 347);
            this.uteDepCode.MaxLength = 100;
            this.uteDepCode.Name = "uteDepCode";
            this.uteDepCode.ReadOnly = true;
            this.uteDepCode.Size = new System.Drawing.Size(80, 21);
            this.uteDepCode.TabIndex = 18;
            // 
            // utxtMName
            // 
            this.utxtMName.Location = new System.Drawing.Point(185, 114);
            this.utxtMName.MaxLength = 100;
            this.utxtMName.Name = "utxtMName";
            this.utxtMName.Size = new System.Drawing.Size(327, 21);
            this.utxtMName.TabIndex = 7;
            // 
            // utxtFName
            // 
            this.utxtFName.Location = new System.Drawing.Point(185, 89);
            this.utxtFName.MaxLength = 100;
            this.utxtFName.Name = "utxtFName";
            this.utxtFName.Size = new System.Drawing.Size(327, 21);
            this.utxtFName.TabIndex = 6;
            // 
            // ulName1
            // 
            this.ulName1.Location = new System.Drawing.Point(22, 118);
            this.ulName1.Name = "ulName1";
            this.ulName1.Size = new System.Drawing.Size(112, 23);
            this.ulName1.TabIndex = 100;
            this.ulName1.Text = "По батькові:";
            // 
            // ulName
            // 
            this.ulName.Location = new System.Drawing.Point(22, 93);
            this.ulName.Name = "ulName";
            this.ulName.Size = new System.Drawing.Size(112, 23);
            this.ulName.TabIndex = 99;
            this.ulName.Text = "Ім\'я:";
            // 
            // utxtLName
            // 
            this.utxtLName.Location = new System.Drawing.Point(185, 64);
            this.utxtLName.MaxLength = 100;
            this.utxtLName.Name = "utxtLName";
            this.utxtLName.Size = new System.Drawing.Size(327, 21);
            this.utxtLName.TabIndex = 5;
            // 
            // utxtDepartment
            // 
            editorButton25.Key = "show";
            editorButton25.Text = "...";
            editorButton26.Key = "del";
            editorButton26.Text = " X ";
            this.utxtDepartment.ButtonsRight.Add(editorButton25);
            this.utxtDepartment.ButtonsRight.Add(editorButton26);
            this.utxtDepartment.Location = new System.Drawing.Point(271, 347);
            this.utxtDepartment.Name = "utxtDepartment";
            this.utxtDepartment.ReadOnly = true;
            this.utxtDepartment.Size = new System.Drawing.Size(241, 21);
            this.utxtDepartment.TabIndex = 19;
            // 
            // ulBithday
            // 
            this.ulBithday.Location = new System.Drawing.Point(22, 167);
            this.ulBithday.Name = "ulBithday";
            this.ulBithday.Size = new System.Drawing.Size(142, 23);
            this.ulBithday.TabIndex = 92;
            this.ulBithday.Text = "Дата народження:";
            // 
            // ulDismiss
            // 
            this.ulDismiss.Location = new System.Drawing.Point(22, 217);
            this.ulDismiss.Name = "ulDismiss";
            this.ulDismiss.Size = new System.Drawing.Size(142, 23);
            this.ulDismiss.TabIndex = 90;
            this.ulDismiss.Text = "Дата звільнення:";
            // 
            // ulEmploy
            // 
            this.ulEmploy.Location = new System.Drawing.Point(22, 192);
            this.ulEmploy.Name = "ulEmploy";
            this.ulEmploy.Size = new System.Drawing.Size(142, 23);
            this.ulEmploy.TabIndex = 89;
            this.ulEmploy.Text = "Дата прийняття:";
            // 
            // ulRang
            // 
            this.ulRang.Location = new System.Drawing.Point(22, 509);
            this.ulRang.Name = "ulRang";
            this.ulRang.Size = new System.Drawing.Size(142, 23);
            this.ulRang.TabIndex = 88;
            this.ulRang.Text = "Ранг:";
            // 
            // ulSpSost
            // 
            this.ulSpSost.Location = new System.Drawing.Point(22, 325);
            this.ulSpSost.Name = "ulSpSost";
            this.ulSpSost.Size = new System.Drawing.Size(142, 23);
            this.ulSpSost.TabIndex = 87;
            this.ulSpSost.Text = "Обліковий склад:";
            // 
            // ulSalary
            // 
            this.ulSalary.Location = new System.Drawing.Point(22, 482);
            this.ulSalary.Name = "ulSalary";
            this.ulSalary.Size = new System.Drawing.Size(142, 23);
            this.ulSalary.TabIndex = 86;
            this.ulSalary.Text = "Оклад:";
            // 
            // ulPaySystem
            // 
            this.ulPaySystem.Location = new System.Drawing.Point(22, 456);
            this.ulPaySystem.Name = "ulPaySystem";
            this.ulPaySystem.Size = new System.Drawing.Size(142, 23);
            this.ulPaySystem.TabIndex = 85;
            this.ulPaySystem.Text = "Система оплати:";
            // 
            // ulGraphic
            // 
            this.ulGraphic.Location = new System.Drawing.Point(22, 431);
            this.ulGraphic.Name = "ulGraphic";
            this.ulGraphic.Size = new System.Drawing.Size(142, 23);
            this.ulGraphic.TabIndex = 84;
            this.ulGraphic.Text = "Графік роботи:";
            // 
            // ulPost
            // 
            this.ulPost.Location = new System.Drawing.Point(22, 378);
            this.ulPost.Name = "ulPost";
            this.ulPost.Size = new System.Drawing.Size(112, 23);
            this.ulPost.TabIndex = 83;
            this.ulPost.Text = "Посада:";
            // 
            // ulDep
            // 
            this.ulDep.Location = new System.Drawing.Point(22, 351);
            this.ulDep.Name = "ulDep";
            this.ulDep.Size = new System.Drawing.Size(142, 23);
            this.ulDep.TabIndex = 82;
            this.ulDep.Text = "Підрозділ:";
            // 
            // ulSoName
            // 
            this.ulSoName.Location = new System.Drawing.Point(22, 68);
            this.ulSoName.Name = "ulSoName";
            this.ulSoName.Size = new System.Drawing.Size(142, 23);
            this.ulSoName.TabIndex = 81;
            this.ulSoName.Text = "Прізвище:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.AutoScroll = true;
            this.ultraTabPageControl2.AutoScrollMinSize = new System.Drawing.Size(700, 550);
            this.ultraTabPageControl2.Controls.Add(this.upLS2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(652, 664);
            // 
            // upLS2
            // 
            this.upLS2.AutoScroll = true;
            // 
            // upLS2.ClientArea
            // 
            this.upLS2.ClientArea.Controls.Add(this.ultraGroupBox8);
            this.upLS2.ClientArea.Controls.Add(this.ultraGroupBox7);
            this.upLS2.ClientArea.Controls.Add(this.ugbCatZO);
            this.upLS2.ClientArea.Controls.Add(this.ultraGroupBox6);
            this.upLS2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upLS2.Location = new System.Drawing.Point(0, 0);
            this.upLS2.Name = "upLS2";
            this.upLS2.Size = new System.Drawing.Size(700, 647);
            this.upLS2.TabIndex = 0;
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.Controls.Add(this.umeMobTel);
            this.ultraGroupBox8.Controls.Add(this.umePhone);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox8.Controls.Add(this.uchUseMobilePhone);
            this.ultraGroupBox8.Controls.Add(this.utxtEmail);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox8.Controls.Add(this.uteNameD);
            this.ultraGroupBox8.Controls.Add(this.ulNameD);
            this.ultraGroupBox8.Controls.Add(this.uteNameR);
            this.ultraGroupBox8.Controls.Add(this.ulNameR);
            this.ultraGroupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox8.Location = new System.Drawing.Point(0, 435);
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            this.ultraGroupBox8.Size = new System.Drawing.Size(700, 212);
            this.ultraGroupBox8.TabIndex = 3;
            // 
            // umeMobTel
            // 
            this.umeMobTel.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeMobTel.InputMask = "(###) ###-####";
            this.umeMobTel.Location = new System.Drawing.Point(368, 67);
            this.umeMobTel.Name = "umeMobTel";
            this.umeMobTel.NonAutoSizeHeight = 20;
            this.umeMobTel.Size = new System.Drawing.Size(200, 20);
            this.umeMobTel.TabIndex = 75;
            this.umeMobTel.Text = "() -";
            this.umeMobTel.MouseCaptureChanged += new System.EventHandler(this.umePhone_MouseCaptureChanged);
            // 
            // umePhone
            // 
            this.umePhone.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this.umePhone.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umePhone.InputMask = "(###) ###-####";
            this.umePhone.Location = new System.Drawing.Point(126, 67);
            this.umePhone.Name = "umePhone";
            this.umePhone.NonAutoSizeHeight = 20;
            this.umePhone.Size = new System.Drawing.Size(140, 20);
            this.umePhone.TabIndex = 74;
            this.umePhone.Text = "(   )    -    ";
            this.umePhone.MouseCaptureChanged += new System.EventHandler(this.umePhone_MouseCaptureChanged);
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Location = new System.Drawing.Point(265, 70);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel16.TabIndex = 73;
            this.ultraLabel16.Text = "Моб. телефон:";
            // 
            // uchUseMobilePhone
            // 
            this.uchUseMobilePhone.Location = new System.Drawing.Point(368, 93);
            this.uchUseMobilePhone.Name = "uchUseMobilePhone";
            this.uchUseMobilePhone.Size = new System.Drawing.Size(230, 20);
            this.uchUseMobilePhone.TabIndex = 72;
            this.uchUseMobilePhone.Text = "Використовувати моб. телефон";
            // 
            // utxtEmail
            // 
            this.utxtEmail.Location = new System.Drawing.Point(126, 93);
            this.utxtEmail.MaxLength = 50;
            this.utxtEmail.Name = "utxtEmail";
            this.utxtEmail.Size = new System.Drawing.Size(200, 21);
            this.utxtEmail.TabIndex = 69;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(15, 96);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel15.TabIndex = 70;
            this.ultraLabel15.Text = "E-mail:";
            // 
            // uteNameD
            // 
            editorButton27.Key = "show";
            editorButton27.Text = "...";
            editorButton28.Key = "del";
            editorButton28.Text = " X";
            this.uteNameD.ButtonsRight.Add(editorButton27);
            this.uteNameD.ButtonsRight.Add(editorButton28);
            this.uteNameD.Location = new System.Drawing.Point(126, 39);
            this.uteNameD.MaxLength = 100;
            this.uteNameD.Name = "uteNameD";
            this.uteNameD.Size = new System.Drawing.Size(442, 21);
            this.uteNameD.TabIndex = 47;
            // 
            // ulNameD
            // 
            this.ulNameD.Location = new System.Drawing.Point(15, 43);
            this.ulNameD.Name = "ulNameD";
            this.ulNameD.Size = new System.Drawing.Size(140, 23);
            this.ulNameD.TabIndex = 65;
            this.ulNameD.Text = "ПІБ (давальний):";
            // 
            // uteNameR
            // 
            editorButton29.Key = "show";
            editorButton29.Text = "...";
            editorButton30.Key = "del";
            editorButton30.Text = " X";
            this.uteNameR.ButtonsRight.Add(editorButton29);
            this.uteNameR.ButtonsRight.Add(editorButton30);
            this.uteNameR.Location = new System.Drawing.Point(126, 12);
            this.uteNameR.MaxLength = 100;
            this.uteNameR.Name = "uteNameR";
            this.uteNameR.Size = new System.Drawing.Size(442, 21);
            this.uteNameR.TabIndex = 46;
            // 
            // ulNameR
            // 
            this.ulNameR.Location = new System.Drawing.Point(15, 16);
            this.ulNameR.Name = "ulNameR";
            this.ulNameR.Size = new System.Drawing.Size(140, 23);
            this.ulNameR.TabIndex = 63;
            this.ulNameR.Text = "ПІБ (родовий):";
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.ugbAccount);
            this.ultraGroupBox7.Controls.Add(this.pAccLeft);
            this.ultraGroupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox7.Location = new System.Drawing.Point(0, 330);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(700, 105);
            this.ultraGroupBox7.TabIndex = 2;
            // 
            // ugbAccount
            // 
            this.ugbAccount.Controls.Add(this.ugAccount);
            this.ugbAccount.Controls.Add(this.tsAccount);
            this.ugbAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbAccount.Location = new System.Drawing.Point(248, 3);
            this.ugbAccount.Name = "ugbAccount";
            this.ugbAccount.Size = new System.Drawing.Size(449, 99);
            this.ugbAccount.TabIndex = 1;
            // 
            // ugAccount
            // 
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugAccount.DisplayLayout.Appearance = appearance7;
            this.ugAccount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAccount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.ugAccount.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugAccount.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.ugAccount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAccount.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugAccount.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugAccount.DisplayLayout.MaxColScrollRegions = 1;
            this.ugAccount.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugAccount.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugAccount.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugAccount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugAccount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.ugAccount.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugAccount.DisplayLayout.Override.CellAppearance = appearance15;
            this.ugAccount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugAccount.DisplayLayout.Override.CellPadding = 0;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.ugAccount.DisplayLayout.Override.GroupByRowAppearance = appearance31;
            appearance36.TextHAlignAsString = "Left";
            this.ugAccount.DisplayLayout.Override.HeaderAppearance = appearance36;
            this.ugAccount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugAccount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.ugAccount.DisplayLayout.Override.RowAppearance = appearance49;
            this.ugAccount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugAccount.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugAccount.DisplayLayout.Override.TemplateAddRowAppearance = appearance50;
            this.ugAccount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugAccount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugAccount.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugAccount.Location = new System.Drawing.Point(3, 3);
            this.ugAccount.Name = "ugAccount";
            this.ugAccount.Size = new System.Drawing.Size(419, 93);
            this.ugAccount.TabIndex = 19;
            this.ugAccount.Text = "ultraGrid1";
            // 
            // tsAccount
            // 
            this.tsAccount.BackColor = System.Drawing.Color.White;
            this.tsAccount.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsAccount.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAccount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbAddAcc,
            this.tsbEditAcc,
            this.tsbDelAcc});
            this.tsAccount.Location = new System.Drawing.Point(422, 3);
            this.tsAccount.Name = "tsAccount";
            this.tsAccount.Size = new System.Drawing.Size(24, 93);
            this.tsAccount.TabIndex = 18;
            this.tsAccount.Text = "45";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(21, 15);
            this.toolStripLabel1.Text = "   ";
            // 
            // tsbAddAcc
            // 
            this.tsbAddAcc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddAcc.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddAcc.Image")));
            this.tsbAddAcc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddAcc.Name = "tsbAddAcc";
            this.tsbAddAcc.Size = new System.Drawing.Size(21, 20);
            this.tsbAddAcc.Text = "Додати рахунок";
            // 
            // tsbEditAcc
            // 
            this.tsbEditAcc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEditAcc.Image = ((System.Drawing.Image)(resources.GetObject("tsbEditAcc.Image")));
            this.tsbEditAcc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditAcc.Name = "tsbEditAcc";
            this.tsbEditAcc.Size = new System.Drawing.Size(21, 20);
            this.tsbEditAcc.Text = "Редагувати рахунок";
            // 
            // tsbDelAcc
            // 
            this.tsbDelAcc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelAcc.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelAcc.Image")));
            this.tsbDelAcc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelAcc.Name = "tsbDelAcc";
            this.tsbDelAcc.Size = new System.Drawing.Size(21, 20);
            this.tsbDelAcc.Text = "Видалити рахунок";
            // 
            // pAccLeft
            // 
            this.pAccLeft.Controls.Add(this.ulAccount);
            this.pAccLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pAccLeft.Location = new System.Drawing.Point(3, 3);
            this.pAccLeft.Name = "pAccLeft";
            this.pAccLeft.Size = new System.Drawing.Size(245, 99);
            this.pAccLeft.TabIndex = 0;
            // 
            // ulAccount
            // 
            this.ulAccount.Location = new System.Drawing.Point(10, 6);
            this.ulAccount.Name = "ulAccount";
            this.ulAccount.Size = new System.Drawing.Size(225, 33);
            this.ulAccount.TabIndex = 0;
            this.ulAccount.Text = "Реквізити для зарахування заробітної плати:";
            // 
            // ugbCatZO
            // 
            this.ugbCatZO.Controls.Add(this.ugCatZO);
            this.ugbCatZO.Controls.Add(this.toolStrip1);
            this.ugbCatZO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbCatZO.Location = new System.Drawing.Point(0, 230);
            this.ugbCatZO.Name = "ugbCatZO";
            this.ugbCatZO.Size = new System.Drawing.Size(700, 100);
            this.ugbCatZO.TabIndex = 4;
            this.ugbCatZO.Text = "Зміна категорії застрахованої особи";
            // 
            // ugCatZO
            // 
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugCatZO.DisplayLayout.Appearance = appearance51;
            this.ugCatZO.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCatZO.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance52.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance52.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance52.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCatZO.DisplayLayout.GroupByBox.Appearance = appearance52;
            appearance53.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCatZO.DisplayLayout.GroupByBox.BandLabelAppearance = appearance53;
            this.ugCatZO.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCatZO.DisplayLayout.GroupByBox.Hidden = true;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance54.BackColor2 = System.Drawing.SystemColors.Control;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCatZO.DisplayLayout.GroupByBox.PromptAppearance = appearance54;
            this.ugCatZO.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCatZO.DisplayLayout.MaxRowScrollRegions = 1;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugCatZO.DisplayLayout.Override.ActiveCellAppearance = appearance55;
            appearance56.BackColor = System.Drawing.SystemColors.Highlight;
            appearance56.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugCatZO.DisplayLayout.Override.ActiveRowAppearance = appearance56;
            this.ugCatZO.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugCatZO.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            this.ugCatZO.DisplayLayout.Override.CardAreaAppearance = appearance57;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            appearance58.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugCatZO.DisplayLayout.Override.CellAppearance = appearance58;
            this.ugCatZO.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugCatZO.DisplayLayout.Override.CellPadding = 0;
            appearance59.BackColor = System.Drawing.SystemColors.Control;
            appearance59.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance59.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance59.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCatZO.DisplayLayout.Override.GroupByRowAppearance = appearance59;
            appearance60.TextHAlignAsString = "Left";
            this.ugCatZO.DisplayLayout.Override.HeaderAppearance = appearance60;
            this.ugCatZO.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugCatZO.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            this.ugCatZO.DisplayLayout.Override.RowAppearance = appearance61;
            this.ugCatZO.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugCatZO.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance62.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCatZO.DisplayLayout.Override.TemplateAddRowAppearance = appearance62;
            this.ugCatZO.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugCatZO.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCatZO.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugCatZO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCatZO.Location = new System.Drawing.Point(3, 16);
            this.ugCatZO.Name = "ugCatZO";
            this.ugCatZO.Size = new System.Drawing.Size(670, 81);
            this.ugCatZO.TabIndex = 19;
            this.ugCatZO.Text = "ultraGrid1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tsbAddCatZO,
            this.tsbEditCatZO,
            this.tsbDelCatZO});
        }
        #endregion
    }
}

namespace EvreTix.Org.UserControls
{
    partial class UCNpf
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

        private void InitializeComponent()
        {
            this.grpPf = new Infragistics.Win.Misc.UltraGroupBox();
            this.grpBr = new Infragistics.Win.Misc.UltraGroupBox();
            this.grpInfoGovReestrNpf = new Infragistics.Win.Misc.UltraGroupBox();
            this.grpCompanyNpf = new Infragistics.Win.Misc.UltraGroupBox();
            this.ePfName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfEdrpouCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfRegion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfRegionalPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfWebSite = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfSolution = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ePfRegNumDrfu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePfKved = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.eBrName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBrEdrpouCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBrMfo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBrRegion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBrAccount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.eINpfDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.eINpfSerial = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eINpfAuthor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.eCNpfFio = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eCNpfIpn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grpPf)).BeginInit();
            this.grpPf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBr)).BeginInit();
            this.grpBr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfoGovReestrNpf)).BeginInit();
            this.grpInfoGovReestrNpf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCompanyNpf)).BeginInit();
            this.grpCompanyNpf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ePfName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfEdrpouCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfRegionalPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfWebSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfSolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfRegNumDrfu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfKved)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrEdrpouCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrMfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eINpfDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eINpfSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eINpfAuthor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eCNpfFio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eCNpfIpn)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPf
            // 
            this.grpPf.Controls.Add(this.ultraLabel12);
            this.grpPf.Controls.Add(this.ultraLabel11);
            this.grpPf.Controls.Add(this.ultraLabel10);
            this.grpPf.Controls.Add(this.ultraLabel9);
            this.grpPf.Controls.Add(this.ultraLabel8);
            this.grpPf.Controls.Add(this.ultraLabel7);
            this.grpPf.Controls.Add(this.ultraLabel6);
            this.grpPf.Controls.Add(this.ultraLabel5);
            this.grpPf.Controls.Add(this.ultraLabel4);
            this.grpPf.Controls.Add(this.ultraLabel3);
            this.grpPf.Controls.Add(this.ultraLabel2);
            this.grpPf.Controls.Add(this.ultraLabel1);
            this.grpPf.Controls.Add(this.ePfKved);
            this.grpPf.Controls.Add(this.ePfRegNumDrfu);
            this.grpPf.Controls.Add(this.ePfDate);
            this.grpPf.Controls.Add(this.ePfSolution);
            this.grpPf.Controls.Add(this.ePfWebSite);
            this.grpPf.Controls.Add(this.ePfEmail);
            this.grpPf.Controls.Add(this.ePfFax);
            this.grpPf.Controls.Add(this.ePfPhone);
            this.grpPf.Controls.Add(this.ePfRegionalPhone);
            this.grpPf.Controls.Add(this.ePfRegion);
            this.grpPf.Controls.Add(this.ePfEdrpouCode);
            this.grpPf.Controls.Add(this.ePfName);
            this.grpPf.Location = new System.Drawing.Point(3, 3);
            this.grpPf.Name = "grpPf";
            this.grpPf.Size = new System.Drawing.Size(590, 346);
            this.grpPf.TabIndex = 0;
            this.grpPf.Text = "Загальні відомості про недержавний пенсійний фонд";
            // 
            // grpBr
            // 
            this.grpBr.Controls.Add(this.ultraLabel17);
            this.grpBr.Controls.Add(this.ultraLabel16);
            this.grpBr.Controls.Add(this.ultraLabel15);
            this.grpBr.Controls.Add(this.ultraLabel14);
            this.grpBr.Controls.Add(this.ultraLabel13);
            this.grpBr.Controls.Add(this.eBrAccount);
            this.grpBr.Controls.Add(this.eBrRegion);
            this.grpBr.Controls.Add(this.eBrMfo);
            this.grpBr.Controls.Add(this.eBrEdrpouCode);
            this.grpBr.Controls.Add(this.eBrName);
            this.grpBr.Location = new System.Drawing.Point(3, 355);
            this.grpBr.Name = "grpBr";
            this.grpBr.Size = new System.Drawing.Size(590, 156);
            this.grpBr.TabIndex = 1;
            this.grpBr.Text = "Банківські реквізити";
            // 
            // grpInfoGovReestrNpf
            // 
            this.grpInfoGovReestrNpf.Controls.Add(this.ultraLabel20);
            this.grpInfoGovReestrNpf.Controls.Add(this.ultraLabel19);
            this.grpInfoGovReestrNpf.Controls.Add(this.ultraLabel18);
            this.grpInfoGovReestrNpf.Controls.Add(this.eINpfAuthor);
            this.grpInfoGovReestrNpf.Controls.Add(this.eINpfSerial);
            this.grpInfoGovReestrNpf.Controls.Add(this.eINpfDate);
            this.grpInfoGovReestrNpf.Location = new System.Drawing.Point(3, 517);
            this.grpInfoGovReestrNpf.Name = "grpInfoGovReestrNpf";
            this.grpInfoGovReestrNpf.Size = new System.Drawing.Size(590, 102);
            this.grpInfoGovReestrNpf.TabIndex = 2;
            this.grpInfoGovReestrNpf.Text = "Інформація про державну реєстрацію недержавного пенсійного фонду";
            // 
            // grpCompanyNpf
            // 
            this.grpCompanyNpf.Controls.Add(this.ultraLabel22);
            this.grpCompanyNpf.Controls.Add(this.ultraLabel21);
            this.grpCompanyNpf.Controls.Add(this.eCNpfIpn);
            this.grpCompanyNpf.Controls.Add(this.eCNpfFio);
            this.grpCompanyNpf.Location = new System.Drawing.Point(3, 625);
            this.grpCompanyNpf.Name = "grpCompanyNpf";
            this.grpCompanyNpf.Size = new System.Drawing.Size(590, 76);
            this.grpCompanyNpf.TabIndex = 3;
            this.grpCompanyNpf.Text = "Компанія з управління активами НПФ";
            // 
            // ePfName
            // 
            this.ePfName.Location = new System.Drawing.Point(326, 19);
            this.ePfName.Name = "ePfName";
            this.ePfName.Size = new System.Drawing.Size(247, 21);
            this.ePfName.TabIndex = 0;
            // 
            // ePfEdrpouCode
            // 
            this.ePfEdrpouCode.Location = new System.Drawing.Point(326, 46);
            this.ePfEdrpouCode.Name = "ePfEdrpouCode";
            this.ePfEdrpouCode.Size = new System.Drawing.Size(247, 21);
            this.ePfEdrpouCode.TabIndex = 1;
            // 
            // ePfRegion
            // 
            this.ePfRegion.Location = new System.Drawing.Point(326, 73);
            this.ePfRegion.Name = "ePfRegion";
            this.ePfRegion.Size = new System.Drawing.Size(247, 21);
            this.ePfRegion.TabIndex = 2;
            // 
            // ePfRegionalPhone
            // 
            this.ePfRegionalPhone.Location = new System.Drawing.Point(326, 100);
            this.ePfRegionalPhone.Name = "ePfRegionalPhone";
            this.ePfRegionalPhone.Size = new System.Drawing.Size(247, 21);
            this.ePfRegionalPhone.TabIndex = 3;
            // 
            // ePfPhone
            // 
            this.ePfPhone.Location = new System.Drawing.Point(326, 127);
            this.ePfPhone.Name = "ePfPhone";
            this.ePfPhone.Size = new System.Drawing.Size(247, 21);
            this.ePfPhone.TabIndex = 4;
            // 
            // ePfFax
            // 
            this.ePfFax.Location = new System.Drawing.Point(326, 154);
            this.ePfFax.Name = "ePfFax";
            this.ePfFax.Size = new System.Drawing.Size(247, 21);
            this.ePfFax.TabIndex = 5;
            // 
            // ePfEmail
            // 
            this.ePfEmail.Location = new System.Drawing.Point(326, 181);
            this.ePfEmail.Name = "ePfEmail";
            this.ePfEmail.Size = new System.Drawing.Size(247, 21);
            this.ePfEmail.TabIndex = 6;
            // 
            // ePfWebSite
            // 
            this.ePfWebSite.Location = new System.Drawing.Point(326, 208);
            this.ePfWebSite.Name = "ePfWebSite";
            this.ePfWebSite.Size = new System.Drawing.Size(247, 21);
            this.ePfWebSite.TabIndex = 7;
            // 
            // ePfSolution
            // 
            this.ePfSolution.Location = new System.Drawing.Point(326, 235);
            this.ePfSolution.Name = "ePfSolution";
            this.ePfSolution.Size = new System.Drawing.Size(247, 21);
            this.ePfSolution.TabIndex = 8;
            // 
            // ePfDate
            // 
            this.ePfDate.Location = new System.Drawing.Point(326, 262);
            this.ePfDate.Name = "ePfDate";
            this.ePfDate.Size = new System.Drawing.Size(247, 21);
            this.ePfDate.TabIndex = 9;
            // 
            // ePfRegNumDrfu
            // 
            this.ePfRegNumDrfu.Location = new System.Drawing.Point(326, 289);
            this.ePfRegNumDrfu.Name = "ePfRegNumDrfu";
            this.ePfRegNumDrfu.Size = new System.Drawing.Size(247, 21);
            this.ePfRegNumDrfu.TabIndex = 10;
            // 
            // ePfKved
            // 
            this.ePfKved.Location = new System.Drawing.Point(326, 316);
            this.ePfKved.Name = "ePfKved";
            this.ePfKved.Size = new System.Drawing.Size(247, 21);
            this.ePfKved.TabIndex = 11;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(138, 17);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "Повне найменування:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(6, 50);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "Код за ЄДРПОУ:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(6, 77);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(110, 17);
            this.ultraLabel3.TabIndex = 14;
            this.ultraLabel3.Text = "Місцезнаходження:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(6, 104);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(167, 17);
            this.ultraLabel4.TabIndex = 15;
            this.ultraLabel4.Text = "Міжміський телефонний код:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(6, 131);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel5.TabIndex = 16;
            this.ultraLabel5.Text = "Телефон:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(6, 158);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel6.TabIndex = 17;
            this.ultraLabel6.Text = "Факс:";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(6, 185);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(110, 17);
            this.ultraLabel7.TabIndex = 18;
            this.ultraLabel7.Text = "Електронна пошта:";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(6, 212);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel8.TabIndex = 19;
            this.ultraLabel8.Text = "Веб-сторінка:";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(6, 239);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(285, 17);
            this.ultraLabel9.TabIndex = 20;
            this.ultraLabel9.Text = "Номер рішення про реєстрацію фінансової установи:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(6, 266);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(285, 17);
            this.ultraLabel10.TabIndex = 21;
            this.ultraLabel10.Text = "Дата рішення про реєстрацію фінансової установи:";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(6, 293);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(183, 17);
            this.ultraLabel11.TabIndex = 22;
            this.ultraLabel11.Text = "Реєстраційний номер у ДРФУ:";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(6, 320);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(167, 17);
            this.ultraLabel12.TabIndex = 23;
            this.ultraLabel12.Text = "Вид діяльності за КВЕД:";
            // 
            // eBrName
            // 
            this.eBrName.Location = new System.Drawing.Point(326, 19);
            this.eBrName.Name = "eBrName";
            this.eBrName.Size = new System.Drawing.Size(247, 21);
            this.eBrName.TabIndex = 12;
            // 
            // eBrEdrpouCode
            // 
            this.eBrEdrpouCode.Location = new System.Drawing.Point(326, 46);
            this.eBrEdrpouCode.Name = "eBrEdrpouCode";
            this.eBrEdrpouCode.Size = new System.Drawing.Size(247, 21);
            this.eBrEdrpouCode.TabIndex = 13;
            // 
            // eBrMfo
            // 
            this.eBrMfo.Location = new System.Drawing.Point(326, 73);
            this.eBrMfo.Name = "eBrMfo";
            this.eBrMfo.Size = new System.Drawing.Size(247, 21);
            this.eBrMfo.TabIndex = 14;
            // 
            // eBrRegion
            // 
            this.eBrRegion.Location = new System.Drawing.Point(326, 100);
            this.eBrRegion.Name = "eBrRegion";
            this.eBrRegion.Size = new System.Drawing.Size(247, 21);
            this.eBrRegion.TabIndex = 15;
            // 
            // eBrAccount
            // 
            this.eBrAccount.Location = new System.Drawing.Point(326, 127);
            this.eBrAccount.Name = "eBrAccount";
            this.eBrAccount.Size = new System.Drawing.Size(247, 21);
            this.eBrAccount.TabIndex = 16;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(125, 17);
            this.ultraLabel13.TabIndex = 24;
            this.ultraLabel13.Text = "Найменування банку:";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(6, 50);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel14.TabIndex = 25;
            this.ultraLabel14.Text = "Код за ЄДРПОУ:";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(6, 77);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel15.TabIndex = 26;
            this.ultraLabel15.Text = "МФО:";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(6, 104);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(110, 17);
            this.ultraLabel16.TabIndex = 27;
            this.ultraLabel16.Text = "Місцезнаходження:";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Location = new System.Drawing.Point(6, 131);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(110, 17);
            this.ultraLabel17.TabIndex = 28;
            this.ultraLabel17.Text = "Поточний рахунок:";
            // 
            // eINpfDate
            // 
            this.eINpfDate.Location = new System.Drawing.Point(326, 19);
            this.eINpfDate.Name = "eINpfDate";
            this.eINpfDate.Size = new System.Drawing.Size(247, 21);
            this.eINpfDate.TabIndex = 10;
            // 
            // eINpfSerial
            // 
            this.eINpfSerial.Location = new System.Drawing.Point(326, 46);
            this.eINpfSerial.Name = "eINpfSerial";
            this.eINpfSerial.Size = new System.Drawing.Size(247, 21);
            this.eINpfSerial.TabIndex = 17;
            // 
            // eINpfAuthor
            // 
            this.eINpfAuthor.Location = new System.Drawing.Point(326, 73);
            this.eINpfAuthor.Name = "eINpfAuthor";
            this.eINpfAuthor.Size = new System.Drawing.Size(247, 21);
            this.eINpfAuthor.TabIndex = 18;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(167, 17);
            this.ultraLabel18.TabIndex = 29;
            this.ultraLabel18.Text = "Дата державної реєстрації:";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(6, 50);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(285, 17);
            this.ultraLabel19.TabIndex = 30;
            this.ultraLabel19.Text = "Серія та номер свідоцтва про державну реєстрацію:";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Location = new System.Drawing.Point(6, 77);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(267, 17);
            this.ultraLabel20.TabIndex = 31;
            this.ultraLabel20.Text = "Ким видано свідоцтво про державну реєстрацію:";
            // 
            // eCNpfFio
            // 
            this.eCNpfFio.Location = new System.Drawing.Point(326, 19);
            this.eCNpfFio.Name = "eCNpfFio";
            this.eCNpfFio.Size = new System.Drawing.Size(247, 21);
            this.eCNpfFio.TabIndex = 19;
            // 
            // eCNpfIpn
            // 
            this.eCNpfIpn.Location = new System.Drawing.Point(326, 46);
            this.eCNpfIpn.Name = "eCNpfIpn";
            this.eCNpfIpn.Size = new System.Drawing.Size(247, 21);
            this.eCNpfIpn.TabIndex = 20;
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(285, 17);
            this.ultraLabel21.TabIndex = 32;
            this.ultraLabel21.Text = "ПІБ Керівника компанії з управління активами НПФ:";
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Location = new System.Drawing.Point(6, 50);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(285, 17);
            this.ultraLabel22.TabIndex = 33;
            this.ultraLabel22.Text = "ІПН керівника компанії з управління активами НПФ:";
            // 
            // UCNpf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.grpCompanyNpf);
            this.Controls.Add(this.grpInfoGovReestrNpf);
            this.Controls.Add(this.grpBr);
            this.Controls.Add(this.grpPf);
            this.Name = "UCNpf";
            this.Size = new System.Drawing.Size(623, 727);
            ((System.ComponentModel.ISupportInitialize)(this.grpPf)).EndInit();
            this.grpPf.ResumeLayout(false);
            this.grpPf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBr)).EndInit();
            this.grpBr.ResumeLayout(false);
            this.grpBr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfoGovReestrNpf)).EndInit();
            this.grpInfoGovReestrNpf.ResumeLayout(false);
            this.grpInfoGovReestrNpf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCompanyNpf)).EndInit();
            this.grpCompanyNpf.ResumeLayout(false);
            this.grpCompanyNpf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ePfName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfEdrpouCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfRegionalPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfWebSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfSolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfRegNumDrfu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePfKved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrEdrpouCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrMfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBrAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eINpfDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eINpfSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eINpfAuthor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eCNpfFio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eCNpfIpn)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraGroupBox grpPf;
        private Infragistics.Win.Misc.UltraGroupBox grpBr;
        private Infragistics.Win.Misc.UltraGroupBox grpInfoGovReestrNpf;
        private Infragistics.Win.Misc.UltraGroupBox grpCompanyNpf;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfKved;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfRegNumDrfu;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ePfDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfSolution;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfWebSite;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfFax;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfPhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfRegionalPhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfRegion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfEdrpouCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePfName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBrAccount;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBrRegion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBrMfo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBrEdrpouCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBrName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eINpfAuthor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eINpfSerial;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor eINpfDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eCNpfIpn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eCNpfFio;
    }
}

namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCAllControls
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
            zclPartner = new ZvitClientInterface.ZvitColorLabel();
            zclDoc = new ZvitClientInterface.ZvitColorLabel();
            scrollPanel = new Infragistics.Win.Misc.UltraPanel();
            routes = new UCRoutes();
            procuratory = new UCProcuratory();
            pdv = new UCSprComboHor();
            pgroup = new UCSprComboVert();
            ipn = new UCSprEditorHor();
            partnerName = new UCSprEditorHor();
            pdept = new UCSprEditorHor();
            pedrpou = new UCSprEditorHor();
            hbtag = new UCSprEditorVert();
            osskl = new UCSprEditorVert();
            uname = new UCSprComboVert();
            sdoctype = new UCSprComboVert();
            lastoperdate = new UCDTE2();
            sendstt = new UCSprComboVert();
            dkpp = new UCSprEditorVert();
            uktzed = new UCSprEditorVert();
            docsum = new UCME2();
            docnum = new UCME1();
            notation = new UCME1();
            charcode = new UCME1();
            delay_regdate = new UCCheckbox();
            dpadate = new UCDTE2();
            depts = new UCSelDept();
            dtSelect = new UCDTESwitch();
            dtSelectIntrash = new UCDTECrtDatePer();
            scrollPanel.ClientArea.SuspendLayout();
            scrollPanel.SuspendLayout();
            SuspendLayout();
            // 
            // zclDoc
            // 
            zclDoc.Appearance.TextHAlignAsString = "Center";
            zclDoc.Appearance.TextVAlignAsString = "Middle";
            zclDoc.Dock = System.Windows.Forms.DockStyle.Top;
            zclDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            zclDoc.Location = new System.Drawing.Point(0, 0);
            zclDoc.Name = "zclDoc";
            zclDoc.Size = new System.Drawing.Size(430, 23);
            zclDoc.TabIndex = 21;
            zclDoc.Text = "Документ";
            // 
            // zclPartner
            // 
            zclPartner.Appearance.TextHAlignAsString = "Center";
            zclPartner.Appearance.TextVAlignAsString = "Middle";
            zclPartner.Dock = System.Windows.Forms.DockStyle.Top;
            zclPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            zclPartner.Location = new System.Drawing.Point(0, 970);
            zclPartner.Name = "zclPartner";
            zclPartner.Size = new System.Drawing.Size(430, 23);
            zclPartner.TabIndex = 22;
            zclPartner.Text = "Контрагент";
            // 
            // scrollPanel
            // 
            scrollPanel.AutoScroll = true;
            // 
            // scrollPanel.ClientArea
            // 
            scrollPanel.ClientArea.Controls.Add(routes);
            scrollPanel.ClientArea.Controls.Add(procuratory);
            scrollPanel.ClientArea.Controls.Add(pdv);
            scrollPanel.ClientArea.Controls.Add(pgroup);
            scrollPanel.ClientArea.Controls.Add(ipn);
            scrollPanel.ClientArea.Controls.Add(partnerName);
            scrollPanel.ClientArea.Controls.Add(pdept);
            scrollPanel.ClientArea.Controls.Add(pedrpou);
            scrollPanel.ClientArea.Controls.Add(zclPartner);
            scrollPanel.ClientArea.Controls.Add(hbtag);
            scrollPanel.ClientArea.Controls.Add(osskl);
            scrollPanel.ClientArea.Controls.Add(uname);
            scrollPanel.ClientArea.Controls.Add(sdoctype);
            scrollPanel.ClientArea.Controls.Add(lastoperdate);
            scrollPanel.ClientArea.Controls.Add(sendstt);
            scrollPanel.ClientArea.Controls.Add(dkpp);
            scrollPanel.ClientArea.Controls.Add(uktzed);
            scrollPanel.ClientArea.Controls.Add(docsum);
            scrollPanel.ClientArea.Controls.Add(docnum);
            scrollPanel.ClientArea.Controls.Add(notation);
            scrollPanel.ClientArea.Controls.Add(charcode);
            scrollPanel.ClientArea.Controls.Add(delay_regdate);
            scrollPanel.ClientArea.Controls.Add(dpadate);
            scrollPanel.ClientArea.Controls.Add(depts);
            scrollPanel.ClientArea.Controls.Add(dtSelect);
            scrollPanel.ClientArea.Controls.Add(dtSelectIntrash);
            scrollPanel.ClientArea.Controls.Add(zclDoc);
            scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            scrollPanel.Location = new System.Drawing.Point(0, 0);
            scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            scrollPanel.Name = "scrollPanel";
            scrollPanel.Size = new System.Drawing.Size(447, 550);
            scrollPanel.TabIndex = 25;
            // 
            // routes
            // 
            routes.AllowedRoute = ZvitInterface.RTFDoc.RTFDocRoute.Inside;
            routes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            routes.BackColor = System.Drawing.Color.White;
            routes.Caption = "Напрямок:";
            routes.ConditionName = "ROUTE";
            routes.ConditionsProvider = null;
            routes.Dock = System.Windows.Forms.DockStyle.Top;
            routes.Location = new System.Drawing.Point(0, 1592);
            routes.Name = "routes";
            routes.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            routes.Size = new System.Drawing.Size(430, 115);
            routes.TabIndex = 16;
            // 
            // procuratory
            // 
            procuratory.BackColor = System.Drawing.Color.Transparent;
            procuratory.Caption = null;
            procuratory.ConditionName = "PROCUR";
            procuratory.ConditionsProvider = null;
            procuratory.Dock = System.Windows.Forms.DockStyle.Top;
            procuratory.Location = new System.Drawing.Point(0, 1190);
            procuratory.Name = "procuratory";
            procuratory.Size = new System.Drawing.Size(430, 402);
            procuratory.TabIndex = 15;
            // 
            // pdv
            // 
            pdv.BackColor = System.Drawing.Color.Transparent;
            pdv.Caption = "Платник ПДВ:";
            pdv.ConditionName = "PDVSTT";
            pdv.ConditionsProvider = null;
            pdv.Dock = System.Windows.Forms.DockStyle.Top;
            pdv.Location = new System.Drawing.Point(0, 1155);
            pdv.Name = "pdv";
            pdv.Size = new System.Drawing.Size(430, 35);
            pdv.SprField = "PDV";
            pdv.SprName = null;
            pdv.TabIndex = 25;
            // 
            // pgroup
            // 
            pgroup.BackColor = System.Drawing.Color.Transparent;
            pgroup.Caption = "Група:";
            pgroup.ConditionName = "PGROUP";
            pgroup.ConditionsProvider = null;
            pgroup.Dock = System.Windows.Forms.DockStyle.Top;
            pgroup.Location = new System.Drawing.Point(0, 1105);
            pgroup.Name = "pgroup";
            pgroup.Size = new System.Drawing.Size(430, 50);
            pgroup.SprName = "PGROUP";
            pgroup.TabIndex = 26;
            // 
            // ipn
            // 
            ipn.BackColor = System.Drawing.Color.Transparent;
            ipn.Caption = "ІПН:";
            ipn.ConditionName = "PINDTAXNUM";
            ipn.ConditionsProvider = null;
            ipn.Dock = System.Windows.Forms.DockStyle.Top;
            ipn.Location = new System.Drawing.Point(0, 1077);
            ipn.Name = "ipn";
            ipn.SelectedSprRow = null;
            ipn.Size = new System.Drawing.Size(430, 28);
            ipn.SprField = "PINDTAXNUM";
            ipn.SprName = "HBPARTNER";
            ipn.TabIndex = 13;
            // 
            // partnerName
            // 
            partnerName.BackColor = System.Drawing.Color.Transparent;
            partnerName.Caption = "Назва:";
            partnerName.ConditionName = "PNAME";
            partnerName.ConditionsProvider = null;
            partnerName.Dock = System.Windows.Forms.DockStyle.Top;
            partnerName.Location = new System.Drawing.Point(0, 1049);
            partnerName.Name = "partnerName";
            partnerName.SelectedSprRow = null;
            partnerName.Size = new System.Drawing.Size(430, 28);
            partnerName.SprField = "PNAME";
            partnerName.SprName = "HBPARTNER";
            partnerName.TabIndex = 12;
            // 
            // pdept
            // 
            pdept.BackColor = System.Drawing.Color.Transparent;
            pdept.Caption = "Філія:";
            pdept.ConditionName = "PDEPT";
            pdept.ConditionsProvider = null;
            pdept.Dock = System.Windows.Forms.DockStyle.Top;
            pdept.Location = new System.Drawing.Point(0, 1021);
            pdept.Name = "pdept";
            pdept.SelectedSprRow = null;
            pdept.Size = new System.Drawing.Size(430, 28);
            pdept.SprField = "PDEPT";
            pdept.SprName = "HBPARTNER";
            pdept.TabIndex = 28;
            // 
            // pedrpou
            // 
            pedrpou.BackColor = System.Drawing.Color.Transparent;
            pedrpou.Caption = "ЄДРПОУ:";
            pedrpou.ConditionName = "PEDRPOU";
            pedrpou.ConditionsProvider = null;
            pedrpou.Dock = System.Windows.Forms.DockStyle.Top;
            pedrpou.Location = new System.Drawing.Point(0, 993);
            pedrpou.Name = "pedrpou";
            pedrpou.SelectedSprRow = null;
            pedrpou.Size = new System.Drawing.Size(430, 28);
            pedrpou.SprField = "PEDRPOU";
            pedrpou.SprName = "HBPARTNER";
            pedrpou.TabIndex = 24;
            // 
            // hbtag
            // 
            hbtag.BackColor = System.Drawing.Color.Transparent;
            hbtag.Caption = "Ярлик:";
            hbtag.ConditionName = "HBTAG_CODE";
            hbtag.ConditionsProvider = null;
            hbtag.Dock = System.Windows.Forms.DockStyle.Top;
            hbtag.EditorReadonly = true;
            hbtag.Location = new System.Drawing.Point(0, 920);
            hbtag.Name = "hbtag";
            hbtag.SelectedSprRow = null;
            hbtag.Size = new System.Drawing.Size(430, 50);
            hbtag.SprField = null;
            hbtag.SprName = "HBTAG";
            hbtag.TabIndex = 30;
            // 
            // osskl
            // 
            osskl.BackColor = System.Drawing.Color.Transparent;
            osskl.Caption = "Особа, яка склала документ:";
            osskl.ConditionName = "OSSKL";
            osskl.ConditionsProvider = null;
            osskl.Dock = System.Windows.Forms.DockStyle.Top;
            osskl.EditorReadonly = false;
            osskl.Location = new System.Drawing.Point(0, 870);
            osskl.Name = "osskl";
            osskl.SelectedSprRow = null;
            osskl.Size = new System.Drawing.Size(430, 50);
            osskl.SprField = null;
            osskl.SprName = "PHYSPERSONS";
            osskl.TabIndex = 27;
            // 
            // uname
            // 
            uname.BackColor = System.Drawing.Color.Transparent;
            uname.Caption = "Автор:";
            uname.ConditionName = "IUSER";
            uname.ConditionsProvider = null;
            uname.Dock = System.Windows.Forms.DockStyle.Top;
            uname.Location = new System.Drawing.Point(0, 820);
            uname.Name = "uname";
            uname.Size = new System.Drawing.Size(430, 50);
            uname.SprName = "IUSER";
            uname.TabIndex = 10;
            // 
            // sdoctype
            // 
            sdoctype.BackColor = System.Drawing.Color.Transparent;
            sdoctype.Caption = "Тип:";
            sdoctype.ConditionName = "SDOCTYPE";
            sdoctype.ConditionsProvider = null;
            sdoctype.Dock = System.Windows.Forms.DockStyle.Top;
            sdoctype.Location = new System.Drawing.Point(0, 770);
            sdoctype.Name = "sdoctype";
            sdoctype.Size = new System.Drawing.Size(430, 50);
            sdoctype.SprName = "SDOCTYPE";
            sdoctype.TabIndex = 9;
            // 
            // lastoperdate
            // 
            lastoperdate.BackColor = System.Drawing.Color.Transparent;
            lastoperdate.Caption = "Остання операція:";
            lastoperdate.ConditionName = "LASTOPERDATE";
            lastoperdate.ConditionsProvider = null;
            lastoperdate.Dock = System.Windows.Forms.DockStyle.Top;
            lastoperdate.Location = new System.Drawing.Point(0, 720);
            lastoperdate.Name = "lastoperdate";
            lastoperdate.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            lastoperdate.Size = new System.Drawing.Size(430, 50);
            lastoperdate.TabIndex = 8;
            // 
            // sendstt
            // 
            sendstt.BackColor = System.Drawing.Color.Transparent;
            sendstt.Caption = "Статус:";
            sendstt.ConditionName = "SENDSTT";
            sendstt.ConditionsProvider = null;
            sendstt.Dock = System.Windows.Forms.DockStyle.Top;
            sendstt.Location = new System.Drawing.Point(0, 670);
            sendstt.Name = "sendstt";
            sendstt.Size = new System.Drawing.Size(430, 50);
            sendstt.SprName = "SENDSTT";
            sendstt.TabIndex = 7;
            // 
            // dkpp
            // 
            dkpp.BackColor = System.Drawing.Color.Transparent;
            dkpp.Caption = "Код ДКПП:";
            dkpp.ConditionName = "DKPP";
            dkpp.ConditionsProvider = null;
            dkpp.Dock = System.Windows.Forms.DockStyle.Top;
            dkpp.EditorReadonly = false;
            dkpp.Location = new System.Drawing.Point(0, 620);
            dkpp.Name = "dkpp";
            dkpp.SelectedSprRow = null;
            dkpp.Size = new System.Drawing.Size(430, 50);
            dkpp.SprField = null;
            dkpp.SprName = "HBSERVICECODE";
            dkpp.TabIndex = 32;
            // 
            // uktzed
            // 
            uktzed.BackColor = System.Drawing.Color.Transparent;
            uktzed.Caption = "Код УКТ ЗЕД:";
            uktzed.ConditionName = "UKTZED";
            uktzed.ConditionsProvider = null;
            uktzed.Dock = System.Windows.Forms.DockStyle.Top;
            uktzed.EditorReadonly = false;
            uktzed.Location = new System.Drawing.Point(0, 570);
            uktzed.Name = "uktzed";
            uktzed.SelectedSprRow = null;
            uktzed.Size = new System.Drawing.Size(430, 50);
            uktzed.SprField = null;
            uktzed.SprName = "HBUKTUKTZED";
            uktzed.TabIndex = 31;
            // 
            // docsum
            // 
            docsum.BackColor = System.Drawing.Color.Transparent;
            docsum.Caption = "Сума:";
            docsum.ConditionName = "DOCSUM";
            docsum.ConditionsProvider = null;
            docsum.Dock = System.Windows.Forms.DockStyle.Top;
            docsum.Location = new System.Drawing.Point(0, 520);
            docsum.Name = "docsum";
            docsum.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            docsum.Size = new System.Drawing.Size(430, 50);
            docsum.TabIndex = 6;
            // 
            // docnum
            // 
            docnum.BackColor = System.Drawing.Color.Transparent;
            docnum.Caption = "Номер:";
            docnum.ConditionName = "DOCNUM";
            docnum.ConditionsProvider = null;
            docnum.Dock = System.Windows.Forms.DockStyle.Top;
            docnum.Location = new System.Drawing.Point(0, 492);
            docnum.Name = "docnum";
            docnum.Size = new System.Drawing.Size(430, 28);
            docnum.TabIndex = 5;
            // 
            // notation
            // 
            notation.BackColor = System.Drawing.Color.Transparent;
            notation.Caption = "Примітка:";
            notation.ConditionName = "NOTATION";
            notation.ConditionsProvider = null;
            notation.Dock = System.Windows.Forms.DockStyle.Top;
            notation.Location = new System.Drawing.Point(0, 464);
            notation.Name = "notation";
            notation.Size = new System.Drawing.Size(430, 28);
            notation.TabIndex = 3;
            // 
            // charcode
            // 
            charcode.BackColor = System.Drawing.Color.Transparent;
            charcode.Caption = "Код:";
            charcode.ConditionName = "CHARCODE";
            charcode.ConditionsProvider = null;
            charcode.Dock = System.Windows.Forms.DockStyle.Top;
            charcode.Location = new System.Drawing.Point(0, 436);
            charcode.Name = "charcode";
            charcode.Size = new System.Drawing.Size(430, 28);
            charcode.TabIndex = 2;
            // 
            // delay_regdate
            // 
            delay_regdate.Caption = "Реєстрація прострочена";
            delay_regdate.ConditionName = "DELAY_REGDATE";
            delay_regdate.ConditionsProvider = null;
            delay_regdate.Dock = System.Windows.Forms.DockStyle.Top;
            delay_regdate.Location = new System.Drawing.Point(0, 406);
            delay_regdate.Name = "delay_regdate";
            delay_regdate.Size = new System.Drawing.Size(430, 30);
            delay_regdate.TabIndex = 29;
            // 
            // dpadate
            // 
            dpadate.BackColor = System.Drawing.Color.Transparent;
            dpadate.Caption = "Дата та час реєстрації:";
            dpadate.ConditionName = "DPADATE";
            dpadate.ConditionsProvider = null;
            dpadate.Dock = System.Windows.Forms.DockStyle.Top;
            dpadate.Location = new System.Drawing.Point(0, 356);
            dpadate.Name = "dpadate";
            dpadate.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            dpadate.Size = new System.Drawing.Size(430, 50);
            dpadate.TabIndex = 4;
            // 
            // depts
            // 
            depts.BackColor = System.Drawing.Color.Transparent;
            depts.CanBeAccepted = false;
            depts.Caption = "Філія:";
            depts.ConditionName = "DEPTS";
            depts.ConditionsProvider = null;
            depts.Dock = System.Windows.Forms.DockStyle.Top;
            depts.Location = new System.Drawing.Point(0, 276);
            depts.Name = "depts";
            depts.Size = new System.Drawing.Size(430, 80);
            depts.TabIndex = 23;
            // 
            // dtSelect
            // 
            dtSelect.BackColor = System.Drawing.Color.Transparent;
            dtSelect.Caption = "Дата документа:";
            dtSelect.ConditionName = "DOCDATE";
            dtSelect.ConditionsProvider = null;
            dtSelect.CrtDateCaption = "Створення/Отримання";
            dtSelect.Dock = System.Windows.Forms.DockStyle.Top;
            dtSelect.Location = new System.Drawing.Point(0, 74);
            dtSelect.Name = "dtSelect";
            dtSelect.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            dtSelect.Period = new System.DateTime(2024, 11, 1, 0, 0, 0, 0);
            dtSelect.RstPerMode = RstPerType.Period;
            dtSelect.Size = new System.Drawing.Size(430, 202);
            dtSelect.TabIndex = 0;
            // 
            // dtSelectIntrash
            // 
            dtSelectIntrash.BackColor = System.Drawing.Color.Transparent;
            dtSelectIntrash.Caption = "Період створення:";
            dtSelectIntrash.ConditionName = "CRTDATE";
            dtSelectIntrash.ConditionsProvider = null;
            dtSelectIntrash.Dock = System.Windows.Forms.DockStyle.Top;
            dtSelectIntrash.Location = new System.Drawing.Point(0, 23);
            dtSelectIntrash.Name = "dtSelectIntrash";
            dtSelectIntrash.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            dtSelectIntrash.Period = new System.DateTime(2024, 11, 1, 0, 0, 0, 0);
            dtSelectIntrash.Size = new System.Drawing.Size(430, 51);
            dtSelectIntrash.TabIndex = 1;
            // 
            // UCAllControls
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(scrollPanel);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "UCAllControls";
            Size = new System.Drawing.Size(447, 550);
            scrollPanel.ClientArea.ResumeLayout(false);
            scrollPanel.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
        private UCDTESwitch dtSelect;
        private ZvitClientInterface.ZvitColorLabel zclPartner;
        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private UCDTECrtDatePer dtSelectIntrash;
        private UCME1 charcode;
        private UCME1 notation;
        private UCDTE2 dpadate;
        private UCME1 docnum;
        private UCME2 docsum;
        private UCSprComboVert sendstt;
        private UCSprEditorVert dkpp;
        private UCSprEditorVert uktzed;
        private UCDTE2 lastoperdate;
        private UCSprComboVert sdoctype;
        private UCSprComboVert uname;
        private UCSprEditorHor partnerName;
        private UCSprEditorHor ipn;
        private UCProcuratory procuratory;
        private UCRoutes routes;
        private UCSelDept depts;
        private UCSprEditorHor pedrpou;
        private Infragistics.Win.Misc.UltraPanel scrollPanel;
        private UCSprComboHor pdv;
        private UCSprComboVert pgroup;
        private UCSprEditorVert osskl;
        private UCSprEditorHor pdept;
        private UCCheckbox delay_regdate;
        private UCSprEditorVert hbtag;
    }
}

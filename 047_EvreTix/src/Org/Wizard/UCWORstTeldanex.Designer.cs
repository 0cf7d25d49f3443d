namespace EvreTix.Org.Wizard
{
    partial class UCWORstTeldanex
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
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWORstTeldanex));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.hpRstDoc = new System.Windows.Forms.HelpProvider();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPIBOtherPerson = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIPNOtherPerson = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ucomboPerson = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTELDANEXCodeName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtFiliyaCodeinTELDANEX = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtPayerCat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtRegCodeInTELDANEX = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtPFUCODE = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPFUOGU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uchIndFOP = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel148 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.orgBS = new System.Windows.Forms.BindingSource(this.components);
            this.utxtProfRisk = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel57 = new Infragistics.Win.Misc.UltraLabel();
            this.uceOrgType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel56 = new Infragistics.Win.Misc.UltraLabel();
            this.ume2Half = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ume1Half = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.upnlVO = new Infragistics.Win.Misc.UltraPanel();
            this.lblCodeTeldanexInfo = new Infragistics.Win.Misc.UltraLabel();
            this.upnlIndFOP = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPIBOtherPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPNOtherPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucomboPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTELDANEXCodeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFiliyaCodeinTELDANEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPayerCat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRegCodeInTELDANEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPFUCODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPFUOGU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchIndFOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtProfRisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOrgType)).BeginInit();
            this.upnlVO.ClientArea.SuspendLayout();
            this.upnlVO.SuspendLayout();
            this.upnlIndFOP.ClientArea.SuspendLayout();
            this.upnlIndFOP.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.hpRstDoc.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.hpRstDoc.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.hpRstDoc.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // utxtPIBOtherPerson
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtPIBOtherPerson.Appearance = appearance3;
            this.utxtPIBOtherPerson.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.utxtPIBOtherPerson, "utxtPIBOtherPerson");
            this.utxtPIBOtherPerson.MaxLength = 50;
            this.utxtPIBOtherPerson.Name = "utxtPIBOtherPerson";
            this.hpRstDoc.SetShowHelp(this.utxtPIBOtherPerson, ((bool)(resources.GetObject("utxtPIBOtherPerson.ShowHelp"))));
            this.utxtPIBOtherPerson.TextChanged += new System.EventHandler(this.utxtPIBOtherPerson_TextChanged);
            // 
            // utxtIPNOtherPerson
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtIPNOtherPerson.Appearance = appearance4;
            this.utxtIPNOtherPerson.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.utxtIPNOtherPerson, "utxtIPNOtherPerson");
            this.utxtIPNOtherPerson.MaxLength = 10;
            this.utxtIPNOtherPerson.Name = "utxtIPNOtherPerson";
            this.hpRstDoc.SetShowHelp(this.utxtIPNOtherPerson, ((bool)(resources.GetObject("utxtIPNOtherPerson.ShowHelp"))));
            this.utxtIPNOtherPerson.TextChanged += new System.EventHandler(this.utxtIPNOtherPerson_TextChanged);
            // 
            // ucomboPerson
            // 
            this.ucomboPerson.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucomboPerson.HideSelection = false;
            resources.ApplyResources(this.ucomboPerson, "ucomboPerson");
            this.ucomboPerson.Name = "ucomboPerson";
            this.hpRstDoc.SetShowHelp(this.ucomboPerson, ((bool)(resources.GetObject("ucomboPerson.ShowHelp"))));
            this.ucomboPerson.ValueChanged += new System.EventHandler(this.ucomboPerson_ValueChanged);
            // 
            // ultraLabel27
            // 
            resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
            this.ultraLabel27.Name = "ultraLabel27";
            this.hpRstDoc.SetShowHelp(this.ultraLabel27, ((bool)(resources.GetObject("ultraLabel27.ShowHelp"))));
            // 
            // utxtTELDANEXCodeName
            // 
            resources.ApplyResources(this.utxtTELDANEXCodeName, "utxtTELDANEXCodeName");
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtTELDANEXCodeName.Appearance = appearance5;
            this.utxtTELDANEXCodeName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Key = "show";
            resources.ApplyResources(editorButton1, "editorButton1");
            editorButton2.Key = "del";
            resources.ApplyResources(editorButton2, "editorButton2");
            editorButton2.Visible = false;
            this.utxtTELDANEXCodeName.ButtonsRight.Add(editorButton1);
            this.utxtTELDANEXCodeName.ButtonsRight.Add(editorButton2);
            this.utxtTELDANEXCodeName.Name = "utxtTELDANEXCodeName";
            this.utxtTELDANEXCodeName.ReadOnly = true;
            this.hpRstDoc.SetShowHelp(this.utxtTELDANEXCodeName, ((bool)(resources.GetObject("utxtTELDANEXCodeName.ShowHelp"))));
            this.utxtTELDANEXCodeName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTELDANEXCodeName_EditorButtonClick);
            this.utxtTELDANEXCodeName.TextChanged += new System.EventHandler(this.utxtProfRisk_TextChanged);
            // 
            // utxtFiliyaCodeinTELDANEX
            // 
            resources.ApplyResources(this.utxtFiliyaCodeinTELDANEX, "utxtFiliyaCodeinTELDANEX");
            this.utxtFiliyaCodeinTELDANEX.MaxLength = 4;
            this.utxtFiliyaCodeinTELDANEX.Name = "utxtFiliyaCodeinTELDANEX";
            this.hpRstDoc.SetShowHelp(this.utxtFiliyaCodeinTELDANEX, ((bool)(resources.GetObject("utxtFiliyaCodeinTELDANEX.ShowHelp"))));
            // 
            // utxtPayerCat
            // 
            resources.ApplyResources(this.utxtPayerCat, "utxtPayerCat");
            appearance6.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtPayerCat.Appearance = appearance6;
            this.utxtPayerCat.BackColor = System.Drawing.Color.Cornsilk;
            editorButton3.Key = "show";
            resources.ApplyResources(editorButton3, "editorButton3");
            editorButton4.Key = "del";
            resources.ApplyResources(editorButton4, "editorButton4");
            editorButton4.Visible = false;
            this.utxtPayerCat.ButtonsRight.Add(editorButton3);
            this.utxtPayerCat.ButtonsRight.Add(editorButton4);
            this.utxtPayerCat.Name = "utxtPayerCat";
            this.utxtPayerCat.ReadOnly = true;
            this.hpRstDoc.SetShowHelp(this.utxtPayerCat, ((bool)(resources.GetObject("utxtPayerCat.ShowHelp"))));
            this.utxtPayerCat.ValueChanged += new System.EventHandler(this.utxtPayerCat_ValueChanged);
            this.utxtPayerCat.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtPayerCat_EditorButtonClick);
            this.utxtPayerCat.TextChanged += new System.EventHandler(this.utxtProfRisk_TextChanged);
            // 
            // utxtRegCodeInTELDANEX
            // 
            resources.ApplyResources(this.utxtRegCodeInTELDANEX, "utxtRegCodeInTELDANEX");
            this.utxtRegCodeInTELDANEX.MaxLength = 24;
            this.utxtRegCodeInTELDANEX.Name = "utxtRegCodeInTELDANEX";
            this.hpRstDoc.SetShowHelp(this.utxtRegCodeInTELDANEX, ((bool)(resources.GetObject("utxtRegCodeInTELDANEX.ShowHelp"))));
            this.utxtRegCodeInTELDANEX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtRegCodeInTELDANEX_KeyPress);
            // 
            // utxtPFUCODE
            // 
            appearance7.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtPFUCODE.Appearance = appearance7;
            this.utxtPFUCODE.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.utxtPFUCODE, "utxtPFUCODE");
            this.utxtPFUCODE.Name = "utxtPFUCODE";
            this.utxtPFUCODE.ReadOnly = true;
            this.hpRstDoc.SetShowHelp(this.utxtPFUCODE, ((bool)(resources.GetObject("utxtPFUCODE.ShowHelp"))));
            // 
            // ultraLabel25
            // 
            resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
            this.ultraLabel25.Name = "ultraLabel25";
            this.hpRstDoc.SetShowHelp(this.ultraLabel25, ((bool)(resources.GetObject("ultraLabel25.ShowHelp"))));
            // 
            // ultraLabel23
            // 
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            this.hpRstDoc.SetShowHelp(this.ultraLabel23, ((bool)(resources.GetObject("ultraLabel23.ShowHelp"))));
            // 
            // ultraLabel22
            // 
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
            this.ultraLabel22.Name = "ultraLabel22";
            this.hpRstDoc.SetShowHelp(this.ultraLabel22, ((bool)(resources.GetObject("ultraLabel22.ShowHelp"))));
            // 
            // ultraLabel21
            // 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            this.hpRstDoc.SetShowHelp(this.ultraLabel21, ((bool)(resources.GetObject("ultraLabel21.ShowHelp"))));
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.hpRstDoc.SetShowHelp(this.ultraLabel3, ((bool)(resources.GetObject("ultraLabel3.ShowHelp"))));
            // 
            // utxtPFUOGU
            // 
            resources.ApplyResources(this.utxtPFUOGU, "utxtPFUOGU");
            editorButton5.Key = "show";
            resources.ApplyResources(editorButton5, "editorButton5");
            editorButton6.Key = "del";
            resources.ApplyResources(editorButton6, "editorButton6");
            this.utxtPFUOGU.ButtonsRight.Add(editorButton5);
            this.utxtPFUOGU.ButtonsRight.Add(editorButton6);
            this.utxtPFUOGU.Name = "utxtPFUOGU";
            this.utxtPFUOGU.ReadOnly = true;
            this.hpRstDoc.SetShowHelp(this.utxtPFUOGU, ((bool)(resources.GetObject("utxtPFUOGU.ShowHelp"))));
            this.utxtPFUOGU.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtPFUOGU_EditorButtonClick);
            this.utxtPFUOGU.TextChanged += new System.EventHandler(this.utxtProfRisk_TextChanged);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.hpRstDoc.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.hpRstDoc.SetShowHelp(this.ultraLabel4, ((bool)(resources.GetObject("ultraLabel4.ShowHelp"))));
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.hpRstDoc.SetShowHelp(this.ultraLabel5, ((bool)(resources.GetObject("ultraLabel5.ShowHelp"))));
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            this.hpRstDoc.SetShowHelp(this.ultraLabel6, ((bool)(resources.GetObject("ultraLabel6.ShowHelp"))));
            // 
            // uchIndFOP
            // 
            resources.ApplyResources(this.uchIndFOP, "uchIndFOP");
            this.uchIndFOP.Name = "uchIndFOP";
            this.hpRstDoc.SetShowHelp(this.uchIndFOP, ((bool)(resources.GetObject("uchIndFOP.ShowHelp"))));
            // 
            // ultraLabel148
            // 
            resources.ApplyResources(this.ultraLabel148, "ultraLabel148");
            this.ultraLabel148.Name = "ultraLabel148";
            this.hpRstDoc.SetShowHelp(this.ultraLabel148, ((bool)(resources.GetObject("ultraLabel148.ShowHelp"))));
            // 
            // ultraLabel7
            // 
            appearance8.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance8.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this.ultraLabel7.Appearance = appearance8;
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            this.hpRstDoc.SetShowHelp(this.ultraLabel7, ((bool)(resources.GetObject("ultraLabel7.ShowHelp"))));
            // 
            // utxtProfRisk
            // 
            resources.ApplyResources(this.utxtProfRisk, "utxtProfRisk");
            appearance9.BackColor = System.Drawing.Color.White;
            this.utxtProfRisk.Appearance = appearance9;
            this.utxtProfRisk.BackColor = System.Drawing.Color.Cornsilk;
            editorButton7.Key = "show";
            resources.ApplyResources(editorButton7, "editorButton7");
            editorButton8.Key = "del";
            resources.ApplyResources(editorButton8, "editorButton8");
            this.utxtProfRisk.ButtonsRight.Add(editorButton7);
            this.utxtProfRisk.ButtonsRight.Add(editorButton8);
            this.utxtProfRisk.Name = "utxtProfRisk";
            this.utxtProfRisk.ReadOnly = true;
            this.utxtProfRisk.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtProfRisk_EditorButtonClick);
            this.utxtProfRisk.TextChanged += new System.EventHandler(this.utxtProfRisk_TextChanged);
            // 
            // ultraLabel57
            // 
            resources.ApplyResources(this.ultraLabel57, "ultraLabel57");
            this.ultraLabel57.Name = "ultraLabel57";
            // 
            // uceOrgType
            // 
            resources.ApplyResources(this.uceOrgType, "uceOrgType");
            this.uceOrgType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.DataValue = resources.GetObject("valueListItem4.DataValue");
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = 1;
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            valueListItem6.DataValue = 2;
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            valueListItem7.DataValue = 3;
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem1.DataValue = 4;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            this.uceOrgType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem1});
            this.uceOrgType.Name = "uceOrgType";
            this.uceOrgType.SelectionChanged += new System.EventHandler(this.uceOrgType_SelectionChanged);
            // 
            // ultraLabel56
            // 
            resources.ApplyResources(this.ultraLabel56, "ultraLabel56");
            this.ultraLabel56.Name = "ultraLabel56";
            // 
            // ume2Half
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.ume2Half.Appearance = appearance10;
            this.ume2Half.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Int32;
            this.ume2Half.InputMask = "nn";
            resources.ApplyResources(this.ume2Half, "ume2Half");
            this.ume2Half.MaxValue = 31;
            this.ume2Half.MinValue = 1;
            this.ume2Half.Name = "ume2Half";
            this.ume2Half.PromptChar = ' ';
            // 
            // ume1Half
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this.ume1Half.Appearance = appearance11;
            this.ume1Half.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Int32;
            this.ume1Half.InputMask = "nn";
            resources.ApplyResources(this.ume1Half, "ume1Half");
            this.ume1Half.MaxValue = 31;
            this.ume1Half.MinValue = 1;
            this.ume1Half.Name = "ume1Half";
            this.ume1Half.PromptChar = ' ';
            // 
            // upnlVO
            // 
            // 
            // upnlVO.ClientArea
            // 
            this.upnlVO.ClientArea.Controls.Add(this.lblCodeTeldanexInfo);
            this.upnlVO.ClientArea.Controls.Add(this.ucomboPerson);
            this.upnlVO.ClientArea.Controls.Add(this.ultraLabel27);
            this.upnlVO.ClientArea.Controls.Add(this.utxtIPNOtherPerson);
            this.upnlVO.ClientArea.Controls.Add(this.utxtPIBOtherPerson);
            resources.ApplyResources(this.upnlVO, "upnlVO");
            this.upnlVO.Name = "upnlVO";
            // 
            // lblCodeTeldanexInfo
            // 
            appearance12.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            this.lblCodeTeldanexInfo.Appearance = appearance12;
            resources.ApplyResources(this.lblCodeTeldanexInfo, "lblCodeTeldanexInfo");
            this.lblCodeTeldanexInfo.Name = "lblCodeTeldanexInfo";
            // 
            // upnlIndFOP
            // 
            // 
            // upnlIndFOP.ClientArea
            // 
            this.upnlIndFOP.ClientArea.Controls.Add(this.uchIndFOP);
            this.upnlIndFOP.ClientArea.Controls.Add(this.ultraLabel148);
            resources.ApplyResources(this.upnlIndFOP, "upnlIndFOP");
            this.upnlIndFOP.Name = "upnlIndFOP";
            // 
            // UCWORstTeldanex
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel21);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.upnlIndFOP);
            this.Controls.Add(this.upnlVO);
            this.Controls.Add(this.ume2Half);
            this.Controls.Add(this.ume1Half);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.utxtPFUOGU);
            this.Controls.Add(this.utxtProfRisk);
            this.Controls.Add(this.ultraLabel57);
            this.Controls.Add(this.uceOrgType);
            this.Controls.Add(this.ultraLabel56);
            this.Controls.Add(this.utxtTELDANEXCodeName);
            this.Controls.Add(this.utxtFiliyaCodeinTELDANEX);
            this.Controls.Add(this.utxtPayerCat);
            this.Controls.Add(this.utxtRegCodeInTELDANEX);
            this.Controls.Add(this.utxtPFUCODE);
            this.Controls.Add(this.ultraLabel25);
            this.Controls.Add(this.ultraLabel23);
            this.Controls.Add(this.ultraLabel22);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UCWORstTeldanex";
            this.hpRstDoc.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utxtPIBOtherPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPNOtherPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucomboPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTELDANEXCodeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFiliyaCodeinTELDANEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPayerCat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRegCodeInTELDANEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPFUCODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPFUOGU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchIndFOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtProfRisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOrgType)).EndInit();
            this.upnlVO.ClientArea.ResumeLayout(false);
            this.upnlVO.ClientArea.PerformLayout();
            this.upnlVO.ResumeLayout(false);
            this.upnlIndFOP.ClientArea.ResumeLayout(false);
            this.upnlIndFOP.ClientArea.PerformLayout();
            this.upnlIndFOP.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.HelpProvider hpRstDoc;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPIBOtherPerson;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIPNOtherPerson;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucomboPerson;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTELDANEXCodeName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFiliyaCodeinTELDANEX;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPayerCat;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtRegCodeInTELDANEX;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPFUCODE;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.BindingSource orgBS;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtProfRisk;
        private Infragistics.Win.Misc.UltraLabel ultraLabel57;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceOrgType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel56;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPFUOGU;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ume2Half;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ume1Half;
        private Infragistics.Win.Misc.UltraPanel upnlVO;
        private Infragistics.Win.Misc.UltraPanel upnlIndFOP;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchIndFOP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel148;
        private Infragistics.Win.Misc.UltraLabel lblCodeTeldanexInfo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    }
}

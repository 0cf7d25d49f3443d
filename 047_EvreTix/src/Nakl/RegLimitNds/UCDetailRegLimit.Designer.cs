namespace EvreTix.Nakl.RegLimitNds
{
  partial class UCDetailRegLimit
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDetailRegLimit));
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
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
      this.pnl9 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraFormattedTextEditor1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.panel69 = new System.Windows.Forms.Panel();
      this.ultraPanel24 = new Infragistics.Win.Misc.UltraPanel();
      this.uceDFS_A11_3 = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel26 = new System.Windows.Forms.Panel();
      this.ultraPanel20 = new Infragistics.Win.Misc.UltraPanel();
      this.uceError = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel38 = new System.Windows.Forms.Panel();
      this.panel39 = new System.Windows.Forms.Panel();
      this.panel40 = new System.Windows.Forms.Panel();
      this.pnl8 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraFormattedTextEditor2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.panel68 = new System.Windows.Forms.Panel();
      this.ultraPanel23 = new Infragistics.Win.Misc.UltraPanel();
      this.uceDFS_A10_3 = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel34 = new System.Windows.Forms.Panel();
      this.ultraPanel19 = new Infragistics.Win.Misc.UltraPanel();
      this.uceMonthAverage = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel35 = new System.Windows.Forms.Panel();
      this.panel36 = new System.Windows.Forms.Panel();
      this.panel37 = new System.Windows.Forms.Panel();
      this.pnl7 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraFormattedTextEditor4 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.panel67 = new System.Windows.Forms.Panel();
      this.ultraPanel22 = new Infragistics.Win.Misc.UltraPanel();
      this.uceDFS_A9_3 = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel30 = new System.Windows.Forms.Panel();
      this.ultraPanel17 = new Infragistics.Win.Misc.UltraPanel();
      this.uceIncrement = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel31 = new System.Windows.Forms.Panel();
      this.panel32 = new System.Windows.Forms.Panel();
      this.panel33 = new System.Windows.Forms.Panel();
      this.pnl6 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraFormattedTextEditor3 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.panel66 = new System.Windows.Forms.Panel();
      this.ultraPanel21 = new Infragistics.Win.Misc.UltraPanel();
      this.uceDFS_A8_3 = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel22 = new System.Windows.Forms.Panel();
      this.ultraPanel13 = new Infragistics.Win.Misc.UltraPanel();
      this.uceExcess = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel23 = new System.Windows.Forms.Panel();
      this.panel24 = new System.Windows.Forms.Panel();
      this.panel25 = new System.Windows.Forms.Panel();
      this.pnl5 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraFormattedTextEditor5 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.panel65 = new System.Windows.Forms.Panel();
      this.ultraPanel18 = new Infragistics.Win.Misc.UltraPanel();
      this.uceDFS_A7_3 = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel18 = new System.Windows.Forms.Panel();
      this.ultraPanel11 = new Infragistics.Win.Misc.UltraPanel();
      this.uceCompensation = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel19 = new System.Windows.Forms.Panel();
      this.panel20 = new System.Windows.Forms.Panel();
      this.panel21 = new System.Windows.Forms.Panel();
      this.pnl4 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraFormattedTextEditor6 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.panel15 = new System.Windows.Forms.Panel();
      this.ultraPanel16 = new Infragistics.Win.Misc.UltraPanel();
      this.uceDFS_A6_3 = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel10 = new System.Windows.Forms.Panel();
      this.panel16 = new System.Windows.Forms.Panel();
      this.ultraPanel10 = new Infragistics.Win.Misc.UltraPanel();
      this.uceOutgoingNN = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel17 = new System.Windows.Forms.Panel();
      this.panel64 = new System.Windows.Forms.Panel();
      this.pnl3 = new Infragistics.Win.Misc.UltraPanel();
      this.panel63 = new System.Windows.Forms.Panel();
      this.ultraFormattedTextEditor7 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.ultraPanel15 = new Infragistics.Win.Misc.UltraPanel();
      this.uceDFS_A5_3 = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel12 = new System.Windows.Forms.Panel();
      this.ultraPanel7 = new Infragistics.Win.Misc.UltraPanel();
      this.uceRefill = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel13 = new System.Windows.Forms.Panel();
      this.panel11 = new System.Windows.Forms.Panel();
      this.panel14 = new System.Windows.Forms.Panel();
      this.pnl2 = new Infragistics.Win.Misc.UltraPanel();
      this.panel62 = new System.Windows.Forms.Panel();
      this.ultraFormattedTextEditor8 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.ultraPanel12 = new Infragistics.Win.Misc.UltraPanel();
      this.uceDFS_A4_3 = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel6 = new System.Windows.Forms.Panel();
      this.panel8 = new System.Windows.Forms.Panel();
      this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
      this.uceCustoms = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel9 = new System.Windows.Forms.Panel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.pnl1 = new Infragistics.Win.Misc.UltraPanel();
      this.panel61 = new System.Windows.Forms.Panel();
      this.ultraFormattedTextEditor9 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.ultraPanel9 = new Infragistics.Win.Misc.UltraPanel();
      this.uceDFS_A3_3 = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel3 = new System.Windows.Forms.Panel();
      this.panel4 = new System.Windows.Forms.Panel();
      this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
      this.uceIncomNN = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.panel5 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.pnlTblHeader = new Infragistics.Win.Misc.UltraPanel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.panel42 = new System.Windows.Forms.Panel();
      this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
      this.panel50 = new System.Windows.Forms.Panel();
      this.panel44 = new System.Windows.Forms.Panel();
      this.panel41 = new System.Windows.Forms.Panel();
      this.panel43 = new System.Windows.Forms.Panel();
      this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
      this.pnlHeader = new Infragistics.Win.Misc.UltraPanel();
      this.pnlFormula = new Infragistics.Win.Misc.UltraPanel();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.panel55 = new System.Windows.Forms.Panel();
      this.panel56 = new System.Windows.Forms.Panel();
      this.panel53 = new System.Windows.Forms.Panel();
      this.pnlDFS = new Infragistics.Win.Misc.UltraPanel();
      this.pnlDFSEmpty = new Infragistics.Win.Misc.UltraPanel();
      this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
      this.pnlDFSParams = new Infragistics.Win.Misc.UltraPanel();
      this.ultraPanel26 = new Infragistics.Win.Misc.UltraPanel();
      this.lblDocLink = new System.Windows.Forms.Label();
      this.ultraPanel29 = new Infragistics.Win.Misc.UltraPanel();
      this.lblDfsDate = new System.Windows.Forms.Label();
      this.ultraPanel28 = new Infragistics.Win.Misc.UltraPanel();
      this.lblTotalDfsSum = new Infragistics.Win.Misc.UltraLabel();
      this.panel59 = new System.Windows.Forms.Panel();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.panel52 = new System.Windows.Forms.Panel();
      this.panel57 = new System.Windows.Forms.Panel();
      this.pnlMiveno = new Infragistics.Win.Misc.UltraPanel();
      this.panel60 = new System.Windows.Forms.Panel();
      this.ultraPanel30 = new Infragistics.Win.Misc.UltraPanel();
      this.lblDate = new System.Windows.Forms.Label();
      this.lblTotalSum = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
      this.panel58 = new System.Windows.Forms.Panel();
      this.panel51 = new System.Windows.Forms.Panel();
      this.panel54 = new System.Windows.Forms.Panel();
      this.pnlLeft = new Infragistics.Win.Misc.UltraPanel();
      this.pnlMain.ClientArea.SuspendLayout();
      this.pnlMain.SuspendLayout();
      this.pnl9.ClientArea.SuspendLayout();
      this.pnl9.SuspendLayout();
      this.ultraPanel24.ClientArea.SuspendLayout();
      this.ultraPanel24.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A11_3)).BeginInit();
      this.ultraPanel20.ClientArea.SuspendLayout();
      this.ultraPanel20.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceError)).BeginInit();
      this.pnl8.ClientArea.SuspendLayout();
      this.pnl8.SuspendLayout();
      this.ultraPanel23.ClientArea.SuspendLayout();
      this.ultraPanel23.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A10_3)).BeginInit();
      this.ultraPanel19.ClientArea.SuspendLayout();
      this.ultraPanel19.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceMonthAverage)).BeginInit();
      this.pnl7.ClientArea.SuspendLayout();
      this.pnl7.SuspendLayout();
      this.ultraPanel22.ClientArea.SuspendLayout();
      this.ultraPanel22.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A9_3)).BeginInit();
      this.ultraPanel17.ClientArea.SuspendLayout();
      this.ultraPanel17.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceIncrement)).BeginInit();
      this.pnl6.ClientArea.SuspendLayout();
      this.pnl6.SuspendLayout();
      this.ultraPanel21.ClientArea.SuspendLayout();
      this.ultraPanel21.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A8_3)).BeginInit();
      this.ultraPanel13.ClientArea.SuspendLayout();
      this.ultraPanel13.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceExcess)).BeginInit();
      this.pnl5.ClientArea.SuspendLayout();
      this.pnl5.SuspendLayout();
      this.ultraPanel18.ClientArea.SuspendLayout();
      this.ultraPanel18.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A7_3)).BeginInit();
      this.ultraPanel11.ClientArea.SuspendLayout();
      this.ultraPanel11.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceCompensation)).BeginInit();
      this.pnl4.ClientArea.SuspendLayout();
      this.pnl4.SuspendLayout();
      this.ultraPanel16.ClientArea.SuspendLayout();
      this.ultraPanel16.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A6_3)).BeginInit();
      this.ultraPanel10.ClientArea.SuspendLayout();
      this.ultraPanel10.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceOutgoingNN)).BeginInit();
      this.pnl3.ClientArea.SuspendLayout();
      this.pnl3.SuspendLayout();
      this.ultraPanel15.ClientArea.SuspendLayout();
      this.ultraPanel15.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A5_3)).BeginInit();
      this.ultraPanel7.ClientArea.SuspendLayout();
      this.ultraPanel7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceRefill)).BeginInit();
      this.pnl2.ClientArea.SuspendLayout();
      this.pnl2.SuspendLayout();
      this.ultraPanel12.ClientArea.SuspendLayout();
      this.ultraPanel12.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A4_3)).BeginInit();
      this.ultraPanel6.ClientArea.SuspendLayout();
      this.ultraPanel6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceCustoms)).BeginInit();
      this.pnl1.ClientArea.SuspendLayout();
      this.pnl1.SuspendLayout();
      this.ultraPanel9.ClientArea.SuspendLayout();
      this.ultraPanel9.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A3_3)).BeginInit();
      this.ultraPanel2.ClientArea.SuspendLayout();
      this.ultraPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceIncomNN)).BeginInit();
      this.pnlTblHeader.ClientArea.SuspendLayout();
      this.pnlTblHeader.SuspendLayout();
      this.ultraPanel4.ClientArea.SuspendLayout();
      this.ultraPanel4.SuspendLayout();
      this.ultraPanel5.ClientArea.SuspendLayout();
      this.ultraPanel5.SuspendLayout();
      this.ultraPanel3.SuspendLayout();
      this.pnlHeader.ClientArea.SuspendLayout();
      this.pnlHeader.SuspendLayout();
      this.pnlFormula.ClientArea.SuspendLayout();
      this.pnlFormula.SuspendLayout();
      this.pnlDFS.ClientArea.SuspendLayout();
      this.pnlDFS.SuspendLayout();
      this.pnlDFSEmpty.ClientArea.SuspendLayout();
      this.pnlDFSEmpty.SuspendLayout();
      this.pnlDFSParams.ClientArea.SuspendLayout();
      this.pnlDFSParams.SuspendLayout();
      this.ultraPanel26.ClientArea.SuspendLayout();
      this.ultraPanel26.SuspendLayout();
      this.ultraPanel29.ClientArea.SuspendLayout();
      this.ultraPanel29.SuspendLayout();
      this.ultraPanel28.ClientArea.SuspendLayout();
      this.ultraPanel28.SuspendLayout();
      this.pnlMiveno.ClientArea.SuspendLayout();
      this.pnlMiveno.SuspendLayout();
      this.ultraPanel30.ClientArea.SuspendLayout();
      this.ultraPanel30.SuspendLayout();
      this.pnlLeft.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlMain
      // 
      this.pnlMain.AutoScroll = true;
      this.pnlMain.ClientArea.Controls.Add(this.pnl9);
      this.pnlMain.ClientArea.Controls.Add(this.pnl8);
      this.pnlMain.ClientArea.Controls.Add(this.pnl7);
      this.pnlMain.ClientArea.Controls.Add(this.pnl6);
      this.pnlMain.ClientArea.Controls.Add(this.pnl5);
      this.pnlMain.ClientArea.Controls.Add(this.pnl4);
      this.pnlMain.ClientArea.Controls.Add(this.pnl3);
      this.pnlMain.ClientArea.Controls.Add(this.pnl2);
      this.pnlMain.ClientArea.Controls.Add(this.pnl1);
      this.pnlMain.ClientArea.Controls.Add(this.pnlTblHeader);
      this.pnlMain.ClientArea.Controls.Add(this.ultraPanel3);
      this.pnlMain.ClientArea.Controls.Add(this.pnlHeader);
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMain.Location = new System.Drawing.Point(15, 0);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(973, 601);
      this.pnlMain.TabIndex = 17;
      // 
      // pnl9
      // 
      this.pnl9.ClientArea.Controls.Add(this.ultraFormattedTextEditor1);
      this.pnl9.ClientArea.Controls.Add(this.panel69);
      this.pnl9.ClientArea.Controls.Add(this.ultraPanel24);
      this.pnl9.ClientArea.Controls.Add(this.panel26);
      this.pnl9.ClientArea.Controls.Add(this.ultraPanel20);
      this.pnl9.ClientArea.Controls.Add(this.panel38);
      this.pnl9.ClientArea.Controls.Add(this.panel39);
      this.pnl9.ClientArea.Controls.Add(this.panel40);
      this.pnl9.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl9.Location = new System.Drawing.Point(0, 524);
      this.pnl9.Name = "pnl9";
      this.pnl9.Size = new System.Drawing.Size(973, 38);
      this.pnl9.TabIndex = 38;
      // 
      // ultraFormattedTextEditor1
      // 
      appearance1.FontData.BoldAsString = "False";
      appearance1.FontData.ItalicAsString = "False";
      appearance1.FontData.Name = "Microsoft Sans Serif";
      appearance1.FontData.SizeInPoints = 8.25F;
      appearance1.FontData.StrikeoutAsString = "False";
      appearance1.FontData.UnderlineAsString = "False";
      appearance1.TextVAlignAsString = "Middle";
      this.ultraFormattedTextEditor1.Appearance = appearance1;
      this.ultraFormattedTextEditor1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraFormattedTextEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraFormattedTextEditor1.Location = new System.Drawing.Point(3, 0);
      this.ultraFormattedTextEditor1.Name = "ultraFormattedTextEditor1";
      this.ultraFormattedTextEditor1.ReadOnly = true;
      this.ultraFormattedTextEditor1.Size = new System.Drawing.Size(467, 35);
      this.ultraFormattedTextEditor1.TabIndex = 0;
      this.ultraFormattedTextEditor1.TabStop = false;
      this.ultraFormattedTextEditor1.Value = resources.GetString("ultraFormattedTextEditor1.Value");
      // 
      // panel69
      // 
      this.panel69.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel69.Location = new System.Drawing.Point(470, 0);
      this.panel69.Name = "panel69";
      this.panel69.Size = new System.Drawing.Size(3, 35);
      this.panel69.TabIndex = 10;
      // 
      // ultraPanel24
      // 
      this.ultraPanel24.ClientArea.Controls.Add(this.uceDFS_A11_3);
      this.ultraPanel24.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel24.Location = new System.Drawing.Point(473, 0);
      this.ultraPanel24.Name = "ultraPanel24";
      this.ultraPanel24.Size = new System.Drawing.Size(247, 35);
      this.ultraPanel24.TabIndex = 9;
      // 
      // uceDFS_A11_3
      // 
      this.uceDFS_A11_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceDFS_A11_3.Enabled = false;
      this.uceDFS_A11_3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceDFS_A11_3.Location = new System.Drawing.Point(48, 5);
      this.uceDFS_A11_3.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceDFS_A11_3.Name = "uceDFS_A11_3";
      this.uceDFS_A11_3.PromptChar = ' ';
      this.uceDFS_A11_3.Size = new System.Drawing.Size(150, 24);
      this.uceDFS_A11_3.TabIndex = 24;
      this.uceDFS_A11_3.TabStop = false;
      this.uceDFS_A11_3.UseAppStyling = false;
      // 
      // panel26
      // 
      this.panel26.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel26.Location = new System.Drawing.Point(720, 0);
      this.panel26.Name = "panel26";
      this.panel26.Size = new System.Drawing.Size(3, 35);
      this.panel26.TabIndex = 5;
      // 
      // ultraPanel20
      // 
      this.ultraPanel20.ClientArea.Controls.Add(this.uceError);
      this.ultraPanel20.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel20.Location = new System.Drawing.Point(723, 0);
      this.ultraPanel20.Name = "ultraPanel20";
      this.ultraPanel20.Size = new System.Drawing.Size(247, 35);
      this.ultraPanel20.TabIndex = 4;
      // 
      // uceError
      // 
      this.uceError.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      appearance2.BackColor = System.Drawing.Color.Cornsilk;
      this.uceError.Appearance = appearance2;
      this.uceError.BackColor = System.Drawing.Color.Cornsilk;
      this.uceError.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceError.Location = new System.Drawing.Point(48, 6);
      this.uceError.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceError.Name = "uceError";
      this.uceError.PromptChar = ' ';
      this.uceError.Size = new System.Drawing.Size(150, 24);
      this.uceError.TabIndex = 0;
      this.uceError.UseAppStyling = false;
      this.uceError.ValueChanged += new System.EventHandler(this.uce_ValueChanged);
      this.uceError.Enter += new System.EventHandler(this.uce_Enter);
      this.uceError.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uce_KeyDown);
      this.uceError.Leave += new System.EventHandler(this.uce_Leave);
      this.uceError.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uce_MouseDown);
      // 
      // panel38
      // 
      this.panel38.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel38.Location = new System.Drawing.Point(970, 0);
      this.panel38.Name = "panel38";
      this.panel38.Size = new System.Drawing.Size(3, 35);
      this.panel38.TabIndex = 3;
      // 
      // panel39
      // 
      this.panel39.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel39.Location = new System.Drawing.Point(0, 0);
      this.panel39.Name = "panel39";
      this.panel39.Size = new System.Drawing.Size(3, 35);
      this.panel39.TabIndex = 2;
      // 
      // panel40
      // 
      this.panel40.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel40.Location = new System.Drawing.Point(0, 35);
      this.panel40.Name = "panel40";
      this.panel40.Size = new System.Drawing.Size(973, 3);
      this.panel40.TabIndex = 1;
      // 
      // pnl8
      // 
      this.pnl8.ClientArea.Controls.Add(this.ultraFormattedTextEditor2);
      this.pnl8.ClientArea.Controls.Add(this.panel68);
      this.pnl8.ClientArea.Controls.Add(this.ultraPanel23);
      this.pnl8.ClientArea.Controls.Add(this.panel34);
      this.pnl8.ClientArea.Controls.Add(this.ultraPanel19);
      this.pnl8.ClientArea.Controls.Add(this.panel35);
      this.pnl8.ClientArea.Controls.Add(this.panel36);
      this.pnl8.ClientArea.Controls.Add(this.panel37);
      this.pnl8.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl8.Location = new System.Drawing.Point(0, 481);
      this.pnl8.Name = "pnl8";
      this.pnl8.Size = new System.Drawing.Size(973, 43);
      this.pnl8.TabIndex = 37;
      // 
      // ultraFormattedTextEditor2
      // 
      appearance3.FontData.BoldAsString = "False";
      appearance3.FontData.ItalicAsString = "False";
      appearance3.FontData.Name = "Microsoft Sans Serif";
      appearance3.FontData.SizeInPoints = 8.25F;
      appearance3.FontData.StrikeoutAsString = "False";
      appearance3.FontData.UnderlineAsString = "False";
      appearance3.TextVAlignAsString = "Middle";
      this.ultraFormattedTextEditor2.Appearance = appearance3;
      this.ultraFormattedTextEditor2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraFormattedTextEditor2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraFormattedTextEditor2.Location = new System.Drawing.Point(3, 0);
      this.ultraFormattedTextEditor2.Name = "ultraFormattedTextEditor2";
      this.ultraFormattedTextEditor2.ReadOnly = true;
      this.ultraFormattedTextEditor2.Size = new System.Drawing.Size(467, 40);
      this.ultraFormattedTextEditor2.TabIndex = 0;
      this.ultraFormattedTextEditor2.TabStop = false;
      this.ultraFormattedTextEditor2.Value = resources.GetString("ultraFormattedTextEditor2.Value");
      // 
      // panel68
      // 
      this.panel68.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel68.Location = new System.Drawing.Point(470, 0);
      this.panel68.Name = "panel68";
      this.panel68.Size = new System.Drawing.Size(3, 40);
      this.panel68.TabIndex = 9;
      // 
      // ultraPanel23
      // 
      this.ultraPanel23.ClientArea.Controls.Add(this.uceDFS_A10_3);
      this.ultraPanel23.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel23.Location = new System.Drawing.Point(473, 0);
      this.ultraPanel23.Name = "ultraPanel23";
      this.ultraPanel23.Size = new System.Drawing.Size(247, 40);
      this.ultraPanel23.TabIndex = 8;
      // 
      // uceDFS_A10_3
      // 
      this.uceDFS_A10_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceDFS_A10_3.Enabled = false;
      this.uceDFS_A10_3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceDFS_A10_3.Location = new System.Drawing.Point(48, 6);
      this.uceDFS_A10_3.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceDFS_A10_3.Name = "uceDFS_A10_3";
      this.uceDFS_A10_3.PromptChar = ' ';
      this.uceDFS_A10_3.Size = new System.Drawing.Size(150, 24);
      this.uceDFS_A10_3.TabIndex = 24;
      this.uceDFS_A10_3.TabStop = false;
      this.uceDFS_A10_3.UseAppStyling = false;
      // 
      // panel34
      // 
      this.panel34.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel34.Location = new System.Drawing.Point(720, 0);
      this.panel34.Name = "panel34";
      this.panel34.Size = new System.Drawing.Size(3, 40);
      this.panel34.TabIndex = 5;
      // 
      // ultraPanel19
      // 
      this.ultraPanel19.ClientArea.Controls.Add(this.uceMonthAverage);
      this.ultraPanel19.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel19.Location = new System.Drawing.Point(723, 0);
      this.ultraPanel19.Name = "ultraPanel19";
      this.ultraPanel19.Size = new System.Drawing.Size(247, 40);
      this.ultraPanel19.TabIndex = 4;
      // 
      // uceMonthAverage
      // 
      this.uceMonthAverage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      appearance4.BackColor = System.Drawing.Color.Cornsilk;
      this.uceMonthAverage.Appearance = appearance4;
      this.uceMonthAverage.BackColor = System.Drawing.Color.Cornsilk;
      this.uceMonthAverage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceMonthAverage.Location = new System.Drawing.Point(48, 6);
      this.uceMonthAverage.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceMonthAverage.Name = "uceMonthAverage";
      this.uceMonthAverage.PromptChar = ' ';
      this.uceMonthAverage.Size = new System.Drawing.Size(150, 24);
      this.uceMonthAverage.TabIndex = 0;
      this.uceMonthAverage.UseAppStyling = false;
      this.uceMonthAverage.ValueChanged += new System.EventHandler(this.uce_ValueChanged);
      this.uceMonthAverage.Enter += new System.EventHandler(this.uce_Enter);
      this.uceMonthAverage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uce_KeyDown);
      this.uceMonthAverage.Leave += new System.EventHandler(this.uce_Leave);
      this.uceMonthAverage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uce_MouseDown);
      // 
      // panel35
      // 
      this.panel35.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel35.Location = new System.Drawing.Point(970, 0);
      this.panel35.Name = "panel35";
      this.panel35.Size = new System.Drawing.Size(3, 40);
      this.panel35.TabIndex = 3;
      // 
      // panel36
      // 
      this.panel36.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel36.Location = new System.Drawing.Point(0, 0);
      this.panel36.Name = "panel36";
      this.panel36.Size = new System.Drawing.Size(3, 40);
      this.panel36.TabIndex = 2;
      // 
      // panel37
      // 
      this.panel37.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel37.Location = new System.Drawing.Point(0, 40);
      this.panel37.Name = "panel37";
      this.panel37.Size = new System.Drawing.Size(973, 3);
      this.panel37.TabIndex = 1;
      // 
      // pnl7
      // 
      this.pnl7.ClientArea.Controls.Add(this.ultraFormattedTextEditor4);
      this.pnl7.ClientArea.Controls.Add(this.panel67);
      this.pnl7.ClientArea.Controls.Add(this.ultraPanel22);
      this.pnl7.ClientArea.Controls.Add(this.panel30);
      this.pnl7.ClientArea.Controls.Add(this.ultraPanel17);
      this.pnl7.ClientArea.Controls.Add(this.panel31);
      this.pnl7.ClientArea.Controls.Add(this.panel32);
      this.pnl7.ClientArea.Controls.Add(this.panel33);
      this.pnl7.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl7.Location = new System.Drawing.Point(0, 438);
      this.pnl7.Name = "pnl7";
      this.pnl7.Size = new System.Drawing.Size(973, 43);
      this.pnl7.TabIndex = 36;
      // 
      // ultraFormattedTextEditor4
      // 
      appearance5.FontData.BoldAsString = "False";
      appearance5.FontData.ItalicAsString = "False";
      appearance5.FontData.Name = "Microsoft Sans Serif";
      appearance5.FontData.SizeInPoints = 8.25F;
      appearance5.FontData.StrikeoutAsString = "False";
      appearance5.FontData.UnderlineAsString = "False";
      appearance5.TextVAlignAsString = "Middle";
      this.ultraFormattedTextEditor4.Appearance = appearance5;
      this.ultraFormattedTextEditor4.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraFormattedTextEditor4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraFormattedTextEditor4.Location = new System.Drawing.Point(3, 0);
      this.ultraFormattedTextEditor4.Name = "ultraFormattedTextEditor4";
      this.ultraFormattedTextEditor4.ReadOnly = true;
      this.ultraFormattedTextEditor4.Size = new System.Drawing.Size(467, 40);
      this.ultraFormattedTextEditor4.TabIndex = 0;
      this.ultraFormattedTextEditor4.TabStop = false;
      this.ultraFormattedTextEditor4.Value = resources.GetString("ultraFormattedTextEditor4.Value");
      // 
      // panel67
      // 
      this.panel67.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel67.Location = new System.Drawing.Point(470, 0);
      this.panel67.Name = "panel67";
      this.panel67.Size = new System.Drawing.Size(3, 40);
      this.panel67.TabIndex = 8;
      // 
      // ultraPanel22
      // 
      this.ultraPanel22.ClientArea.Controls.Add(this.uceDFS_A9_3);
      this.ultraPanel22.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel22.Location = new System.Drawing.Point(473, 0);
      this.ultraPanel22.Name = "ultraPanel22";
      this.ultraPanel22.Size = new System.Drawing.Size(247, 40);
      this.ultraPanel22.TabIndex = 7;
      // 
      // uceDFS_A9_3
      // 
      this.uceDFS_A9_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceDFS_A9_3.Enabled = false;
      this.uceDFS_A9_3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceDFS_A9_3.Location = new System.Drawing.Point(48, 6);
      this.uceDFS_A9_3.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceDFS_A9_3.Name = "uceDFS_A9_3";
      this.uceDFS_A9_3.PromptChar = ' ';
      this.uceDFS_A9_3.Size = new System.Drawing.Size(150, 24);
      this.uceDFS_A9_3.TabIndex = 24;
      this.uceDFS_A9_3.TabStop = false;
      this.uceDFS_A9_3.UseAppStyling = false;
      // 
      // panel30
      // 
      this.panel30.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel30.Location = new System.Drawing.Point(720, 0);
      this.panel30.Name = "panel30";
      this.panel30.Size = new System.Drawing.Size(3, 40);
      this.panel30.TabIndex = 5;
      // 
      // ultraPanel17
      // 
      this.ultraPanel17.ClientArea.Controls.Add(this.uceIncrement);
      this.ultraPanel17.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel17.Location = new System.Drawing.Point(723, 0);
      this.ultraPanel17.Name = "ultraPanel17";
      this.ultraPanel17.Size = new System.Drawing.Size(247, 40);
      this.ultraPanel17.TabIndex = 4;
      // 
      // uceIncrement
      // 
      this.uceIncrement.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      appearance6.BackColor = System.Drawing.Color.Cornsilk;
      this.uceIncrement.Appearance = appearance6;
      this.uceIncrement.BackColor = System.Drawing.Color.Cornsilk;
      this.uceIncrement.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceIncrement.Location = new System.Drawing.Point(48, 6);
      this.uceIncrement.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceIncrement.Name = "uceIncrement";
      this.uceIncrement.PromptChar = ' ';
      this.uceIncrement.Size = new System.Drawing.Size(150, 24);
      this.uceIncrement.TabIndex = 0;
      this.uceIncrement.UseAppStyling = false;
      this.uceIncrement.ValueChanged += new System.EventHandler(this.uce_ValueChanged);
      this.uceIncrement.Enter += new System.EventHandler(this.uce_Enter);
      this.uceIncrement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uce_KeyDown);
      this.uceIncrement.Leave += new System.EventHandler(this.uce_Leave);
      this.uceIncrement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uce_MouseDown);
      // 
      // panel31
      // 
      this.panel31.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel31.Location = new System.Drawing.Point(970, 0);
      this.panel31.Name = "panel31";
      this.panel31.Size = new System.Drawing.Size(3, 40);
      this.panel31.TabIndex = 3;
      // 
      // panel32
      // 
      this.panel32.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel32.Location = new System.Drawing.Point(0, 0);
      this.panel32.Name = "panel32";
      this.panel32.Size = new System.Drawing.Size(3, 40);
      this.panel32.TabIndex = 2;
      // 
      // panel33
      // 
      this.panel33.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel33.Location = new System.Drawing.Point(0, 40);
      this.panel33.Name = "panel33";
      this.panel33.Size = new System.Drawing.Size(973, 3);
      this.panel33.TabIndex = 1;
      // 
      // pnl6
      // 
      this.pnl6.ClientArea.Controls.Add(this.ultraFormattedTextEditor3);
      this.pnl6.ClientArea.Controls.Add(this.panel66);
      this.pnl6.ClientArea.Controls.Add(this.ultraPanel21);
      this.pnl6.ClientArea.Controls.Add(this.panel22);
      this.pnl6.ClientArea.Controls.Add(this.ultraPanel13);
      this.pnl6.ClientArea.Controls.Add(this.panel23);
      this.pnl6.ClientArea.Controls.Add(this.panel24);
      this.pnl6.ClientArea.Controls.Add(this.panel25);
      this.pnl6.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl6.Location = new System.Drawing.Point(0, 366);
      this.pnl6.Name = "pnl6";
      this.pnl6.Size = new System.Drawing.Size(973, 72);
      this.pnl6.TabIndex = 34;
      // 
      // ultraFormattedTextEditor3
      // 
      appearance7.FontData.BoldAsString = "False";
      appearance7.FontData.ItalicAsString = "False";
      appearance7.FontData.Name = "Microsoft Sans Serif";
      appearance7.FontData.SizeInPoints = 8.25F;
      appearance7.FontData.StrikeoutAsString = "False";
      appearance7.FontData.UnderlineAsString = "False";
      this.ultraFormattedTextEditor3.Appearance = appearance7;
      this.ultraFormattedTextEditor3.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraFormattedTextEditor3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraFormattedTextEditor3.Location = new System.Drawing.Point(3, 0);
      this.ultraFormattedTextEditor3.Name = "ultraFormattedTextEditor3";
      this.ultraFormattedTextEditor3.ReadOnly = true;
      this.ultraFormattedTextEditor3.Size = new System.Drawing.Size(467, 69);
      this.ultraFormattedTextEditor3.TabIndex = 0;
      this.ultraFormattedTextEditor3.TabStop = false;
      this.ultraFormattedTextEditor3.Value = resources.GetString("ultraFormattedTextEditor3.Value");
      // 
      // panel66
      // 
      this.panel66.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel66.Location = new System.Drawing.Point(470, 0);
      this.panel66.Name = "panel66";
      this.panel66.Size = new System.Drawing.Size(3, 69);
      this.panel66.TabIndex = 8;
      // 
      // ultraPanel21
      // 
      this.ultraPanel21.ClientArea.Controls.Add(this.uceDFS_A8_3);
      this.ultraPanel21.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel21.Location = new System.Drawing.Point(473, 0);
      this.ultraPanel21.Name = "ultraPanel21";
      this.ultraPanel21.Size = new System.Drawing.Size(247, 69);
      this.ultraPanel21.TabIndex = 7;
      // 
      // uceDFS_A8_3
      // 
      this.uceDFS_A8_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceDFS_A8_3.Enabled = false;
      this.uceDFS_A8_3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceDFS_A8_3.Location = new System.Drawing.Point(48, 17);
      this.uceDFS_A8_3.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceDFS_A8_3.Name = "uceDFS_A8_3";
      this.uceDFS_A8_3.PromptChar = ' ';
      this.uceDFS_A8_3.Size = new System.Drawing.Size(150, 24);
      this.uceDFS_A8_3.TabIndex = 24;
      this.uceDFS_A8_3.TabStop = false;
      this.uceDFS_A8_3.UseAppStyling = false;
      // 
      // panel22
      // 
      this.panel22.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel22.Location = new System.Drawing.Point(720, 0);
      this.panel22.Name = "panel22";
      this.panel22.Size = new System.Drawing.Size(3, 69);
      this.panel22.TabIndex = 5;
      // 
      // ultraPanel13
      // 
      this.ultraPanel13.ClientArea.Controls.Add(this.uceExcess);
      this.ultraPanel13.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel13.Location = new System.Drawing.Point(723, 0);
      this.ultraPanel13.Name = "ultraPanel13";
      this.ultraPanel13.Size = new System.Drawing.Size(247, 69);
      this.ultraPanel13.TabIndex = 4;
      // 
      // uceExcess
      // 
      this.uceExcess.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      appearance8.BackColor = System.Drawing.Color.Cornsilk;
      this.uceExcess.Appearance = appearance8;
      this.uceExcess.BackColor = System.Drawing.Color.Cornsilk;
      this.uceExcess.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceExcess.Location = new System.Drawing.Point(48, 17);
      this.uceExcess.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceExcess.Name = "uceExcess";
      this.uceExcess.PromptChar = ' ';
      this.uceExcess.Size = new System.Drawing.Size(150, 24);
      this.uceExcess.TabIndex = 0;
      this.uceExcess.UseAppStyling = false;
      this.uceExcess.ValueChanged += new System.EventHandler(this.uce_ValueChanged);
      this.uceExcess.Enter += new System.EventHandler(this.uce_Enter);
      this.uceExcess.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uce_KeyDown);
      this.uceExcess.Leave += new System.EventHandler(this.uce_Leave);
      this.uceExcess.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uce_MouseDown);
      // 
      // panel23
      // 
      this.panel23.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel23.Location = new System.Drawing.Point(970, 0);
      this.panel23.Name = "panel23";
      this.panel23.Size = new System.Drawing.Size(3, 69);
      this.panel23.TabIndex = 3;
      // 
      // panel24
      // 
      this.panel24.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel24.Location = new System.Drawing.Point(0, 0);
      this.panel24.Name = "panel24";
      this.panel24.Size = new System.Drawing.Size(3, 69);
      this.panel24.TabIndex = 2;
      // 
      // panel25
      // 
      this.panel25.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel25.Location = new System.Drawing.Point(0, 69);
      this.panel25.Name = "panel25";
      this.panel25.Size = new System.Drawing.Size(973, 3);
      this.panel25.TabIndex = 1;
      // 
      // pnl5
      // 
      this.pnl5.ClientArea.Controls.Add(this.ultraFormattedTextEditor5);
      this.pnl5.ClientArea.Controls.Add(this.panel65);
      this.pnl5.ClientArea.Controls.Add(this.ultraPanel18);
      this.pnl5.ClientArea.Controls.Add(this.panel18);
      this.pnl5.ClientArea.Controls.Add(this.ultraPanel11);
      this.pnl5.ClientArea.Controls.Add(this.panel19);
      this.pnl5.ClientArea.Controls.Add(this.panel20);
      this.pnl5.ClientArea.Controls.Add(this.panel21);
      this.pnl5.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl5.Location = new System.Drawing.Point(0, 322);
      this.pnl5.Name = "pnl5";
      this.pnl5.Size = new System.Drawing.Size(973, 44);
      this.pnl5.TabIndex = 33;
      // 
      // ultraFormattedTextEditor5
      // 
      appearance9.FontData.BoldAsString = "False";
      appearance9.FontData.ItalicAsString = "False";
      appearance9.FontData.Name = "Microsoft Sans Serif";
      appearance9.FontData.SizeInPoints = 8.25F;
      appearance9.FontData.StrikeoutAsString = "False";
      appearance9.FontData.UnderlineAsString = "False";
      this.ultraFormattedTextEditor5.Appearance = appearance9;
      this.ultraFormattedTextEditor5.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraFormattedTextEditor5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraFormattedTextEditor5.Location = new System.Drawing.Point(3, 0);
      this.ultraFormattedTextEditor5.Name = "ultraFormattedTextEditor5";
      this.ultraFormattedTextEditor5.ReadOnly = true;
      this.ultraFormattedTextEditor5.Size = new System.Drawing.Size(467, 41);
      this.ultraFormattedTextEditor5.TabIndex = 0;
      this.ultraFormattedTextEditor5.TabStop = false;
      this.ultraFormattedTextEditor5.Value = resources.GetString("ultraFormattedTextEditor5.Value");
      // 
      // panel65
      // 
      this.panel65.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel65.Location = new System.Drawing.Point(470, 0);
      this.panel65.Name = "panel65";
      this.panel65.Size = new System.Drawing.Size(3, 41);
      this.panel65.TabIndex = 8;
      // 
      // ultraPanel18
      // 
      this.ultraPanel18.ClientArea.Controls.Add(this.uceDFS_A7_3);
      this.ultraPanel18.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel18.Location = new System.Drawing.Point(473, 0);
      this.ultraPanel18.Name = "ultraPanel18";
      this.ultraPanel18.Size = new System.Drawing.Size(247, 41);
      this.ultraPanel18.TabIndex = 7;
      // 
      // uceDFS_A7_3
      // 
      this.uceDFS_A7_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceDFS_A7_3.Enabled = false;
      this.uceDFS_A7_3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceDFS_A7_3.Location = new System.Drawing.Point(48, 8);
      this.uceDFS_A7_3.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceDFS_A7_3.Name = "uceDFS_A7_3";
      this.uceDFS_A7_3.PromptChar = ' ';
      this.uceDFS_A7_3.Size = new System.Drawing.Size(150, 24);
      this.uceDFS_A7_3.TabIndex = 24;
      this.uceDFS_A7_3.TabStop = false;
      this.uceDFS_A7_3.UseAppStyling = false;
      // 
      // panel18
      // 
      this.panel18.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel18.Location = new System.Drawing.Point(720, 0);
      this.panel18.Name = "panel18";
      this.panel18.Size = new System.Drawing.Size(3, 41);
      this.panel18.TabIndex = 5;
      // 
      // ultraPanel11
      // 
      this.ultraPanel11.ClientArea.Controls.Add(this.uceCompensation);
      this.ultraPanel11.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel11.Location = new System.Drawing.Point(723, 0);
      this.ultraPanel11.Name = "ultraPanel11";
      this.ultraPanel11.Size = new System.Drawing.Size(247, 41);
      this.ultraPanel11.TabIndex = 4;
      // 
      // uceCompensation
      // 
      this.uceCompensation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      appearance10.BackColor = System.Drawing.Color.Cornsilk;
      this.uceCompensation.Appearance = appearance10;
      this.uceCompensation.BackColor = System.Drawing.Color.Cornsilk;
      this.uceCompensation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceCompensation.Location = new System.Drawing.Point(48, 8);
      this.uceCompensation.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceCompensation.Name = "uceCompensation";
      this.uceCompensation.PromptChar = ' ';
      this.uceCompensation.Size = new System.Drawing.Size(150, 24);
      this.uceCompensation.TabIndex = 0;
      this.uceCompensation.UseAppStyling = false;
      this.uceCompensation.ValueChanged += new System.EventHandler(this.uce_ValueChanged);
      this.uceCompensation.Enter += new System.EventHandler(this.uce_Enter);
      this.uceCompensation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uce_KeyDown);
      this.uceCompensation.Leave += new System.EventHandler(this.uce_Leave);
      this.uceCompensation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uce_MouseDown);
      // 
      // panel19
      // 
      this.panel19.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel19.Location = new System.Drawing.Point(970, 0);
      this.panel19.Name = "panel19";
      this.panel19.Size = new System.Drawing.Size(3, 41);
      this.panel19.TabIndex = 3;
      // 
      // panel20
      // 
      this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel20.Location = new System.Drawing.Point(0, 0);
      this.panel20.Name = "panel20";
      this.panel20.Size = new System.Drawing.Size(3, 41);
      this.panel20.TabIndex = 2;
      // 
      // panel21
      // 
      this.panel21.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel21.Location = new System.Drawing.Point(0, 41);
      this.panel21.Name = "panel21";
      this.panel21.Size = new System.Drawing.Size(973, 3);
      this.panel21.TabIndex = 1;
      // 
      // pnl4
      // 
      this.pnl4.ClientArea.Controls.Add(this.ultraFormattedTextEditor6);
      this.pnl4.ClientArea.Controls.Add(this.panel15);
      this.pnl4.ClientArea.Controls.Add(this.ultraPanel16);
      this.pnl4.ClientArea.Controls.Add(this.panel10);
      this.pnl4.ClientArea.Controls.Add(this.panel16);
      this.pnl4.ClientArea.Controls.Add(this.ultraPanel10);
      this.pnl4.ClientArea.Controls.Add(this.panel17);
      this.pnl4.ClientArea.Controls.Add(this.panel64);
      this.pnl4.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl4.Location = new System.Drawing.Point(0, 276);
      this.pnl4.Name = "pnl4";
      this.pnl4.Size = new System.Drawing.Size(973, 46);
      this.pnl4.TabIndex = 32;
      // 
      // ultraFormattedTextEditor6
      // 
      appearance11.FontData.BoldAsString = "False";
      appearance11.FontData.ItalicAsString = "False";
      appearance11.FontData.Name = "Microsoft Sans Serif";
      appearance11.FontData.SizeInPoints = 8.25F;
      appearance11.FontData.StrikeoutAsString = "False";
      appearance11.FontData.UnderlineAsString = "False";
      this.ultraFormattedTextEditor6.Appearance = appearance11;
      this.ultraFormattedTextEditor6.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraFormattedTextEditor6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraFormattedTextEditor6.Location = new System.Drawing.Point(3, 0);
      this.ultraFormattedTextEditor6.Name = "ultraFormattedTextEditor6";
      this.ultraFormattedTextEditor6.ReadOnly = true;
      this.ultraFormattedTextEditor6.Size = new System.Drawing.Size(467, 43);
      this.ultraFormattedTextEditor6.TabIndex = 0;
      this.ultraFormattedTextEditor6.TabStop = false;
      this.ultraFormattedTextEditor6.Value = resources.GetString("ultraFormattedTextEditor6.Value");
      // 
      // panel15
      // 
      this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel15.Location = new System.Drawing.Point(470, 0);
      this.panel15.Name = "panel15";
      this.panel15.Size = new System.Drawing.Size(3, 43);
      this.panel15.TabIndex = 9;
      // 
      // ultraPanel16
      // 
      this.ultraPanel16.ClientArea.Controls.Add(this.uceDFS_A6_3);
      this.ultraPanel16.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel16.Location = new System.Drawing.Point(473, 0);
      this.ultraPanel16.Name = "ultraPanel16";
      this.ultraPanel16.Size = new System.Drawing.Size(247, 43);
      this.ultraPanel16.TabIndex = 7;
      // 
      // uceDFS_A6_3
      // 
      this.uceDFS_A6_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceDFS_A6_3.Enabled = false;
      this.uceDFS_A6_3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceDFS_A6_3.Location = new System.Drawing.Point(48, 9);
      this.uceDFS_A6_3.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceDFS_A6_3.Name = "uceDFS_A6_3";
      this.uceDFS_A6_3.PromptChar = ' ';
      this.uceDFS_A6_3.Size = new System.Drawing.Size(150, 24);
      this.uceDFS_A6_3.TabIndex = 24;
      this.uceDFS_A6_3.TabStop = false;
      this.uceDFS_A6_3.UseAppStyling = false;
      // 
      // panel10
      // 
      this.panel10.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel10.Location = new System.Drawing.Point(720, 0);
      this.panel10.Name = "panel10";
      this.panel10.Size = new System.Drawing.Size(3, 43);
      this.panel10.TabIndex = 5;
      // 
      // panel16
      // 
      this.panel16.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel16.Location = new System.Drawing.Point(0, 0);
      this.panel16.Name = "panel16";
      this.panel16.Size = new System.Drawing.Size(3, 43);
      this.panel16.TabIndex = 2;
      // 
      // ultraPanel10
      // 
      this.ultraPanel10.ClientArea.Controls.Add(this.uceOutgoingNN);
      this.ultraPanel10.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel10.Location = new System.Drawing.Point(723, 0);
      this.ultraPanel10.Name = "ultraPanel10";
      this.ultraPanel10.Size = new System.Drawing.Size(247, 43);
      this.ultraPanel10.TabIndex = 4;
      // 
      // uceOutgoingNN
      // 
      this.uceOutgoingNN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceOutgoingNN.Enabled = false;
      this.uceOutgoingNN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceOutgoingNN.Location = new System.Drawing.Point(48, 9);
      this.uceOutgoingNN.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceOutgoingNN.Name = "uceOutgoingNN";
      this.uceOutgoingNN.PromptChar = ' ';
      this.uceOutgoingNN.Size = new System.Drawing.Size(150, 24);
      this.uceOutgoingNN.TabIndex = 25;
      this.uceOutgoingNN.TabStop = false;
      this.uceOutgoingNN.UseAppStyling = false;
      // 
      // panel17
      // 
      this.panel17.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel17.Location = new System.Drawing.Point(0, 43);
      this.panel17.Name = "panel17";
      this.panel17.Size = new System.Drawing.Size(970, 3);
      this.panel17.TabIndex = 1;
      // 
      // panel64
      // 
      this.panel64.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel64.Location = new System.Drawing.Point(970, 0);
      this.panel64.Name = "panel64";
      this.panel64.Size = new System.Drawing.Size(3, 46);
      this.panel64.TabIndex = 8;
      // 
      // pnl3
      // 
      this.pnl3.ClientArea.Controls.Add(this.panel63);
      this.pnl3.ClientArea.Controls.Add(this.ultraFormattedTextEditor7);
      this.pnl3.ClientArea.Controls.Add(this.ultraPanel15);
      this.pnl3.ClientArea.Controls.Add(this.panel12);
      this.pnl3.ClientArea.Controls.Add(this.ultraPanel7);
      this.pnl3.ClientArea.Controls.Add(this.panel13);
      this.pnl3.ClientArea.Controls.Add(this.panel11);
      this.pnl3.ClientArea.Controls.Add(this.panel14);
      this.pnl3.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl3.Location = new System.Drawing.Point(0, 241);
      this.pnl3.Name = "pnl3";
      this.pnl3.Size = new System.Drawing.Size(973, 35);
      this.pnl3.TabIndex = 31;
      // 
      // panel63
      // 
      this.panel63.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel63.Location = new System.Drawing.Point(470, 0);
      this.panel63.Name = "panel63";
      this.panel63.Size = new System.Drawing.Size(3, 32);
      this.panel63.TabIndex = 8;
      // 
      // ultraFormattedTextEditor7
      // 
      appearance12.FontData.BoldAsString = "False";
      appearance12.FontData.ItalicAsString = "False";
      appearance12.FontData.Name = "Microsoft Sans Serif";
      appearance12.FontData.SizeInPoints = 8.25F;
      appearance12.FontData.StrikeoutAsString = "False";
      appearance12.FontData.UnderlineAsString = "False";
      this.ultraFormattedTextEditor7.Appearance = appearance12;
      this.ultraFormattedTextEditor7.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraFormattedTextEditor7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraFormattedTextEditor7.Location = new System.Drawing.Point(3, 0);
      this.ultraFormattedTextEditor7.Name = "ultraFormattedTextEditor7";
      this.ultraFormattedTextEditor7.ReadOnly = true;
      this.ultraFormattedTextEditor7.Size = new System.Drawing.Size(470, 32);
      this.ultraFormattedTextEditor7.TabIndex = 0;
      this.ultraFormattedTextEditor7.TabStop = false;
      this.ultraFormattedTextEditor7.Value = "<span style=\"font-weight:bold; text-decoration:underline;\">(+) Σ ПопРах&edsp;</span> <br/>Загальна сума поповнення рахунку в системі електронного адміністрування податку з поточного рахунку платника";
      // 
      // ultraPanel15
      // 
      this.ultraPanel15.ClientArea.Controls.Add(this.uceDFS_A5_3);
      this.ultraPanel15.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel15.Location = new System.Drawing.Point(473, 0);
      this.ultraPanel15.Name = "ultraPanel15";
      this.ultraPanel15.Size = new System.Drawing.Size(247, 32);
      this.ultraPanel15.TabIndex = 7;
      // 
      // uceDFS_A5_3
      // 
      this.uceDFS_A5_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceDFS_A5_3.Enabled = false;
      this.uceDFS_A5_3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceDFS_A5_3.Location = new System.Drawing.Point(48, 3);
      this.uceDFS_A5_3.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceDFS_A5_3.Name = "uceDFS_A5_3";
      this.uceDFS_A5_3.PromptChar = ' ';
      this.uceDFS_A5_3.Size = new System.Drawing.Size(150, 24);
      this.uceDFS_A5_3.TabIndex = 24;
      this.uceDFS_A5_3.TabStop = false;
      this.uceDFS_A5_3.UseAppStyling = false;
      // 
      // panel12
      // 
      this.panel12.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel12.Location = new System.Drawing.Point(720, 0);
      this.panel12.Name = "panel12";
      this.panel12.Size = new System.Drawing.Size(3, 32);
      this.panel12.TabIndex = 3;
      // 
      // ultraPanel7
      // 
      this.ultraPanel7.ClientArea.Controls.Add(this.uceRefill);
      this.ultraPanel7.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel7.Location = new System.Drawing.Point(723, 0);
      this.ultraPanel7.Name = "ultraPanel7";
      this.ultraPanel7.Size = new System.Drawing.Size(247, 32);
      this.ultraPanel7.TabIndex = 4;
      // 
      // uceRefill
      // 
      this.uceRefill.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      appearance13.BackColor = System.Drawing.Color.Cornsilk;
      this.uceRefill.Appearance = appearance13;
      this.uceRefill.BackColor = System.Drawing.Color.Cornsilk;
      this.uceRefill.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceRefill.Location = new System.Drawing.Point(48, 4);
      this.uceRefill.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceRefill.Name = "uceRefill";
      this.uceRefill.PromptChar = ' ';
      this.uceRefill.Size = new System.Drawing.Size(150, 24);
      this.uceRefill.TabIndex = 0;
      this.uceRefill.UseAppStyling = false;
      this.uceRefill.ValueChanged += new System.EventHandler(this.uce_ValueChanged);
      this.uceRefill.Enter += new System.EventHandler(this.uce_Enter);
      this.uceRefill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uce_KeyDown);
      this.uceRefill.Leave += new System.EventHandler(this.uce_Leave);
      this.uceRefill.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uce_MouseDown);
      // 
      // panel13
      // 
      this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel13.Location = new System.Drawing.Point(0, 0);
      this.panel13.Name = "panel13";
      this.panel13.Size = new System.Drawing.Size(3, 32);
      this.panel13.TabIndex = 2;
      // 
      // panel11
      // 
      this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel11.Location = new System.Drawing.Point(970, 0);
      this.panel11.Name = "panel11";
      this.panel11.Size = new System.Drawing.Size(3, 32);
      this.panel11.TabIndex = 5;
      // 
      // panel14
      // 
      this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel14.Location = new System.Drawing.Point(0, 32);
      this.panel14.Name = "panel14";
      this.panel14.Size = new System.Drawing.Size(973, 3);
      this.panel14.TabIndex = 1;
      // 
      // pnl2
      // 
      this.pnl2.ClientArea.Controls.Add(this.panel62);
      this.pnl2.ClientArea.Controls.Add(this.ultraFormattedTextEditor8);
      this.pnl2.ClientArea.Controls.Add(this.ultraPanel12);
      this.pnl2.ClientArea.Controls.Add(this.panel6);
      this.pnl2.ClientArea.Controls.Add(this.panel8);
      this.pnl2.ClientArea.Controls.Add(this.ultraPanel6);
      this.pnl2.ClientArea.Controls.Add(this.panel9);
      this.pnl2.ClientArea.Controls.Add(this.panel7);
      this.pnl2.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl2.Location = new System.Drawing.Point(0, 207);
      this.pnl2.Name = "pnl2";
      this.pnl2.Size = new System.Drawing.Size(973, 34);
      this.pnl2.TabIndex = 30;
      // 
      // panel62
      // 
      this.panel62.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel62.Location = new System.Drawing.Point(470, 0);
      this.panel62.Name = "panel62";
      this.panel62.Size = new System.Drawing.Size(3, 31);
      this.panel62.TabIndex = 8;
      // 
      // ultraFormattedTextEditor8
      // 
      appearance14.FontData.BoldAsString = "False";
      appearance14.FontData.ItalicAsString = "False";
      appearance14.FontData.Name = "Microsoft Sans Serif";
      appearance14.FontData.SizeInPoints = 8.25F;
      appearance14.FontData.StrikeoutAsString = "False";
      appearance14.FontData.UnderlineAsString = "False";
      this.ultraFormattedTextEditor8.Appearance = appearance14;
      this.ultraFormattedTextEditor8.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraFormattedTextEditor8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraFormattedTextEditor8.Location = new System.Drawing.Point(3, 0);
      this.ultraFormattedTextEditor8.Name = "ultraFormattedTextEditor8";
      this.ultraFormattedTextEditor8.ReadOnly = true;
      this.ultraFormattedTextEditor8.Size = new System.Drawing.Size(470, 31);
      this.ultraFormattedTextEditor8.TabIndex = 0;
      this.ultraFormattedTextEditor8.TabStop = false;
      this.ultraFormattedTextEditor8.Value = "<span style=\"font-weight:bold; text-decoration:underline;\">(+) Σ Митн</span> <br/>Загальна сума податку, сплаченого платником при ввезенні товарів на митну територію України";
      // 
      // ultraPanel12
      // 
      this.ultraPanel12.ClientArea.Controls.Add(this.uceDFS_A4_3);
      this.ultraPanel12.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel12.Location = new System.Drawing.Point(473, 0);
      this.ultraPanel12.Name = "ultraPanel12";
      this.ultraPanel12.Size = new System.Drawing.Size(247, 31);
      this.ultraPanel12.TabIndex = 7;
      // 
      // uceDFS_A4_3
      // 
      this.uceDFS_A4_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceDFS_A4_3.Enabled = false;
      this.uceDFS_A4_3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceDFS_A4_3.Location = new System.Drawing.Point(48, 3);
      this.uceDFS_A4_3.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceDFS_A4_3.Name = "uceDFS_A4_3";
      this.uceDFS_A4_3.PromptChar = ' ';
      this.uceDFS_A4_3.Size = new System.Drawing.Size(150, 24);
      this.uceDFS_A4_3.TabIndex = 24;
      this.uceDFS_A4_3.TabStop = false;
      this.uceDFS_A4_3.UseAppStyling = false;
      // 
      // panel6
      // 
      this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel6.Location = new System.Drawing.Point(720, 0);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(3, 31);
      this.panel6.TabIndex = 5;
      // 
      // panel8
      // 
      this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel8.Location = new System.Drawing.Point(0, 0);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(3, 31);
      this.panel8.TabIndex = 2;
      // 
      // ultraPanel6
      // 
      this.ultraPanel6.ClientArea.Controls.Add(this.uceCustoms);
      this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel6.Location = new System.Drawing.Point(723, 0);
      this.ultraPanel6.Name = "ultraPanel6";
      this.ultraPanel6.Size = new System.Drawing.Size(247, 31);
      this.ultraPanel6.TabIndex = 4;
      // 
      // uceCustoms
      // 
      this.uceCustoms.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      appearance15.BackColor = System.Drawing.Color.Cornsilk;
      this.uceCustoms.Appearance = appearance15;
      this.uceCustoms.BackColor = System.Drawing.Color.Cornsilk;
      this.uceCustoms.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceCustoms.Location = new System.Drawing.Point(48, 3);
      this.uceCustoms.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceCustoms.Name = "uceCustoms";
      this.uceCustoms.PromptChar = ' ';
      this.uceCustoms.Size = new System.Drawing.Size(150, 24);
      this.uceCustoms.TabIndex = 0;
      this.uceCustoms.UseAppStyling = false;
      this.uceCustoms.ValueChanged += new System.EventHandler(this.uce_ValueChanged);
      this.uceCustoms.Enter += new System.EventHandler(this.uce_Enter);
      this.uceCustoms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uce_KeyDown);
      this.uceCustoms.Leave += new System.EventHandler(this.uce_Leave);
      this.uceCustoms.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uce_MouseDown);
      // 
      // panel9
      // 
      this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel9.Location = new System.Drawing.Point(0, 31);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(970, 3);
      this.panel9.TabIndex = 1;
      // 
      // panel7
      // 
      this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel7.Location = new System.Drawing.Point(970, 0);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(3, 34);
      this.panel7.TabIndex = 3;
      // 
      // pnl1
      // 
      this.pnl1.ClientArea.Controls.Add(this.panel61);
      this.pnl1.ClientArea.Controls.Add(this.ultraFormattedTextEditor9);
      this.pnl1.ClientArea.Controls.Add(this.ultraPanel9);
      this.pnl1.ClientArea.Controls.Add(this.panel3);
      this.pnl1.ClientArea.Controls.Add(this.panel4);
      this.pnl1.ClientArea.Controls.Add(this.ultraPanel2);
      this.pnl1.ClientArea.Controls.Add(this.panel5);
      this.pnl1.ClientArea.Controls.Add(this.panel2);
      this.pnl1.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl1.Location = new System.Drawing.Point(0, 173);
      this.pnl1.Name = "pnl1";
      this.pnl1.Size = new System.Drawing.Size(973, 34);
      this.pnl1.TabIndex = 29;
      // 
      // panel61
      // 
      this.panel61.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel61.Location = new System.Drawing.Point(470, 0);
      this.panel61.Name = "panel61";
      this.panel61.Size = new System.Drawing.Size(3, 31);
      this.panel61.TabIndex = 7;
      // 
      // ultraFormattedTextEditor9
      // 
      appearance16.FontData.BoldAsString = "False";
      appearance16.FontData.ItalicAsString = "False";
      appearance16.FontData.Name = "Microsoft Sans Serif";
      appearance16.FontData.SizeInPoints = 8.25F;
      appearance16.FontData.StrikeoutAsString = "False";
      appearance16.FontData.UnderlineAsString = "False";
      this.ultraFormattedTextEditor9.Appearance = appearance16;
      this.ultraFormattedTextEditor9.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraFormattedTextEditor9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraFormattedTextEditor9.Location = new System.Drawing.Point(3, 0);
      this.ultraFormattedTextEditor9.Name = "ultraFormattedTextEditor9";
      this.ultraFormattedTextEditor9.ReadOnly = true;
      this.ultraFormattedTextEditor9.Size = new System.Drawing.Size(470, 31);
      this.ultraFormattedTextEditor9.TabIndex = 0;
      this.ultraFormattedTextEditor9.TabStop = false;
      this.ultraFormattedTextEditor9.Value = resources.GetString("ultraFormattedTextEditor9.Value");
      // 
      // ultraPanel9
      // 
      this.ultraPanel9.ClientArea.Controls.Add(this.uceDFS_A3_3);
      this.ultraPanel9.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel9.Location = new System.Drawing.Point(473, 0);
      this.ultraPanel9.Name = "ultraPanel9";
      this.ultraPanel9.Size = new System.Drawing.Size(247, 31);
      this.ultraPanel9.TabIndex = 6;
      // 
      // uceDFS_A3_3
      // 
      this.uceDFS_A3_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceDFS_A3_3.Enabled = false;
      this.uceDFS_A3_3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceDFS_A3_3.Location = new System.Drawing.Point(48, 3);
      this.uceDFS_A3_3.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceDFS_A3_3.Name = "uceDFS_A3_3";
      this.uceDFS_A3_3.PromptChar = ' ';
      this.uceDFS_A3_3.Size = new System.Drawing.Size(150, 24);
      this.uceDFS_A3_3.TabIndex = 24;
      this.uceDFS_A3_3.TabStop = false;
      this.uceDFS_A3_3.UseAppStyling = false;
      // 
      // panel3
      // 
      this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(3, 31);
      this.panel3.TabIndex = 2;
      // 
      // panel4
      // 
      this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel4.Location = new System.Drawing.Point(720, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(3, 31);
      this.panel4.TabIndex = 3;
      // 
      // ultraPanel2
      // 
      this.ultraPanel2.ClientArea.Controls.Add(this.uceIncomNN);
      this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel2.Location = new System.Drawing.Point(723, 0);
      this.ultraPanel2.Name = "ultraPanel2";
      this.ultraPanel2.Size = new System.Drawing.Size(247, 31);
      this.ultraPanel2.TabIndex = 4;
      // 
      // uceIncomNN
      // 
      this.uceIncomNN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.uceIncomNN.Enabled = false;
      this.uceIncomNN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uceIncomNN.Location = new System.Drawing.Point(48, 3);
      this.uceIncomNN.MaskInput = "-n,nnn,nnn,nnn.nn";
      this.uceIncomNN.Name = "uceIncomNN";
      this.uceIncomNN.PromptChar = ' ';
      this.uceIncomNN.Size = new System.Drawing.Size(150, 24);
      this.uceIncomNN.TabIndex = 24;
      this.uceIncomNN.TabStop = false;
      this.uceIncomNN.UseAppStyling = false;
      this.uceIncomNN.ValueChanged += new System.EventHandler(this.uce_ValueChanged);
      // 
      // panel5
      // 
      this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel5.Location = new System.Drawing.Point(970, 0);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(3, 31);
      this.panel5.TabIndex = 5;
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 31);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(973, 3);
      this.panel2.TabIndex = 1;
      // 
      // pnlTblHeader
      // 
      this.pnlTblHeader.ClientArea.Controls.Add(this.panel1);
      this.pnlTblHeader.ClientArea.Controls.Add(this.ultraLabel17);
      this.pnlTblHeader.ClientArea.Controls.Add(this.ultraPanel4);
      this.pnlTblHeader.ClientArea.Controls.Add(this.panel42);
      this.pnlTblHeader.ClientArea.Controls.Add(this.ultraPanel5);
      this.pnlTblHeader.ClientArea.Controls.Add(this.panel50);
      this.pnlTblHeader.ClientArea.Controls.Add(this.panel44);
      this.pnlTblHeader.ClientArea.Controls.Add(this.panel41);
      this.pnlTblHeader.ClientArea.Controls.Add(this.panel43);
      this.pnlTblHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlTblHeader.Location = new System.Drawing.Point(0, 135);
      this.pnlTblHeader.Name = "pnlTblHeader";
      this.pnlTblHeader.Size = new System.Drawing.Size(973, 38);
      this.pnlTblHeader.TabIndex = 39;
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel1.Location = new System.Drawing.Point(470, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(3, 32);
      this.panel1.TabIndex = 6;
      // 
      // ultraLabel17
      // 
      appearance17.TextVAlignAsString = "Middle";
      this.ultraLabel17.Appearance = appearance17;
      this.ultraLabel17.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraLabel17.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ultraLabel17.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel17.Name = "ultraLabel17";
      this.ultraLabel17.Size = new System.Drawing.Size(470, 32);
      this.ultraLabel17.TabIndex = 7;
      this.ultraLabel17.Text = "Складові формули, які збільшують або зменшують суму реєстраційного ліміту";
      this.ultraLabel17.UseAppStyling = false;
      // 
      // ultraPanel4
      // 
      this.ultraPanel4.ClientArea.Controls.Add(this.ultraLabel1);
      this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel4.Location = new System.Drawing.Point(473, 3);
      this.ultraPanel4.Name = "ultraPanel4";
      this.ultraPanel4.Size = new System.Drawing.Size(247, 32);
      this.ultraPanel4.TabIndex = 8;
      // 
      // ultraLabel1
      // 
      appearance18.TextVAlignAsString = "Middle";
      this.ultraLabel1.Appearance = appearance18;
      this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraLabel1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(247, 32);
      this.ultraLabel1.TabIndex = 8;
      this.ultraLabel1.Text = "Сума за даними ДПС, грн";
      this.ultraLabel1.UseAppStyling = false;
      // 
      // panel42
      // 
      this.panel42.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel42.Location = new System.Drawing.Point(720, 3);
      this.panel42.Name = "panel42";
      this.panel42.Size = new System.Drawing.Size(3, 32);
      this.panel42.TabIndex = 3;
      // 
      // ultraPanel5
      // 
      this.ultraPanel5.ClientArea.Controls.Add(this.ultraLabel18);
      this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Right;
      this.ultraPanel5.Location = new System.Drawing.Point(723, 3);
      this.ultraPanel5.Name = "ultraPanel5";
      this.ultraPanel5.Size = new System.Drawing.Size(247, 32);
      this.ultraPanel5.TabIndex = 4;
      // 
      // ultraLabel18
      // 
      appearance19.TextVAlignAsString = "Middle";
      this.ultraLabel18.Appearance = appearance19;
      this.ultraLabel18.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraLabel18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ultraLabel18.Location = new System.Drawing.Point(0, 0);
      this.ultraLabel18.Name = "ultraLabel18";
      this.ultraLabel18.Size = new System.Drawing.Size(247, 32);
      this.ultraLabel18.TabIndex = 8;
      this.ultraLabel18.Text = "Сума за даними користувача, грн";
      this.ultraLabel18.UseAppStyling = false;
      // 
      // panel50
      // 
      this.panel50.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel50.Location = new System.Drawing.Point(3, 0);
      this.panel50.Name = "panel50";
      this.panel50.Size = new System.Drawing.Size(967, 3);
      this.panel50.TabIndex = 6;
      // 
      // panel44
      // 
      this.panel44.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel44.Location = new System.Drawing.Point(3, 35);
      this.panel44.Name = "panel44";
      this.panel44.Size = new System.Drawing.Size(967, 3);
      this.panel44.TabIndex = 1;
      // 
      // panel41
      // 
      this.panel41.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel41.Location = new System.Drawing.Point(970, 0);
      this.panel41.Name = "panel41";
      this.panel41.Size = new System.Drawing.Size(3, 38);
      this.panel41.TabIndex = 5;
      // 
      // panel43
      // 
      this.panel43.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel43.Location = new System.Drawing.Point(0, 0);
      this.panel43.Name = "panel43";
      this.panel43.Size = new System.Drawing.Size(3, 38);
      this.panel43.TabIndex = 2;
      // 
      // ultraPanel3
      // 
      this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraPanel3.Location = new System.Drawing.Point(0, 120);
      this.ultraPanel3.Name = "ultraPanel3";
      this.ultraPanel3.Size = new System.Drawing.Size(973, 15);
      this.ultraPanel3.TabIndex = 18;
      // 
      // pnlHeader
      // 
      this.pnlHeader.ClientArea.Controls.Add(this.pnlFormula);
      this.pnlHeader.ClientArea.Controls.Add(this.pnlDFS);
      this.pnlHeader.ClientArea.Controls.Add(this.pnlMiveno);
      this.pnlHeader.ClientArea.Controls.Add(this.panel54);
      this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlHeader.Location = new System.Drawing.Point(0, 0);
      this.pnlHeader.Name = "pnlHeader";
      this.pnlHeader.Size = new System.Drawing.Size(973, 120);
      this.pnlHeader.TabIndex = 40;
      // 
      // pnlFormula
      // 
      this.pnlFormula.ClientArea.Controls.Add(this.ultraLabel4);
      this.pnlFormula.ClientArea.Controls.Add(this.panel55);
      this.pnlFormula.ClientArea.Controls.Add(this.panel56);
      this.pnlFormula.ClientArea.Controls.Add(this.panel53);
      this.pnlFormula.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlFormula.Location = new System.Drawing.Point(0, 0);
      this.pnlFormula.Name = "pnlFormula";
      this.pnlFormula.Size = new System.Drawing.Size(473, 117);
      this.pnlFormula.TabIndex = 9;
      // 
      // ultraLabel4
      // 
      appearance20.BackColor = System.Drawing.Color.White;
      appearance20.TextHAlignAsString = "Center";
      appearance20.TextVAlignAsString = "Middle";
      this.ultraLabel4.Appearance = appearance20;
      this.ultraLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraLabel4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ultraLabel4.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(467, 114);
      this.ultraLabel4.TabIndex = 16;
      this.ultraLabel4.Text = resources.GetString("ultraLabel4.Text");
      this.ultraLabel4.UseAppStyling = false;
      // 
      // panel55
      // 
      this.panel55.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel55.Location = new System.Drawing.Point(470, 3);
      this.panel55.Name = "panel55";
      this.panel55.Size = new System.Drawing.Size(3, 114);
      this.panel55.TabIndex = 5;
      // 
      // panel56
      // 
      this.panel56.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel56.Location = new System.Drawing.Point(0, 3);
      this.panel56.Name = "panel56";
      this.panel56.Size = new System.Drawing.Size(3, 114);
      this.panel56.TabIndex = 2;
      // 
      // panel53
      // 
      this.panel53.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel53.Location = new System.Drawing.Point(0, 0);
      this.panel53.Name = "panel53";
      this.panel53.Size = new System.Drawing.Size(473, 3);
      this.panel53.TabIndex = 6;
      // 
      // pnlDFS
      // 
      this.pnlDFS.ClientArea.Controls.Add(this.pnlDFSEmpty);
      this.pnlDFS.ClientArea.Controls.Add(this.pnlDFSParams);
      this.pnlDFS.ClientArea.Controls.Add(this.panel59);
      this.pnlDFS.ClientArea.Controls.Add(this.ultraLabel5);
      this.pnlDFS.ClientArea.Controls.Add(this.panel52);
      this.pnlDFS.ClientArea.Controls.Add(this.panel57);
      this.pnlDFS.Dock = System.Windows.Forms.DockStyle.Right;
      this.pnlDFS.Location = new System.Drawing.Point(473, 0);
      this.pnlDFS.Name = "pnlDFS";
      this.pnlDFS.Size = new System.Drawing.Size(250, 117);
      this.pnlDFS.TabIndex = 8;
      // 
      // pnlDFSEmpty
      // 
      this.pnlDFSEmpty.ClientArea.Controls.Add(this.ultraFormattedLinkLabel1);
      this.pnlDFSEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlDFSEmpty.Location = new System.Drawing.Point(0, 38);
      this.pnlDFSEmpty.Name = "pnlDFSEmpty";
      this.pnlDFSEmpty.Size = new System.Drawing.Size(247, 79);
      this.pnlDFSEmpty.TabIndex = 18;
      this.pnlDFSEmpty.Visible = false;
      // 
      // ultraFormattedLinkLabel1
      // 
      appearance21.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ultraFormattedLinkLabel1.ActiveLinkAppearance = appearance21;
      appearance22.FontData.BoldAsString = "False";
      appearance22.FontData.ItalicAsString = "False";
      appearance22.FontData.Name = "Microsoft Sans Serif";
      appearance22.FontData.SizeInPoints = 8.25F;
      appearance22.FontData.StrikeoutAsString = "False";
      appearance22.FontData.UnderlineAsString = "False";
      this.ultraFormattedLinkLabel1.Appearance = appearance22;
      this.ultraFormattedLinkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
      appearance23.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ultraFormattedLinkLabel1.HotTrackLinkAppearance = appearance23;
      appearance24.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ultraFormattedLinkLabel1.LinkAppearance = appearance24;
      this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(0, 0);
      this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
      this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(247, 79);
      this.ultraFormattedLinkLabel1.TabIndex = 0;
      this.ultraFormattedLinkLabel1.TabStop = true;
      this.ultraFormattedLinkLabel1.Value = resources.GetString("ultraFormattedLinkLabel1.Value");
      appearance25.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ultraFormattedLinkLabel1.VisitedLinkAppearance = appearance25;
      this.ultraFormattedLinkLabel1.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabel1_LinkClicked);
      // 
      // pnlDFSParams
      // 
      this.pnlDFSParams.ClientArea.Controls.Add(this.ultraPanel26);
      this.pnlDFSParams.ClientArea.Controls.Add(this.ultraPanel29);
      this.pnlDFSParams.ClientArea.Controls.Add(this.ultraPanel28);
      this.pnlDFSParams.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlDFSParams.Location = new System.Drawing.Point(0, 38);
      this.pnlDFSParams.Name = "pnlDFSParams";
      this.pnlDFSParams.Size = new System.Drawing.Size(247, 79);
      this.pnlDFSParams.TabIndex = 18;
      // 
      // ultraPanel26
      // 
      this.ultraPanel26.ClientArea.Controls.Add(this.lblDocLink);
      this.ultraPanel26.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraPanel26.Location = new System.Drawing.Point(0, 41);
      this.ultraPanel26.Name = "ultraPanel26";
      this.ultraPanel26.Size = new System.Drawing.Size(247, 38);
      this.ultraPanel26.TabIndex = 19;
      // 
      // lblDocLink
      // 
      this.lblDocLink.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblDocLink.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDocLink.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Underline);
      this.lblDocLink.ForeColor = System.Drawing.SystemColors.Highlight;
      this.lblDocLink.Location = new System.Drawing.Point(0, 0);
      this.lblDocLink.Name = "lblDocLink";
      this.lblDocLink.Size = new System.Drawing.Size(247, 38);
      this.lblDocLink.TabIndex = 17;
      this.lblDocLink.Text = "DocName";
      this.lblDocLink.Click += new System.EventHandler(this.lblDocLink_Click);
      // 
      // ultraPanel29
      // 
      this.ultraPanel29.ClientArea.Controls.Add(this.lblDfsDate);
      this.ultraPanel29.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraPanel29.Location = new System.Drawing.Point(0, 19);
      this.ultraPanel29.Name = "ultraPanel29";
      this.ultraPanel29.Size = new System.Drawing.Size(247, 22);
      this.ultraPanel29.TabIndex = 18;
      // 
      // lblDfsDate
      // 
      this.lblDfsDate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDfsDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Underline);
      this.lblDfsDate.Location = new System.Drawing.Point(0, 0);
      this.lblDfsDate.Name = "lblDfsDate";
      this.lblDfsDate.Size = new System.Drawing.Size(247, 22);
      this.lblDfsDate.TabIndex = 16;
      this.lblDfsDate.Text = "Станом на: {0}";
      // 
      // ultraPanel28
      // 
      this.ultraPanel28.ClientArea.Controls.Add(this.lblTotalDfsSum);
      this.ultraPanel28.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraPanel28.Location = new System.Drawing.Point(0, 0);
      this.ultraPanel28.Name = "ultraPanel28";
      this.ultraPanel28.Size = new System.Drawing.Size(247, 19);
      this.ultraPanel28.TabIndex = 16;
      // 
      // lblTotalDfsSum
      // 
      appearance26.TextHAlignAsString = "Left";
      appearance26.TextVAlignAsString = "Middle";
      this.lblTotalDfsSum.Appearance = appearance26;
      this.lblTotalDfsSum.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblTotalDfsSum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblTotalDfsSum.Location = new System.Drawing.Point(0, 0);
      this.lblTotalDfsSum.Name = "lblTotalDfsSum";
      this.lblTotalDfsSum.Size = new System.Drawing.Size(247, 19);
      this.lblTotalDfsSum.TabIndex = 14;
      this.lblTotalDfsSum.Text = "lblTotalDfsSum";
      this.lblTotalDfsSum.UseAppStyling = false;
      // 
      // panel59
      // 
      this.panel59.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel59.Location = new System.Drawing.Point(0, 35);
      this.panel59.Name = "panel59";
      this.panel59.Size = new System.Drawing.Size(247, 3);
      this.panel59.TabIndex = 19;
      // 
      // ultraLabel5
      // 
      appearance27.TextVAlignAsString = "Middle";
      this.ultraLabel5.Appearance = appearance27;
      this.ultraLabel5.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraLabel5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ultraLabel5.Location = new System.Drawing.Point(0, 3);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(247, 32);
      this.ultraLabel5.TabIndex = 9;
      this.ultraLabel5.Text = "Реєстраційний ліміт ДПС";
      this.ultraLabel5.UseAppStyling = false;
      // 
      // panel52
      // 
      this.panel52.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel52.Location = new System.Drawing.Point(247, 3);
      this.panel52.Name = "panel52";
      this.panel52.Size = new System.Drawing.Size(3, 114);
      this.panel52.TabIndex = 3;
      // 
      // panel57
      // 
      this.panel57.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel57.Location = new System.Drawing.Point(0, 0);
      this.panel57.Name = "panel57";
      this.panel57.Size = new System.Drawing.Size(250, 3);
      this.panel57.TabIndex = 10;
      // 
      // pnlMiveno
      // 
      this.pnlMiveno.ClientArea.Controls.Add(this.panel60);
      this.pnlMiveno.ClientArea.Controls.Add(this.ultraPanel30);
      this.pnlMiveno.ClientArea.Controls.Add(this.ultraLabel9);
      this.pnlMiveno.ClientArea.Controls.Add(this.panel58);
      this.pnlMiveno.ClientArea.Controls.Add(this.panel51);
      this.pnlMiveno.Dock = System.Windows.Forms.DockStyle.Right;
      this.pnlMiveno.Location = new System.Drawing.Point(723, 0);
      this.pnlMiveno.Name = "pnlMiveno";
      this.pnlMiveno.Size = new System.Drawing.Size(250, 117);
      this.pnlMiveno.TabIndex = 4;
      // 
      // panel60
      // 
      this.panel60.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel60.Location = new System.Drawing.Point(0, 35);
      this.panel60.Name = "panel60";
      this.panel60.Size = new System.Drawing.Size(247, 3);
      this.panel60.TabIndex = 20;
      // 
      // ultraPanel30
      // 
      this.ultraPanel30.ClientArea.Controls.Add(this.lblDate);
      this.ultraPanel30.ClientArea.Controls.Add(this.lblTotalSum);
      this.ultraPanel30.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraPanel30.Location = new System.Drawing.Point(0, 35);
      this.ultraPanel30.Name = "ultraPanel30";
      this.ultraPanel30.Size = new System.Drawing.Size(247, 82);
      this.ultraPanel30.TabIndex = 19;
      // 
      // lblDate
      // 
      this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Underline);
      this.lblDate.Location = new System.Drawing.Point(0, 22);
      this.lblDate.Name = "lblDate";
      this.lblDate.Size = new System.Drawing.Size(247, 60);
      this.lblDate.TabIndex = 16;
      this.lblDate.Text = "Станом на: {0}";
      // 
      // lblTotalSum
      // 
      appearance28.TextHAlignAsString = "Left";
      appearance28.TextVAlignAsString = "Middle";
      this.lblTotalSum.Appearance = appearance28;
      this.lblTotalSum.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTotalSum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblTotalSum.Location = new System.Drawing.Point(0, 0);
      this.lblTotalSum.Name = "lblTotalSum";
      this.lblTotalSum.Size = new System.Drawing.Size(247, 22);
      this.lblTotalSum.TabIndex = 12;
      this.lblTotalSum.Text = "lblTotalSum";
      this.lblTotalSum.UseAppStyling = false;
      // 
      // ultraLabel9
      // 
      appearance29.TextVAlignAsString = "Middle";
      this.ultraLabel9.Appearance = appearance29;
      this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraLabel9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ultraLabel9.Location = new System.Drawing.Point(0, 3);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new System.Drawing.Size(247, 32);
      this.ultraLabel9.TabIndex = 8;
      this.ultraLabel9.Text = "Калькулятор користувача";
      this.ultraLabel9.UseAppStyling = false;
      // 
      // panel58
      // 
      this.panel58.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel58.Location = new System.Drawing.Point(0, 0);
      this.panel58.Name = "panel58";
      this.panel58.Size = new System.Drawing.Size(247, 3);
      this.panel58.TabIndex = 11;
      // 
      // panel51
      // 
      this.panel51.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel51.Location = new System.Drawing.Point(247, 0);
      this.panel51.Name = "panel51";
      this.panel51.Size = new System.Drawing.Size(3, 117);
      this.panel51.TabIndex = 6;
      // 
      // panel54
      // 
      this.panel54.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel54.Location = new System.Drawing.Point(0, 117);
      this.panel54.Name = "panel54";
      this.panel54.Size = new System.Drawing.Size(973, 3);
      this.panel54.TabIndex = 1;
      // 
      // pnlLeft
      // 
      this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlLeft.Location = new System.Drawing.Point(0, 0);
      this.pnlLeft.Name = "pnlLeft";
      this.pnlLeft.Size = new System.Drawing.Size(15, 601);
      this.pnlLeft.TabIndex = 20;
      // 
      // UCDetailRegLimit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.pnlLeft);
      this.Name = "UCDetailRegLimit";
      this.Size = new System.Drawing.Size(988, 601);
      this.pnlMain.ClientArea.ResumeLayout(false);
      this.pnlMain.ResumeLayout(false);
      this.pnl9.ClientArea.ResumeLayout(false);
      this.pnl9.ResumeLayout(false);
      this.ultraPanel24.ClientArea.ResumeLayout(false);
      this.ultraPanel24.ClientArea.PerformLayout();
      this.ultraPanel24.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A11_3)).EndInit();
      this.ultraPanel20.ClientArea.ResumeLayout(false);
      this.ultraPanel20.ClientArea.PerformLayout();
      this.ultraPanel20.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceError)).EndInit();
      this.pnl8.ClientArea.ResumeLayout(false);
      this.pnl8.ResumeLayout(false);
      this.ultraPanel23.ClientArea.ResumeLayout(false);
      this.ultraPanel23.ClientArea.PerformLayout();
      this.ultraPanel23.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A10_3)).EndInit();
      this.ultraPanel19.ClientArea.ResumeLayout(false);
      this.ultraPanel19.ClientArea.PerformLayout();
      this.ultraPanel19.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceMonthAverage)).EndInit();
      this.pnl7.ClientArea.ResumeLayout(false);
      this.pnl7.ResumeLayout(false);
      this.ultraPanel22.ClientArea.ResumeLayout(false);
      this.ultraPanel22.ClientArea.PerformLayout();
      this.ultraPanel22.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A9_3)).EndInit();
      this.ultraPanel17.ClientArea.ResumeLayout(false);
      this.ultraPanel17.ClientArea.PerformLayout();
      this.ultraPanel17.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceIncrement)).EndInit();
      this.pnl6.ClientArea.ResumeLayout(false);
      this.pnl6.ResumeLayout(false);
      this.ultraPanel21.ClientArea.ResumeLayout(false);
      this.ultraPanel21.ClientArea.PerformLayout();
      this.ultraPanel21.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A8_3)).EndInit();
      this.ultraPanel13.ClientArea.ResumeLayout(false);
      this.ultraPanel13.ClientArea.PerformLayout();
      this.ultraPanel13.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceExcess)).EndInit();
      this.pnl5.ClientArea.ResumeLayout(false);
      this.pnl5.ResumeLayout(false);
      this.ultraPanel18.ClientArea.ResumeLayout(false);
      this.ultraPanel18.ClientArea.PerformLayout();
      this.ultraPanel18.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A7_3)).EndInit();
      this.ultraPanel11.ClientArea.ResumeLayout(false);
      this.ultraPanel11.ClientArea.PerformLayout();
      this.ultraPanel11.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceCompensation)).EndInit();
      this.pnl4.ClientArea.ResumeLayout(false);
      this.pnl4.ResumeLayout(false);
      this.ultraPanel16.ClientArea.ResumeLayout(false);
      this.ultraPanel16.ClientArea.PerformLayout();
      this.ultraPanel16.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A6_3)).EndInit();
      this.ultraPanel10.ClientArea.ResumeLayout(false);
      this.ultraPanel10.ClientArea.PerformLayout();
      this.ultraPanel10.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceOutgoingNN)).EndInit();
      this.pnl3.ClientArea.ResumeLayout(false);
      this.pnl3.ResumeLayout(false);
      this.ultraPanel15.ClientArea.ResumeLayout(false);
      this.ultraPanel15.ClientArea.PerformLayout();
      this.ultraPanel15.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A5_3)).EndInit();
      this.ultraPanel7.ClientArea.ResumeLayout(false);
      this.ultraPanel7.ClientArea.PerformLayout();
      this.ultraPanel7.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceRefill)).EndInit();
      this.pnl2.ClientArea.ResumeLayout(false);
      this.pnl2.ResumeLayout(false);
      this.ultraPanel12.ClientArea.ResumeLayout(false);
      this.ultraPanel12.ClientArea.PerformLayout();
      this.ultraPanel12.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A4_3)).EndInit();
      this.ultraPanel6.ClientArea.ResumeLayout(false);
      this.ultraPanel6.ClientArea.PerformLayout();
      this.ultraPanel6.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceCustoms)).EndInit();
      this.pnl1.ClientArea.ResumeLayout(false);
      this.pnl1.ResumeLayout(false);
      this.ultraPanel9.ClientArea.ResumeLayout(false);
      this.ultraPanel9.ClientArea.PerformLayout();
      this.ultraPanel9.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceDFS_A3_3)).EndInit();
      this.ultraPanel2.ClientArea.ResumeLayout(false);
      this.ultraPanel2.ClientArea.PerformLayout();
      this.ultraPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uceIncomNN)).EndInit();
      this.pnlTblHeader.ClientArea.ResumeLayout(false);
      this.pnlTblHeader.ResumeLayout(false);
      this.ultraPanel4.ClientArea.ResumeLayout(false);
      this.ultraPanel4.ResumeLayout(false);
      this.ultraPanel5.ClientArea.ResumeLayout(false);
      this.ultraPanel5.ResumeLayout(false);
      this.ultraPanel3.ResumeLayout(false);
      this.pnlHeader.ClientArea.ResumeLayout(false);
      this.pnlHeader.ResumeLayout(false);
      this.pnlFormula.ClientArea.ResumeLayout(false);
      this.pnlFormula.ResumeLayout(false);
      this.pnlDFS.ClientArea.ResumeLayout(false);
      this.pnlDFS.ResumeLayout(false);
      this.pnlDFSEmpty.ClientArea.ResumeLayout(false);
      this.pnlDFSEmpty.ResumeLayout(false);
      this.pnlDFSParams.ClientArea.ResumeLayout(false);
      this.pnlDFSParams.ResumeLayout(false);
      this.ultraPanel26.ClientArea.ResumeLayout(false);
      this.ultraPanel26.ResumeLayout(false);
      this.ultraPanel29.ClientArea.ResumeLayout(false);
      this.ultraPanel29.ResumeLayout(false);
      this.ultraPanel28.ClientArea.ResumeLayout(false);
      this.ultraPanel28.ResumeLayout(false);
      this.pnlMiveno.ClientArea.ResumeLayout(false);
      this.pnlMiveno.ResumeLayout(false);
      this.ultraPanel30.ClientArea.ResumeLayout(false);
      this.ultraPanel30.ResumeLayout(false);
      this.pnlLeft.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private Infragistics.Win.Misc.UltraPanel pnlMain;
    private Infragistics.Win.Misc.UltraPanel ultraPanel3;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceError;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceMonthAverage;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceIncrement;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceExcess;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceCompensation;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceOutgoingNN;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceRefill;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceCustoms;
    private Infragistics.Win.Misc.UltraPanel pnlLeft;
    private Infragistics.Win.Misc.UltraPanel pnl4;
    private System.Windows.Forms.Panel panel10;
    private Infragistics.Win.Misc.UltraPanel ultraPanel10;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Panel panel17;
    private Infragistics.Win.Misc.UltraPanel pnl3;
    private System.Windows.Forms.Panel panel11;
    private Infragistics.Win.Misc.UltraPanel ultraPanel7;
    private System.Windows.Forms.Panel panel12;
    private System.Windows.Forms.Panel panel13;
    private System.Windows.Forms.Panel panel14;
    private Infragistics.Win.Misc.UltraPanel pnl2;
    private System.Windows.Forms.Panel panel6;
    private Infragistics.Win.Misc.UltraPanel ultraPanel6;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Panel panel8;
    private System.Windows.Forms.Panel panel9;
    private Infragistics.Win.Misc.UltraPanel pnl1;
    private System.Windows.Forms.Panel panel5;
    private Infragistics.Win.Misc.UltraPanel ultraPanel2;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceIncomNN;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel3;
    private Infragistics.Win.Misc.UltraPanel pnl9;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor1;
    private System.Windows.Forms.Panel panel26;
    private Infragistics.Win.Misc.UltraPanel ultraPanel20;
    private System.Windows.Forms.Panel panel38;
    private System.Windows.Forms.Panel panel39;
    private System.Windows.Forms.Panel panel40;
    private Infragistics.Win.Misc.UltraPanel pnl8;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor2;
    private System.Windows.Forms.Panel panel34;
    private Infragistics.Win.Misc.UltraPanel ultraPanel19;
    private System.Windows.Forms.Panel panel35;
    private System.Windows.Forms.Panel panel36;
    private System.Windows.Forms.Panel panel37;
    private Infragistics.Win.Misc.UltraPanel pnl7;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor4;
    private System.Windows.Forms.Panel panel30;
    private Infragistics.Win.Misc.UltraPanel ultraPanel17;
    private System.Windows.Forms.Panel panel31;
    private System.Windows.Forms.Panel panel32;
    private System.Windows.Forms.Panel panel33;
    private Infragistics.Win.Misc.UltraPanel pnl6;
    private System.Windows.Forms.Panel panel22;
    private Infragistics.Win.Misc.UltraPanel ultraPanel13;
    private System.Windows.Forms.Panel panel23;
    private System.Windows.Forms.Panel panel24;
    private System.Windows.Forms.Panel panel25;
    private Infragistics.Win.Misc.UltraPanel pnl5;
    private System.Windows.Forms.Panel panel18;
    private Infragistics.Win.Misc.UltraPanel ultraPanel11;
    private System.Windows.Forms.Panel panel19;
    private System.Windows.Forms.Panel panel20;
    private System.Windows.Forms.Panel panel21;
    private Infragistics.Win.Misc.UltraPanel pnlTblHeader;
    private System.Windows.Forms.Panel panel41;
    private Infragistics.Win.Misc.UltraPanel ultraPanel5;
    private System.Windows.Forms.Panel panel42;
    private System.Windows.Forms.Panel panel43;
    private System.Windows.Forms.Panel panel44;
    private System.Windows.Forms.Panel panel50;
    private Infragistics.Win.Misc.UltraLabel ultraLabel18;
    private Infragistics.Win.Misc.UltraLabel ultraLabel17;
    private System.Windows.Forms.Panel panel2;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor3;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor5;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor6;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor7;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor8;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor9;
    private Infragistics.Win.Misc.UltraPanel ultraPanel24;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceDFS_A11_3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel23;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceDFS_A10_3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel22;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceDFS_A9_3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel21;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceDFS_A8_3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel18;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceDFS_A7_3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel16;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceDFS_A6_3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel15;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceDFS_A5_3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel12;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceDFS_A4_3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel9;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceDFS_A3_3;
    private System.Windows.Forms.Panel panel1;
    private Infragistics.Win.Misc.UltraPanel ultraPanel4;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraPanel pnlHeader;
    private Infragistics.Win.Misc.UltraPanel pnlFormula;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private System.Windows.Forms.Panel panel51;
    private Infragistics.Win.Misc.UltraPanel pnlDFS;
    private System.Windows.Forms.Panel panel57;
    private System.Windows.Forms.Panel panel52;
    private Infragistics.Win.Misc.UltraPanel pnlMiveno;
    private Infragistics.Win.Misc.UltraLabel lblTotalSum;
    private System.Windows.Forms.Panel panel58;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    private System.Windows.Forms.Panel panel53;
    private System.Windows.Forms.Panel panel54;
    private System.Windows.Forms.Panel panel55;
    private System.Windows.Forms.Panel panel56;
    private Infragistics.Win.Misc.UltraPanel ultraPanel28;
    private Infragistics.Win.Misc.UltraLabel lblTotalDfsSum;
    private System.Windows.Forms.Label lblDocLink;
    private Infragistics.Win.Misc.UltraPanel ultraPanel29;
    private System.Windows.Forms.Label lblDfsDate;
    private Infragistics.Win.Misc.UltraPanel ultraPanel30;
    private System.Windows.Forms.Label lblDate;
    private System.Windows.Forms.Panel panel59;
    private System.Windows.Forms.Panel panel60;
    private Infragistics.Win.Misc.UltraPanel pnlDFSParams;
    private Infragistics.Win.Misc.UltraPanel ultraPanel26;
    private System.Windows.Forms.Panel panel69;
    private System.Windows.Forms.Panel panel68;
    private System.Windows.Forms.Panel panel67;
    private System.Windows.Forms.Panel panel66;
    private System.Windows.Forms.Panel panel65;
    private System.Windows.Forms.Panel panel15;
    private System.Windows.Forms.Panel panel64;
    private System.Windows.Forms.Panel panel63;
    private System.Windows.Forms.Panel panel62;
    private System.Windows.Forms.Panel panel61;
    private Infragistics.Win.Misc.UltraPanel pnlDFSEmpty;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel1;
  }
}

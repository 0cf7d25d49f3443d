namespace EvreTix.Adm.UserAcc
{
    partial class UCAddRemoveGroupsToUser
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Workgroups", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comment");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Workgroups", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comment");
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUserName = new Infragistics.Win.Misc.UltraLabel();
            this.eUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblLeftInfo = new Infragistics.Win.Misc.UltraLabel();
            this.lblRightInfo = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRemoveAllItems = new Infragistics.Win.Misc.UltraButton();
            this.btnAddAllItems = new Infragistics.Win.Misc.UltraButton();
            this.btnRemoveOneItem = new Infragistics.Win.Misc.UltraButton();
            this.btnAddOneItem = new Infragistics.Win.Misc.UltraButton();
            this.gridAllGroups = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsAllGroups = new System.Windows.Forms.BindingSource(this.components);
            this.manageUsersDS1 = new ZvitData.ManageUsersDS();
            this.gridGroupsInUser = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsGroupsInUser = new System.Windows.Forms.BindingSource(this.components);
            this.manageUsersDS2 = new ZvitData.ManageUsersDS();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eUserName)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAllGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAllGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupsInUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroupsInUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.93877F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.122449F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.93877F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLeftInfo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRightInfo, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.gridAllGroups, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gridGroupsInUser, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(694, 400);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.lblUserName);
            this.panel1.Controls.Add(this.eUserName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(688, 34);
            this.panel1.TabIndex = 6;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(3, 11);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(78, 14);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = "Користувач:";
            // 
            // eUserName
            // 
            this.eUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eUserName.Location = new System.Drawing.Point(87, 7);
            this.eUserName.Name = "eUserName";
            this.eUserName.ReadOnly = true;
            this.eUserName.Size = new System.Drawing.Size(598, 21);
            this.eUserName.TabIndex = 0;
            // 
            // lblLeftInfo
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lblLeftInfo.Appearance = appearance1;
            this.lblLeftInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLeftInfo.Location = new System.Drawing.Point(3, 43);
            this.lblLeftInfo.Name = "lblLeftInfo";
            this.lblLeftInfo.Size = new System.Drawing.Size(319, 14);
            this.lblLeftInfo.TabIndex = 7;
            this.lblLeftInfo.Text = "Всі группи";
            // 
            // lblRightInfo
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.lblRightInfo.Appearance = appearance2;
            this.lblRightInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRightInfo.Location = new System.Drawing.Point(370, 43);
            this.lblRightInfo.Name = "lblRightInfo";
            this.lblRightInfo.Size = new System.Drawing.Size(321, 14);
            this.lblRightInfo.TabIndex = 8;
            this.lblRightInfo.Text = "Обрані группи";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRemoveAllItems);
            this.panel2.Controls.Add(this.btnAddAllItems);
            this.panel2.Controls.Add(this.btnRemoveOneItem);
            this.panel2.Controls.Add(this.btnAddOneItem);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(328, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(36, 334);
            this.panel2.TabIndex = 11;
            // 
            // btnRemoveAllItems
            // 
            this.btnRemoveAllItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRemoveAllItems.Location = new System.Drawing.Point(0, 69);
            this.btnRemoveAllItems.Name = "btnRemoveAllItems";
            this.btnRemoveAllItems.Size = new System.Drawing.Size(36, 23);
            this.btnRemoveAllItems.TabIndex = 3;
            this.btnRemoveAllItems.Text = "<<";
            this.btnRemoveAllItems.Click += new System.EventHandler(this.BtnRemoveAllItemsClick);
            // 
            // btnAddAllItems
            // 
            this.btnAddAllItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddAllItems.Location = new System.Drawing.Point(0, 46);
            this.btnAddAllItems.Name = "btnAddAllItems";
            this.btnAddAllItems.Size = new System.Drawing.Size(36, 23);
            this.btnAddAllItems.TabIndex = 2;
            this.btnAddAllItems.Text = ">>";
            this.btnAddAllItems.Click += new System.EventHandler(this.BtnAddAllItemsClick);
            // 
            // btnRemoveOneItem
            // 
            this.btnRemoveOneItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRemoveOneItem.Location = new System.Drawing.Point(0, 23);
            this.btnRemoveOneItem.Name = "btnRemoveOneItem";
            this.btnRemoveOneItem.Size = new System.Drawing.Size(36, 23);
            this.btnRemoveOneItem.TabIndex = 1;
            this.btnRemoveOneItem.Text = "<";
            this.btnRemoveOneItem.Click += new System.EventHandler(this.BtnRemoveOneItemClick);
            // 
            // btnAddOneItem
            // 
            this.btnAddOneItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddOneItem.Location = new System.Drawing.Point(0, 0);
            this.btnAddOneItem.Name = "btnAddOneItem";
            this.btnAddOneItem.Size = new System.Drawing.Size(36, 23);
            this.btnAddOneItem.TabIndex = 0;
            this.btnAddOneItem.Text = ">";
            this.btnAddOneItem.Click += new System.EventHandler(this.BtnAddOneItemClick);
            // 
            // gridAllGroups
            // 
            this.gridAllGroups.DataSource = this.bsAllGroups;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridAllGroups.DisplayLayout.Appearance = appearance3;
            this.gridAllGroups.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 317;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.gridAllGroups.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridAllGroups.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAllGroups.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAllGroups.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAllGroups.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.gridAllGroups.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAllGroups.DisplayLayout.GroupByBox.Hidden = true;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAllGroups.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.gridAllGroups.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAllGroups.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridAllGroups.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridAllGroups.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.gridAllGroups.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridAllGroups.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridAllGroups.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridAllGroups.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridAllGroups.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridAllGroups.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.gridAllGroups.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridAllGroups.DisplayLayout.Override.CellAppearance = appearance10;
            this.gridAllGroups.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridAllGroups.DisplayLayout.Override.CellPadding = 0;
            this.gridAllGroups.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAllGroups.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.gridAllGroups.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.gridAllGroups.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAllGroups.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.gridAllGroups.DisplayLayout.Override.RowAppearance = appearance13;
            this.gridAllGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridAllGroups.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridAllGroups.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridAllGroups.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridAllGroups.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.gridAllGroups.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAllGroups.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAllGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAllGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridAllGroups.Location = new System.Drawing.Point(3, 63);
            this.gridAllGroups.Name = "gridAllGroups";
            this.gridAllGroups.Size = new System.Drawing.Size(319, 334);
            this.gridAllGroups.TabIndex = 12;
            this.gridAllGroups.Text = "ultraGrid1";
            this.gridAllGroups.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridAllGroupsClickCell);
            // 
            // bsAllGroups
            // 
            this.bsAllGroups.DataMember = "Workgroups";
            this.bsAllGroups.DataSource = this.manageUsersDS1;
            // 
            // manageUsersDS1
            // 
            this.manageUsersDS1.DataSetName = "ManageUsersDS";
            this.manageUsersDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridGroupsInUser
            // 
            this.gridGroupsInUser.DataSource = this.bsGroupsInUser;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridGroupsInUser.DisplayLayout.Appearance = appearance15;
            this.gridGroupsInUser.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Width = 319;
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.gridGroupsInUser.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridGroupsInUser.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridGroupsInUser.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.gridGroupsInUser.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridGroupsInUser.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.gridGroupsInUser.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridGroupsInUser.DisplayLayout.GroupByBox.Hidden = true;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridGroupsInUser.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.gridGroupsInUser.DisplayLayout.MaxColScrollRegions = 1;
            this.gridGroupsInUser.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridGroupsInUser.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridGroupsInUser.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.gridGroupsInUser.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridGroupsInUser.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridGroupsInUser.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridGroupsInUser.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridGroupsInUser.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridGroupsInUser.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupsInUser.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridGroupsInUser.DisplayLayout.Override.CellAppearance = appearance22;
            this.gridGroupsInUser.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridGroupsInUser.DisplayLayout.Override.CellPadding = 0;
            this.gridGroupsInUser.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.gridGroupsInUser.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.gridGroupsInUser.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.gridGroupsInUser.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridGroupsInUser.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.gridGroupsInUser.DisplayLayout.Override.RowAppearance = appearance25;
            this.gridGroupsInUser.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridGroupsInUser.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridGroupsInUser.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridGroupsInUser.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridGroupsInUser.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.gridGroupsInUser.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridGroupsInUser.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridGroupsInUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGroupsInUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridGroupsInUser.Location = new System.Drawing.Point(370, 63);
            this.gridGroupsInUser.Name = "gridGroupsInUser";
            this.gridGroupsInUser.Size = new System.Drawing.Size(321, 334);
            this.gridGroupsInUser.TabIndex = 13;
            this.gridGroupsInUser.Text = "ultraGrid2";
            this.gridGroupsInUser.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridGroupsInUserClickCell);
            // 
            // bsGroupsInUser
            // 
            this.bsGroupsInUser.DataMember = "Workgroups";
            this.bsGroupsInUser.DataSource = this.manageUsersDS2;
            // 
            // manageUsersDS2
            // 
            this.manageUsersDS2.DataSetName = "ManageUsersDS";
            this.manageUsersDS2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // UCAddRemoveGroupsToUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCAddRemoveGroupsToUser";
            this.Size = new System.Drawing.Size(694, 400);
            this.Load += new System.EventHandler(this.UcAddRemoveGroupsToUserLoad);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eUserName)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAllGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAllGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupsInUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroupsInUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS2)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lblUserName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eUserName;
        private Infragistics.Win.Misc.UltraLabel lblLeftInfo;
        private Infragistics.Win.Misc.UltraLabel lblRightInfo;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton btnRemoveAllItems;
        private Infragistics.Win.Misc.UltraButton btnAddAllItems;
        private Infragistics.Win.Misc.UltraButton btnRemoveOneItem;
        private Infragistics.Win.Misc.UltraButton btnAddOneItem;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAllGroups;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridGroupsInUser;
        private ZvitData.ManageUsersDS manageUsersDS1;
        private ZvitData.ManageUsersDS manageUsersDS2;
        private System.Windows.Forms.BindingSource bsAllGroups;
        private System.Windows.Forms.BindingSource bsGroupsInUser;
    }
}

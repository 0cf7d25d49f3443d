/*
 * Shows users in an Infragistics grid bound through a BindingSource to the table that
 * GetUser.GetUserInfo returns for an optional role and an inverse flag. On Load the grid is bound,
 * rows are grouped by WGNAME when no role is given, and many columns are hidden around
 * _gridCtrl.LoadView. Add and edit work on a DataRowView of the BindingSource: they open
 * FormEditUser, send the table's pending changes to GetUser.UpdateUser, store any changed roles
 * and then rebind. Delete sends the deleted row the same way but does not rebind. The
 * IMoveRowBet2GridUC members pass the grid or BindingSource to MoveRowBet2GridUC helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using static ZvitInterface.ObjHelper;

namespace EvreTix.Adm
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	public class UCAdmUser : UserControl, IMoveRowBet2GridUC
    {
        private readonly BindingSource _bs;
        /// <summary>
        /// Passed by ref into FormEditUser.Edit, so it keeps the last role selection between add
        /// and edit calls and is then handed to UpdateUser.
        /// </summary>
        private RoleOfTheUser _roleOfTheUser;
        /// <summary>
        /// Null role means the full list grouped by WGNAME, and it is passed unchanged to
        /// GetUserInfo on every rebind.
        /// </summary>
        private readonly int? _role;
        private readonly bool _invers;
        private readonly GridController _gridCtrl;
        #region UI

        /// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		private UltraGrid ugUsers;

		#endregion
		public UCAdmUser()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Created after InitializeComponent because GridController needs the ugUsers instance
			// that it builds.
			_bs = new BindingSource();
			_gridCtrl = new GridController(ugUsers);
			ugUsers.DrawFilter = new GridSelectionDrawFilter();
		}
        public UCAdmUser(int? role) : this()
        {
            _role = role;
        }

        public UCAdmUser(int? role, bool invers) : this(role)
        {
            _invers = invers;
        }

        public void BindingGrid(int? role)
        {
            // Every call replaces the data source with a freshly fetched table, so unsaved edits
            // in the old table are dropped.
            _bs.DataSource = ObjHelper.GetUser.GetUserInfo(role, _invers);
            ugUsers.DataSource = _bs;
        }
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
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
            this.ugUsers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ugUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // ugUsers
            // 
            appearance.BackColor = System.Drawing.SystemColors.Window;
            appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugUsers.DisplayLayout.Appearance = appearance;
            this.ugUsers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugUsers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugUsers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugUsers.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugUsers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugUsers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugUsers.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugUsers.DisplayLayout.MaxColScrollRegions = 1;
            this.ugUsers.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugUsers.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugUsers.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugUsers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugUsers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugUsers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugUsers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugUsers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugUsers.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugUsers.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugUsers.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugUsers.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugUsers.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugUsers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugUsers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugUsers.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugUsers.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugUsers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugUsers.Dock = DockStyle.Fill;
            this.ugUsers.Location = new System.Drawing.Point(0, 0);
            this.ugUsers.Name = "ugUsers";
            this.ugUsers.Size = new System.Drawing.Size(426, 292);
            this.ugUsers.TabIndex = 0;
            this.ugUsers.Text = "ultraGrid1";
            this.ugUsers.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugUsers_DoubleClickRow);
            this.ugUsers.InitializeGroupByRow += new Infragistics.Win.UltraWinGrid.InitializeGroupByRowEventHandler(this.ugUsers_InitializeGroupByRow);
            // 
            // UCAdmUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugUsers);
            this.Name = "UCAdmUser";
            this.Size = new System.Drawing.Size(426, 292);
            this.Load += new System.EventHandler(this.UCAdmUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ugUsers)).EndInit();
            this.ResumeLayout(false);

		}
        private void UCAdmUser_Load(object sender, EventArgs e)
        {
            BindingGrid(_role);
            UltraGridBand band = ugUsers.DisplayLayout.Bands[0];
            // Grouping and the group-by box are set up only for the unfiltered list, when no role
            // was given.
            if(!_role.HasValue)
            {
                // The third argument makes WGNAME a group-by column, sorted ascending, instead of
                // a plain sort.
                band.SortedColumns.Add("WGNAME", false, true);
                band.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;
                ugUsers.DisplayLayout.GroupByBox.Prompt = AdmResource.DragColumnHeaderToGroupBy;
                ugUsers.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
                ugUsers.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
                var groupByRowAppearance = new Infragistics.Win.Appearance();
                groupByRowAppearance.FontData.BoldAsString = "True";
                groupByRowAppearance.FontData.SizeInPoints = 12F;
                groupByRowAppearance.ForeColor = Color.RoyalBlue;
                band.Override.GroupByRowAppearance = groupByRowAppearance;
            }
            // These columns are hidden before LoadView, so a saved view can still change their
            // state.
            band.Columns["RCD"].Hidden = true;
            band.Columns["PASSWD"].Hidden = true;
            band.Columns["CERTID"].Hidden = true;
            band.Columns["CERTNAME"].Hidden = true;
            band.Columns["IDWG"].Hidden = true;
            band.Columns["PXLOGIN"].Hidden = true;
            band.Columns["PXURL"].Hidden = true;
            band.Columns["PXPWD"].Hidden = true;
            band.Columns["CD"].Hidden = true;
            band.Columns["SHOWALLEVENTS"].Hidden = true;
            band.Columns["PHONES"].Hidden = true;
            band.Columns["PX"].Hidden = true;
            _gridCtrl.LoadView(true);
            // In Weng interop mode three more columns are hidden after the view has loaded.
            if(Client.Globals.InteropMode==PrgInteropMode.Weng)
            {
                band.Columns["AUTHTYPE"].Hidden = true;
                band.Columns["PRINTFIRSTPAGENUM"].Hidden = true;
                band.Columns["EMAIL"].Hidden = true;
            }
            // Columns hidden after LoadView stay hidden in every mode, whatever the view restored.
            band.Columns["AUTHTYPE"].Hidden = true;
            band.Columns["PXDOMAIN"].Hidden = true;
            band.Columns["SPLITLOGIN"].Hidden = true;
            band.Columns["PRINTPAGENUMS"].Hidden = true;

            //виклик з розділу "Компанії" не є адміністратором, тому відміняємо цю можливість
            if(!ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID))
            {
                // Users who are not administrators lose double-click editing, because the handler
                // is detached here.
                this.ugUsers.DoubleClickRow -= ugUsers_DoubleClickRow;
            }
        }
        private void ugUsers_InitializeGroupByRow(object sender, Infragistics.Win.UltraWinGrid.InitializeGroupByRowEventArgs e)
        {
            var cap = e.Row.Value;
            // Rows with a null WGNAME are grouped under the NoGroups label.
            string recTypeLabel = cap is System.DBNull ? AdmResource.NoGroups : (string)cap;
            e.Row.Description = $"{recTypeLabel.Trim()}";

        }

        public UltraGridRow GetSelectedRow() =>            
            MoveRowBet2GridUC.GetSelectedRow(ugUsers);        
        public void DeleteSelectedRow()=>
            MoveRowBet2GridUC.DeleteSelectedRow(ugUsers);
        public void SetItem(UltraGridRow ultraGridRow)=>
            MoveRowBet2GridUC.SetItem(ultraGridRow, _bs);
        public int RowCount()=>
            ugUsers.Rows.Count;

        public UltraGridRow GetTopRow()=>
            MoveRowBet2GridUC.GetTopRow(ugUsers);
        public void DeleteTopRow()=>
            MoveRowBet2GridUC.DeleteTopRow(ugUsers);
        
        internal void tsbtnAdd_Click()
		{
			// AddNew adds the row to the bound table. RCD starts at -1 and is kept if GetChanges
			// finds nothing to save.
			DataRowView drv = _bs.AddNew() as DataRowView;
            drv["RCD"] = -1;
            if (FormEditUser.Edit(drv, AdmResource.UserAdd, ref _roleOfTheUser))
            {
                UpdateUser(drv, _roleOfTheUser);
            }
            
		}

		internal void tsbtnEdit_Click()
		{
			if (ugUsers.ActiveRow != null)
			{
                DataRowView drv = _bs.Current as DataRowView;
                
                // Edit works on _bs.Current, which is the row the grid shows as active.
                if(FormEditUser.Edit(drv, AdmResource.UserEdit, ref _roleOfTheUser))
                {
                    UpdateUser(drv, _roleOfTheUser);
                }
			}
        }

        private void UpdateUser(DataRowView drv, RoleOfTheUser rotu)
        {
            // For example, if only roles change on row 42, GetChanges returns null, id stays 42
            // and the roles are saved under "42". Otherwise id becomes the value that UpdateUser
            // returns.
            long id = Convert.ToInt64(drv["RCD"]);
            DataTable dt = drv.Row.Table.GetChanges();
            if(dt != null)
            {
                id = ObjHelper.GetUser.UpdateUser(dt);
            }
            if(rotu != null && rotu.Modify)
            {
                ObjHelper.GetUser.SetRoleOfTheUser(id.ToString(), rotu.Codes);
            }
            // AcceptChanges clears the row states, so the next GetChanges does not send the same
            // rows again.
            drv.Row.Table.AcceptChanges();
            ugUsers.Refresh();
            BindingGrid(_role);
        }

        internal void tsbtnDelete_Click()
		{
			if (ugUsers.ActiveRow != null)
			{
				// A user cannot delete their own account. The warning is shown and nothing is
				// changed.
				if(Convert.ToInt64(((DataRowView)_bs.Current).Row["RCD"]) == Client.Globals.UserID)
                {
					MsgBox.Show(AdmResource.ProhibitedRemove, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
				}
				if (MsgBox.Show(AdmResource.QuDeleteRow, Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
				{
                    DataRowView drv = _bs.Current as DataRowView;
                    // Delete only marks the row. GetChanges picks it up for the server, and
                    // AcceptChanges then removes it from the table.
                    drv.Row.Delete();
                    ObjHelper.GetUser.UpdateUser(drv.Row.Table.GetChanges());
                    drv.Row.Table.AcceptChanges();
                    ugUsers.Refresh();
                }
			}
		}


        internal void SetFilterOn()
        {
            _gridCtrl.FilterOn();
        }

        internal void SetFilterOff()
        {
            _gridCtrl.FilterOff();
        }

        internal List<int> GetCodes()
        {
            List<int> lst = new List<int>();
            // GetAllNonGroupByRows skips the WGNAME group rows, so only RCD values from data rows
            // are collected, even in grouped view.
            foreach (var item in ugUsers.Rows.GetAllNonGroupByRows())
            {
                lst.Add(Convert.ToInt32(item.Cells["RCD"].Value));
            }
            return lst;
        }

        internal void SaveViewUser()
        {
            _gridCtrl.SaveView();
        }

        private void ugUsers_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            tsbtnEdit_Click();
        }
        /// <summary>
        /// Re-syncs the filter state and puts this view's captions back on the shared menu items.
        /// </summary>
        internal void RefreshView()
        {
            _gridCtrl.ActualizeFilterState();
            ChangeToolsCaption();
        }
        public void ChangeToolsCaption()
        {
            IMainWindow mw = Client.Globals.MainWindow;
            // The keys add_rec, edit_rec and del_rec name the main window's menu items that are
            // relabelled for users.
            mw.SetMenuItemCaption("add_rec", AdmResource.UserAdd);
            mw.SetMenuItemCaption("edit_rec", AdmResource.UserEdit);
            mw.SetMenuItemCaption("del_rec", AdmResource.UserDelete);
        }



        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only the designer components are released here, and only on explicit disposal.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}

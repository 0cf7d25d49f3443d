/*
 * A wizard page that edits an organisation's identity fields and its two addresses: legal (JUR =
 * 1) and actual (JUR = 0 or null). The data lives in tables of a ManageOrgInstance that the other
 * pages share. CreateSheetSink must run first: it binds the editors through orgBS and fills the
 * address boxes through adrBS. Activate then swaps this control into the parent form. NextSheet
 * validates the input and chains to the next page, while PreviousSheet cancels pending edits and
 * goes back. Several methods reassign adrBS.Filter, so adrBS.Current always refers to whichever
 * filter was set last.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;
using ZvitClientInterface;
using ZvitShared;
using MELVILIA;
using MELVILIA.Config;
using ZvitData;

namespace EvreTix.Org.Wizard
{
	using Utils = ZvitClientInterface.Utils;
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisibleAttribute(false)]
	public class UCWOOrg : System.Windows.Forms.UserControl,ISheetSinkProvider,ISheetSink
	{
		/// <summary>
		/// The page that created this one; PreviousSheet returns to it, and NextSheet chooses the
		/// following page by its type.
		/// </summary>
		private ISheetSink previousSheet;
		/// <summary>
		/// Holds the organisation, address and address-phone tables shared across pages. It is null
		/// until CreateSheetSink runs, and NextSheet exits silently while it is null.
		/// </summary>
		private ManageOrgInstance orgInstance;
		/// <summary>
		/// Assigned in Activate; until then EnableNextOp leaves the parent's operations untouched.
		/// </summary>
		private FormSheetMain parent_form;
		private System.ComponentModel.IContainer components;
        private UltraPanel ultraPanel1;
        private UltraLabel ultraLabel1;
        private UltraTextEditor utxtFIliyaCode;
        private UltraTextEditor utxtEDRPOU;
        private UltraLabel ultraLabel6;
        private UltraTextEditor utxtFullName;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel2;
        private UltraTextEditor utxtShortName;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel8;
        private UltraCheckEditor ucheMatchAdr;
		private UltraTextEditor utxtJurAdr;
		private UltraTextEditor utxtFactAdr;
		private UltraTextEditor utxtPhone;
		/// <summary>
		/// orgBS exposes the organisation table to the bound editors. adrBS exposes the address
		/// table and is refiltered between the legal and the actual address.
		/// </summary>
		private BindingSource orgBS;
		private BindingSource adrBS;
        private UltraTextEditor utxtFormProperty;
        private UltraLabel ultraLabel9;
        private HelpProvider hpOrg;
        private UltraTextEditor utxtEnglishName;
        private UltraLabel ultraLabel10;
        private UltraTextEditor utxtMainOrgName;
        private UltraLabel ulblMainOrgName;
        private UltraCheckEditor ucheDept;
        private UltraLabel ulblDeptCode;

		public UCWOOrg()
		{
			InitializeComponent();

			// The help file is resolved against the application base directory and opened by topic
			// ID.
			this.hpOrg.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.CHM";
			this.hpOrg.SetHelpNavigator(this,HelpNavigator.TopicId);
			this.hpOrg.SetHelpKeyword(this,"56");
			Utils utils = new Utils();
			utils.InitF4Spr(this);
		}

		/// <summary>
		/// Returns this same control as the sink after wiring it to the shared data. Call it once
		/// per instance, because each call adds the text bindings again.
		/// </summary>
		ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance,ISheetSink prev_sheet)
		{
			this.previousSheet = prev_sheet;
			this.orgInstance = org_instance;
		
			this.orgBS.DataSource = org_instance.OrgDataTable;
			this.adrBS.DataSource = org_instance.OrgAdrDataTable;		

			this.utxtEDRPOU.DataBindings.Add(new System.Windows.Forms.Binding("Text", orgBS, "EDRPOU"));
			this.utxtShortName.DataBindings.Add(new System.Windows.Forms.Binding("Text", orgBS, "SHORTNAME"));
			this.utxtFullName.DataBindings.Add(new System.Windows.Forms.Binding("Text", orgBS, "NAME"));
			this.utxtFIliyaCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", orgBS, "DEPT"));
			this.utxtEnglishName.DataBindings.Add(new System.Windows.Forms.Binding("Text", orgBS, "SHORTLAT"));
            this.utxtMainOrgName.DataBindings.Add(new System.Windows.Forms.Binding("Text", orgBS, "HIGHERORGNAME"));
            // The fourth argument turns formatting on, so the ISDEPT column value is converted for
            // the check editor's bool Checked property.
            this.ucheDept.DataBindings.Add(new System.Windows.Forms.Binding("Checked", orgBS, "ISDEPT",true));

			// With the actual-address filter set, Current is the first matching row, or null when
			// there is none; in that case the box stays empty.
			this.adrBS.Filter="JUR = 0 OR JUR IS NULL";
			if(this.adrBS.Current!=null)
				this.utxtFactAdr.Text=Utils.GetAddress((this.adrBS.Current as DataRowView).Row);

			// This filter stays in force after return, so adrBS is left showing the legal address.
			this.adrBS.Filter="JUR = 1";
			if(this.adrBS.Current!=null)
				this.utxtJurAdr.Text=Utils.GetAddress((this.adrBS.Current as DataRowView).Row);

			return this;
		}

		/// <summary>
		/// Runs the checks in order, and each failure shows a message and returns without leaving
		/// the page. Only after every check passes are the org row edits committed and the next
		/// page activated.
		/// </summary>
		void ISheetSink.NextSheet()
		{
			#region Validacii

			if(orgInstance == null)
				return;

			if(ZvitInterface.OrgHelper.ContainsNoDigits(this.utxtEDRPOU.Text))
			{
				MsgBox.Show("Введені неправильні символи",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.utxtEDRPOU.Focus();
				return;
			}

			// MaxLength allows 10 characters, so a 10-digit code passes only when
			// orgInstance.IsJur is false; for example, "1234567890" is rejected for a legal
			// entity.
			if(orgInstance.IsJur && this.utxtEDRPOU.Text.Length>9)
			{
				MsgBox.Show("Необхідно ввести максимум 9 цифр  "+this.ultraLabel6.Text.TrimEnd(':',' ','*')+" для юридичної особи",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.utxtEDRPOU.Focus();
				return;
			}

			// The actual address is checked only when its box shows text, whereas the legal
			// address below is checked whenever a row exists.
			DataRow[] drAdr=orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
			if(drAdr.Length > 0 && !string.IsNullOrEmpty(this.utxtFactAdr.Text))
			{
				if(drAdr[0]["ZIP"]==DBNull.Value)
				{
					MsgBox.Show("Необхідно ввести Поштовий індекс",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				if(drAdr[0]["STREETNAME"]==DBNull.Value)
				{
					MsgBox.Show("Необхідно ввести Вулицю",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}

			drAdr=orgInstance.OrgAdrDataTable.Select("JUR = 1");
			if(drAdr.Length > 0)
			{
				if(drAdr[0]["ZIP"]==DBNull.Value)
				{
					MsgBox.Show("Необхідно ввести Поштовий індекс",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				if(drAdr[0]["STREETNAME"]==DBNull.Value)
				{
					MsgBox.Show("Необхідно ввести Вулицю",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}

            // A branch with no parent organisation name needs the user to confirm; choosing Cancel
            // keeps the user on this page.
            if (this.ucheDept.Checked && string.IsNullOrEmpty(this.utxtMainOrgName.Text) && MsgBox.Show(this, OrgRes.MainOrgNameInfo, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            IOrg ztOrg = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
			string[] ps=new string[2];
			ps[0]="EDRPOU"; 
			ps[1]="DEPT"; 
            string[] s = new string[] { this.utxtEDRPOU.Text, this.utxtFIliyaCode.Text };
			long res_org;
            // The EDRPOU and DEPT pair must not already exist, but this check is skipped when
            // editing the current firm.
            if (!orgInstance.EditCurrFirm && ztOrg.CheckExistORGParams(ps, s, out res_org))
			{
				MsgBox.Show("Організація з даним "+this.ultraLabel6.Text.TrimEnd(':',' ','*')+" та Кодом філії вже існує",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.utxtEDRPOU.Focus();
				return;
			}
            // A non-branch organisation has its parent name and branch code blanked on the row
            // before EndEdit commits it.
            if (!this.ucheDept.Checked && this.orgBS != null && this.orgBS.Current != null)
            {
                DataRowView currentOrg = this.orgBS.Current as DataRowView;
                if (currentOrg != null)
                {
                    currentOrg["HIGHERORGNAME"] = String.Empty;
                    currentOrg["DEPT"] = String.Empty;
                }
            }
            #endregion
			
			this.orgBS.EndEdit();

			orgInstance.JurAddr=this.utxtJurAdr.Text;

			ISheetSink nextSink=null;
			// Coming from UCWONewPayer leads to the e-mail page, and otherwise to the boss page.
			// Passing this as the previous sheet lets Back return here.
			if(this.previousSheet is UCWONewPayer)
				nextSink=((ISheetSinkProvider)new UCWOEMail()).CreateSheetSink(orgInstance,this);
			else
				nextSink=((ISheetSinkProvider)new UCWOBoss()).CreateSheetSink(orgInstance,this);

			nextSink.Activate(this.Parent as FormSheetMain);
		}

		void ISheetSink.PreviousSheet()
		{
			if(previousSheet==null)
				return;
			// Any exception from cancelling is swallowed, so going back still happens.
			try
			{
				this.adrBS.CancelEdit();
				this.orgBS.CancelEdit();
			}
			catch
			{}
			previousSheet.Activate(this.Parent as FormSheetMain);
		}

		/// <summary>
		/// Detaches the first non-panel ISheetSink on the parent, which is the page currently
		/// shown, then docks this control in its place. Reads orgInstance, so CreateSheetSink must
		/// have run first.
		/// </summary>
		void ISheetSink.Activate(FormSheetMain parent_form)
		{
			foreach(Control c in parent_form.Controls)
			{
				if(! (c is UltraPanel) && c is ISheetSink)
				{
					c.Parent=null;
					break;
				}
			}
			this.Parent = parent_form;
			this.Dock=DockStyle.Fill;
			// The first flag is turned off here and turned back on only when CheckReqTxt passes.
			parent_form.SetEnableOperation(false,true);
			this.parent_form=parent_form;
			if(CheckReqTxt())
				parent_form.SetEnableOperation(true,true);

			// Fields already filled from a certificate are locked; empty ones stay editable.
			if(orgInstance.IsFromCert)
			{
				if(!string.IsNullOrEmpty(this.utxtEDRPOU.Text))
				{
					this.utxtEDRPOU.ReadOnly=true;
				}
				if(!string.IsNullOrEmpty(this.utxtFullName.Text))
				{
					this.utxtFullName.ReadOnly=true;
				}
				if(!string.IsNullOrEmpty(this.utxtShortName.Text))
				{
					this.utxtShortName.ReadOnly=true;
				}
			}
			if(orgInstance.EditCurrFirm && !string.IsNullOrEmpty(this.utxtEDRPOU.Text))
				this.utxtEDRPOU.ReadOnly=true;
			this.Show();
		}

		/// <summary>
		/// Deletes the address's phone rows, found by ORGADR equal to its CODE, before the address
		/// itself. For example, an address with CODE 5 removes every row matching "ORGADR = 5".
		/// </summary>
		private void DeleteOrgAdr(DataRow dr)
		{
			DataRow[] rows=this.orgInstance.OrgAdrTelDataTable.Select("ORGADR = "+dr["CODE"].ToString());
			foreach(DataRow k in rows)
				k.Delete();

			dr.Delete();
		}

		/// <summary>
		/// Copies every column except CODE, so the new row keeps the key it got from the table, and
		/// JUR is then set from isJur. Each phone row of drFrom is duplicated and repointed to the
		/// new row's CODE.
		/// </summary>
		private void InsertOrgAdr(DataRow drFrom,bool isJur)
		{
			DataRow newdrAdr=this.orgInstance.OrgAdrDataTable.NewORGADRRow();
			foreach(DataColumn col in this.orgInstance.OrgAdrDataTable.Columns)
			{
				if(col.ColumnName!="CODE")
					newdrAdr[col]=drFrom[col];
			}

			newdrAdr["JUR"]=isJur==true?1:0;
			this.orgInstance.OrgAdrDataTable.Rows.Add(newdrAdr);

			DataRow[] dr=this.orgInstance.OrgAdrTelDataTable.Select("ORGADR = "+drFrom["CODE"].ToString());
			for(int i = 0; i < dr.Length; i++)
			{
				DataRow newdrTel=this.orgInstance.OrgAdrTelDataTable.NewORGADRTELRow();
				foreach(DataColumn col in this.orgInstance.OrgAdrTelDataTable.Columns)
				{
					if(col.ColumnName!="CODE")
						newdrTel[col]=dr[i][col];
				}
				newdrTel["ORGADR"]=newdrAdr["CODE"];
				this.orgInstance.OrgAdrTelDataTable.Rows.Add(newdrTel);
			}
		}

		private void utxtJurAdr_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// The "show" button opens the address editor, and any other key (the "del" button)
			// removes the legal address and its phones.
			if(e.Button.Key == "show")
			{
				CopyJurAdr(true);
			}
			else
			{
				DataRow[] rows=this.orgInstance.OrgAdrDataTable.Select("JUR = 1");
				if(rows.Length>0)
				{
					DeleteOrgAdr(rows[0]);
					this.utxtJurAdr.Text=String.Empty;
				}
			}	

		}

		/// <summary>
		/// When no legal address exists, AddNew creates one with JUR = 1, the current org's CODE
		/// and the country preset. A negative CODE is handed to the editor form as 0 and restored
		/// afterwards. When the match box is ticked, the actual address is replaced by a copy of
		/// the legal one and its box is disabled.
		/// </summary>
		private void CopyJurAdr(bool showForm)
		{
			this.adrBS.Filter="JUR = 1";
			DataRowView drv=this.adrBS.Current as DataRowView;
			if(this.adrBS.Current==null)
			{
				adrBS.AddNew();
				drv=this.adrBS.Current as DataRowView;
				drv["JUR"]=1;
				drv["ORG"]=(orgBS.Current as DataRowView)["CODE"];
				drv["COUNTRY"]=ObjHelper.GetRefBook.GetUkraineCode();
				drv["COUNTRYNAME"]="УКРАЇНА";
			}
			object bufCode=drv["CODE"];
			if(Convert.ToInt32(drv["CODE"])<0)
				drv["CODE"]=0;
			string nameObl="";
			string nameCityReg="";
			if(showForm)
				FormOrgAdrEdit.Edit(this.adrBS.Current as DataRowView,long.Parse((this.adrBS.Current as DataRowView)["CODE"].ToString()),this.orgInstance.OrgAdrTelDataTable,true,out nameObl,out nameCityReg);
			drv["CODE"]=bufCode;
            if (this.adrBS.Current != null)
                this.utxtJurAdr.Text=Utils.GetAddress((this.adrBS.Current as System.Data.DataRowView).Row);
			if(ucheMatchAdr.Checked==true)
			{
				DataRow[] drows=this.orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
				if(drows.Length>0)
				{
					DeleteOrgAdr(drows[0]);
					this.utxtFactAdr.Text=String.Empty;
				}
				drows=this.orgInstance.OrgAdrDataTable.Select("JUR = 1");
				if(drows.Length>0)
				{
					InsertOrgAdr(drows[0],false);
				}
				this.utxtFactAdr.Text=this.utxtJurAdr.Text;
				this.utxtFactAdr.Enabled=false;
			}
		}

		/// <summary>
		/// Mirrors CopyJurAdr for the actual address, but leaves JUR unset on a new row. The "JUR
		/// IS NULL" filter matches such a row when the column has no default. With the match box
		/// ticked, only the legal box text is updated; no row is copied here.
		/// </summary>
		private void utxtFactAdr_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if(e.Button.Key == "show") 
			{			
				this.adrBS.Filter="JUR = 0 OR JUR IS NULL";
				DataRowView drv=this.adrBS.Current as DataRowView;
				if(this.adrBS.Current==null)
				{
					adrBS.AddNew();
					drv=this.adrBS.Current as DataRowView;
					drv["ORG"]=(orgBS.Current as DataRowView)["CODE"];
					drv["COUNTRY"]=ObjHelper.GetRefBook.GetUkraineCode();
					drv["COUNTRYNAME"]="УКРАЇНА";
				}
				string nameObl="";
				string nameCityReg="";
				object bufCode=drv["CODE"];
				if(Convert.ToInt32(drv["CODE"])<0)
					drv["CODE"]=0;
				FormOrgAdrEdit.Edit(this.adrBS.Current as DataRowView,long.Parse((this.adrBS.Current as DataRowView)["CODE"].ToString()),this.orgInstance.OrgAdrTelDataTable,false,out nameObl,out nameCityReg);
				drv["CODE"]=bufCode;
                if (this.adrBS.Current != null)
                    this.utxtFactAdr.Text = Utils.GetAddress((this.adrBS.Current as System.Data.DataRowView).Row);
				if(ucheMatchAdr.Checked==true)
				{
					this.utxtJurAdr.Text=this.utxtFactAdr.Text;
				}
			}
			else
			{
				DataRow[] rows=this.orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
				if(rows.Length>0)
				{
					DeleteOrgAdr(rows[0]);	
					this.utxtFactAdr.Text=String.Empty;
				}
			}
		}

		/// <summary>
		/// Required fields are an EDRPOU of at least 8 characters, both names and a legal address
		/// text. For example, "1234567" fails on length.
		/// </summary>
		private bool CheckReqTxt()
		{
			if (String.IsNullOrEmpty(this.utxtEDRPOU.Text)) 
                return false;

            if (this.utxtEDRPOU.Text.Length < 8) 
                return false;

			if (String.IsNullOrEmpty(this.utxtFullName.Text))
				return false;

			if (String.IsNullOrEmpty(this.utxtShortName.Text))
				return false;

			if (String.IsNullOrEmpty(this.utxtJurAdr.Text))
				return false;

			return true;
		}

		/// <summary>
		/// Ticking the box copies whichever address exists into the other slot. rows is the copy
		/// source, and sourseRows is the existing target, which is deleted first. If the legal text
		/// is empty, the actual address is copied to legal (isJur = true); otherwise legal is
		/// copied to actual. A missing ZIP or street unticks the box. Unticking only re-enables the
		/// actual box and keeps the copied rows.
		/// </summary>
		private void ucheMatchAdr_CheckedChanged(object sender, System.EventArgs e)
		{	
			if(string.IsNullOrEmpty(this.utxtJurAdr.Text) && string.IsNullOrEmpty(this.utxtFactAdr.Text))
			{
				MsgBox.Show("Введіть адресу організації",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				ucheMatchAdr.Checked=false;
				return;
			}
			if(ucheMatchAdr.Checked==true)
			{
				DataRow[] rows;
				DataRow[] sourseRows;
				bool isJur=false;
								
				if(string.IsNullOrEmpty(this.utxtJurAdr.Text))
				{
					rows=this.orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
					sourseRows=this.orgInstance.OrgAdrDataTable.Select("JUR = 1");
					isJur=true;
				}
				else
				{
					rows=this.orgInstance.OrgAdrDataTable.Select("JUR = 1");
					sourseRows=this.orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
				}
				if(rows.Length>0)
				{
					if(rows[0]["ZIP"]==DBNull.Value)
					{
						MsgBox.Show("Необхідно ввести Поштовий індекс",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.ucheMatchAdr.Checked=false;
						return;
					}
					if(rows[0]["STREETNAME"]==DBNull.Value)
					{
						MsgBox.Show("Необхідно ввести Вулицю",Client.Globals.PrgName,MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.ucheMatchAdr.Checked=false;
						return;
					}
					if(sourseRows.Length>0)
					{
						DeleteOrgAdr(sourseRows[0]);
						if(isJur)
							this.utxtJurAdr.Text=string.Empty;
						else
							this.utxtFactAdr.Text=string.Empty;
					}
					if(isJur)
					{
						InsertOrgAdr(rows[0],true);
						this.utxtJurAdr.Text=this.utxtFactAdr.Text;
					}
					else
					{
						InsertOrgAdr(rows[0],false);
						this.utxtFactAdr.Text=this.utxtJurAdr.Text;
					}
				}
				this.utxtFactAdr.Enabled=false;
			}
			else
			{
				this.utxtFactAdr.Enabled=true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOOrg));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtFIliyaCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.orgBS = new System.Windows.Forms.BindingSource(this.components);
            this.utxtEDRPOU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtFullName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtShortName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ucheMatchAdr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtJurAdr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtFactAdr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.adrBS = new System.Windows.Forms.BindingSource(this.components);
            this.utxtFormProperty = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.hpOrg = new System.Windows.Forms.HelpProvider();
            this.utxtEnglishName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtMainOrgName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblMainOrgName = new Infragistics.Win.Misc.UltraLabel();
            this.ucheDept = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ulblDeptCode = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFIliyaCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEDRPOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtShortName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheMatchAdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtJurAdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFactAdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adrBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFormProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEnglishName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMainOrgName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheDept)).BeginInit();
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
            this.hpOrg.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.hpOrg.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.hpOrg.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // utxtFIliyaCode
            // 
            resources.ApplyResources(this.utxtFIliyaCode, "utxtFIliyaCode");
            this.utxtFIliyaCode.MaxLength = 4;
            this.utxtFIliyaCode.Name = "utxtFIliyaCode";
            this.hpOrg.SetShowHelp(this.utxtFIliyaCode, ((bool)(resources.GetObject("utxtFIliyaCode.ShowHelp"))));
            // 
            // utxtEDRPOU
            // 
            resources.ApplyResources(this.utxtEDRPOU, "utxtEDRPOU");
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtEDRPOU.Appearance = appearance5;
            this.utxtEDRPOU.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtEDRPOU.MaxLength = 10;
            this.utxtEDRPOU.Name = "utxtEDRPOU";
            this.hpOrg.SetShowHelp(this.utxtEDRPOU, ((bool)(resources.GetObject("utxtEDRPOU.ShowHelp"))));
            this.utxtEDRPOU.TextChanged += new System.EventHandler(this.utxtEDRPOU_TextChanged);
            this.utxtEDRPOU.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtEDRPOU_KeyPress);
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            this.hpOrg.SetShowHelp(this.ultraLabel6, ((bool)(resources.GetObject("ultraLabel6.ShowHelp"))));
            // 
            // utxtFullName
            // 
            resources.ApplyResources(this.utxtFullName, "utxtFullName");
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtFullName.Appearance = appearance3;
            this.utxtFullName.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtFullName.MaxLength = 500;
            this.utxtFullName.Name = "utxtFullName";
            this.hpOrg.SetShowHelp(this.utxtFullName, ((bool)(resources.GetObject("utxtFullName.ShowHelp"))));
            this.utxtFullName.TextChanged += new System.EventHandler(this.utxtEDRPOU_TextChanged);
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            this.hpOrg.SetShowHelp(this.ultraLabel7, ((bool)(resources.GetObject("ultraLabel7.ShowHelp"))));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.hpOrg.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
            // 
            // utxtShortName
            // 
            resources.ApplyResources(this.utxtShortName, "utxtShortName");
            appearance6.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtShortName.Appearance = appearance6;
            this.utxtShortName.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtShortName.MaxLength = 100;
            this.utxtShortName.Name = "utxtShortName";
            this.hpOrg.SetShowHelp(this.utxtShortName, ((bool)(resources.GetObject("utxtShortName.ShowHelp"))));
            this.utxtShortName.TextChanged += new System.EventHandler(this.utxtEDRPOU_TextChanged);
            this.utxtShortName.Leave += new System.EventHandler(this.utxtShortName_Leave);
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.hpOrg.SetShowHelp(this.ultraLabel3, ((bool)(resources.GetObject("ultraLabel3.ShowHelp"))));
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.hpOrg.SetShowHelp(this.ultraLabel4, ((bool)(resources.GetObject("ultraLabel4.ShowHelp"))));
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            this.hpOrg.SetShowHelp(this.ultraLabel8, ((bool)(resources.GetObject("ultraLabel8.ShowHelp"))));
            // 
            // ucheMatchAdr
            // 
            resources.ApplyResources(this.ucheMatchAdr, "ucheMatchAdr");
            this.ucheMatchAdr.Name = "ucheMatchAdr";
            this.hpOrg.SetShowHelp(this.ucheMatchAdr, ((bool)(resources.GetObject("ucheMatchAdr.ShowHelp"))));
            this.ucheMatchAdr.CheckedChanged += new System.EventHandler(this.ucheMatchAdr_CheckedChanged);
            // 
            // utxtJurAdr
            // 
            resources.ApplyResources(this.utxtJurAdr, "utxtJurAdr");
            appearance7.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtJurAdr.Appearance = appearance7;
            this.utxtJurAdr.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Key = "show";
            resources.ApplyResources(editorButton1, "editorButton1");
            editorButton2.Key = "del";
            resources.ApplyResources(editorButton2, "editorButton2");
            this.utxtJurAdr.ButtonsRight.Add(editorButton1);
            this.utxtJurAdr.ButtonsRight.Add(editorButton2);
            this.utxtJurAdr.MaxLength = 250;
            this.utxtJurAdr.Name = "utxtJurAdr";
            this.utxtJurAdr.ReadOnly = true;
            this.hpOrg.SetShowHelp(this.utxtJurAdr, ((bool)(resources.GetObject("utxtJurAdr.ShowHelp"))));
            this.utxtJurAdr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtJurAdr_EditorButtonClick);
            this.utxtJurAdr.TextChanged += new System.EventHandler(this.utxtEDRPOU_TextChanged);
            // 
            // utxtFactAdr
            // 
            resources.ApplyResources(this.utxtFactAdr, "utxtFactAdr");
            editorButton3.Key = "show";
            resources.ApplyResources(editorButton3, "editorButton3");
            editorButton4.Key = "del";
            resources.ApplyResources(editorButton4, "editorButton4");
            this.utxtFactAdr.ButtonsRight.Add(editorButton3);
            this.utxtFactAdr.ButtonsRight.Add(editorButton4);
            this.utxtFactAdr.MaxLength = 250;
            this.utxtFactAdr.Name = "utxtFactAdr";
            this.utxtFactAdr.ReadOnly = true;
            this.hpOrg.SetShowHelp(this.utxtFactAdr, ((bool)(resources.GetObject("utxtFactAdr.ShowHelp"))));
            this.utxtFactAdr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtFactAdr_EditorButtonClick);
            // 
            // utxtPhone
            // 
            resources.ApplyResources(this.utxtPhone, "utxtPhone");
            this.utxtPhone.MaxLength = 4;
            this.utxtPhone.Name = "utxtPhone";
            this.hpOrg.SetShowHelp(this.utxtPhone, ((bool)(resources.GetObject("utxtPhone.ShowHelp"))));
            // 
            // utxtFormProperty
            // 
            resources.ApplyResources(this.utxtFormProperty, "utxtFormProperty");
            editorButton5.Key = "show";
            resources.ApplyResources(editorButton5, "editorButton5");
            editorButton6.Key = "del";
            resources.ApplyResources(editorButton6, "editorButton6");
            this.utxtFormProperty.ButtonsRight.Add(editorButton5);
            this.utxtFormProperty.ButtonsRight.Add(editorButton6);
            this.utxtFormProperty.Name = "utxtFormProperty";
            this.utxtFormProperty.ReadOnly = true;
            this.hpOrg.SetShowHelp(this.utxtFormProperty, ((bool)(resources.GetObject("utxtFormProperty.ShowHelp"))));
            this.utxtFormProperty.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtFormProperty_EditorButtonClick);
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            this.hpOrg.SetShowHelp(this.ultraLabel9, ((bool)(resources.GetObject("ultraLabel9.ShowHelp"))));
            // 
            // utxtEnglishName
            // 
            resources.ApplyResources(this.utxtEnglishName, "utxtEnglishName");
            this.utxtEnglishName.MaxLength = 100;
            this.utxtEnglishName.Name = "utxtEnglishName";
            this.hpOrg.SetShowHelp(this.utxtEnglishName, ((bool)(resources.GetObject("utxtEnglishName.ShowHelp"))));
            this.utxtEnglishName.Leave += new System.EventHandler(this.utxtShortName_Leave);
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            this.hpOrg.SetShowHelp(this.ultraLabel10, ((bool)(resources.GetObject("ultraLabel10.ShowHelp"))));
            // 
            // utxtMainOrgName
            // 
            resources.ApplyResources(this.utxtMainOrgName, "utxtMainOrgName");
            this.utxtMainOrgName.MaxLength = 500;
            this.utxtMainOrgName.Name = "utxtMainOrgName";
            this.utxtMainOrgName.TextChanged += new System.EventHandler(this.utxtEDRPOU_TextChanged);
            // 
            // ulblMainOrgName
            // 
            resources.ApplyResources(this.ulblMainOrgName, "ulblMainOrgName");
            this.ulblMainOrgName.Name = "ulblMainOrgName";
            // 
            // ucheDept
            // 
            resources.ApplyResources(this.ucheDept, "ucheDept");
            this.ucheDept.Name = "ucheDept";
            this.ucheDept.CheckedChanged += new System.EventHandler(this.ucheDept_CheckedChanged);
            // 
            // ulblDeptCode
            // 
            resources.ApplyResources(this.ulblDeptCode, "ulblDeptCode");
            this.ulblDeptCode.Name = "ulblDeptCode";
            // 
            // UCWOOrg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utxtMainOrgName);
            this.Controls.Add(this.ulblMainOrgName);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.ucheDept);
            this.Controls.Add(this.ulblDeptCode);
            this.Controls.Add(this.utxtEnglishName);
            this.Controls.Add(this.utxtFormProperty);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.utxtPhone);
            this.Controls.Add(this.utxtFactAdr);
            this.Controls.Add(this.utxtJurAdr);
            this.Controls.Add(this.ucheMatchAdr);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.utxtShortName);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.utxtFullName);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.utxtEDRPOU);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.utxtFIliyaCode);
            this.Controls.Add(this.ultraPanel1);
            this.hpOrg.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UCWOOrg";
            this.hpOrg.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utxtFIliyaCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEDRPOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtShortName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheMatchAdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtJurAdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFactAdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adrBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFormProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEnglishName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMainOrgName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheDept)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Exposes the page this one was created from.
		/// </summary>
		ISheetSink ISheetSinkProvider.PreviousSheet
		{
			get{return previousSheet;}
		}


		/// <summary>
		/// Drops the shared references before disposing, so the page no longer holds the wizard's
		/// data.
		/// </summary>
		public void ReleaseResource()
		{
			previousSheet = null;
			orgInstance = null;
			parent_form = null;
            this.Dispose();
		}

		/// <summary>
		/// Transliterates the short name into the English name, cutting it to the editor's
		/// MaxLength. For example, a 120-character result keeps its first 100. Leaving the English
		/// name box also triggers this handler, which overwrites any manual entry.
		/// </summary>
		private void utxtShortName_Leave(object sender, System.EventArgs e)
		{
            string convertedString = ZvitInterface.Utl.TextUtil.ConvertCyrillicToLatin(utxtShortName.Text);
            if (convertedString.Length > this.utxtEnglishName.MaxLength)
                this.utxtEnglishName.Text = convertedString.Remove(this.utxtEnglishName.MaxLength);
            else
                this.utxtEnglishName.Text = convertedString;
		}

        private void ucheDept_CheckedChanged(object sender, EventArgs e)
        {
            // The parent name and branch code are editable only while the branch box is ticked.
            this.utxtMainOrgName.Enabled = this.ucheDept.Checked;
            this.utxtFIliyaCode.Enabled = this.ucheDept.Checked;
            if (!this.ucheDept.Checked)
            {
                this.utxtFIliyaCode.Text = String.Empty;
                // WriteValue pushes the empty code into the DEPT column at once. DataBindings[0]
                // is the DEPT binding, which CreateSheetSink adds.
                this.utxtFIliyaCode.DataBindings[0].WriteValue();
            }
        }

        /// <summary>
        /// "show" opens the property reference lookup at the current code, or at 0 when PROPERTY is
        /// null. A result with more than one entry is taken as a selection, storing its NUM and
        /// NAME. Any other key clears both columns.
        /// </summary>
        private void utxtFormProperty_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (this.orgBS.Current != null)
            {
                DataRowView curOrg = (DataRowView)this.orgBS.Current;
                if (e.Button.Key == "show")
                {
                    long code = 0;
                    if (curOrg["PROPERTY"] != DBNull.Value)
                        code = Convert.ToInt64(curOrg["PROPERTY"]);

                    Dictionary<String, Object> res = FormZvitSpr.GetRecord("hbproperty", code.ToString());
                    if (res.Count > 1)
                    {
                        curOrg["PROPERTY"] = res["NUM"];
                        curOrg["PROPERTYNAME"] = res["NAME"];
                        this.utxtFormProperty.Text = res["NAME"].ToString();
                    }
                }
                else
                {
                    curOrg["PROPERTY"] = DBNull.Value;
                    curOrg["PROPERTYNAME"] = DBNull.Value;
                    this.utxtFormProperty.Text = String.Empty;
                }
            }
        }

        private void utxtEDRPOU_TextChanged(object sender, EventArgs e)
        {
            this.EnableNextOp(sender);
        }

        /// <summary>
        /// Enables the next step only when the editor that changed is non-empty and every required
        /// field passes. The handler is wired only to UltraTextEditor controls, which the cast
        /// relies on.
        /// </summary>
        private void EnableNextOp(object sender)
        {
            if (this.parent_form != null)
            {
                if (!String.IsNullOrEmpty((sender as UltraTextEditor).Text) && CheckReqTxt())
                {
                    this.parent_form.SetEnableOperation(true, true);
                    return;
                }
                this.parent_form.SetEnableOperation(false, true);
            }
        }

        private void utxtEDRPOU_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace (8) and other control characters; any other key is rejected
            // with a message and swallowed.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && !Char.IsControl(e.KeyChar))
            {
                MsgBox.Show("Необхідно ввести цифри", MessageBoxButtons.OK, MessageBoxIcon.Error);
                (sender as Control).Focus();
                e.Handled = true;
            }
        }
	}

}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using static ZvitData.TmplDS;
using ZvitInterface;
using Appearance = Infragistics.Win.Appearance;

namespace EvreTix.Blnk
{
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class UCPacketForms : UserControl, ITabUserControl2, ITabUserControl, ICustomToolCaption
	{
		private void UCPacketForms_Load(object sender, EventArgs e)
		{
			FormPRTDataTable fDt = null;
			fDt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps).GetFormPRT("FORMPRT", Globals.CurrentFirm, default, false);
			this.uTree.BeginUpdate();
			this.uTree.Nodes.Clear();
			UltraTreeNode ultraTreeNode = this.uTree.Nodes.Add("qwescz", "Бланки");
			ultraTreeNode.Expanded = true;
			int i = 0;
			while (i < fDt.Rows.Count)
			{
				if (ultraTreeNode.Nodes.IndexOf(fDt[i].PARTNAME + fDt[i].PARTCODE.ToString()) == -1)
				{
					string text = fDt[i].PARTNAME;
					string key = fDt[i].PARTNAME + fDt[i].PARTCODE;
					UltraTreeNode ultraTreeNode2 = ultraTreeNode.Nodes.Add(key, text);
					ultraTreeNode2.DataKey = fDt[i].PARTCODE;
					text = fDt[i].GROUPNAME;
					key = fDt[i].GROUPNAME + fDt[i].GROUPCODE + i;
					UltraTreeNode ultraTreeNode3 = ultraTreeNode2.Nodes.Add(key, text);
					ultraTreeNode3.DataKey = fDt[i].GROUPCODE;
				}
				else
				{
					if (ultraTreeNode.Nodes.Exists(fDt[i].PARTNAME + fDt[i].PARTCODE.ToString()))
					{
						UltraTreeNode ultraTreeNode4 = ultraTreeNode.Nodes[fDt[i].PARTNAME + fDt[i].PARTCODE.ToString()];
						string text = fDt[i].GROUPNAME;
						string key = fDt[i].GROUPNAME + fDt[i].GROUPCODE + Convert.ToString(i);
						UltraTreeNode ultraTreeNode5 = new UltraTreeNode();
						ultraTreeNode5.Text = text;
						ultraTreeNode5.DataKey = fDt[i].GROUPCODE;
						ultraTreeNode4.Nodes.Add(ultraTreeNode5);
					}
				}
				i++;
			}
			this.RefreshUG(ultraTreeNode, false);
			this.uTree.EndUpdate(true);
		}

		private void uTree_AfterActivate(object sender, NodeEventArgs e)
		{
			this.RefreshUG(e.TreeNode, false);
		}

		private void RefreshUG(UltraTreeNode treeNode, bool isFORMPRTUSR)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				IRefBook refBook = MELVILIAEnvironment.GetObject<IRefBook>();
				if (this._ds != null)
				{
					this._ds.Dispose();
					this._ds = null;
				}
				int? partCode = null;
				int? grpCode = null;
				if (treeNode.Parent != null)
				{
					if (string.Compare(treeNode.Parent.Key, "qwescz") == 0)
					{
						partCode = new int?(Convert.ToInt32(treeNode.DataKey));
					}
					else
					{
						partCode = new int?(Convert.ToInt32(treeNode.Parent.DataKey));
						grpCode = new int?(Convert.ToInt32(treeNode.DataKey));
					}
				}
				this._ds = refBook.GetPacketForms(partCode, grpCode);
				this.masterBindingSource.DataSource = this._ds;
				this.masterBindingSource.DataMember = "TAB_PARENT";
				this.detailsBindingSource.DataSource = this.masterBindingSource;
				this.detailsBindingSource.DataMember = "TAB_PARENT_TAB_CHILD";
				this.ugParent.DataSource = this.masterBindingSource;
				this.ugChild.DataSource = this.detailsBindingSource;
				this.ugParent.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				this.ugChild.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void RefreshData()
		{
			if (this.uTree.ActiveNode != null)
			{
				this.RefreshUG(this.uTree.ActiveNode, false);
			}
			else
			{
				if (this.uTree.Nodes.Count > 0)
				{
					this.RefreshUG(this.uTree.Nodes[0], false);
				}
			}
		}

		public int parentFormCode
		{
			get
			{
				return (this.ugParent.ActiveRow != null && this.ugParent.ActiveRow.IsDataRow) ? Convert.ToInt32(this.ugParent.ActiveRow.Cells["FORMCODE"].Value) : -1;
			}
		}

		public int appendixFormCode
		{
			get
			{
				return (this.ugChild.ActiveRow != null && this.ugChild.ActiveRow.IsDataRow) ? Convert.ToInt32(this.ugChild.ActiveRow.Cells["C_FORMCODE"].Value) : -1;
			}
		}

		public void ChangeToolsCaption()
		{
			IMainWindow mainWindow = Globals.MainWindow;
			mainWindow.SetMenuItemCaption("add", "Додати пачку");
			mainWindow.SetMenuItemCaption("edit", "Редагувати пачку");
			mainWindow.SetMenuItemCaption("del", "Видалити пачку");
			mainWindow.SetMenuItemCaption("add_rec", "Додати додаток пачки");
			mainWindow.SetMenuItemCaption("edit_rec", "Редагувати додаток пачки");
			mainWindow.SetMenuItemCaption("del_rec", "Видалити додаток пачки");
			mainWindow.SetMenuItemCaption("add_org", "Створити нову версію пачки");
		}

		public void UpdateMenu()
		{
			this.gridControllerParent.ActualizeFilterState();
		}

		public void refresh_Execute(ToolBase tool)
		{
			this.RefreshData();
		}

		private bool GetFormCode(out int formCode)
		{
			formCode = 0;
			if (this.dtForms == null)
			{
				IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
				this.dtForms = reps.GetTemplateByParam(default, default, default, null, false, false, Globals.EditForm, Globals.CurrentFirm, Globals.UserID, PacketFormType.Blanks, false);
				this.dtForms.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
				this.dtForms.Columns["NAME"].Caption = "Найменування";
				this.dtForms.ExtendedProperties.Add("dtreadonly", true);
			}
			Dictionary<string, object> record = FormZvitSpr.GetRecord(this.dtForms, "", "Форми");
			bool noRecord = record == null || record.Count < 1;
			bool result;
			if (noRecord)
			{
				result = false;
			}
			else
			{
				formCode = Convert.ToInt32(record["CODE"].ToString());
				result = true;
			}
			return result;
		}

		public void add_Execute(ToolBase tool)
		{
			int num;
			bool noFormCode = !this.GetFormCode(out num);
			if (!noFormCode)
			{
				using (FormSprParentDoc formSprParentDoc = new FormSprParentDoc())
				{
					if (formSprParentDoc.ShowDialog() == DialogResult.OK)
					{
						MELVILIAEnvironment.GetObject<IRefBook>().AddSprParentDoc(num, formSprParentDoc.ZVIT_TYPE, formSprParentDoc.PERIOD_COD, formSprParentDoc.C_DOC_SET, this.userDomen);
						this.RefreshData();
					}
				}
			}
		}

		public void edit_Execute(ToolBase tool)
		{
			bool noParent = this.parentFormCode < 0;
			if (!noParent)
			{
				using (FormSprParentDoc formSprParentDoc = new FormSprParentDoc())
				{
					formSprParentDoc.ZVIT_TYPE = this.ugParent.ActiveRow.Cells["ZVIT_TYPE"].Value.ToString();
					formSprParentDoc.PERIOD_COD = this.ugParent.ActiveRow.Cells["PERIOD_COD"].Value.ToString();
					formSprParentDoc.C_DOC_SET = (this.ugParent.ActiveRow.Cells["C_DOC_SET"].Value.ToString() == "Y");
					if (formSprParentDoc.ShowDialog() == DialogResult.OK)
					{
						MELVILIAEnvironment.GetObject<IRefBook>().UpdateSprParentDoc(this.parentFormCode, formSprParentDoc.ZVIT_TYPE, formSprParentDoc.PERIOD_COD, formSprParentDoc.C_DOC_SET, this.userDomen);
						this.RefreshData();
					}
				}
			}
		}

		public void del_Execute(ToolBase tool)
		{
			bool noParent = this.parentFormCode < 0;
			if (!noParent)
			{
				MELVILIAEnvironment.GetObject<IRefBook>().DeleteSprParentDoc(this.parentFormCode, this.userDomen);
				this.RefreshData();
			}
		}

		public void add_rec_Execute(ToolBase tool)
		{
			bool noParent = this.parentFormCode < 0;
			if (!noParent)
			{
				int num;
				bool noFormCode = !this.GetFormCode(out num);
				if (!noFormCode)
				{
					using (FormSprAppendixDoc formSprAppendixDoc = new FormSprAppendixDoc())
					{
						if (formSprAppendixDoc.ShowDialog() == DialogResult.OK)
						{
							MELVILIAEnvironment.GetObject<IRefBook>().AddSprAppendixDoc(this.parentFormCode, num, formSprAppendixDoc.ZVIT_TYPE, formSprAppendixDoc.SORTNUM, formSprAppendixDoc.C_DOC_SET, this.userDomen);
							this.RefreshData();
						}
					}
				}
			}
		}

		public void edit_rec_Execute(ToolBase tool)
		{
			bool noSelection = this.parentFormCode < 0 || this.appendixFormCode < 0;
			if (!noSelection)
			{
				using (FormSprAppendixDoc formSprAppendixDoc = new FormSprAppendixDoc())
				{
					formSprAppendixDoc.ZVIT_TYPE = this.ugChild.ActiveRow.Cells["ZVIT_TYPE"].Value.ToString();
					formSprAppendixDoc.SORTNUM = this.ugChild.ActiveRow.Cells["SORTNUM"].Value.ToString();
					formSprAppendixDoc.C_DOC_SET = (this.ugChild.ActiveRow.Cells["C_DOC_SET"].Value.ToString() == "Y");
					if (formSprAppendixDoc.ShowDialog() == DialogResult.OK)
					{
						MELVILIAEnvironment.GetObject<IRefBook>().UpdateSprAppendixDoc(this.parentFormCode, this.appendixFormCode, formSprAppendixDoc.ZVIT_TYPE, formSprAppendixDoc.SORTNUM, formSprAppendixDoc.C_DOC_SET, this.userDomen);
						this.RefreshData();
					}
				}
			}
		}

		public void del_rec_Execute(ToolBase tool)
		{
			bool noSelection = this.parentFormCode < 0 || this.appendixFormCode < 0;
			if (!noSelection)
			{
				MELVILIAEnvironment.GetObject<IRefBook>().DeleteSprAppendixDoc(this.parentFormCode, this.appendixFormCode, this.userDomen);
				this.RefreshData();
			}
		}

		public void add_org_Execute(ToolBase tool)
		{
			bool noParent = this.parentFormCode < 0;
			if (!noParent)
			{
				if (MELVILIAEnvironment.GetObject<IRefBook>().AddNewVersionSprDoc(this.parentFormCode, this.userDomen) > -1)
				{
					this.RefreshData();
				}
			}
		}

		private string userDomen
		{
			get
			{
				if (string.IsNullOrEmpty(this._userDomen))
				{
					System.Security.Principal.WindowsIdentity current = System.Security.Principal.WindowsIdentity.GetCurrent();
					this._userDomen = current.Name;
				}
				return this._userDomen;
			}
		}

		public void filter_on_Execute(ToolBase tool)
		{
			this.gridControllerParent.FilterOn(true);
		}

		public void filter_off_Execute(ToolBase tool)
		{
			this.gridControllerParent.FilterOff(true);
		}

		private void find_Execute(ToolBase tool)
		{
			this.gridControllerParent.Search();
		}

		private void find_next_Execute(ToolBase tool)
		{
			this.gridControllerParent.SearchNext();
		}

		public UCPacketForms(IMainWindow w)
		{
			this._MainWindow = w;
			this.InitializeComponent();
			int leftPartWidth = this._MainWindow.GetLeftPartWidth();
			this.zvitColorPanel1.Width = leftPartWidth;
			this.zvitColorPanel1.BackColor = ZvitColors.BaseColor;
			this.zvitColorLabel1.Appearance.BackColor = ZvitColors.BaseColor;
			this.zvitColorLabel2.Appearance.BackColor = ZvitColors.BaseColor;
			this.ugParent.DrawFilter = new GridSelectionDrawFilter();
			this.gridControllerParent = new GridController(this.ugParent);
			this.gridControllerChild = new GridController(this.ugChild);
		}

		public static void Run(IMainWindow w)
		{
			UserControl userControl = null;
			foreach (object obj in w.TabUserControls)
			{
				UserControl userControl2 = (UserControl)obj;
				if (userControl2 is UCPacketForms)
				{
					userControl = userControl2;
					break;
				}
			}
			if (userControl == null)
			{
				userControl = new UCPacketForms(w);
				w.LinkControl(userControl);
			}
			w.ActivateControl(userControl);
			w.ApplySubSysSubColor(SubSystems.ReitPacketForms, userControl);
		}

		public bool CloseQuery()
		{
			return true;
		}

		public string Caption
		{
			get
			{
				return "Пачки форм";
			}
			set
			{
			}
		}

		public void RefreshView()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Appearance appearance = new Appearance();
			Appearance appearance2 = new Appearance();
			Appearance appearance3 = new Appearance();
			Appearance appearance4 = new Appearance();
			Appearance appearance5 = new Appearance();
			Appearance appearance6 = new Appearance();
			Appearance appearance7 = new Appearance();
			Appearance appearance8 = new Appearance();
			Appearance appearance9 = new Appearance();
			Appearance appearance10 = new Appearance();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UCPacketForms));
			Appearance appearance11 = new Appearance();
			Appearance appearance12 = new Appearance();
			Appearance appearance13 = new Appearance();
			Appearance appearance14 = new Appearance();
			Appearance appearance15 = new Appearance();
			Appearance appearance16 = new Appearance();
			Appearance appearance17 = new Appearance();
			Appearance appearance18 = new Appearance();
			Appearance appearance19 = new Appearance();
			Appearance appearance20 = new Appearance();
			Appearance appearance21 = new Appearance();
			Appearance appearance22 = new Appearance();
			Appearance appearance23 = new Appearance();
			Appearance appearance24 = new Appearance();
			Appearance appearance25 = new Appearance();
			Appearance appearance26 = new Appearance();
			this.ugParent = new UltraGrid();
			this.zvitColorPanel1 = new ZvitColorPanel();
			this.uTree = new UltraTree();
			this.panel1 = new Panel();
			this.ugChild = new UltraGrid();
			this.zvitColorLabel1 = new ZvitColorLabel();
			this.zvitColorLabel2 = new ZvitColorLabel();
			this.splitContainer1 = new SplitContainer();
			((ISupportInitialize)this.ugParent).BeginInit();
			this.zvitColorPanel1.SuspendLayout();
			((ISupportInitialize)this.uTree).BeginInit();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.ugChild).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			base.SuspendLayout();
			appearance.BackColor = SystemColors.Window;
			appearance.BorderColor = SystemColors.InactiveCaption;
			this.ugParent.DisplayLayout.Appearance = appearance;
			this.ugParent.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			this.ugParent.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.ugParent.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			appearance2.BackColor = SystemColors.ActiveBorder;
			appearance2.BackColor2 = SystemColors.ControlDark;
			appearance2.BackGradientStyle = GradientStyle.Vertical;
			appearance2.BorderColor = SystemColors.Window;
			this.ugParent.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = SystemColors.GrayText;
			this.ugParent.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ugParent.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
			appearance4.BackColor = SystemColors.ControlLightLight;
			appearance4.BackColor2 = SystemColors.Control;
			appearance4.BackGradientStyle = GradientStyle.Horizontal;
			appearance4.ForeColor = SystemColors.GrayText;
			this.ugParent.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ugParent.DisplayLayout.MaxBandDepth = 1;
			appearance5.BackColor = SystemColors.Window;
			appearance5.ForeColor = SystemColors.ControlText;
			this.ugParent.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = SystemColors.Highlight;
			appearance6.ForeColor = SystemColors.HighlightText;
			this.ugParent.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ugParent.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			this.ugParent.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.ugParent.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
			appearance7.BackColor = SystemColors.Window;
			this.ugParent.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = Color.Silver;
			appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
			this.ugParent.DisplayLayout.Override.CellAppearance = appearance8;
			this.ugParent.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugParent.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = SystemColors.Control;
			appearance9.BackColor2 = SystemColors.ControlDark;
			appearance9.BackGradientAlignment = GradientAlignment.Element;
			appearance9.BackGradientStyle = GradientStyle.Horizontal;
			appearance9.BorderColor = SystemColors.Window;
			this.ugParent.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			resources.ApplyResources(appearance10, "appearance10");
			this.ugParent.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ugParent.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			this.ugParent.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = SystemColors.Window;
			appearance11.BorderColor = Color.Silver;
			this.ugParent.DisplayLayout.Override.RowAppearance = appearance11;
			this.ugParent.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			appearance12.BackColor = SystemColors.ControlLight;
			this.ugParent.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			resources.ApplyResources(this.ugParent, "ugParent");
			this.ugParent.Name = "ugParent";
			this.zvitColorPanel1.Controls.Add(this.uTree);
			resources.ApplyResources(this.zvitColorPanel1, "zvitColorPanel1");
			this.zvitColorPanel1.Name = "zvitColorPanel1";
			resources.ApplyResources(this.uTree, "uTree");
			this.uTree.HideSelection = false;
			this.uTree.ImageTransparentColor = Color.Transparent;
			this.uTree.Name = "uTree";
			this.uTree.NodeConnectorColor = SystemColors.ControlDark;
			this.uTree.AfterActivate += this.uTree_AfterActivate;
			this.panel1.Controls.Add(this.splitContainer1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			appearance13.BackColor = SystemColors.Window;
			appearance13.BorderColor = SystemColors.InactiveCaption;
			this.ugChild.DisplayLayout.Appearance = appearance13;
			this.ugChild.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			this.ugChild.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.ugChild.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			appearance14.BackColor = SystemColors.ActiveBorder;
			appearance14.BackColor2 = SystemColors.ControlDark;
			appearance14.BackGradientStyle = GradientStyle.Vertical;
			appearance14.BorderColor = SystemColors.Window;
			this.ugChild.DisplayLayout.GroupByBox.Appearance = appearance14;
			appearance15.ForeColor = SystemColors.GrayText;
			this.ugChild.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
			this.ugChild.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
			appearance16.BackColor = SystemColors.ControlLightLight;
			appearance16.BackColor2 = SystemColors.Control;
			appearance16.BackGradientStyle = GradientStyle.Horizontal;
			appearance16.ForeColor = SystemColors.GrayText;
			this.ugChild.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
			appearance17.BackColor = SystemColors.Window;
			appearance17.ForeColor = SystemColors.ControlText;
			this.ugChild.DisplayLayout.Override.ActiveCellAppearance = appearance17;
			appearance18.BackColor = SystemColors.Highlight;
			appearance18.ForeColor = SystemColors.HighlightText;
			this.ugChild.DisplayLayout.Override.ActiveRowAppearance = appearance18;
			this.ugChild.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			this.ugChild.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.ugChild.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
			appearance19.BackColor = SystemColors.Window;
			this.ugChild.DisplayLayout.Override.CardAreaAppearance = appearance19;
			appearance20.BorderColor = Color.Silver;
			appearance20.TextTrimming = TextTrimming.EllipsisCharacter;
			this.ugChild.DisplayLayout.Override.CellAppearance = appearance20;
			this.ugChild.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugChild.DisplayLayout.Override.CellPadding = 0;
			appearance21.BackColor = SystemColors.Control;
			appearance21.BackColor2 = SystemColors.ControlDark;
			appearance21.BackGradientAlignment = GradientAlignment.Element;
			appearance21.BackGradientStyle = GradientStyle.Horizontal;
			appearance21.BorderColor = SystemColors.Window;
			this.ugChild.DisplayLayout.Override.GroupByRowAppearance = appearance21;
			resources.ApplyResources(appearance22, "appearance23");
			this.ugChild.DisplayLayout.Override.HeaderAppearance = appearance22;
			this.ugChild.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			this.ugChild.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
			appearance23.BackColor = SystemColors.Window;
			appearance23.BorderColor = Color.Silver;
			this.ugChild.DisplayLayout.Override.RowAppearance = appearance23;
			this.ugChild.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			appearance24.BackColor = SystemColors.ControlLight;
			this.ugChild.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
			resources.ApplyResources(this.ugChild, "ugChild");
			this.ugChild.Name = "ugChild";
			resources.ApplyResources(appearance25, "appearance13");
			this.zvitColorLabel1.Appearance = appearance25;
			resources.ApplyResources(this.zvitColorLabel1, "zvitColorLabel1");
			this.zvitColorLabel1.Name = "zvitColorLabel1";
			this.zvitColorLabel1.Padding = new Size(0, 3);
			resources.ApplyResources(appearance26, "appearance26");
			this.zvitColorLabel2.Appearance = appearance26;
			resources.ApplyResources(this.zvitColorLabel2, "zvitColorLabel2");
			this.zvitColorLabel2.Name = "zvitColorLabel2";
			this.zvitColorLabel2.Padding = new Size(0, 3);
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.ugParent);
			this.splitContainer1.Panel1.Controls.Add(this.zvitColorLabel1);
			this.splitContainer1.Panel2.Controls.Add(this.ugChild);
			this.splitContainer1.Panel2.Controls.Add(this.zvitColorLabel2);
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.zvitColorPanel1);
			base.Name = "UCPacketForms";
			base.Load += this.UCPacketForms_Load;
			((ISupportInitialize)this.ugParent).EndInit();
			this.zvitColorPanel1.ResumeLayout(false);
			((ISupportInitialize)this.uTree).EndInit();
			this.panel1.ResumeLayout(false);
			((ISupportInitialize)this.ugChild).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private const string SETK_PART = "part-code";

		private const string SETK_GRP = "grp-code";

		private IMainWindow _MainWindow;

		private DataSet _ds;

		private string _userDomen = string.Empty;

		private GridController gridControllerParent;

		private GridController gridControllerChild;

		private DataTable dtForms;

		private IContainer components;

		private Panel panel1;

		private ZvitColorPanel zvitColorPanel1;

		private UltraTree uTree;

		private ZvitColorLabel zvitColorLabel1;

		private UltraGrid ugParent;

		private UltraGrid ugChild;

		private ZvitColorLabel zvitColorLabel2;

		private SplitContainer splitContainer1;

		private BindingSource masterBindingSource = new BindingSource();

		private BindingSource detailsBindingSource = new BindingSource();
	}
}

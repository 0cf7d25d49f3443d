/*
 * A modal dialog for editing a list of persons, each with a DRFO code and a name, in a grid bound
 * to a BindingSource. Run gives the dialog copies of the caller's rows and writes the edited rows
 * back only when the user confirms with OK. Person data comes from a lookup that opens from the
 * toolbar edit command or from the ellipsis buttons in the grid cells. Every change calls
 * UpdateMenu to refresh the toolbar, and FormClosing refuses OK while any DRFO is blank or
 * repeated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using EvreTix;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.SignSettings
{
	/// <summary>
	/// Выбор многработниковых подписантов.
	/// </summary>
	public class FormSSResponsibles : FormZBase
	{
		/// <summary>
		/// Выбрать подписантов.
		/// Обязательные параметры: DRFO.
		/// </summary>  
		/// <param name="orgSignsMatrixCode">Матричный код подразделения (HBSIGNSORGMATRIXCODE).</param>
		public static bool Run(int orgSignsMatrixCode, ICollection<HBMatrixPerson> resp, System.Windows.Forms.IWin32Window parent)
		{
			// The dialog edits copies, so closing with Cancel leaves the caller's collection
			// exactly as it was.
			List<HBMatrixPerson> list = new List<HBMatrixPerson>();
			foreach (HBMatrixPerson sign in resp)
			{
				HBMatrixPerson sgn = new HBMatrixPerson
				{
					MatrixCode = sign.MatrixCode,
					Drfo = sign.Drfo,
					Name = sign.Name
				};
				list.Add(sgn);
			}

			using (FormSSResponsibles frm = new FormSSResponsibles(list))
			{
				if (frm.ShowDialog(parent) != System.Windows.Forms.DialogResult.OK)
					return false;

				// The caller's rows are replaced only after OK, and each one takes
				// orgSignsMatrixCode: an input row with MatrixCode 5 comes back with 7 when Run is
				// called with 7.
				resp.Clear();
				foreach (HBMatrixPerson sign in frm.Responsibles)
				{
					HBMatrixPerson sgn = new HBMatrixPerson
					{
						MatrixCode = orgSignsMatrixCode,
						Drfo = sign.Drfo,
						Name = sign.Name
					};
					resp.Add(sgn);
				}
			}

			return true;
		}

		/// <summary>
		/// This is null when the binding source holds something other than an
		/// ICollection&lt;HBMatrixPerson&gt;; UpdateMenu checks for that case.
		/// </summary>
		public ICollection<HBMatrixPerson> Responsibles => bsDrfo.DataSource as ICollection<HBMatrixPerson>;

		public HBMatrixPerson CurrentRow => bsDrfo.Current as HBMatrixPerson;

		public FormSSResponsibles(ICollection<HBMatrixPerson> resp)
		{
			InitializeComponent();

			if (Client.Globals.InteropMode != PrgInteropMode.Qlik)
				Common.UI.CustomControls.SetButtonsStyle(btCancel);

			// The grid binds through bsDrfo, so the grid, Responsibles and CurrentRow share one
			// list and one current position.
			bsDrfo.DataSource = resp;
			ugData.DataSource = bsDrfo;
			UpdateMenu();
			MenuUtils.ChangeImagesForToolBar(tbmTools, _customRes);
		}

		private void UpdateMenu()
		{
			// Add stays disabled while any row has a blank DRFO, so the toolbar cannot start a
			// second row until the previous one has a DRFO. Edit and delete need a current row.
			bool enAdd = true;
			if (Responsibles != null)
				foreach (HBMatrixPerson sgn in Responsibles)
					if (string.IsNullOrWhiteSpace(sgn.Drfo))
					{
						enAdd = false;
						break;
					}

			tbmTools.Tools["add"].SharedProps.Enabled = enAdd;
			tbmTools.Tools["edit"].SharedProps.Enabled = bsDrfo.Current != null;
			tbmTools.Tools["del"].SharedProps.Enabled = bsDrfo.Current != null;
			ugData.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
			ugData.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
			ugData.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
		}

		private void AddRec()
		{
			// The blank-DRFO check is repeated at click time; when it fails, the button is
			// disabled instead of a row being added.
			foreach (HBMatrixPerson sgn in Responsibles)
			{
				if (string.IsNullOrWhiteSpace(sgn.Drfo))
				{
					tbmTools.Tools["add"].SharedProps.Enabled = false;
					return;
				}
			}

			// AddNew appends an empty row and makes it current, so the edit mode entered next
			// applies to that row.
			bsDrfo.AddNew();
			ugData.Focus();
			ugData.PerformAction(UltraGridAction.EnterEditMode);
			UpdateMenu();
		}

		private void EditRec()
		{
			SelectPerson();
			ugData.Focus();
			ugData.PerformAction(UltraGridAction.EnterEditMode);
		}

		private void DelRec()
		{
			if (CurrentRow == null)
				return;
			if (MsgBox.Show(PDocSSRes.QueryDel, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				return;
			bsDrfo.RemoveCurrent();
			UpdateMenu();
		}

		private void SelectPerson()
		{
			if (CurrentRow == null)
				return;

			// A null or empty lookup result leaves the row unchanged, but the pending edit is
			// still committed and the menu refreshed below. The duplicate check covers every row,
			// including the current one.
			Dictionary<string, object> rec = FormZvitSpr.GetRecord(250);
			if (rec != null && rec.Count > 0)
			{
				// Проверка на дубликат
				if (Responsibles.Any(s => s.Drfo == rec["NUM"]?.ToString()))
				{
					MsgBox.Show(PDocSSRes.ErrDuplRecord);
					return;
				}

				CurrentRow.Drfo = rec["NUM"]?.ToString();
				CurrentRow.Name = rec["NAME"]?.ToString();
			}

			// The current item's edit is committed to the list before the grid leaves edit mode.
			bsDrfo.EndEdit();
			ugData.PerformAction(UltraGridAction.ExitEditMode);
			UpdateMenu();
		}

		private void tbmTools_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "add":
					AddRec();
					break;
				case "edit":
					EditRec();
					break;
				case "del":
					DelRec();
					break;
			}
		}

		private void edGridDrfo_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			SelectPerson();
		}

		private void edGridName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			SelectPerson();
		}

		private void ugData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (ugData.ActiveCell == null)
				return;

			if (e.KeyCode != System.Windows.Forms.Keys.Return)
				return;

			// The Enter key toggles edit mode on the active cell.
			if (ugData.ActiveCell.IsInEditMode)
				ugData.PerformAction(UltraGridAction.ExitEditMode);
			else
				ugData.PerformAction(UltraGridAction.EnterEditMode);
		}

		private void FormSSSigner_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Rows are validated only when the dialog closes with OK; Cancel and the close box
			// skip this.
			if (DialogResult != System.Windows.Forms.DialogResult.OK)
				return;
			if (Responsibles.Any(r => string.IsNullOrWhiteSpace(r.Drfo)))
			{
				MsgBox.Show(PDocSSRes.ErrNoSignersDrfo, System.Windows.Forms.MessageBoxIcon.Error);
				e.Cancel = true;
				return;
			}

			// DRFO не должно дублироваться
			if (Responsibles.Count > 0)
				if (Responsibles.GroupBy(r => r.Drfo).Count() != Responsibles.Count)
				{
					// The rows are grouped by DRFO: the values A, B, A give two groups for three
					// rows, so the close is cancelled.
					MsgBox.Show(PDocSSRes.ErrDuplRecord, System.Windows.Forms.MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}
		}

		private void bsDrfo_CurrentItemChanged(object sender, EventArgs e)
		{
			UpdateMenu();
		}

		private void ugData_CellChange(object sender, CellEventArgs e)
		{
			UpdateMenu();
		}

		private void ugData_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
			// string.Compare returns 0 when both values are null, so clearing a DRFO cell is
			// cancelled while another row still has a null DRFO.
			if (e.Cell.Column.Key == "DRFO")
				foreach (HBMatrixPerson sign in Responsibles)
					if (string.Compare(sign.Drfo?.ToString(), e.NewValue?.ToString()) == 0)
					{
						MsgBox.Show(PDocSSRes.ErrDuplRecord);
						e.Cancel = true;
						break;
					}
		}

		/// <summary>
		/// Maps toolbar keys to the image names passed to MenuUtils.ChangeImagesForToolBar in the
		/// constructor.
		/// </summary>
		private static readonly Dictionary<string, string> _customRes = new Dictionary<string, string>
		{
			{ "del", "delete_item"},
			{ "add", "add_item" },
			{ "edit", "edit_item" }
		};

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbmTools;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edGridName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edGridDrfo;
		private DevExpress.XtraEditors.SimpleButton btOk;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		private System.Windows.Forms.BindingSource bsDrfo;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The DRFO and NAME columns use hidden text editors whose ellipsis buttons call
		/// SelectPerson; their MaxLength values of 10 and 65 limit typed input.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbConditions");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Правка");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Правка");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBSIGNSDRFOMATRIX", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MATRIXCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRFO");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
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
			edGridDrfo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			edGridName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			tbmTools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
			_pnlToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_pnlToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_pnlToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_pnlToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
			panel1 = new System.Windows.Forms.Panel();
			btOk = new DevExpress.XtraEditors.SimpleButton();
			btCancel = new DevExpress.XtraEditors.SimpleButton();
			bsDrfo = new System.Windows.Forms.BindingSource(components);
			((System.ComponentModel.ISupportInitialize)edGridDrfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)edGridName).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbmTools).BeginInit();
			((System.ComponentModel.ISupportInitialize)ugData).BeginInit();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)bsDrfo).BeginInit();
			SuspendLayout();
			// 
			// edGridDrfo
			// 
			appearance1.TextTrimming = Infragistics.Win.TextTrimming.None;
			editorButton1.Appearance = appearance1;
			editorButton1.Text = "…";
			edGridDrfo.ButtonsRight.Add(editorButton1);
			edGridDrfo.Location = new System.Drawing.Point(16, 8);
			edGridDrfo.MaxLength = 10;
			edGridDrfo.Name = "edGridDrfo";
			edGridDrfo.Size = new System.Drawing.Size(48, 21);
			edGridDrfo.TabIndex = 2;
			edGridDrfo.Visible = false;
			edGridDrfo.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(edGridDrfo_EditorButtonClick);
			// 
			// edGridName
			// 
			appearance2.TextTrimming = Infragistics.Win.TextTrimming.None;
			editorButton2.Appearance = appearance2;
			editorButton2.Text = "…";
			edGridName.ButtonsRight.Add(editorButton2);
			edGridName.Location = new System.Drawing.Point(80, 8);
			edGridName.MaxLength = 65;
			edGridName.Name = "edGridName";
			edGridName.Size = new System.Drawing.Size(48, 21);
			edGridName.TabIndex = 3;
			edGridName.Visible = false;
			edGridName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(edGridName_EditorButtonClick);
			// 
			// tbmTools
			// 
			tbmTools.DesignerFlags = 1;
			tbmTools.DockWithinContainer = this;
			tbmTools.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
			tbmTools.ImageSizeSmall = new System.Drawing.Size(24, 24);
			tbmTools.LockToolbars = true;
			tbmTools.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			tbmTools.ShowFullMenusDelay = 500;
			tbmTools.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 1;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool1, buttonTool2, buttonTool3 });
			ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Text = "tbConditions";
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			ultraToolbar2.IsMainMenuBar = true;
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { popupMenuTool1 });
			ultraToolbar2.Text = "UltraToolbar1";
			tbmTools.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { ultraToolbar1, ultraToolbar2 });
			tbmTools.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			tbmTools.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			tbmTools.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			buttonTool4.SharedPropsInternal.Caption = "Змінити";
			buttonTool5.SharedPropsInternal.Caption = "Додати";
			buttonTool6.SharedPropsInternal.Caption = "Видалити";
			popupMenuTool2.SharedPropsInternal.Caption = "Файл";
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool7, buttonTool8, buttonTool9 });
			tbmTools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool4, buttonTool5, buttonTool6, popupMenuTool2 });
			tbmTools.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(tbmTools_ToolClick);
			// 
			// _pnlToolbar_Toolbars_Dock_Area_Top
			// 
			_pnlToolbar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_pnlToolbar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			_pnlToolbar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			_pnlToolbar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			_pnlToolbar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			_pnlToolbar_Toolbars_Dock_Area_Top.Name = "_pnlToolbar_Toolbars_Dock_Area_Top";
			_pnlToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(525, 56);
			_pnlToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = tbmTools;
			// 
			// _pnlToolbar_Toolbars_Dock_Area_Bottom
			// 
			_pnlToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_pnlToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			_pnlToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			_pnlToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			_pnlToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 338);
			_pnlToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlToolbar_Toolbars_Dock_Area_Bottom";
			_pnlToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(525, 0);
			_pnlToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = tbmTools;
			// 
			// _pnlToolbar_Toolbars_Dock_Area_Left
			// 
			_pnlToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_pnlToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			_pnlToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			_pnlToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			_pnlToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 56);
			_pnlToolbar_Toolbars_Dock_Area_Left.Name = "_pnlToolbar_Toolbars_Dock_Area_Left";
			_pnlToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 282);
			_pnlToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = tbmTools;
			// 
			// _pnlToolbar_Toolbars_Dock_Area_Right
			// 
			_pnlToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_pnlToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			_pnlToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			_pnlToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			_pnlToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(525, 56);
			_pnlToolbar_Toolbars_Dock_Area_Right.Name = "_pnlToolbar_Toolbars_Dock_Area_Right";
			_pnlToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 282);
			_pnlToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = tbmTools;
			// 
			// ugData
			// 
			appearance3.BackColor = System.Drawing.SystemColors.Window;
			appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			ugData.DisplayLayout.Appearance = appearance3;
			ugData.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.EditorComponent = edGridDrfo;
			ultraGridColumn2.Header.Caption = "ІПН";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.EditorComponent = edGridName;
			ultraGridColumn3.Header.Caption = "ПІБ";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2, ultraGridColumn3 });
			ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridBand1.Override.DefaultRowHeight = 21;
			ugData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			ugData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ugData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance4.BorderColor = System.Drawing.SystemColors.Window;
			ugData.DisplayLayout.GroupByBox.Appearance = appearance4;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			ugData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
			ugData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ugData.DisplayLayout.GroupByBox.Hidden = true;
			appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance6.BackColor2 = System.Drawing.SystemColors.Control;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
			ugData.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
			ugData.DisplayLayout.MaxColScrollRegions = 1;
			ugData.DisplayLayout.MaxRowScrollRegions = 1;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			ugData.DisplayLayout.Override.ActiveCellAppearance = appearance7;
			appearance8.BackColor = System.Drawing.SystemColors.Highlight;
			appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
			ugData.DisplayLayout.Override.ActiveRowAppearance = appearance8;
			ugData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			ugData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			ugData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			ugData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			ugData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance9.BackColor = System.Drawing.SystemColors.Window;
			ugData.DisplayLayout.Override.CardAreaAppearance = appearance9;
			appearance10.BorderColor = System.Drawing.Color.Silver;
			appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			ugData.DisplayLayout.Override.CellAppearance = appearance10;
			ugData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ugData.DisplayLayout.Override.CellPadding = 0;
			appearance11.BackColor = System.Drawing.SystemColors.Control;
			appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance11.BorderColor = System.Drawing.SystemColors.Window;
			ugData.DisplayLayout.Override.GroupByRowAppearance = appearance11;
			appearance12.TextHAlignAsString = "Left";
			ugData.DisplayLayout.Override.HeaderAppearance = appearance12;
			ugData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			ugData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.Color.Silver;
			ugData.DisplayLayout.Override.RowAppearance = appearance13;
			ugData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
			ugData.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
			ugData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ugData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ugData.Dock = System.Windows.Forms.DockStyle.Fill;
			ugData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			ugData.Location = new System.Drawing.Point(0, 56);
			ugData.Name = "ugData";
			ugData.Size = new System.Drawing.Size(525, 242);
			ugData.TabIndex = 9;
			ugData.Text = "ultraGrid1";
			ugData.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(ugData_CellChange);
			ugData.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(ugData_BeforeCellUpdate);
			ugData.KeyDown += new System.Windows.Forms.KeyEventHandler(ugData_KeyDown);
			// 
			// panel1
			// 
			panel1.Controls.Add(edGridName);
			panel1.Controls.Add(edGridDrfo);
			panel1.Controls.Add(btOk);
			panel1.Controls.Add(btCancel);
			panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel1.Location = new System.Drawing.Point(0, 298);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(525, 40);
			panel1.TabIndex = 8;
			// 
			// btOk
			// 
			btOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btOk.Appearance.Options.UseFont = true;
			btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			btOk.Location = new System.Drawing.Point(347, 8);
			btOk.Name = "btOk";
			btOk.Size = new System.Drawing.Size(75, 23);
			btOk.TabIndex = 1;
			btOk.Text = "ОК";
			// 
			// btCancel
			// 
			btCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btCancel.Appearance.Options.UseFont = true;
			btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btCancel.Location = new System.Drawing.Point(443, 8);
			btCancel.Name = "btCancel";
			btCancel.Size = new System.Drawing.Size(75, 23);
			btCancel.TabIndex = 0;
			btCancel.Text = "Скасувати";
			// 
			// bsDrfo
			// 
			bsDrfo.CurrentItemChanged += new System.EventHandler(bsDrfo_CurrentItemChanged);
			// 
			// FormSSResponsibles
			// 
			AcceptButton = btOk;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(525, 338);
			Controls.Add(ugData);
			Controls.Add(panel1);
			Controls.Add(_pnlToolbar_Toolbars_Dock_Area_Left);
			Controls.Add(_pnlToolbar_Toolbars_Dock_Area_Right);
			Controls.Add(_pnlToolbar_Toolbars_Dock_Area_Bottom);
			Controls.Add(_pnlToolbar_Toolbars_Dock_Area_Top);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormSSResponsibles";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Особа, відповідальна за документ";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormSSSigner_FormClosing);
			((System.ComponentModel.ISupportInitialize)edGridDrfo).EndInit();
			((System.ComponentModel.ISupportInitialize)edGridName).EndInit();
			((System.ComponentModel.ISupportInitialize)tbmTools).EndInit();
			((System.ComponentModel.ISupportInitialize)ugData).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)bsDrfo).EndInit();
			ResumeLayout(false);
		}
	}
}

/*
 * A tab control for editing the current firm's document signing rules. The left grid lists rule
 * heads from IRTFSignSettings.GetSettingsHead. Activating a row makes LoadDetails fetch that
 * rule's details into _Matrix and fill the header editors, the conditions grid and the signers
 * tree. Edits change _Matrix and the list row and set Modified, which enables the save command.
 * Before the user leaves a row, closes the tab, adds, copies or moves a rule, EndEdit asks whether
 * to save. SaveCurrent or CopyCurrent then send _Matrix to the server and swap temporary negative
 * codes for the codes the server returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MELVILIA.Config;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitData;
using EvreTix;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.SignSettings
{
	public partial class UCPDocSignSettings : UserControl, ITabUserControl2
	{
		/// <summary>
		/// Bit flags combined with |. All is zero, meaning no suppression: ask the user and reload
		/// the list after saving. NoQuerySave saves without asking (the save command).
		/// NoRefreshView skips the reload (closing the tab, leaving a row).
		/// </summary>
		[Flags]
		private enum EndEditMode
		{
			All = 0,
			NoQuerySave = 1,
			NoRefreshView = 2
		}

		/// <summary>
		/// Maps toolbar tool keys to image resource names for MenuUtils.ChangeImagesForToolBar. The
		/// keys must match the ButtonTool keys created in InitializeComponent ("edit", "del",
		/// "add", "up", "down").
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
            { //-- необходимо выполнить привязку имён кнопок и операций которые выполняют эти кнопки
                { "del", "delete_item" },
                { "add", "add_item" },
                { "edit", "edit_item" },
                { "up", "move_up" },
                { "down", "move_down" }
            };
		/// <summary>
		/// Image set used when InteropMode is Mode1C. Only add, edit and del differ from
		/// _customRes; up and down use the same images.
		/// </summary>
		private static Dictionary<string, string> _customRes1C = new Dictionary<string, string>()
            { //-- необходимо выполнить привязку имён кнопок и операций которые выполняют эти кнопки
                { "del", "delete_item2" },
                { "add", "add_item2" },
                { "edit", "edit_item2" },
                { "up", "move_up" },
                { "down", "move_down" }
            };
		/// <summary>
		/// Read once, when the control is built. It sets the Enabled state of the header editors
		/// and of setCheckerEnabled. UpdateMenu and EnablePriorityButtons query access again on
		/// every call.
		/// </summary>
		private bool _isAccess = SubSystemAccess.IsAccess(SubSystems.DocFlow, SettingsType.msstEditSigning, false);
		/// <summary>
		/// Details of the selected rule: conditions, partners, tags, sums, codes, doc types, signer
		/// steps and responsibles. LoadDetails replaces it on every row activation and AddNew
		/// replaces it with an empty instance. All editor methods change it in place, and
		/// SaveCurrent and CopyCurrent send it to the server.
		/// </summary>
		private ZvitInterface.RTFDoc.HBSignsMatrix _Matrix;
		private bool _Modified;
		/// <summary>
		/// Set by AddNew so that the BeforeRowDeactivate raised by the move onto the new row
		/// returns without a save prompt. The handler clears it after that first use.
		/// </summary>
		private bool _RowChangedAfterAdd;
		/// <summary>
		/// A counter rather than a bool, so nested locks work, for example RefreshView →
		/// LoadDetails or AfterRowActivate → LoadDetails. While it is nonzero the Modified setter
		/// ignores writes, so filling editors in code does not mark the rule dirty, even though
		/// that raises ValueChanged and CheckedChanged.
		/// </summary>
		private int _LockSetModified;
		/// <summary>
		/// While nonzero, UpdateMenu returns at once. LoadDetails and LoadDetailsSigners raise it
		/// during bulk changes and call UpdateMenu once at the end.
		/// </summary>
		private int _LockUpdateMenu;

		#region Свойства

		private ZvitInterface.RTFDoc.HBSignsMatrix CurrentSignsMatrixRow
		{
			// Null when the list is empty. The cast assumes the binding source holds HBSignsMatrix
			// items, which LoadSingsMatrix ensures.
			get { return (ZvitInterface.RTFDoc.HBSignsMatrix)bsSignsMatrix.Current; }
		}
		private ZvitInterface.RTFDoc.MatrixCondition CurrentConditionsRow
		{
			get { return (ZvitInterface.RTFDoc.MatrixCondition)bsConditions.Current; }
		}
		private ZvitInterface.RTFDoc.HBOrgSignsMatrix CurrentSignStateRow
		{
			// The tree has one root node per signer step, with a child node per person. Walking up
			// from the active node makes a click on a person resolve to its step. With no active
			// node, the first selected node is used. The Tag holds the step object set by
			// LoadDetailsSigners.
			get
			{
				UltraTreeNode node = utSigners.ActiveNode;
				while (node != null && node.Parent != null)
					node = node.Parent;
				if (node == null)
					node = utSigners.SelectedNodes.Count > 0 ? utSigners.SelectedNodes[0] : null;
				return node != null ? node.Tag as ZvitInterface.RTFDoc.HBOrgSignsMatrix : null;
			}
		}
		private bool Modified
		{
			get { return this._Modified; }
			// Writes are dropped while _LockSetModified is nonzero. UpdateMenu runs only when the
			// value really flips, so the save command follows the dirty flag without redrawing on
			// every keystroke.
			set
			{
				if (this._LockSetModified == 0)
				{
					bool old = this._Modified;
					this._Modified = value;
					if (old != this._Modified)
						UpdateMenu();
				}
			}
		}
		#endregion Свойства

		#region Реализация интерфейса ITabUserControl

		public string Caption
		{
			get
			{
				return PDocSSRes.ModuleCaption;
			}
			// Writes are ignored; the caption always comes from PDocSSRes.ModuleCaption.
			set
			{
			}
		}

		#endregion Реализация интерфейса ITabUserControl

		/// <summary>
		/// The responsible-person row and the signers header text depend on NewDocExchangeRules.
		/// The colours and the left panel width come from the main window's DocFlow subsystem
		/// settings, so this panel matches the others.
		/// </summary>
		public UCPDocSignSettings()
		{
			this._RowChangedAfterAdd = false;
			InitializeComponent();
			this.lblResponsible.Visible = Client.Globals.NewDocExchangeRules;
			this.edResponsible.Visible = Client.Globals.NewDocExchangeRules;
			if (Client.Globals.NewDocExchangeRules)
			{
				lblSignersHeader.Text = "Порядок підписання та візування";
			}
			this.toolTipManager.SetUltraToolTip(btPriorityDown, new UltraToolTipInfo() { ToolTipText = "Зміна пріоритету" });
			this.toolTipManager.SetUltraToolTip(btPriorityUp, new UltraToolTipInfo() { ToolTipText = "Зміна пріоритету" });
			Color clr = Client.Globals.MainWindow.GetSubSysColor(SubSystems.DocFlow);
			int w = Client.Globals.MainWindow.GetLeftPartWidth();
			this.zvitColorPanel.BackColor = clr;
			this.zvitColorPanel.Width = w;
			this.zvitColorLabel.Appearance.BackColor = clr;
			this.pnlTopColor.BackColor = clr;

			this._Matrix = null;
			// Chained assignment: all six editors get _isAccess, so users without edit access see
			// the values read-only.
			edMatrixName.Enabled = cbMatrixRoute.Enabled = edResponsible.Enabled = cbUseAuto.Enabled = cbAutoVisa.Enabled = cbAutoSign.Enabled = _isAccess;
			// A hidden cbUseAuto still keeps its Checked value. ValidateCurrent and SaveCurrent
			// read it whether or not it is visible.
			if (Client.Globals.InteropMode == PrgInteropMode.Mode1C)
			{ //-- для 1С убираем флаг автоматического использования для документов, которые направлены на визирование
				this.cbUseAuto.Visible = false;
			}
			// Set on the field, not the property, so the constructor does not trigger UpdateMenu.
			this._Modified = false;
			if (Client.Globals.InteropMode != PrgInteropMode.Mode1C)
			{ //-- использовать стандартный набор
				MenuUtils.ChangeImagesForToolBar(this.tbmConditions, _customRes, true);
				MenuUtils.ChangeImagesForToolBar(this.tbmSigners, _customRes, false);
			}
			else
			{ //-- использовать 1С набор
				MenuUtils.ChangeImagesForToolBar(this.tbmConditions, _customRes1C, true);
				MenuUtils.ChangeImagesForToolBar(this.tbmSigners, _customRes1C, false);
			}
			// Keys here are control Name values rather than tool keys.
			MenuUtils.ChangeImagesForButtons(new UltraButton[] { btPriorityDown, btPriorityUp },
				new Dictionary<string, string>()
					{ //-- необходимо выполнить привязку имён кнопок и операций которые выполняют эти кнопки
						{ "btPriorityUp", "move_up" },
						{ "btPriorityDown", "move_down" }
					}, false);
		}

		#region Static methods

		/// <summary>
		/// Looks for an instance already hosted in the main window's tabs and creates and links one
		/// only if none is found. Repeated calls therefore focus the same tab instead of opening a
		/// second one.
		/// </summary>
		public static void Run()
		{
			UCPDocSignSettings ctrl = null;
			foreach (UserControl item in Client.Globals.MainWindow.TabUserControls)
			{
				ctrl = item as UCPDocSignSettings;
				if (ctrl != null)
					break;
			}
			if (ctrl == null)
			{
				ctrl = new UCPDocSignSettings();
				Client.Globals.MainWindow.LinkControl(ctrl);
			}
			Client.Globals.MainWindow.ActivateControl(ctrl);
		}

		#endregion Static methods

		#region Реализация интерфейса ITabUserControl

		/// <summary>
		/// Returning false, when the user cancels the save prompt or saving fails validation, keeps
		/// the tab open. NoRefreshView skips reloading the list.
		/// </summary>
		public bool CloseQuery()
		{
			return this.EndEdit(EndEditMode.NoRefreshView);
		}

		#endregion Реализация интерфейса ITabUserControl

		public void RefreshView()
		{
			// Reloading while edits are unsaved would throw them away, so the refresh is skipped
			// until Modified is cleared.
			if (Modified)
				return;
			Application.DoEvents();
			this._LockSetModified++;
			try
			{
				// Captured before the reload, because LoadSingsMatrix replaces the data source and
				// Current moves with it.
				int? code = this.CurrentSignsMatrixRow?.Code;
				int pos = this.bsSignsMatrix.Position;

				// Binding is suspended while the data source is swapped, so bound controls do not
				// track the intermediate state. ResumeBinding sits in finally, so a failing server
				// call cannot leave binding suspended.
				this.bsSignsMatrix.SuspendBinding();
				try
				{
					this.LoadSingsMatrix();
				}
				finally
				{
					this.bsSignsMatrix.ResumeBinding();
				}

				bool posset = false;
				// Only saved rows (positive code) are looked up; temporary negative codes do not
				// survive a reload. Example: the selected rule has code 17 at position 2; after
				// the reload code 17 is at index 4, so Position becomes 4.
				if (code != null && code > 0)
				{
					List<HBSignsMatrix> signs = ((ICollection<HBSignsMatrix>)this.bsSignsMatrix.DataSource).ToList();
					int idx = signs.FindIndex(r => r.Code == code);
					if (idx >= 0)
					{
						this.bsSignsMatrix.Position = idx;
						posset = true;
					}
				}
				if (!posset)
				{
					// Fallback to the old index when it is still in range. Example: deleting the
					// last of 5 rows (position 4) leaves Count 4, so Position is not set here.
					if (pos < this.bsSignsMatrix.Count)
					{
						this.bsSignsMatrix.Position = pos;
					}
				}
				// With no current row, details are loaded directly with code -1, so the editors
				// and _Matrix are reset instead of keeping the previous rule.
				if (this.CurrentSignsMatrixRow == null)
				{
					this.LoadDetails();
				}
			}
			finally
			{
				this._LockSetModified--;
			}
		} //-- RefreshView

		public void UpdateMenu()
		{
			IMainWindow mw = Client.Globals.MainWindow;
			// Locked callers invoke UpdateMenu themselves after they release the lock.
			if (this._LockUpdateMenu != 0)
				return;

			// Adding, editing, copying and deleting need edit access.
			bool access = SubSystemAccess.IsAccess(SubSystems.DocFlow, SettingsType.msstEditSigning, false);

			// Record commands need both a current rule and edit access. The save command depends
			// only on Modified.
			mw.GetMenuItemByName("edit_rec").SharedProps.Enabled = this.bsSignsMatrix.Current != null && access;
			mw.GetMenuItemByName("copy").SharedProps.Enabled = this.bsSignsMatrix.Current != null && access;
			mw.GetMenuItemByName("add_rec").SharedProps.Enabled = access;
			mw.GetMenuItemByName("del_rec").SharedProps.Enabled = this.bsSignsMatrix.Current != null && access;
			mw.GetMenuItemByName("save").SharedProps.Enabled = this.Modified;
			mw.GetMenuItemByName("select_all").SharedProps.Enabled = false;
			mw.GetMenuItemByName("deselect").SharedProps.Enabled = false;

			// An empty list disables the whole detail area, and with it every editor and toolbar
			// on the right.
			this.pnlTop.Enabled = this.bsSignsMatrix.Count != 0;
			this.EnablePriorityButtons();

			if (ugConditions.ContextMenu == null)
				ugConditions.ContextMenu = new ContextMenu();

			bool b;
			// Deleting a condition needs a non-empty value, because DelCondition returns early
			// otherwise. Editing needs only access.
			b = this.CurrentConditionsRow != null && !string.IsNullOrEmpty(this.CurrentConditionsRow.Value);
			//-- изменение данных для нового интерфейса - Toolbars
			//-- кнопка изменения условия
			this.tbmConditions.Tools["edit"].SharedProps.Enabled = access;
			//-- кнопка удаления на условие
			this.tbmConditions.Tools["del"].SharedProps.Enabled = b && access;

			// Edit and delete for signers need a step resolved through CurrentSignStateRow, which
			// also works when a person child is active.
			b = this.CurrentSignStateRow != null;
			this.tbmSigners.Tools["add"].SharedProps.Enabled = access;
			this.tbmSigners.Tools["edit"].SharedProps.Enabled = b && access;
			this.tbmSigners.Tools["del"].SharedProps.Enabled = b && access;
			// -1 when no step is selected, which disables both arrows. Example with 3 steps: index
			// 0 disables up, index 2 disables down. The && stops before _Matrix.Signs is read when
			// idx is -1.
			int idx = this.GetCurrentSignStateIndex();
			this.tbmSigners.Tools["up"].SharedProps.Enabled = idx > 0 && access;
			this.tbmSigners.Tools["down"].SharedProps.Enabled = idx > -1 && idx < this._Matrix.Signs.Count - 1 && access;

			//-- нужно отображать автоматическое подписание только для EDI
			cbAutoSign.Visible = cbUseAuto.Checked && Client.Globals.InteropMode == PrgInteropMode.ModeTalykEdi1C;
			// Auto-visa is shown only when the signer list has at least one dssSendOut step,
			// cbUseAuto is checked and the interop mode is ModeTalykEdi1C.
			cbAutoVisa.Visible = cbUseAuto.Checked && (this._Matrix?.Signs != null && this._Matrix.Signs.Any(x => x.SignerCode == (int?)DocSignState.dssSendOut)) && Client.Globals.InteropMode == PrgInteropMode.ModeTalykEdi1C;

		} // UpdateMenu

		/// <summary>
		/// Example with 3 rules: position 0 enables only down, position 2 enables only up. With a
		/// single rule both stay disabled, because 0 is both first and last.
		/// </summary>
		private void EnablePriorityButtons()
		{
			bool access = SubSystemAccess.IsAccess(SubSystems.DocFlow, SettingsType.msstEditSigning, false);
			this.btPriorityUp.Enabled = this.bsSignsMatrix.Count != 0 && this.bsSignsMatrix.Position != 0 && access;
			this.btPriorityDown.Enabled = this.bsSignsMatrix.Count != 0 && this.bsSignsMatrix.Position != this.bsSignsMatrix.Count - 1 && access;
		}

		private void LoadSingsMatrix()
		{
			// GetSettingsHead returns all rule heads for the current firm. The filter below may
			// narrow them.
			ICollection<ZvitInterface.RTFDoc.HBSignsMatrix> data = MELVILIAEnvironment.GetObject<IRTFSignSettings>().GetSettingsHead(Client.Globals.CurrentFirm);

			#region «Устаревший файл обмена» "Старые" электронные документы
			// Правила подписания старых документов выводим только у тем, у кого их нет и у кого есть доступ на сабсистему
			data = data.Where(x =>
				x.Route == ZvitInterface.RTFDoc.RTFDocRoute.dsrAll ||
				SubSystemAccess.IsAccess(SubSystems.DocFlow, SettingsType.msst_AccessNew, false) && x.Route == ZvitInterface.RTFDoc.RTFDocRoute.dsrOut ||
				SubSystemAccess.IsAccess(SubSystems.DocFlow, SettingsType.msst_AccessOld, false) && x.Route == ZvitInterface.RTFDoc.RTFDocRoute.dsrIn).ToList();
			#endregion «Устаревший файл обмена» "Старые" электронные документы

			// Each reload replaces the data source with a new List. Code that casts DataSource to
			// ICollection<HBSignsMatrix> relies on this.
			this.bsSignsMatrix.DataSource = data;
			// The null-conditional operators skip the column resize when the grid or its layout is
			// missing.
			this.ugSignsMatrix?.DisplayLayout?.Bands[0].PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
		} // LoadSingsMatrix

		private void LoadDetails()
		{
			// Asks the server for the details of the current code, or -1 when nothing is selected,
			// for the current firm, EDRPOU and user.
			IRTFSignSettings o = MELVILIAEnvironment.GetObject<IRTFSignSettings>();

			int code = this.CurrentSignsMatrixRow == null ? -1 : this.CurrentSignsMatrixRow.Code;
			this._Matrix = o.GetSettingsDetails(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.UserID, code);
			this._LockSetModified++;
			this._LockUpdateMenu++;
			try
			{
				// Head fields are copied from the list row, so _Matrix matches what the list
				// shows, including values SaveCurrent has written to the row.
				if (this.CurrentSignsMatrixRow != null)
				{
					this._Matrix.Code = this.CurrentSignsMatrixRow.Code;
					this._Matrix.Priority = this.CurrentSignsMatrixRow.Priority;
					this._Matrix.Org = this.CurrentSignsMatrixRow.Org;
					this._Matrix.Name = this.CurrentSignsMatrixRow.Name;
					this._Matrix.Route = this.CurrentSignsMatrixRow.Route;
					this._Matrix.UseAuto = this.CurrentSignsMatrixRow.UseAuto;
					this._Matrix.AutoVisa = this.CurrentSignsMatrixRow.AutoVisa;
					this._Matrix.AutoSign = this.CurrentSignsMatrixRow.AutoSign;
				}
				// The signer tree is built here using the checkbox states that are still set.
				// Setting the checkboxes below raises CheckedChanged, whose handlers rebuild the
				// tree with the new flags. Their Modified writes are dropped under the lock.
				this.LoadDetailsResponsibles();
				this.LoadDetailsSigners();

				// The conditions grid is bound to the detail object's own list, so editing a
				// condition's Value updates _Matrix directly.
				this.bsConditions.DataSource = this._Matrix.Conditions;
				if (this.CurrentSignsMatrixRow == null)
				{
					this.edMatrixName.Clear();
					this.cbMatrixRoute.SelectedIndex = -1;
					this.cbUseAuto.Checked = false;
					this.cbAutoSign.Checked = cbAutoVisa.Checked = false;
				}
				else
				{
					this.edMatrixName.Text = this.CurrentSignsMatrixRow.Name;
					// A null route clears the selection. Otherwise the enum's integer is matched
					// against the combo items' DataValue 0, 1 and 2.
					if (this.CurrentSignsMatrixRow.Route == null)
						this.cbMatrixRoute.SelectedIndex = -1;
					else
						this.cbMatrixRoute.Value = (int)this.CurrentSignsMatrixRow.Route.Value;
					// UseAuto is nullable: null and 0 both leave the box unchecked.
					this.cbUseAuto.Checked = this.CurrentSignsMatrixRow.UseAuto != null && this.CurrentSignsMatrixRow.UseAuto != 0;

					this.cbAutoSign.Checked = this.CurrentSignsMatrixRow.AutoSign != 0;
					this.cbAutoVisa.Checked = this.CurrentSignsMatrixRow.AutoVisa != 0;
				}
				// Runs after both auto flags are set, because each one's Enabled depends on the
				// other's Checked.
				this.setCheckerEnabled();
			}
			finally
			{
				this._LockSetModified--;
				this._LockUpdateMenu--;
			}
			// Called outside the finally block, once both locks are released, so it does not
			// return early.
			this.UpdateMenu();
		} // LoadDetails

		private void LoadDetailsResponsibles()
		{
			// A null _Matrix, a null list or an empty list all clear the editor.
			if (this._Matrix == null || this._Matrix.Responsibles == null || this._Matrix.Responsibles.Count == 0)
			{
				this.edResponsible.Clear();
				return;
			}
			StringBuilder sb = new StringBuilder();
			// Builds a comma-separated list of persons, each as DRFO followed by the name when
			// there is one, for example "DRFO1 Name1, DRFO2". The editor is read-only and changed
			// only through EditResponsibles.
			foreach (HBMatrixPerson p in this._Matrix.Responsibles)
			{
				if (sb.Length > 0)
					sb.Append(", ");
				sb.Append(p.Drfo);
				if (!string.IsNullOrEmpty(p.Name))
				{
					sb.Append(" ");
					sb.Append(p.Name);
				}
			}
			this.edResponsible.Text = sb.ToString();
		}

		private void LoadDetailsSigners()
		{
			// BeginUpdate and the menu lock are released in finally, so an exception while
			// building the tree leaves neither one set.
			this.utSigners.BeginUpdate();
			this._LockUpdateMenu++;
			try
			{
				ISignSettings signSet = MELVILIAEnvironment.GetObject<ISignSettings>();
				Dictionary<DocSignState, string> dsnames = signSet.GetSignerDefNames();

				this.utSigners.Nodes.Clear();
				this.lblWarn.Text = string.Empty;
				if (this._Matrix != null)
				{
					// The verb for the warning: both boxes checked gives "візування та
					// підписання", only visa gives "візування", anything else gives "підписання".
					string v = this.cbAutoSign.Checked && this.cbAutoVisa.Checked ? "візування та підписання" : this.cbAutoVisa.Checked ? "візування" : "підписання";
					foreach (ZvitInterface.RTFDoc.HBOrgSignsMatrix m in this._Matrix.Signs)
					{
						UltraTreeNode node = this.utSigners.Nodes.Add();
						string name;
						// Each step must carry a SignerCode; .Value throws
						// InvalidOperationException on null.
						DocSignState dstate = (DocSignState)m.SignerCode.Value;
						// Name order: the step's own Name, then the default name for the state
						// from ISignSettings, then the numeric code as text.
						if (!string.IsNullOrEmpty(m.Name))
							name = m.Name;
						else
						{
							if (!dsnames.TryGetValue(dstate, out name))
								name = m.SignerCode.ToString();
						}
						// Root step nodes hide the DRFO and NAME columns; only the person child
						// nodes show them.
						node.Override.ShowColumns = Infragistics.Win.DefaultableBoolean.False;
						if (Client.Globals.NewDocExchangeRules)
						{
							node.Text = SignInfo.GetStatePfx(dstate) + " " + name;
						}
						else
						{
							node.Text = name;
						}
						node.Tag = m;

						// Auto-sign covers non-dssSendOut steps and auto-visa covers dssSendOut
						// steps. A covered step with no persons turns red and sets the warning.
						// All warnings share one text, so a single message stands for every such
						// step.
						if ((this.cbAutoSign.Checked && dstate != DocSignState.dssSendOut) || (this.cbAutoVisa.Checked && dstate == DocSignState.dssSendOut))
						{
							if (m.Signers == null || !m.Signers.Any())
							{
								this.lblWarn.Text = "Документи, надані для " + v + " без обраної відповідальної особи, не будуть задіяні в автоматичній обробці документів";
								node.Override.NodeAppearance.ForeColor = Color.Red;
							}
						}

						// Iterated without a null check, so each step's Signers list must not be
						// null here.
						foreach (ZvitInterface.RTFDoc.HBSignsDrfoMatrix d in m.Signers)
						{
							UltraTreeNode n = node.Nodes.Add();
							n.Cells["DRFO"].Value = d.SignerDrfo;
							n.Cells["NAME"].Value = d.SignerName;
						}
					}
				}
				// Columns are auto-sized while labels are shown, then the labels are hidden again,
				// so the computed widths take the labels into account.
				this.utSigners.ColumnSettings.RootColumnSet.LabelPosition = NodeLayoutLabelPosition.Default;
				foreach (UltraTreeNodeColumn col in this.utSigners.ColumnSettings.RootColumnSet.Columns)
				{
					col.PerformAutoResize(Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes);
				}
				this.utSigners.ColumnSettings.RootColumnSet.LabelPosition = NodeLayoutLabelPosition.None;
			}
			finally
			{
				this.utSigners.EndUpdate();
				this._LockUpdateMenu--;
			}
			this.utSigners.Refresh();
			// Expanded after EndUpdate, so the person rows under every step are visible at once.
			this.utSigners.ExpandAll();
			this.UpdateMenu();
		} // LoadDetailsSigners

		#region Обработка

		/// <summary>
		/// Returns true when no rule is selected. The checks run in order and stop at the first
		/// failure, which shows its own message box: name, route, doc type / char code consistency,
		/// auto use with accepted steps, and at least one real signer.
		/// </summary>
		private bool ValidateCurrent()
		{
			ZvitInterface.RTFDoc.HBSignsMatrix row = this.CurrentSignsMatrixRow;
			if (row == null)
				return true;
			// Commits any pending edit in the binding source before the row is changed.
			this.bsSignsMatrix.EndEdit();
			if (string.IsNullOrEmpty(this.edMatrixName.Text))
			{
				if (string.IsNullOrEmpty(this.edMatrixName.NullText))
				{
					MsgBox.Show(PDocSSRes.ErrNoName, MessageBoxIcon.Error);
					return false;
				}
				// A blank name takes the placeholder that AddNew put in NullText. For example, a
				// new rule with priority 4 is saved as "Найменування 4".
				row.Name = this.edMatrixName.NullText;
			}
			if (this.cbMatrixRoute.SelectedIndex == -1)
			{
				MsgBox.Show(PDocSSRes.ErrNoRoute, MessageBoxIcon.Error);
				return false;
			}

			// Overwrites what SaveCurrent wrote: UseAuto becomes null instead of 0 when unchecked.
			// A hidden auto box stores 0 even if it is checked.
			row.UseAuto = cbUseAuto.Checked ? 1 : (int?)null;
			row.AutoSign = cbAutoSign.Checked && cbAutoSign.Visible ? 1 : 0;
			row.AutoVisa = cbAutoVisa.Checked && cbAutoVisa.Visible ? 1 : 0;

			//-- проверяем данные в грида типов документа и кода документа
			if (this._Matrix != null && this._Matrix.DocTypes.Count != 0 && this._Matrix.CharCodes.Count != 0)
			{
				// Builds a map from each char code chosen in the rule to the SDOCTYPE values of
				// the templates that carry it. Templates missing either field are skipped.
				RTFDocDS.RDTEMPLATEDataTable tmpls = MELVILIAEnvironment.GetObject<IRTFTmpl>().GetAllTemplates((int)Client.Globals.CurrentFirm, RTFDocPart.rdpAll);
				Dictionary<string, List<int>> codetypes = new Dictionary<string, List<int>>();
				List<string> unnonDocTypes = new List<string>();
				List<string> unnonCharCodes = new List<string>();
				foreach (RTFDocDS.RDTEMPLATERow t in tmpls)
				{
					if (t.IsCHARCODENull() || t.IsSDOCTYPENull())
						continue;
					foreach (HBMatrixCharCode mcc in this._Matrix.CharCodes)
					{
						if (mcc.CharCode != t.CHARCODE)
							continue;
						List<int> types;
						if (!codetypes.TryGetValue(mcc.CharCode, out types))
						{
							types = new List<int>();
							codetypes.Add(mcc.CharCode, types);
						}
						types.Add((int)t.SDOCTYPE);
					}
				}
				bool fnd;
				// Each mapped char code must share a type with the chosen doc types. Example:
				// codes {A, B}, types {10}, templates A→10 and B→20, so B is reported. A chosen
				// code with no templates never enters the map and is not reported.
				foreach (KeyValuePair<string, List<int>> kv in codetypes)
				{
					fnd = false;
					foreach (HBMatrixDocType dt in this._Matrix.DocTypes)
					{
						foreach (int i in kv.Value)
						{
							if (dt.DocType == i)
							{
								fnd = true;
								break;
							}
						}
						if (fnd)
							break;
					}
					if (!fnd)
						unnonCharCodes.Add(kv.Key);
				}
				// The reverse check: each chosen doc type must belong to some chosen code's
				// template types. In the example above type 10 matches A, so no type is reported.
				foreach (HBMatrixDocType dt in this._Matrix.DocTypes)
				{
					fnd = false;
					foreach (KeyValuePair<string, List<int>> kv in codetypes)
					{
						foreach (int i in kv.Value)
						{
							if (dt.DocType == i)
							{
								fnd = true;
								break;
							}
						}
						if (fnd)
							break;
					}
					if (!fnd)
						unnonDocTypes.Add(dt.Name);

				}
				// One message lists both kinds of mismatch; lst is cleared before it is reused for
				// the second list.
				StringBuilder sbError = new StringBuilder();
				StringBuilder lst = new StringBuilder();
				if (unnonDocTypes.Count > 0)
				{
					lst.Clear();
					foreach (string s in unnonDocTypes)
					{
						if (lst.Length > 0)
							lst.Append(", ");
						lst.Append(s);
					}
					sbError.Append("Для наступних типів: \"");
					sbError.Append(lst);
					sbError.AppendLine("\" не обрано жодного коду документа.");
				}

				if (unnonCharCodes.Count > 0)
				{
					lst.Clear();
					foreach (string s in unnonCharCodes)
					{
						if (lst.Length > 0)
							lst.Append(", ");
						lst.Append(s);
					}
					sbError.Append("Для наступних кодів документів: \"");
					sbError.Append(lst);
					sbError.AppendLine("\" не обрано жодного типу.");
				}
				if (sbError.Length != 0)
				{
					sbError.Append("Виправте невідповідність.");
					MsgBox.Show(sbError.ToString(), MessageBoxIcon.Error);
					return false;
				}
			}
			// When auto use is on, a dssAccepted step blocks saving with ErrAutoResponse.
			if (row.UseAuto != null && row.UseAuto != 0 && this._Matrix.Signs.Any())
			{
				foreach (HBOrgSignsMatrix s in this._Matrix.Signs)
				{
					if (s.SignerCode == (int)DocSignState.dssAccepted)
					{
						MsgBox.Show(PDocSSRes.ErrAutoResponse, MessageBoxIcon.Error);
						return false;
					}
				}
			}
			// All() is true on an empty list, so a rule with no steps is rejected as well as one
			// made only of dssSendOut steps. A null Signs list skips this check.
			if (this._Matrix?.Signs != null && this._Matrix.Signs.All(s => s.SignerCode == (int)DocSignState.dssSendOut))
			{
				MsgBox.Show("Для збереження потрібно обрати підписантів.", MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Editor values are written to the list row first, then ValidateCurrent may adjust them.
		/// Only after validation passes are they copied into _Matrix and sent with SaveSettings.
		/// </summary>
		private bool SaveCurrent()
		{
			ZvitInterface.RTFDoc.HBSignsMatrix row = this.CurrentSignsMatrixRow;
			IRTFSignSettings o = MELVILIAEnvironment.GetObject<IRTFSignSettings>();

			if (row == null)
				return true;
			this.bsSignsMatrix.EndEdit();
			this.CurrentSignsMatrixRow.Name = this.edMatrixName.Text;
			// Convert.ToInt32 turns a null combo value into 0; ValidateCurrent then rejects the
			// missing route right away.
			this.CurrentSignsMatrixRow.Route = (ZvitInterface.RTFDoc.RTFDocRoute)Convert.ToInt32(cbMatrixRoute.Value);
			this.CurrentSignsMatrixRow.UseAuto = (this.cbUseAuto.Checked) ? 1 : 0;
			this.CurrentSignsMatrixRow.AutoSign = this.cbAutoSign.Checked ? 1 : 0;
			this.CurrentSignsMatrixRow.AutoVisa = this.cbAutoVisa.Checked ? 1 : 0;
			if (!this.ValidateCurrent())
				return false;
			// A rule just added has a fresh _Matrix (AddNew): its code and organisation come from the list row too.
			this._Matrix.Code = this.CurrentSignsMatrixRow.Code;
			this._Matrix.Org = this.CurrentSignsMatrixRow.Org;
			this._Matrix.Priority = this.CurrentSignsMatrixRow.Priority;
			this._Matrix.Name = this.CurrentSignsMatrixRow.Name;
			this._Matrix.Route = this.CurrentSignsMatrixRow.Route;
			this._Matrix.UseAuto = this.CurrentSignsMatrixRow.UseAuto;
			this._Matrix.AutoSign = this.CurrentSignsMatrixRow.AutoSign;
			this._Matrix.AutoVisa = this.CurrentSignsMatrixRow.AutoVisa;
			StringBuilder sbMsg = new StringBuilder();
			// The journal text is chosen before SaveSettings, while a new rule still has its
			// temporary code of 0 or below.
			if (this.CurrentSignsMatrixRow.Code <= 0)
			{
				sbMsg.Append("Створено правило підписання \"");
				sbMsg.Append(this.CurrentSignsMatrixRow.Name);
				sbMsg.Append("\"");
			}
			else
			{
				sbMsg.Append("Змінено правило підписання \"");
				sbMsg.Append(this.CurrentSignsMatrixRow.Name);
				sbMsg.Append("\"");
			}
            // SaveSettings returns (old code, new code) pairs. Example: a new rule with code -3
            // comes back as (-3, 58), so both the list row and _Matrix get 58. Then RefreshView
            // can find the rule again by its real code.
            List<Tuple<int, int>> rr = o.SaveSettings(this._Matrix);
            if (rr != null && rr.Count > 0)
			{
				foreach (HBSignsMatrix r in (ICollection<ZvitInterface.RTFDoc.HBSignsMatrix>)this.bsSignsMatrix.DataSource)
				{
					foreach (Tuple<int, int> st in rr)
					{
						if (r.Code == st.Item1)
						{
							r.Code = st.Item2;
							this._Matrix.Code = st.Item2;
							break;
						}
					}
				}
			}
			// Clearing the flag runs UpdateMenu through the setter, which disables save and lets
			// RefreshView work again.
			this.Modified = false;

			MELVILIAEnvironment.GetObject<IJournalEvents>()
				.CurrentEvent(LogEnum.jitmDefaultsEdit, sbMsg.ToString(), Client.Globals.UserID, Environment.MachineName, Client.Globals.CurrentFirm, null);

			return true;
		} // Save

		private void DeleteCurrent()
		{
			ZvitInterface.RTFDoc.HBSignsMatrix row = this.CurrentSignsMatrixRow;
			IRTFSignSettings o = MELVILIAEnvironment.GetObject<IRTFSignSettings>();

			if (row == null)
				return;
			// Only rules stored on the server are deleted there and journaled. An unsaved rule
			// (code 0 or below) disappears because the reload does not return it.
			if (row.Code > 0)
			{
				StringBuilder sbMsg = new StringBuilder();
				sbMsg.Append("Видалено правило підписання \"");
				sbMsg.Append(this.CurrentSignsMatrixRow.Name);
				sbMsg.Append("\"");
				o.DelSignsMatrix(Client.Globals.CurrentFirm, row.Code);
				MELVILIAEnvironment.GetObject<IJournalEvents>()
					.CurrentEvent(LogEnum.jitmDefaultsEdit, sbMsg.ToString(), Client.Globals.UserID, Environment.MachineName, Client.Globals.CurrentFirm, null);
			}
			// Cleared before RefreshView, which does nothing while Modified is set.
			this.Modified = false;
			this.RefreshView();
		} // DeleteCurrent

		/// <summary>
		/// Обрабатывает несохраненные данные. Пользователю предлагается сохранить несохраненные изменения.
		/// </summary>
		/// <param name="mode">Режим обработки. EndEditMode.NoRefreshView - не обновлять список после сохранения.</param>
		/// <returns>Возвращает false, если нажата кнопка Cancel в окне с вопросом о сохранении. Иначе возвращает true.</returns>
		private bool EndEdit(EndEditMode mode = EndEditMode.All)
		{
			DialogResult dr;
			return this.EndEdit(mode, out dr);
		}

		/// <summary>
		/// With nothing modified it returns true and dr is Yes. Yes saves, reloads unless
		/// NoRefreshView is set, and returns the save result, which is false on failed validation.
		/// No drops an unsaved new rule, reloads and returns true. Cancel returns false, which
		/// callers treat as "stay here".
		/// </summary>
		private bool EndEdit(EndEditMode mode, out DialogResult dr)
		{
			if (this.Modified)
			{
				if ((mode & EndEditMode.NoQuerySave) == 0)
				{
					// With NoQuerySave no question is asked and the save path runs directly.
					dr = MsgBox.Show(PDocSSRes.QuerySave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				}
				else
					dr = DialogResult.Yes;
				switch (dr)
				{
					case DialogResult.Yes:
						bool rslt = this.SaveCurrent();
						if ((mode & EndEditMode.NoRefreshView) == 0)
							this.RefreshView();
						return rslt;
					case DialogResult.No:
						// A rule never saved (code below 1) is removed when the user declines. For
						// saved rules the reload restores the server values.
						if (this.Modified && this.CurrentSignsMatrixRow != null && this.CurrentSignsMatrixRow.Code < 1)
							this.DeleteCurrent();
						this.Modified = false;
						if ((mode & EndEditMode.NoRefreshView) == 0)
							this.RefreshView();
						this.bsSignsMatrix.CancelEdit();
						return true;
					default:
						return false;
				}
			}
			else
			{
				dr = DialogResult.Yes;
				return true;
			}
		} // EndEdit

		/// <summary>
		/// Добавление нового правила
		/// </summary>
		private void AddNew()
		{
			// The flag must be set before AddNew moves the grid to the new row, so that move is
			// not treated as leaving a modified row.
			this._RowChangedAfterAdd = true;
			this.bsSignsMatrix.AddNew();
			// Commits the new item at once, so it stays in the list while its fields are set.
			this.bsSignsMatrix.EndEdit();
			// A new rule starts with empty details; conditions and signers are added through the
			// editors before the first save.
			this._Matrix = new ZvitInterface.RTFDoc.HBSignsMatrix();
			this.InitNewSignsMatrixRow(this.CurrentSignsMatrixRow);
			// The placeholder name uses the new priority, for example "Найменування 5".
			// ValidateCurrent adopts it if the name is left blank.
			this.edMatrixName.NullText = "Найменування " + this.CurrentSignsMatrixRow.Priority.ToString();
			this.edMatrixName.Focus();
			// Set last, so the new row counts as unsaved and EndEdit will offer to save or drop
			// it.
			this.Modified = true;
		} // AddNew

		private void CopyCurrent()
		{
			IRTFSignSettings o = MELVILIAEnvironment.GetObject<IRTFSignSettings>();
			// Code -1, set here and on every child list below, makes the server store the copy as
			// a new rule instead of overwriting the source.
			this._Matrix.Code = -1;
			// The suffix is added only once. "Rule" becomes "Rule (копія)", and copying "Rule
			// (копія)" keeps that name.
			if (!this._Matrix.Name.EndsWith("(копія)"))
				this._Matrix.Name = this._Matrix.Name + " (копія)";
			// Checked after the 8-character suffix is added. Example: a 95-character name becomes
			// 103 characters and is refused before anything is saved.
			if (this._Matrix.Name.Length > 100)
			{
				MsgBox.Show("Найменування містить більше 100 символів. Збереження неможливе");
				return;
			}
			// The copy goes one priority above the current maximum. Example: priorities 1, 2 and 5
			// give 6.
			this._Matrix.Priority = ((ICollection<HBSignsMatrix>)this.bsSignsMatrix.DataSource).Max(r => r.Priority) + 1;
			this.CurrentSignsMatrixRow.Name = this._Matrix.Name;
			this.CurrentSignsMatrixRow.Priority = this._Matrix.Priority;
			foreach (HBMatrixPartner p in this._Matrix.Partners)
			{
				p.MatrixCode = -1;
			}
			foreach (HBmatrixTag p in this._Matrix.Tags)
			{
				p.MatrixCode = -1;
			}
			foreach (HBMatrixSum p in this._Matrix.Sums)
			{
				p.MatrixCode = -1;
			}
			foreach (HBMatrixCharCode p in this._Matrix.CharCodes)
			{
				p.MatrixCode = -1;
			}
			foreach (HBMatrixDocType p in this._Matrix.DocTypes)
			{
				p.MatrixCode = -1;
			}
			foreach (HBOrgSignsMatrix p in this._Matrix.Signs)
			{
				p.MatrixCode = -1;
			}
			StringBuilder sbMsg = new StringBuilder();
			sbMsg.Append("Створено правило підписання \"");
			sbMsg.Append(this._Matrix.Name);
			sbMsg.Append("\"");
            // Saved directly, without ValidateCurrent. Returned code pairs update the matching
            // list rows and _Matrix, as in SaveCurrent.
            List<Tuple<int, int>> rr = o.SaveSettings(this._Matrix);
            if (rr != null && rr.Count > 0)
			{
				foreach (HBSignsMatrix r in (ICollection<ZvitInterface.RTFDoc.HBSignsMatrix>)this.bsSignsMatrix.DataSource)
				{
					foreach (Tuple<int, int> st in rr)
					{
						if (r.Code == st.Item1)
						{
							r.Code = st.Item2;
							this._Matrix.Code = st.Item2;
							break;
						}
					}
				}
			}
			this.Modified = false;
			MELVILIAEnvironment.GetObject<IJournalEvents>()
				.CurrentEvent(LogEnum.jitmDefaultsEdit, sbMsg.ToString(), Client.Globals.UserID, Environment.MachineName, Client.Globals.CurrentFirm, null);
			// After the reload the last row is selected.
			this.RefreshView();
			if (this.bsSignsMatrix.Count > 0)
				this.bsSignsMatrix.Position = this.bsSignsMatrix.Count - 1;
		} // CopyCurrent

		private void InitNewSignsMatrixRow(ZvitInterface.RTFDoc.HBSignsMatrix row)
		{
			// si ends one below the smallest code under -1, and pr one above the highest priority.
			// Example: codes 12 and -2 with priorities 1 and 3 give code -3 and priority 4. The
			// default route applies to all documents and all three auto flags start at 1.
			int si = -1;
			int pr = 1;

			foreach (HBSignsMatrix efp in (ICollection<ZvitInterface.RTFDoc.HBSignsMatrix>)this.bsSignsMatrix.DataSource)
			{
				if (efp.Code < si)
					si = efp.Code - 1;
				if (efp.Priority >= pr)
					pr = efp.Priority + 1;
			}
			row.Code = si;
			row.Org = (int)Client.Globals.CurrentFirm;
			row.Priority = pr;
			row.Route = ZvitInterface.RTFDoc.RTFDocRoute.dsrAll;
			row.UseAuto = 1;
			row.AutoSign = 1;
			row.AutoVisa = 1;
		} // InitNewSignsMatrixRow

		/// <summary>
		/// Заполняем условния
		/// </summary>
		private void EditCondition()
		{
			// Access is checked again here because a double click on a cell reaches this method
			// without the toolbar's enabled check.
			if (this.CurrentConditionsRow == null || !SubSystemAccess.IsAccess(SubSystems.DocFlow, SettingsType.msstEditSigning, false))
				return;
			switch (this.CurrentConditionsRow.Code)
			{
				case RTFSSConditionType.csCustomers:
					this.EditPartnerCondition();
					break;
				case RTFSSConditionType.csTags:
					this.EditTagCondition();
					break;
				case RTFSSConditionType.csDocTypes:
					this.EditDocTypeCondition();
					break;
				case RTFSSConditionType.csCharCodes:
					this.EditCharCodeCondition();
					break;
				case RTFSSConditionType.csSum:
					this.EditDocSumCondition();
					break;
			}
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow grow in ugConditions.DisplayLayout.Rows)
			{
				// Value cells are multiline, so rows are resized to fit lists that have grown or
				// shrunk.
				grow.PerformAutoSize();
			}
			this.UpdateMenu();
		} // EditCondition

		/// <summary>
		/// Удаление условия
		/// </summary>
		private void DelCondition()
		{
			if (this.CurrentConditionsRow == null)
				return;
			// An empty condition has nothing to remove, so the question is not asked.
			if (string.IsNullOrEmpty(this.CurrentConditionsRow.Value))
				return;
			if (MsgBox.Show(PDocSSRes.QueryDelCondition, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// Each case empties the matching _Matrix list and clears the shown value. An unknown
			// code changes nothing.
			switch (this.CurrentConditionsRow.Code)
			{
				case RTFSSConditionType.csCustomers:
					this._Matrix.Partners.Clear();
					this.CurrentConditionsRow.Value = null;
					this.Modified = true;
					break;
				case RTFSSConditionType.csTags:
					this._Matrix.Tags.Clear();
					this.CurrentConditionsRow.Value = null;
					this.Modified = true;
					break;
				case RTFSSConditionType.csDocTypes:
					this._Matrix.DocTypes.Clear();
					this.CurrentConditionsRow.Value = null;
					this.Modified = true;
					break;
				case RTFSSConditionType.csCharCodes:
					this._Matrix.CharCodes.Clear();
					this.CurrentConditionsRow.Value = null;
					this.Modified = true;
					break;
				case RTFSSConditionType.csSum:
					this._Matrix.Sums.Clear();
					this.CurrentConditionsRow.Value = null;
					this.Modified = true;
					break;
			}
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow grow in ugConditions.DisplayLayout.Rows)
			{
				grow.PerformAutoSize();
			}
			this.UpdateMenu();
		} // DelCondition

		private void EditPartnerCondition()
		{
			// FormSSPtn.Run edits the partners list in place and returns false on cancel. The
			// value then shows the partners' EDRPOU codes joined by ", ".
			if (!FormSSPtn.Run(this.CurrentSignsMatrixRow.Code, this._Matrix.Partners, this))
				return;
			StringBuilder sb = new StringBuilder();
			foreach (HBMatrixPartner p in this._Matrix.Partners)
			{
				if (sb.Length > 0)
					sb.Append(", ");
				sb.Append(p.Edrpou);
			}
			this.CurrentConditionsRow.Value = sb.ToString();
			this.Modified = true;
		} // EditPartnerCondition

		private void EditTagCondition()
		{
			// The dialog is preselected with each tag's Id. Below, Id is filled from the record's
			// Code, so preselection works by record code.
			List<long> selected = new List<long>();
			foreach (HBmatrixTag tag in this._Matrix.Tags)
			{
				selected.Add((long)tag.Id.GetValueOrDefault());
			}
			using (EvreTix.HelperForm.FormHbTag f = new EvreTix.HelperForm.FormHbTag(selected, true))
			{
				object wait = null;
				try
				{
					Application.DoEvents();
					// The wait screen is hidden in finally, so a cancelled dialog's early return
					// also removes it.
					wait = Client.Globals.MainWindow.ShowWaitScreen();
					if (f.ShowDialog(this) != DialogResult.OK)
						return;
				}
				finally
				{
					if (wait != null)
						Client.Globals.MainWindow.HideWait(wait);
				}
				IEnumerable<EvreTix.HelperForm.FormHbTag.HbTagRow> records = f.CheckedFullRecords;
				StringBuilder sbs = new StringBuilder();
				// Tags are cleared before the null check, so OK with no checked records leaves no
				// tags and an empty value.
				this._Matrix.Tags.Clear();
				if (records != null)
				{
					int code = -1;
					ZvitInterface.RTFDoc.HBmatrixTag row;
					foreach (EvreTix.HelperForm.FormHbTag.HbTagRow record in records)
					{
						// New tag rows get temporary codes -1, -2 and so on, and are linked to the
						// current rule's code.
						row = new ZvitInterface.RTFDoc.HBmatrixTag()
						{
							Code = code--,
							Tag = record.Id,
							Id = record.Code,
							Name = record.Name,
							MatrixCode = this.CurrentSignsMatrixRow.Code
						};
						this._Matrix.Tags.Add(row);
						if (sbs.Length > 0)
							sbs.Append(", ");
						sbs.Append(row.Name);
					}
				}
				this.CurrentConditionsRow.Value = sbs.ToString();
				this.Modified = true;
			}
		} // EditTagCondition

		private void EditDocTypeCondition()
		{
			object wait = null;
			// The form edits the DocTypes list in place. The using block disposes it before the
			// shown value is rebuilt from the doc type numbers.
			using (FormSSDocType f = new FormSSDocType(this.CurrentSignsMatrixRow.Code, this._Matrix.DocTypes))
			{
				try
				{
					Application.DoEvents();
					wait = Client.Globals.MainWindow.ShowWaitScreen();
					if (f.ShowDialog(this) != DialogResult.OK)
						return;
				}
				finally
				{
					if (wait != null)
						Client.Globals.MainWindow.HideWait(wait);
				}
			}
			StringBuilder sbN = new StringBuilder();
			foreach (HBMatrixDocType dt in this._Matrix.DocTypes)
			{
				if (sbN.Length > 0)
					sbN.Append(", ");
				sbN.Append(dt.Num);
			}
			this.CurrentConditionsRow.Value = sbN.ToString();
			this.Modified = true;
		} // EditDocTypeCondition

		private void EditCharCodeCondition()
		{
			// The char code list is changed in place by the form. The shown value is the codes
			// joined by ", ".
			if (!FormSSCharCode.Run(this.CurrentSignsMatrixRow.Code, this._Matrix.CharCodes, this))
				return;
			StringBuilder sbN = new StringBuilder();
			foreach (HBMatrixCharCode dt in this._Matrix.CharCodes)
			{
				if (sbN.Length > 0)
					sbN.Append(", ");
				sbN.Append(dt.CharCode);
			}
			this.CurrentConditionsRow.Value = sbN.ToString();
			this.Modified = true;
		} // EditCharCodeCondition

		private void EditDocSumCondition()
		{
			using (FormSSDocSum f = new FormSSDocSum())
			{
				// Only the first sum entry is used to prefill the dialog, and saving leaves at
				// most one entry.
				if (this._Matrix.Sums.Count == 0)
				{
					f.MinSum = null;
					f.MaxSum = null;
				}
				else
				{
					ZvitInterface.RTFDoc.HBMatrixSum s = this._Matrix.Sums.First();
					f.MinSum = s.MinSum;
					f.MaxSum = s.MaxSum;
				}
				object wait = null;
				try
				{
					Application.DoEvents();
					wait = Client.Globals.MainWindow.ShowWaitScreen();
					if (f.ShowDialog(this) != DialogResult.OK)
						return;
				}
				finally
				{
					if (wait != null)
						Client.Globals.MainWindow.HideWait(wait);
				}
				this._Matrix.Sums.Clear();
				this.CurrentConditionsRow.Value = null;
				// Both bounds empty means the sum condition is removed, but Modified is still set.
				// Example: min 100, max 500 shows "від 100 до 500"; max only shows "до 500".
				if (f.MinSum != null || f.MaxSum != null)
				{
					ZvitInterface.RTFDoc.HBMatrixSum s = new ZvitInterface.RTFDoc.HBMatrixSum();
					StringBuilder sb = new StringBuilder();
					s.MinSum = f.MinSum;
					if (s.MinSum != null)
					{
						sb.Append("від ");
						sb.Append(s.MinSum.ToString());
					}
					s.MaxSum = f.MaxSum;
					if (s.MaxSum != null)
					{
						if (s.MinSum != null)
							sb.Append(" ");
						sb.Append("до ");
						sb.Append(s.MaxSum.ToString());
					}
					s.Code = -1;
					s.MatrixCode = this.CurrentSignsMatrixRow.Code;
					this._Matrix.Sums.Add(s);
					this.CurrentConditionsRow.Value = sb.ToString();
				}
				this.Modified = true;
			}
		} // EditDocSumCondition

		private void EditResponsibles()
		{
			if (this._Matrix == null)
				return;
			// A list is created when missing, so the form has a collection to fill.
			if (this._Matrix.Responsibles == null)
				this._Matrix.Responsibles = new List<HBMatrixPerson>();
			if (!FormSSResponsibles.Run(this._Matrix.Code, this._Matrix.Responsibles, this))
				return;
			this.LoadDetailsResponsibles();
			this.Modified = true;
		} // EditResponsibles

		/// <summary>
		/// True if any step is a dssRootSignStamp step. The result is passed to the signer forms.
		/// </summary>
		private bool HasStampSigner()
		{
			bool r = false;
			foreach (HBOrgSignsMatrix m in this._Matrix.Signs)
			{
				if (m.SignerCode == (int)DocSignState.dssRootSignStamp)
					r = true;
			}
			return r;
		}

		private void AddSigners()
		{
			int code;
			if(this._Matrix.Signs.Any())
			{ //-- возвращем минимальный код типа подписантов
				// A new step takes one below the smallest step code, or -1 when there are none.
				// Example: codes 3 and -2 give -3.
				code = this._Matrix.Signs.Min(r => r.Code) - 1;
			}
			else
				code = -1;
			// dssAccepted is only the starting value offered to the form, which returns the chosen
			// state, name and persons by ref and in l.
			DocSignState ds = DocSignState.dssAccepted;
			string sname = null;
			List<ZvitInterface.RTFDoc.HBSignsDrfoMatrix> l = new List<ZvitInterface.RTFDoc.HBSignsDrfoMatrix>();
			if (Client.Globals.NewDocExchangeRules)
			{
				if (!FormSSSignerResp.Run(code, ref ds, ref sname, l, this.HasStampSigner(), this))
					return;
			}
			else
			{
				if (!FormSSSigner.Run(code, ref ds, l, this.HasStampSigner(), this))
					return;
			}
			ZvitInterface.RTFDoc.HBOrgSignsMatrix row = new ZvitInterface.RTFDoc.HBOrgSignsMatrix()
			{
				Code = code,
				MatrixCode = this.CurrentSignsMatrixRow.Code,
				SignerCode = (int)ds,
				Name = sname,
				Signers = l
			};
			this._Matrix.Signs.Add(row);
			// A dssSendOut step moves up until it is first or directly after another dssSendOut
			// step, keeping those steps grouped at the top. Example: [S, A, B] plus a new S
			// becomes [S, S, A, B]. checkApprove is false, so the group rule does not block this.
			if (ds == DocSignState.dssSendOut)
			{ //-- если добавляем подписание как ответ, то помещаем его в конец
				int idx = this._Matrix.Signs.Count - 1;
				while (idx > 0 && this._Matrix.Signs.ElementAt(idx - 1).SignerCode != (int)DocSignState.dssSendOut)
				{
					this.MoveSignerUp(idx, false);
					idx--;
				}
			}
			this.LoadDetailsSigners();
			this.Modified = true;
		} // AddSigners

		private void EditSigners()
		{
			// With no step selected, the edit command acts as add.
			if (this.CurrentSignStateRow == null)
			{
				this.AddSigners();
				return;
			}
			int code = this.CurrentSignStateRow.Code;
            DocSignState ds = (DocSignState)this.CurrentSignStateRow.SignerCode.Value;
			string sname = this.CurrentSignStateRow.Name;
			DocSignState oldDS = ds;

			if (this.CurrentSignStateRow.Signers == null)
				this.CurrentSignStateRow.Signers = new List<ZvitInterface.RTFDoc.HBSignsDrfoMatrix>();

			if (Client.Globals.NewDocExchangeRules)
			{
				// When the edited step is itself the stamp step, the form is not told that a stamp
				// step exists, so the step can keep that state.
				if (!FormSSSignerResp.Run(code, ref ds, ref sname, this.CurrentSignStateRow.Signers, this.HasStampSigner() && ds != DocSignState.dssRootSignStamp, this))
					return;
			}
			else
			{
				if (!FormSSSigner.Run(code, ref ds, this.CurrentSignStateRow.Signers, this.HasStampSigner() && ds != DocSignState.dssRootSignStamp, this))
					return;
			}

			// Read again after the dialog, since the tree selection resolves the current step.
			if (this.CurrentSignStateRow != null)
			{
				this.CurrentSignStateRow.SignerCode = (int)ds;
				this.CurrentSignStateRow.Name = sname;

				//-- подписание как ответ
				if (oldDS == DocSignState.dssSendOut && ds != DocSignState.dssSendOut)
				{
					// A step that stops being dssSendOut moves down past the following dssSendOut
					// steps. Example: [S1, S2, S3, A] where S2 changes gives [S1, S3, S2, A].
					int idx = this.GetCurrentSignStateIndex();
					while (idx < this._Matrix.Signs.Count - 1 && this._Matrix.Signs.ElementAt(idx + 1).SignerCode == (int)DocSignState.dssSendOut)
					{
						this.MoveSignerDown(idx, false);
						idx++;
					}
				}
				else if (oldDS != DocSignState.dssSendOut && ds == DocSignState.dssSendOut)
				{
					int idx = this.GetCurrentSignStateIndex();
					while (idx > 0 && this._Matrix.Signs.ElementAt(idx - 1).SignerCode != (int)DocSignState.dssSendOut)
					{
						this.MoveSignerUp(idx, false);
						idx--;
					}
				}
			}

			this.LoadDetailsSigners();
			this.Modified = true;
		} // EditSigners

		private void DelSigners()
		{
			if (this.CurrentSignStateRow == null)
				return;
			string sname;
			// The confirmation names the step by its state's default name, or an empty string when
			// none is known.
			if (!MELVILIAEnvironment.GetObject<ISignSettings>().GetSignerDefNames().TryGetValue((DocSignState)this.CurrentSignStateRow.SignerCode.Value, out sname))
				sname = string.Empty;
			if (MsgBox.Show(string.Format(PDocSSRes.QueryDelSignCmpl, sname), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			this.CurrentSignStateRow.Signers.Clear();
			// Removed by reference; its persons are cleared first.
			this._Matrix.Signs.Remove(this.CurrentSignStateRow);
			this.LoadDetailsSigners();
			this.Modified = true;
		} // DelSigners

		private int GetCurrentSignStateIndex()
		{
			if (this.CurrentSignStateRow != null && this._Matrix.Signs != null)
			{
				// Matches by Code, not by reference, so step codes must be distinct within the
				// rule.
				for (int i = 0; i < this._Matrix.Signs.Count; i++)
				{
					if (this._Matrix.Signs.ElementAt(i).Code == this.CurrentSignStateRow.Code)
						return i;
				}
			}
			return -1;
		} // GetCurrentSignStateIndex

		private void MoveSignerUp()
		{
			int idx = this.GetCurrentSignStateIndex();
			// The first step, or no selection (-1), cannot move up.
			if (idx < 1)
				return;
			this.MoveSignerUp(idx, true);
		} // MoveSignerUp

		private void MoveSignerUp(int idx, bool checkApprove)
		{
			ZvitInterface.RTFDoc.HBOrgSignsMatrix row = this._Matrix.Signs.ElementAt(idx);
			ZvitInterface.RTFDoc.HBOrgSignsMatrix prevRow = this._Matrix.Signs.ElementAt(idx - 1);
			// For user moves, a dssSendOut step cannot swap with a step of another state, so the
			// dssSendOut group at the top stays together.
			if (checkApprove && (row.SignerCode == (int)DocSignState.dssSendOut
					|| prevRow.SignerCode == (int)DocSignState.dssSendOut) && row.SignerCode != prevRow.SignerCode)
			{
				return;
			}
			this._Matrix.Signs.Remove(row);
			// Signs is rebuilt as a List because the element is put back by index.
			List<ZvitInterface.RTFDoc.HBOrgSignsMatrix> signs = this._Matrix.Signs.ToList();
			signs.Insert(idx - 1, row);
			this._Matrix.Signs = signs;
			// Codes are swapped along with positions, so codes stay in list order, and each
			// person's OrgSignsMatrixCode follows its step's new code. Example: [A -1, B -2] with
			// B moved up becomes [B -1, A -2].
			int code = row.Code;
			row.Code = prevRow.Code;
			prevRow.Code = code;
			if (row.Signers != null)
			{
				foreach (ZvitInterface.RTFDoc.HBSignsDrfoMatrix d in row.Signers)
				{
					d.OrgSignsMatrixCode = row.Code;
				}
			}
			if (prevRow.Signers != null)
			{
				foreach (ZvitInterface.RTFDoc.HBSignsDrfoMatrix d in prevRow.Signers)
				{
					d.OrgSignsMatrixCode = prevRow.Code;
				}
			}
			// The root of the current selection is read before the tree is rebuilt. Its index
			// minus one is where the moved step will be, so the highlight follows it.
			UltraTreeNode node = this.utSigners.ActiveNode;
			while (node != null && node.Parent != null)
				node = node.Parent;
			if (node == null)
				node = this.utSigners.SelectedNodes.Count > 0 ? this.utSigners.SelectedNodes[0] : null;
			if (node != null)
				idx = node.Index - 1;
			else
				idx = -1;
			this.LoadDetailsSigners();
			this.Modified = true;
			if (idx >= 0 && this.utSigners.Nodes.Count > idx)
			{
				this.utSigners.ActiveNode = this.utSigners.Nodes[idx];
				this.utSigners.SelectedNodes.Clear();
				this.utSigners.Nodes[idx].Selected = true;
			}
		} // MoveSignerUp

		private void MoveSignerDown()
		{
			int idx = this.GetCurrentSignStateIndex();
			// The last step, or no selection, cannot move down.
			if (idx < 0 || idx == this._Matrix.Signs.Count - 1)
				return;

			this.MoveSignerDown(idx, true);
		} // MoveSignerDown

		/// <summary>
		/// Mirror of MoveSignerUp(int, bool): the step swaps places and codes with the next one,
		/// and the selection index is shifted by +1.
		/// </summary>
		private void MoveSignerDown(int idx, bool checkApprove)
		{
			ZvitInterface.RTFDoc.HBOrgSignsMatrix row = this._Matrix.Signs.ElementAt(idx);
			ZvitInterface.RTFDoc.HBOrgSignsMatrix nextRow = this._Matrix.Signs.ElementAt(idx + 1);
			if (checkApprove && (row.SignerCode == (int)DocSignState.dssSendOut
					|| nextRow.SignerCode == (int)DocSignState.dssSendOut) && row.SignerCode != nextRow.SignerCode)
			{
				return;
			}
			this._Matrix.Signs.Remove(row);
			List<ZvitInterface.RTFDoc.HBOrgSignsMatrix> signs = this._Matrix.Signs.ToList();
			signs.Insert(idx + 1, row);
			this._Matrix.Signs = signs;
			int code = row.Code;
			row.Code = nextRow.Code;
			nextRow.Code = code;
			if (row.Signers != null)
			{
				foreach (ZvitInterface.RTFDoc.HBSignsDrfoMatrix d in row.Signers)
				{
					d.OrgSignsMatrixCode = row.Code;
				}
			}
			if (nextRow.Signers != null)
			{
				foreach (ZvitInterface.RTFDoc.HBSignsDrfoMatrix d in nextRow.Signers)
				{
					d.OrgSignsMatrixCode = nextRow.Code;
				}
			}
			UltraTreeNode node = this.utSigners.ActiveNode;
			while (node != null && node.Parent != null)
				node = node.Parent;
			if (node == null)
				node = this.utSigners.SelectedNodes.Count > 0 ? this.utSigners.SelectedNodes[0] : null;
			if (node != null)
				idx = node.Index + 1;
			else
				idx = -1;
			this.LoadDetailsSigners();
			this.Modified = true;
			if (idx >= 0 && this.utSigners.Nodes.Count > idx)
			{
				this.utSigners.ActiveNode = this.utSigners.Nodes[idx];
				this.utSigners.SelectedNodes.Clear();
				this.utSigners.Nodes[idx].Selected = true;
			}
		} // MoveSignerDown

		/// <summary>
		/// Changes rule priority on the server, not in _Matrix. Pending edits are resolved through
		/// EndEdit first.
		/// </summary>
		private void MoveCurrentUp()
		{
			DialogResult dr;

			if (this.CurrentSignsMatrixRow == null)
				return;
			if (this.bsSignsMatrix.Position == 0)
				return; //-- если находимся на первом элементе, то выходим
			ICollection<ZvitInterface.RTFDoc.HBSignsMatrix> data = (ICollection<ZvitInterface.RTFDoc.HBSignsMatrix>)this.bsSignsMatrix.DataSource;
			if (data.Count < 2)
				return; //-- один элемент
			int currCode = this.CurrentSignsMatrixRow.Code;
			if (!this.EndEdit(EndEditMode.All, out dr))
				return;
			// Declining to save a new rule discards it and reloads the list, so the swap is not
			// attempted.
			if (dr == DialogResult.No && currCode < 0)
				return;
			IRTFSignSettings o = MELVILIAEnvironment.GetObject<IRTFSignSettings>();
			// Positions are read after EndEdit, whose reload tries to keep the same row current.
			HBSignsMatrix curr = data.ElementAt(this.bsSignsMatrix.Position);
			HBSignsMatrix prev = data.ElementAt(this.bsSignsMatrix.Position - 1);
			// The server swaps the priorities of the two rules by code. The reload then shows the
			// new order.
			o.ExchangePriority(Client.Globals.CurrentFirm, prev.Code, curr.Code);
			StringBuilder sbMsg = new StringBuilder();
			sbMsg.Append("Змінено приоритет правила підписання \"");
			sbMsg.Append(prev.Name);
			sbMsg.Append("\" - \"");
			sbMsg.Append(curr.Name);
			sbMsg.Append("\"");
			MELVILIAEnvironment.GetObject<IJournalEvents>()
				.CurrentEvent(LogEnum.jitmDefaultsEdit, sbMsg.ToString(), Client.Globals.UserID, Environment.MachineName, Client.Globals.CurrentFirm, null);
			this.RefreshView();
		} // MoveCurrentUp

		private void MoveCurrentDown()
		{
			DialogResult dr;

			if (this.CurrentSignsMatrixRow == null)
				return;
			// Mirror of MoveCurrentUp, using the next row instead of the previous one.
			ICollection<ZvitInterface.RTFDoc.HBSignsMatrix> data = (ICollection<ZvitInterface.RTFDoc.HBSignsMatrix>)this.bsSignsMatrix.DataSource;
			if (data.Count < 2)
				return; //-- один элемент
			if (this.bsSignsMatrix.Position == data.Count - 1)
				return; //-- если находимся на последнем элементе, то ничего не делаем
			int currCode = this.CurrentSignsMatrixRow.Code;
			if (!this.EndEdit(EndEditMode.All, out dr))
				return;
			if (dr == DialogResult.No && currCode < 0)
				return;
			IRTFSignSettings o = MELVILIAEnvironment.GetObject<IRTFSignSettings>();
			HBSignsMatrix curr = data.ElementAt(this.bsSignsMatrix.Position);
			HBSignsMatrix next = data.ElementAt(this.bsSignsMatrix.Position + 1);
			o.ExchangePriority(Client.Globals.CurrentFirm, next.Code, curr.Code);

			StringBuilder sbMsg = new StringBuilder();
			sbMsg.Append("Змінено приоритет правила підписання \"");
			sbMsg.Append(next.Name);
			sbMsg.Append("\" - \"");
			sbMsg.Append(curr.Name);
			sbMsg.Append("\"");
			MELVILIAEnvironment.GetObject<IJournalEvents>()
				.CurrentEvent(LogEnum.jitmDefaultsEdit, sbMsg.ToString(), Client.Globals.UserID, Environment.MachineName, Client.Globals.CurrentFirm, null);
			this.RefreshView();
		} // MoveCurrentDown

		private void setCheckerEnabled()
		{
			// When exactly one box is checked, that box is disabled, so the last auto mode cannot
			// be unchecked. Both checked or neither checked leaves both enabled, subject to
			// _isAccess.
			bool flag = this.cbAutoVisa.Checked || this.cbAutoSign.Checked;
			this.cbAutoVisa.Enabled = ((flag ? (this.cbAutoSign.Checked ? 1 : 0) : 1) != 0) && this._isAccess;
			this.cbAutoSign.Enabled = ((flag ? (this.cbAutoVisa.Checked ?  1 : 0) : 1) != 0) && this._isAccess;
		}
		#endregion Обработка

		#region Обработчики событий

		#region Меню

		private void add_rec_Execute(ToolBase tool)
		{
			// Cancel or a failed save in EndEdit stops the add.
			if(!this.EndEdit())
				return;
			this.AddNew();
			this.UpdateMenu();
			this.edMatrixName.Focus();
		} // add_rec_Execute

		private void edit_rec_Execute(ToolBase tool)
		{
			// Rules are edited in place in the detail area, so this command only resolves pending
			// edits and focuses the name.
			if (!this.EndEdit())
				return;
			this.edMatrixName.Focus();
		} // edit_rec_Execute

		private void del_rec_Execute(ToolBase tool)
		{
			// There is no save prompt: DeleteCurrent clears Modified, so unsaved edits of the rule
			// are dropped with it.
			if (MsgBox.Show(PDocSSRes.QueryDel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			this.DeleteCurrent();
			this.RefreshView();
			this.UpdateMenu();
		} // del_rec_Execute

		private void copy_Execute(ToolBase tool)
		{
			// The code is taken before EndEdit, because saving or reloading can change the current
			// row. The copy runs only if the same rule is still current afterwards.
			int? id = this.CurrentSignsMatrixRow?.Code;
			if(!this.EndEdit())
				return;
			if (id != null)
			{
				if (this.CurrentSignsMatrixRow!=null && id == this.CurrentSignsMatrixRow.Code)
				{
					this.CopyCurrent();
					this.edMatrixName.Focus();
				}
			}
		} // copy_Execute

		private void save_Execute(ToolBase tool)
		{
			// Saves without asking and reloads the list; the result is not used.
			this.EndEdit(EndEditMode.NoQuerySave);
		} // save_Execute
		#endregion Меню

		private void pnlPriority_SizeChanged(object sender, EventArgs e)
		{
			// Centres the two buttons with an 8-pixel gap. Example: width 188 and buttons 40 wide
			// give l = (188 - 80 - 8) / 2 = 50, so up is at 50 and down at 98.
			int l = (this.pnlPriority.Width - 2 * this.btPriorityUp.Width - 8) / 2;
			this.btPriorityUp.Left = l;
			this.btPriorityDown.Left = l + this.btPriorityUp.Width + 8;
		} // pnlPriority_SizeChanged

		private void ugSignsMatrix_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			// Skips the prompt once after AddNew, then clears the flag.
			if (this._RowChangedAfterAdd) //-- метод не вызывается перед добавлением строки, поэтому нужна проверка
			{
				this._RowChangedAfterAdd = false;
				return;
			}
			// A cancelled prompt or a failed save keeps the grid on the current row.
			e.Cancel = !this.EndEdit(EndEditMode.NoRefreshView);
		} // ugSignsMatrix_BeforeRowDeactivate

		private void ugSignsMatrix_AfterRowActivate(object sender, EventArgs e)
		{
			// An extra lock keeps the detail reload from marking the rule modified.
			this._LockSetModified++;
			try
			{
				this.LoadDetails();
			}
			finally
			{
				this._LockSetModified--;
			}
			// Position changed, so the priority arrows are recomputed.
			this.EnablePriorityButtons();
		} // ugSignsMatrix_AfterRowActivate

		private void tbmConditions_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "edit":
					this.EditCondition();
					break;
				case "del":
					this.DelCondition();
					break;
			}
		} // tbmConditions_ToolClick

		private void tbmSigners_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "add":
					this.AddSigners();
					break;
				case "edit":
					this.EditSigners();
					break;
				case "del":
					this.DelSigners();
					break;
				case "up":
					this.MoveSignerUp();
					break;
				case "down":
					this.MoveSignerDown();
					break;
			}
		} // tbmSigners_ToolClick

		private void ugConditions_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
		{
			this.EditCondition();
		} // ugConditions_DoubleClickCell

		private void edResponsible_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			this.EditResponsibles();
		} // edResponsible_EditorButtonClick

		private void edMatrixName_ValueChanged(object sender, EventArgs e)
		{
			this.Modified = true;
		} // edMatrixName_ValueChanged

		private void cbMatrixRoute_ValueChanged(object sender, EventArgs e)
		{
			this.Modified = true;
		} // cbMatrixRoute_ValueChanged

		private void btPriorityUp_Click(object sender, EventArgs e)
		{
			this.MoveCurrentUp();
		} // btPriorityUp_Click

		private void btPriorityDown_Click(object sender, EventArgs e)
		{
			this.MoveCurrentDown();
		} // btPriorityDown_Click

		private void cbUseAuto_CheckedChanged(object sender, EventArgs e)
		{
			this.Modified = true;
			this.UpdateMenu();
			// Both sub-flags follow the main box. Their CheckedChanged handlers then rebuild the
			// signer tree and update which box is enabled.
			cbAutoSign.Checked = cbAutoVisa.Checked = cbUseAuto.Checked;
		}

		private void cbAutoVisa_CheckedChanged(object sender, EventArgs e)
		{
			Modified = true;
			// The tree is rebuilt because red marks and the warning text depend on both auto
			// flags.
			LoadDetailsSigners();
			setCheckerEnabled();
		}

		private void cbAutoSign_CheckedChanged(object sender, EventArgs e)
		{
			Modified = true;
			LoadDetailsSigners();
			setCheckerEnabled();
		}

		private void ugConditions_AfterRowActivate(object sender, EventArgs e)
		{
			// Selection changes in the grid or tree change which toolbar buttons apply, so the
			// menu is recomputed.
			UpdateMenu();
		}

		private void ugConditions_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			UpdateMenu();
		}

		private void utSigners_AfterActivate(object sender, NodeEventArgs e)
		{
			UpdateMenu();
		}

		private void utSigners_AfterSelect(object sender, SelectEventArgs e)
		{
			UpdateMenu();
		}

		#endregion Обработчики событий
	}
}

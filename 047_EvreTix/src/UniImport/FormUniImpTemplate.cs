/*
 * Edits one import template held in a DataSet fetched by code: the master table IUTEMPLATE feeds
 * bSource, and the relations relMAIN (file tables), relMAINPK (document key fields) and relTMPL
 * (field mappings of the current file table) feed the three child BindingSources. Tab 0 holds the
 * settings and the last tab is "+"; every tab in between stands for one relMAIN row, so tab index
 * minus one is the bSourceSub position. Key fields get text boxes built at run time and named
 * txt0, txt1 and so on, counted by PKTxtCtrlCnt. OK checks the inputs and hands the whole DataSet
 * to UpdateTemplate, while system templates open read-only and close without saving.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;

using ZvitClientInterface;
using ZvitInterface;


namespace EvreTix.UniImport
{
	public class FormUniImpTemplate : FormZBase
	{
		/// <summary>
		/// Index of the last key text box created, with -1 meaning none. The same number is the
		/// name suffix of that box and its row index in bSourceSubPK, so box n is always bound to
		/// key row n.
		/// </summary>
		private int PKTxtCtrlCnt = -1;
		private DataSet dsTmpl = null;
		/// <summary>
		/// Codes above this limit open the form read-only: editing controls are disabled, tabs
		/// cannot be added or closed, no file can be loaded and OK closes without saving.
		/// </summary>
		private bool isSysTml => codeTmpl > 10000000;
		/// <summary>
		/// Set in TabClosing and cleared in TabClosed, so ActiveTabChanging can tell that "+" is
		/// being activated because a tab is closing and not because the user clicked it.
		/// </summary>
		private bool isTabClosed = false; 		// true для закритого вкладки

        /// <summary>
        /// Zero means a new template: Load then adds and commits a fresh master row.
        /// </summary>
        private int codeTmpl = 0;
		/// <summary>
		/// These two are set only in uceDoc_ValueChanged for document type 5 and are passed on to
		/// the field selection dialog.
		/// </summary>
		private string CurrentGlobalTemplate = null;
		private string CurrentOwnerEdrpouTemplate = null;
		
		private readonly int YOffset = 32;						// інтервал по висоті контола для додавання
		/// <summary>
		/// Run-time controls on a table tab are named prefix plus the tab key, and every handler
		/// finds them again with Controls.Find, so any change to a prefix must hold for every use.
		/// </summary>
		private readonly string btnAdd_prefix = "btnAdd";
		private readonly string btnRefresh_prefix = "btnRefresh";
		private readonly string txt_prefix = "txt";
        private readonly string grid_prefix = "grid";
        private readonly int CtrlOffset = 30;						    // інтервал міжк у додаваними контролами
        private int Y_PKDoc = 3;                                        // координа Y при додаванні полів первинного ключа документа
        /// <summary>
        /// Read from the master row's GUID column in Load and compared, together with CHARCODE,
        /// against the rows of uceDoc.
        /// </summary>
        private string guid;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTemplateName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosFileType;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceDocType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblPerDate;
        private Infragistics.Win.Misc.UltraLabel lblPerType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Panel pnlPKDoc;
        private System.Windows.Forms.BindingSource bSource;
        private System.Windows.Forms.BindingSource bSourceSub;
        private System.Windows.Forms.BindingSource bSourceSubTab;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPerDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPerType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtEDRPOU;
        private System.Windows.Forms.BindingSource bSourceSubPK;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIgnoreDuplicate;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton ubtnDel;
        private DevExpress.XtraEditors.SimpleButton btnAddKey;
        private Infragistics.Win.UltraWinGrid.UltraCombo uceDoc;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormUniImpTemplate()
		{
			InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.ViaMethodCall)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel, ubtnDel, btnAddKey);
            }
            this.uTab.DrawFilter = new TabDrawFilter();
			dsTmpl = null;
			PKTxtCtrlCnt = -1;  // вираховуємо з нуля
		}

        /// <summary>
        /// The object initializer sets codeTmpl before ShowDialog raises Load, which reads it. The
        /// result is true only when the dialog closes with OK, and the form is disposed on every
        /// path.
        /// </summary>
        public static bool CallFormUniImpTemplate(int codeTmpl)
        {
            bool isOK = false;
            using (var form = new FormUniImpTemplate() { codeTmpl = codeTmpl })
            {
                if(form.ShowDialog() == DialogResult.OK)
                {
                    isOK = true;
                }
            }
            return isOK;
        }

		/// <summary>
		/// The checks run in a fixed order, and each failure shows its message and returns, so the
		/// dialog stays open. The period type is required only while its box is visible, which is
		/// not the case for document type 5. The key check looks for the box named after
		/// PKTxtCtrlCnt: with no keys the count is -1, so "txt-1" is not found and the user is
		/// asked to add one.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!isSysTml)
			{
                if (string.IsNullOrEmpty(utxtTemplateName.Text))
                {
                    utxtTemplateName.Focus();
                    MsgBox.Show(UniImp.EnterTemplate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (string.IsNullOrEmpty(utxtEDRPOU.Text))
                {
                    utxtEDRPOU.Focus();
                    MsgBox.Show(UniImp.FillEDRPOU, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (utxtPerType.Visible && string.IsNullOrEmpty(utxtPerType.Text))
                {
                    utxtPerType.Focus();
                    MsgBox.Show(UniImp.FillPERTYPE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (string.IsNullOrEmpty(utxtPerDate.Text))
                {
                    utxtPerDate.Focus();
                    MsgBox.Show(UniImp.FillPERDATE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (uceDoc.SelectedRow == null)
                {
                    MsgBox.Show(UniImp.EmptyFormCode, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    uceDoc.Focus();
                    return;
                }
                if (pnlPKDoc.Controls.Find(txt_prefix + PKTxtCtrlCnt.ToString(), true).Length == 0)
                {
                    MsgBox.Show(UniImp.AddPK, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
             			
				// The child sources are committed before the master, so pending grid, tab and key
				// edits are in dsTmpl when it is passed to UpdateTemplate.
				bSourceSubTab.EndEdit();
                bSourceSub.EndEdit();
                bSourceSubPK.EndEdit();

                bSource.EndEdit();
				ObjHelper.UniImp.UpdateTemplate(dsTmpl);
			}
			
			// System templates come straight here and skip both the checks and the save.
			DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// Clicking "+" inserts a new table tab in front of it, adds and commits a relMAIN row and
		/// binds the tab's controls. Any table tab then maps to its row. Example: with tabs
		/// [settings, A, B, +], selecting B at index 2 sets bSourceSub.Position to 1. The settings
		/// tab and "+" leave the position as it was.
		/// </summary>
		private void uTab_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
		{
			if (e.Tab.Text == "+")
			{
				var newTab = AddTab(e.Tab, false);

				var dr = bSourceSub.AddNew() as DataRowView;
				if (dr != null)
				{
					dr.EndEdit();
					BindControls(newTab);
				}
			}
			if(uTab.ActiveTab.Index != 0 && uTab.ActiveTab.Index != uTab.Tabs.Count - 1)
			{
                bSourceSub.Position = uTab.ActiveTab.Index - 1;
            }
		}

		/// <summary>
		/// The tab is inserted at the index of currTab, which at both call sites is "+", so the new
		/// tab lands just before it. Its key is a fresh GUID string in "N" format and every control
		/// name on the tab uses it. A user-added tab (isLoadFrm false) is selected, which raises
		/// ActiveTabChanged and moves bSourceSub to that tab's row.
		/// </summary>
		private UltraTab AddTab(UltraTab currTab, bool isLoadFrm)
		{
			var newTab = uTab.Tabs.Insert(currTab.Index, Guid.NewGuid().ToString("N"), "Таблиця");

			if(!isSysTml)
			{
				var panelBtn = new Panel() { Dock = DockStyle.Top };
				newTab.TabPage.Controls.Add(panelBtn);

				int xctrl = 10;
				int yctrl = 10;
                UltraLabel lbFile = new UltraLabel();
                lbFile.Text = UniImp.EnterFileName;
                lbFile.AutoSize = true;
                lbFile.Location = new Point(xctrl, yctrl);
                panelBtn.Controls.Add(lbFile);

                var txt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
				var lookButton = new Infragistics.Win.UltraWinEditors.EditorButton();
				lookButton.Text = "...";
				txt.ButtonsRight.Add(lookButton);
                txt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(txt_EditorButtonClick);
				txt.TextChanged += txt_TextChanged;

				// The y values add up as follows: yctrl starts at 10, the text box sits at 35,
				// both buttons at 65, and the panel ends up 95 high.
				txt.Location = new Point(xctrl, yctrl += (CtrlOffset - 5));
				txt.Width = uTab.Width - txt.Location.X - 10;
				txt.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
				txt.Name = txt_prefix + newTab.Key;
				txt.Appearance.BackColor = Color.Cornsilk;
				// The tab is kept in Tag so txt_TextChanged can find the buttons on this tab
				// without going through ActiveTab.
				txt.Tag = newTab;
				panelBtn.Controls.Add(txt);

				var btnLoadFile = new DevExpress.XtraEditors.SimpleButton();
				btnLoadFile.Text = UniImp.AddLoadFileStruct;
				btnLoadFile.Location = new Point(xctrl, yctrl += CtrlOffset);
				btnLoadFile.Width = 160;
				btnLoadFile.Height = 23;
				btnLoadFile.Click += btnAdd_Click;
				// Both buttons start disabled, and txt_TextChanged enables them once the path box
				// has text.
				btnLoadFile.Enabled = false;
				btnLoadFile.Name = btnAdd_prefix + newTab.Key;
				panelBtn.Controls.Add(btnLoadFile);

				var br = new DevExpress.XtraEditors.SimpleButton();
				br.Text = UniImp.LoadFileStruct;
				br.Location = new Point(xctrl + btnLoadFile.Width + 5, yctrl);
				br.Width = 180;
				br.Height = 23;
				// This button reads the column list of the chosen file into the mapping grid.
				br.Click += btn_Click;
				br.Enabled = false;
				br.Name = btnRefresh_prefix + newTab.Key;
				panelBtn.Controls.Add(br);

				panelBtn.Height = yctrl += CtrlOffset;

				newTab.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.WhenSelectedOrHotTracked;

                if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.ViaMethodCall)
                {
                    Common.UI.CustomControls.SetButtonsStyle(btnLoadFile, br);
                }
            }
            else //системний - заборона завантаження файлів
            {
				// For system templates the new tab has no close button and "+" is hidden, so the
				// set of tables cannot change.
				newTab.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
				currTab.Visible = false;
			}
			var grid = new UltraGrid();
			grid.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
			grid.DisplayLayout.MaxRowScrollRegions = 1;
			grid.Dock = DockStyle.Fill;
			grid.Name = grid_prefix + newTab.Key;
			newTab.TabPage.Controls.Add(grid);
			// BringToFront puts the Fill-docked grid at the front of the z-order, so docking
			// places the Top panel first and the grid takes the rest of the page.
			grid.BringToFront();

			if (!isLoadFrm)
			{
				newTab.Selected = true;
			}
			return newTab;
		}

		/// <summary>
		/// Both buttons of the tab follow the path box: they are enabled while it holds any text
		/// and disabled when it is empty.
		/// </summary>
		private void txt_TextChanged(object sender, EventArgs e)
		{
			var txt = sender as Infragistics.Win.UltraWinEditors.UltraTextEditor;
			if (txt != null && txt.Tag != null)
			{
				var tab = txt.Tag as Infragistics.Win.UltraWinTabControl.UltraTab;
				if (tab != null)
				{
					var btnFind = tab.TabPage.Controls.Find(btnAdd_prefix + tab.Key, true);
					if (btnFind.Length > 0)
					{
						var btn = btnFind[0] as DevExpress.XtraEditors.SimpleButton;
						if (btn != null)
						{
							btn.Enabled = !string.IsNullOrEmpty(txt.Text);
						}
					}

					btnFind = tab.TabPage.Controls.Find(btnRefresh_prefix + tab.Key, true);
					if (btnFind.Length > 0)
					{
						var btn = btnFind[0] as DevExpress.XtraEditors.SimpleButton;
						if (btn != null)
						{
							btn.Enabled = !string.IsNullOrEmpty(txt.Text);
						}
					}
				}
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Works only on the active tab. Before any change, the path must be non-empty, must exist
		/// and must open exclusively. The column list is read as name to type pairs, the tab grid
		/// is cleared, and one mapping row is added per column with FLDIMP set to the name and
		/// FLDIMPTP to the type. If no columns are read, the grid is simply left empty.
		/// </summary>
		private void btn_Click(object sender, EventArgs e)
		{
			var currTab = uTab.ActiveTab;

			var foundCtrls = currTab.TabPage.Controls.Find(txt_prefix + currTab.Key, true);
			if (foundCtrls.Length > 0)
			{
				var tb = foundCtrls[0] as Infragistics.Win.UltraWinEditors.UltraTextEditor;
				if (tb != null)
				{
					if (string.IsNullOrEmpty(tb.Text))
					{
						tb.Focus();
						MsgBox.Show(UniImp.EnterFileName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					else if (!System.IO.File.Exists(tb.Text))
					{
						tb.Focus();
						MsgBox.Show(UniImp.NoFileExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					else if (!IsFileFree(tb.Text))
					{
						tb.Focus();
						MsgBox.Show(UniImp.NoFileFree, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					else
					{
						var filePath = tb.Text;
						var dicFlds = new System.Collections.Generic.Dictionary<string, string>();
						// The option set items carry "DBF" and "XLS". Any value that parses to
						// another member goes to the default branch and leaves the dictionary
						// empty.
						switch ((FileExtExpSAPType)Enum.Parse(typeof(FileExtExpSAPType), uosFileType.CheckedItem.DataValue.ToString()))
						{
							case FileExtExpSAPType.DBF:
								{
									// The connection string is built from the file's folder, while
									// the file path itself is passed on separately.
									dicFlds = UniversalImportDoc.GetDBFColumns(string.Format(UniversalImportDocPrms.DBFConnStr, System.IO.Path.GetDirectoryName(filePath)), filePath);
									break;
								}
							case FileExtExpSAPType.XLS:
								{
									try
									{
										// The XLSX flag depends only on the extension, compared
										// without regard to case.
										dicFlds = UniversalImportDoc.GetXLSColumns(filePath, (System.IO.Path.GetExtension(filePath).ToUpper() == ".XLSX"));
									}
									catch (NPOI.HSSF.OldExcelFormatException) { } // GetXLSColumns has already told the user

									break;
								}
							default:
								{
									break;
								}
						}

						foundCtrls = currTab.TabPage.Controls.Find(grid_prefix + currTab.Key, true);
						if (foundCtrls.Length > 0)
						{
							var grid = foundCtrls[0] as UltraGrid;
							if (grid != null)
							{
                                // Rows are always taken from index 0 until none remain.
                                // Delete(false) removes each one without a confirmation prompt,
                                // and the rows it removes are the relTMPL rows of the current
                                // table.
                                while (grid.Rows.Count != 0)
                                {
                                    grid.Rows[0].Delete(false);
                                }

                                foreach (var fld in dicFlds)
                                {
                                    // Each new row goes under the current relMAIN row through the
                                    // relation. BindingSource.AddNew ends the pending edit of the
                                    // row added before it, and the last row stays pending until
                                    // the EndEdit in btnOK_Click.
                                    var drNew = bSourceSubTab.AddNew() as DataRowView;                                    
                                    drNew["FLDIMP"] = fld.Key;
                                    drNew["FLDIMPTP"] = fld.Value;
                                }
                            }
						}
					}
				}
			}
		}

		/// <summary>
		/// The file is opened with FileShare.None, so the check fails while any other handle is
		/// open on it. Any other exception, such as a missing file or denied access, also returns
		/// false.
		/// </summary>
		private bool IsFileFree(string filename)
		{
			try
			{
				var stream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
				stream.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The filter depends on the file type option: Excel for XLS and the DBF filter for
		/// everything else. The chosen path goes into the text box, which fires txt_TextChanged,
		/// and its binding stores the path in FILENAME.
		/// </summary>
		private void txt_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			var currTab = uTab.ActiveTab;
			var foundCtrls = currTab.TabPage.Controls.Find(txt_prefix + currTab.Key, true);
			if (foundCtrls.Length > 0)
			{
				var tb = foundCtrls[0] as Infragistics.Win.UltraWinEditors.UltraTextEditor;
				if (tb != null)
				{
					using (var odlg = new OpenFileDialog())
					{
						odlg.Multiselect = false;

						if((FileExtExpSAPType)Enum.Parse(typeof(FileExtExpSAPType), uosFileType.CheckedItem.DataValue.ToString()) == FileExtExpSAPType.XLS)
						{
							odlg.Filter = UniImp.ExcelFilter;
						}
						else
						{
							odlg.Filter = UniImp.DBFFilter;
						}

						if (odlg.ShowDialog() == DialogResult.OK)
						{
							tb.Text = odlg.FileName;
						}
					}
				}
			}
		}

		/// <summary>
		/// Closing a tab would make the control activate "+", and that would add a new table.
		/// Instead the change is cancelled, the current relMAIN row is deleted and the tab before
		/// the one being closed is activated. Example: with tabs [settings, A, +] and A at index 1
		/// closing, Tabs[0] becomes active.
		/// </summary>
		private void uTab_ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
		{
			if (isTabClosed && e.Tab.Text == "+")
			{
				(bSourceSub.Current as DataRowView).Delete();
				e.Cancel = true;

				var ind = e.Tab.TabControl.ActiveTab.Index;
				e.Tab.TabControl.ActiveTab = e.Tab.TabControl.Tabs[ind - 1];
				e.Tab.TabControl.SelectedTab = e.Tab.TabControl.Tabs[ind - 1];
			}
		}

		/// <summary>
		/// The flag is cleared first, so a later click on "+" again adds a table.
		/// </summary>
		private void uTab_TabClosed(object sender, TabClosedEventArgs e)
		{
			isTabClosed = false;
			e.Tab.TabControl.Tabs.RemoveAt(e.Tab.Index);
		}

		private void uTab_TabClosing(object sender, TabClosingEventArgs e)
		{
			isTabClosed = true;
		}

        //формування форми при завантажені
		private void FormUniImpTemplate_Load(object sender, EventArgs e)
		{
		   // Load runs in this order: fetch and bind the master row, fill the type list, match the
		   // saved form to a type and a document, add a master row for a new template, attach the
		   // child sources, bind the fields, build the table tabs and key boxes, and finally lock
		   // everything for system templates.
		   dsTmpl = ObjHelper.UniImp.GetTemplateByCode(codeTmpl);

           bSource.DataSource = dsTmpl.Tables["IUTEMPLATE"];


			uceDocType.DataSource = ObjHelper.UniImp.GetDocTypToImport();
			uceDocType.DisplayMember = "NAME";
			uceDocType.ValueMember = "CODE";

			uceDoc.DisplayMember = "FORMNAME";
			uceDoc.ValueMember = "FRM";

			// FORMCODE takes priority and its type comes from the server. A row with only CHARCODE
			// is type 5. A row with neither keeps 0, which leaves both combos unselected.
			if (bSource.Current != null)
			{
				int? formcode = null;
				string charCode = null;
				int docTpCode = 0;
				if ((bSource.Current as DataRowView)["FORMCODE"] != DBNull.Value)
				{
					var fr = Convert.ToInt32((bSource.Current as DataRowView)["FORMCODE"]);
					docTpCode = ObjHelper.UniImp.GetDocTypeByFormcode(fr);
					formcode = fr;
				}
				else if ((bSource.Current as DataRowView)["CHARCODE"] != DBNull.Value)
				{
					charCode = (bSource.Current as DataRowView)["CHARCODE"].ToString();
					docTpCode = 5;
				}

				if ((bSource.Current as DataRowView)["GUID"] != DBNull.Value)
                {
					guid = (bSource.Current as DataRowView)["GUID"].ToString();
                }

				if (docTpCode > 0)
				{
					// Selecting the type raises uceDocType_ValueChanged, which fills uceDoc, so
					// the loops below search the document list of that type.
					foreach (Infragistics.Win.ValueListItem p in this.uceDocType.Items)
					{
						if (Convert.ToInt32(p.DataValue) == docTpCode)
						{
							this.uceDocType.SelectedItem = p;
							break;
						}
					}
				}

				// The first pass requires both CHARCODE and GUID to match. If it fails, the second
				// pass matches FRM, as a number when FORMCODE was stored and as text against
				// CHARCODE otherwise.
				bool isDocSelected = false;
				foreach (UltraGridRow row in uceDoc.Rows)
				{
					if(charCode == row.Cells["CHARCODE"].Value?.ToString() && guid == row.Cells["GUID"].Value?.ToString())
					{
						uceDoc.SelectedRow = row;
						isDocSelected = true;
						break;
					}
				}

				if (!isDocSelected)
				{
					foreach (UltraGridRow row in uceDoc.Rows)
					{
						if (formcode != null)
						{
							if (Convert.ToInt32(row.Cells["FRM"].Value) == formcode)
							{
								uceDoc.SelectedRow = row;
								break;
							}
						}
						else
						{
							if (row.Cells["FRM"].Value?.ToString() == charCode)
							{
								uceDoc.SelectedRow = row;
								break;
							}
						}
					}
				}
                //невидимий для звітів 
				uceIgnoreDuplicate.Visible = (docTpCode == 2 || docTpCode == 3);
			}


			// The new master row is committed at once so the child relations have a parent row.
			if (codeTmpl == 0)
			{
				bSource.AddNew();
				bSource.EndEdit();
			}

			// The sub sources bind once the master row exists: Mono's BindingSource finds no relation on the child list
			// of an empty parent ("dataMember").
		   /*
			* 2 зв'язка для таблиці налаштувань
			*/
		   bSourceSub.DataSource = bSource;
		   bSourceSub.DataMember = "relMAIN";

            /*
            * 2 зв'язка для первинного клюва документа
            */
            bSourceSubPK.DataSource = bSource;
            bSourceSubPK.DataMember = "relMAINPK";

            /*
			* 3 зв'язка для закладок
			*/
            bSourceSubTab.DataSource = bSourceSub;
			bSourceSubTab.DataMember = "relTMPL";

			

			// CheckedIndex is bound to IMPTYPE, so 0 stores DBF and 1 stores Excel, following the
			// order of the option set items.
			if (dsTmpl.Tables.Count > 0)
			{
				utxtTemplateName.DataBindings.Add("Text", bSource, "NAME", true);
				uosFileType.DataBindings.Add("CheckedIndex", bSource, "IMPTYPE", true);
				utxtEDRPOU.DataBindings.Add("Text", bSource, "PKEDRPOU", true);
				utxtPerDate.DataBindings.Add("Text", bSource, "PKPERDATE", true);
				utxtPerType.DataBindings.Add("Text", bSource, "PKPERTYPE", true);
				uceIgnoreDuplicate.DataBindings.Add("Checked", bSource, "NODOUBLE", true);

				// One tab is built per IUTMPLTST row, each inserted before "+", which is always
				// the last tab. Position 0 then shows the first table.
				if (dsTmpl.Tables["IUTMPLTST"].Rows.Count > 0)
				{
					foreach (DataRow row in dsTmpl.Tables["IUTMPLTST"].Rows)// доб вкладки
					{
						var tab = uTab.Tabs[uTab.Tabs.Count - 1];
						var newTab = AddTab(tab, true);
						BindControls(newTab);
					}

					bSourceSub.Position = 0;
				}
				// Creating and binding one box per stored key keeps count and row index aligned.
				// Example: two key rows give txt0 bound to row 0 and txt1 bound to row 1, leaving
				// PKTxtCtrlCnt at 1.
				foreach (DataRow row in dsTmpl.Tables["IUTMPLPKDC"].Rows)
				{
					CreateTXTPKDocControls();
					BindTXTPKDocControls();
				}
			}

			utxtTemplateName.Enabled = !isSysTml;
			uosFileType.Enabled = !isSysTml;
			uceDocType.Enabled = !isSysTml;
			uceDoc.Enabled = !isSysTml;
			btnAddKey.Enabled = !isSysTml;
			ubtnDel.Enabled = !isSysTml;
			utxtEDRPOU.ButtonsRight[0].Visible = !isSysTml;
			utxtPerDate.ButtonsRight[0].Visible = !isSysTml;
			utxtPerType.ButtonsRight[0].Visible = !isSysTml;
			uceIgnoreDuplicate.Enabled = !isSysTml;

		}

		/// <summary>
		/// All path boxes bind to bSourceSub and all grids to bSourceSubTab, and both follow the
		/// current relMAIN row. That is why ActiveTabChanged must move bSourceSub.Position for the
		/// visible tab to show its own data. CODE, TMPLST and FLDDOCTBNM are hidden, and FLDDOC
		/// gets an edit button that opens the field picker.
		/// </summary>
		private void BindControls(UltraTab currTab)
		{
			var foundCtrls = currTab.TabPage.Controls.Find(txt_prefix + currTab.Key, true);
			if (foundCtrls.Length > 0)
			{
				var txt = foundCtrls[0] as Infragistics.Win.UltraWinEditors.UltraTextEditor;
				if (txt != null)
				{
					txt.DataBindings.Add("Text", bSourceSub, "FILENAME", true);
				}
			}

			foundCtrls = currTab.TabPage.Controls.Find(grid_prefix + currTab.Key, true);
			if (foundCtrls.Length > 0)
			{
				var grid = foundCtrls[0] as UltraGrid;
				if (grid != null)
				{
					grid.DataSource = bSourceSubTab;
					grid.DisplayLayout.Override.RowAppearance.BorderColor = Color.Gray;
					grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
					grid.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
					grid.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
					grid.DisplayLayout.Bands[0].Columns["TMPLST"].Hidden = true;
					grid.DisplayLayout.Bands[0].Columns["FLDDOCTBNM"].Hidden = true;

					grid.DisplayLayout.Bands[0].Columns["FLDIMP"].Header.Caption = UniImp.FieldImp;
                    grid.DisplayLayout.Bands[0].Columns["FLDDOC"].Header.Caption = UniImp.FieldDoc;
                    grid.DisplayLayout.Bands[0].Columns["FLDDOC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
					grid.DisplayLayout.Bands[0].Columns["FLDIMPTP"].Header.Caption = UniImp.FieldImpType;
					grid.DisplayLayout.Bands[0].Columns["FLDDOCTP"].Header.Caption = UniImp.FieldDocType;
                    grid.DisplayLayout.Bands[0].Columns["FLDDOCCAP"].Header.Caption = UniImp.FieldDocCaption;

                    //обработка клика на кнопку грида
                    if (!isSysTml)                    
					{
						grid.ClickCellButton += grid_ClickCellButton;
					}
				}
			}

		}


        //віконце для вибору з вкладок та заповнення відповідного поля
		private void grid_ClickCellButton(object sender, CellEventArgs e)
		{
			if(uceDoc.SelectedRow != null && uceDocType.SelectedItem != null)
			{
				MELVILIA.Document.MetaInfo.PropertyInfo prinfo;
				string tblName;

				string charFormcode = null;
				int? formcode = null;
				if (Convert.ToInt32(uceDocType.SelectedItem.DataValue) == 5)
				{
                    charFormcode = uceDoc.SelectedRow.Cells["FRM"].Value?.ToString();
                }
				else
				{
                    formcode = Convert.ToInt32(uceDoc.SelectedRow.Cells["FRM"].Value);
                }

				if (FormSelectFieldFromDoc.CallFormSelectFieldFromDoc(formcode, charFormcode, CurrentGlobalTemplate, CurrentOwnerEdrpouTemplate, out prinfo, out tblName) && prinfo != null)
				{
					var row = bSourceSubTab.Current as DataRowView;
					if (row != null)
					{
						row.BeginEdit();
						row["FLDDOC"] = prinfo.Name;
						row["FLDDOCTP"] = prinfo.Type.ToString();
						row["FLDDOCCAP"] = prinfo.Description.TrimEnd('"').TrimStart('"');
						row["FLDDOCTBNM"] = tblName.ToUpper();
						row.EndEdit();
					}
				}
			}
			else
			{
				MsgBox.Show(UniImp.SelFormCodeToImp, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		/*
		 * Для полів первинного киюча документів
		 */
		// виклик вікна для вибору поля з файлу
		private void utxtPK_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// Shared by the EDRPOU, period date and period type boxes and by every key box. More
			// than two tabs means at least one table tab exists besides the settings tab and "+".
			// Columns are offered from the list behind the first table tab's grid, and the chosen
			// name is written into the clicked box, whose binding stores it.
			if (uTab.Tabs.Count > 2)
			{
				string Column = null;

				var fFound = uTab.Tabs[1].TabPage.Controls.Find(grid_prefix + uTab.Tabs[1].Key, true);
				if (fFound.Length > 0)
				{
					var grid = fFound[0] as UltraGrid;
					if (grid != null)
					{
						if (FormSelectFieldFromFile.CallFormSelectFieldFromFile((grid.DataSource as BindingSource).List as DataView, out Column)
							&& !string.IsNullOrEmpty(Column))
						{
							(sender as Infragistics.Win.UltraWinEditors.UltraTextEditor).Text = Column;
						}
					}
				}
			}
			else
			{
				MsgBox.Show(UniImp.NoTmplImpTbl, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The box is created first, so PKTxtCtrlCnt already points to the index the new key row
		/// will get. The row is committed before binding because BindTXTPKDocControls reads
		/// bSourceSubPK at that index.
		/// </summary>
		private void btnAddKey_Click(object sender, EventArgs e)
		{
			CreateTXTPKDocControls();

			var dr = bSourceSubPK.AddNew() as DataRowView;
			if (dr != null)
			{
				dr.EndEdit();
				BindTXTPKDocControls();
			}
		}

		/// <summary>
		/// The label is a 10-pixel spacer named with the same index, so ubtnDel_Click can remove it
		/// together with its box. The box is read-only, so values can only come from the field
		/// picker.
		/// </summary>
		private void CreateTXTPKDocControls()
		{
			PKTxtCtrlCnt++;
			// створення текстівок
			var txt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			txt.Dock = DockStyle.Bottom;
			var l = new System.Windows.Forms.Label();
			l.Dock = DockStyle.Bottom;
			l.Height = 10;
			l.Name = "lbl" + PKTxtCtrlCnt.ToString();
			if (!isSysTml)
			{
				var lookButton = new Infragistics.Win.UltraWinEditors.EditorButton();
				lookButton.Text = "...";
				txt.ButtonsRight.Add(lookButton);
				txt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(utxtPK_EditorButtonClick);
			}
			txt.Name = txt_prefix + PKTxtCtrlCnt.ToString();
			txt.ReadOnly = true;
			txt.Appearance.BackColor = Color.Cornsilk;
			// додавання тількі в панель, щоби впливало на розмір самої панелі
			pnlPKDoc.Controls.Add(txt);
			pnlPKDoc.Controls.Add(l);
		}

        /// <summary>
        /// The precondition is that bSourceSubPK already holds a row at index PKTxtCtrlCnt. The box
        /// binds to that row view itself, not to the source's current item, and the position is
        /// then moved there, so Current is the newest key row.
        /// </summary>
        private void BindTXTPKDocControls()
        {
            var foundCtrls = pnlPKDoc.Controls.Find(txt_prefix + PKTxtCtrlCnt.ToString(), true);
            if (foundCtrls.Length > 0)
            {
                var utxt = foundCtrls[0] as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                if (utxt != null)
                {
                    utxt.DataBindings.Add("Text", bSourceSubPK[PKTxtCtrlCnt], "PKFLDNM", true);
                    bSourceSubPK.Position = PKTxtCtrlCnt;
                }
            }
        }

        /// <summary>
        /// Only the last key box is removed. It relies on Current being the newest key row, as
        /// BindTXTPKDocControls leaves it, and then deletes that row, disposes the box and label,
        /// and lowers the count.
        /// </summary>
        private void ubtnDel_Click(object sender, EventArgs e)
		{
			var foundCtrls = pnlPKDoc.Controls.Find(txt_prefix + PKTxtCtrlCnt.ToString(), true);
			if (foundCtrls.Length > 0)
			{				
				(bSourceSubPK.Current as DataRowView).Delete();
				foundCtrls[0].Dispose();
				foundCtrls[0] = null;

				var foundCtrlsLbl = pnlPKDoc.Controls.Find("lbl" + PKTxtCtrlCnt.ToString(), true);
				if (foundCtrlsLbl != null && foundCtrlsLbl.Length > 0)
				{
					pnlPKDoc.Controls.Remove(foundCtrlsLbl[0]);
					foundCtrlsLbl[0].Dispose();
					foundCtrlsLbl[0] = null;
				}
				PKTxtCtrlCnt--;
				Y_PKDoc -= YOffset;
			}
		}

		/// <summary>
		/// The document list is reloaded for the type and the current firm, and the GUID and
		/// OWNEREDRPOU columns are hidden when present. Type 5 hides period type, which btnOK_Click
		/// then stops requiring, and relabels the date field.
		/// </summary>
		private void uceDocType_ValueChanged(object sender, EventArgs e)
		{
			if (uceDocType.SelectedItem != null)
			{
				var docType = Convert.ToInt32(uceDocType.SelectedItem.DataValue);

                uceDoc.DataSource = ObjHelper.UniImp.GetDocsToImport(docType, Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU);
                if (uceDoc.DisplayLayout.Bands[0].Columns.Contains("GUID"))
                {
                    uceDoc.DisplayLayout.Bands[0].Columns["GUID"].Hidden = true;
                }
                if (uceDoc.DisplayLayout.Bands[0].Columns.Contains("OWNEREDRPOU"))
                {
                    uceDoc.DisplayLayout.Bands[0].Columns["OWNEREDRPOU"].Hidden = true;
                }

                if (docType == 5)
                {
                    lblPerType.Visible = utxtPerType.Visible = false;
                    lblPerDate.Text = UniImp.lblDocDateText;
                }
                else
                {
                    lblPerType.Visible = utxtPerType.Visible = true;
                    lblPerDate.Text = UniImp.lblPerDateText;
                }       
            }
		}

		/// <summary>
		/// Wired to both ValueChanged and TextChanged of uceDoc. Type 5 stores CHARCODE, GUID and
		/// possibly ISUSERTMPL and clears FORMCODE. Other types store FORMCODE and clear CHARCODE.
		/// Only one of the two codes is ever kept, and Load relies on that to choose the document
		/// type.
		/// </summary>
		private void uceDoc_ValueChanged(object sender, EventArgs e)
		{
			if (bSource.Current != null && uceDoc.SelectedRow != null && uceDocType.SelectedItem != null)
			{
				if(Convert.ToInt32(uceDocType.SelectedItem.DataValue) == 5)
				{
					(bSource.Current as DataRowView)["CHARCODE"] = uceDoc.SelectedRow.Cells["FRM"].Value;
                    // A DBNull cell becomes null, so the field picker and the master row receive
                    // null and not an empty string.
                    CurrentGlobalTemplate = uceDoc.SelectedRow.Cells["GUID"].Value != DBNull.Value ? uceDoc.SelectedRow.Cells["GUID"].Value?.ToString() : null;
                    (bSource.Current as DataRowView)["GUID"] = CurrentGlobalTemplate;

                    CurrentOwnerEdrpouTemplate = uceDoc.SelectedRow.Cells["OWNEREDRPOU"].Value != DBNull.Value ? uceDoc.SelectedRow.Cells["OWNEREDRPOU"].Value?.ToString() : null;
                    if (uceDoc.SelectedRow.Cells["USRTMPL"].Value != DBNull.Value && Convert.ToInt32(uceDoc.SelectedRow.Cells["USRTMPL"].Value) == 1)
                    {
                        (bSource.Current as DataRowView)["ISUSERTMPL"] = 1;
                    }
                    (bSource.Current as DataRowView)["FORMCODE"] = DBNull.Value;
                }
				else
				{
					(bSource.Current as DataRowView)["FORMCODE"] = uceDoc.SelectedRow?.Cells["FRM"]?.Value?.ToString();
					(bSource.Current as DataRowView)["CHARCODE"] = DBNull.Value;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout: the settings tab and "+" both have no close button, OK and
		/// Cancel are the accept and cancel buttons, and the tab events plus both uceDoc change
		/// events are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FRM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GUID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OWNEREDRPOU");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USRTMPL");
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
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.uceDoc = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.uceDocType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtTemplateName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.uosFileType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlPKDoc = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ubtnDel = new DevExpress.XtraEditors.SimpleButton();
			this.btnAddKey = new DevExpress.XtraEditors.SimpleButton();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.utxtPerDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utxtPerType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utxtEDRPOU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblPerDate = new Infragistics.Win.Misc.UltraLabel();
			this.lblPerType = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.uceIgnoreDuplicate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.bSource = new System.Windows.Forms.BindingSource(this.components);
			this.bSourceSub = new System.Windows.Forms.BindingSource(this.components);
			this.bSourceSubTab = new System.Windows.Forms.BindingSource(this.components);
			this.bSourceSubPK = new System.Windows.Forms.BindingSource(this.components);
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDocType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTemplateName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosFileType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.pnlPKDoc.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtPerDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtPerType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtEDRPOU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
			this.uTab.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceIgnoreDuplicate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bSourceSub)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bSourceSubTab)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bSourceSubPK)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.uceDoc);
			this.ultraTabPageControl1.Controls.Add(this.ultraLabel5);
			this.ultraTabPageControl1.Controls.Add(this.uceDocType);
			this.ultraTabPageControl1.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl1.Controls.Add(this.utxtTemplateName);
			this.ultraTabPageControl1.Controls.Add(this.ultraLabel3);
			this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl1.Controls.Add(this.uosFileType);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(738, 260);
			// 
			// uceDoc
			// 
			appearance1.BackColor = System.Drawing.Color.Cornsilk;
			this.uceDoc.Appearance = appearance1;
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.uceDoc.DisplayLayout.Appearance = appearance2;
			this.uceDoc.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridBand1.ColHeadersVisible = false;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.Header.Caption = "Код";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.Header.Caption = "Найменування";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn1,
				ultraGridColumn2,
				ultraGridColumn3,
				ultraGridColumn4,
				ultraGridColumn5,
				ultraGridColumn6,
				ultraGridColumn7});
			this.uceDoc.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.uceDoc.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uceDoc.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.uceDoc.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uceDoc.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.uceDoc.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uceDoc.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.uceDoc.DisplayLayout.MaxColScrollRegions = 1;
			this.uceDoc.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uceDoc.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			appearance7.BackColor = System.Drawing.SystemColors.Highlight;
			appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.uceDoc.DisplayLayout.Override.ActiveRowAppearance = appearance7;
			this.uceDoc.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.uceDoc.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			this.uceDoc.DisplayLayout.Override.CardAreaAppearance = appearance8;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.uceDoc.DisplayLayout.Override.CellAppearance = appearance9;
			this.uceDoc.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.uceDoc.DisplayLayout.Override.CellPadding = 0;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this.uceDoc.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance11.TextHAlignAsString = "Left";
			this.uceDoc.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.uceDoc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.uceDoc.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.Color.Silver;
			this.uceDoc.DisplayLayout.Override.RowAppearance = appearance12;
			this.uceDoc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
			this.uceDoc.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
			this.uceDoc.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.uceDoc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.uceDoc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.uceDoc.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.uceDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.uceDoc.Location = new System.Drawing.Point(11, 176);
			this.uceDoc.Name = "uceDoc";
			this.uceDoc.Size = new System.Drawing.Size(710, 22);
			this.uceDoc.TabIndex = 21;
			this.uceDoc.ValueChanged += new System.EventHandler(this.uceDoc_ValueChanged);
			this.uceDoc.TextChanged += new System.EventHandler(this.uceDoc_ValueChanged);
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(11, 153);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(206, 14);
			this.ultraLabel5.TabIndex = 20;
			this.ultraLabel5.Text = "Оберіть звіт чи документ для імпорту:";
			// 
			// uceDocType
			// 
			appearance14.BackColor = System.Drawing.Color.Cornsilk;
			this.uceDocType.Appearance = appearance14;
			this.uceDocType.BackColor = System.Drawing.Color.Cornsilk;
			this.uceDocType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.uceDocType.Location = new System.Drawing.Point(11, 126);
			this.uceDocType.Name = "uceDocType";
			this.uceDocType.ShowOverflowIndicator = true;
			this.uceDocType.Size = new System.Drawing.Size(710, 21);
			this.uceDocType.TabIndex = 19;
			this.uceDocType.ValueChanged += new System.EventHandler(this.uceDocType_ValueChanged);
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(11, 106);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(239, 14);
			this.ultraLabel4.TabIndex = 17;
			this.ultraLabel4.Text = "Оберіть тип звіта чи документа для імпорту:";
			// 
			// utxtTemplateName
			// 
			this.utxtTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance15.BackColor = System.Drawing.Color.Cornsilk;
			this.utxtTemplateName.Appearance = appearance15;
			this.utxtTemplateName.BackColor = System.Drawing.Color.Cornsilk;
			this.utxtTemplateName.Location = new System.Drawing.Point(178, 3);
			this.utxtTemplateName.Name = "utxtTemplateName";
			this.utxtTemplateName.Size = new System.Drawing.Size(551, 21);
			this.utxtTemplateName.TabIndex = 16;
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(11, 7);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(135, 14);
			this.ultraLabel3.TabIndex = 15;
			this.ultraLabel3.Text = "Найменування шаблону:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(11, 30);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(173, 14);
			this.ultraLabel1.TabIndex = 14;
			this.ultraLabel1.Text = "Оберіть тип файлу для імпорту:";
			// 
			// uosFileType
			// 
			this.uosFileType.BackColor = System.Drawing.Color.Transparent;
			this.uosFileType.BackColorInternal = System.Drawing.Color.Transparent;
			this.uosFileType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uosFileType.CheckedIndex = 0;
			valueListItem1.DataValue = "DBF";
			valueListItem1.DisplayText = "DBF";
			valueListItem2.DataValue = "XLS";
			valueListItem2.DisplayText = "Excel";
			this.uosFileType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
				valueListItem1,
				valueListItem2});
			this.uosFileType.ItemSpacingVertical = 10;
			this.uosFileType.Location = new System.Drawing.Point(11, 50);
			this.uosFileType.Name = "uosFileType";
			this.uosFileType.Size = new System.Drawing.Size(329, 50);
			this.uosFileType.TabIndex = 13;
			this.uosFileType.Text = "DBF";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-7500, -8125);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(738, 260);
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox2.Controls.Add(this.pnlPKDoc);
			this.ultraGroupBox2.Location = new System.Drawing.Point(12, 6);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(437, 121);
			this.ultraGroupBox2.TabIndex = 0;
			this.ultraGroupBox2.Text = "Первинний ключ для ідентифікації документів (поля лише з головної таблиці)";
			// 
			// pnlPKDoc
			// 
			this.pnlPKDoc.AutoScroll = true;
			this.pnlPKDoc.Controls.Add(this.panel2);
			this.pnlPKDoc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPKDoc.Location = new System.Drawing.Point(3, 16);
			this.pnlPKDoc.Name = "pnlPKDoc";
			this.pnlPKDoc.Size = new System.Drawing.Size(431, 102);
			this.pnlPKDoc.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ubtnDel);
			this.panel2.Controls.Add(this.btnAddKey);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(431, 33);
			this.panel2.TabIndex = 2;
			// 
			// ubtnDel
			// 
			this.ubtnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnDel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ubtnDel.Appearance.Options.UseFont = true;
			this.ubtnDel.Location = new System.Drawing.Point(95, 5);
			this.ubtnDel.Name = "ubtnDel";
			this.ubtnDel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubtnDel.Size = new System.Drawing.Size(85, 23);
			this.ubtnDel.TabIndex = 3;
			this.ubtnDel.Text = "Видалити";
			this.ubtnDel.Click += new System.EventHandler(this.ubtnDel_Click);
			// 
			// btnAddKey
			// 
			this.btnAddKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddKey.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btnAddKey.Appearance.Options.UseFont = true;
			this.btnAddKey.Location = new System.Drawing.Point(4, 5);
			this.btnAddKey.Name = "btnAddKey";
			this.btnAddKey.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnAddKey.Size = new System.Drawing.Size(85, 23);
			this.btnAddKey.TabIndex = 2;
			this.btnAddKey.Text = "Додати";
			this.btnAddKey.Click += new System.EventHandler(this.btnAddKey_Click);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox1.Controls.Add(this.utxtPerDate);
			this.ultraGroupBox1.Controls.Add(this.utxtPerType);
			this.ultraGroupBox1.Controls.Add(this.utxtEDRPOU);
			this.ultraGroupBox1.Controls.Add(this.lblPerDate);
			this.ultraGroupBox1.Controls.Add(this.lblPerType);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
			this.ultraGroupBox1.Location = new System.Drawing.Point(452, 9);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(287, 118);
			this.ultraGroupBox1.TabIndex = 2;
			this.ultraGroupBox1.Text = "Обов'язкові поля для заповнення";
			// 
			// utxtPerDate
			// 
			appearance16.BackColor = System.Drawing.Color.Cornsilk;
			this.utxtPerDate.Appearance = appearance16;
			this.utxtPerDate.BackColor = System.Drawing.Color.Cornsilk;
			editorButton1.Text = "...";
			this.utxtPerDate.ButtonsRight.Add(editorButton1);
			this.utxtPerDate.Location = new System.Drawing.Point(106, 52);
			this.utxtPerDate.Name = "utxtPerDate";
			this.utxtPerDate.ReadOnly = true;
			this.utxtPerDate.Size = new System.Drawing.Size(174, 21);
			this.utxtPerDate.TabIndex = 1;
			this.utxtPerDate.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtPK_EditorButtonClick);
			// 
			// utxtPerType
			// 
			appearance17.BackColor = System.Drawing.Color.Cornsilk;
			this.utxtPerType.Appearance = appearance17;
			this.utxtPerType.BackColor = System.Drawing.Color.Cornsilk;
			editorButton2.Text = "...";
			this.utxtPerType.ButtonsRight.Add(editorButton2);
			this.utxtPerType.Location = new System.Drawing.Point(106, 79);
			this.utxtPerType.Name = "utxtPerType";
			this.utxtPerType.ReadOnly = true;
			this.utxtPerType.Size = new System.Drawing.Size(174, 21);
			this.utxtPerType.TabIndex = 2;
			this.utxtPerType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtPK_EditorButtonClick);
			// 
			// utxtEDRPOU
			// 
			appearance18.BackColor = System.Drawing.Color.Cornsilk;
			this.utxtEDRPOU.Appearance = appearance18;
			this.utxtEDRPOU.BackColor = System.Drawing.Color.Cornsilk;
			editorButton3.Text = "...";
			this.utxtEDRPOU.ButtonsRight.Add(editorButton3);
			this.utxtEDRPOU.Location = new System.Drawing.Point(106, 25);
			this.utxtEDRPOU.Name = "utxtEDRPOU";
			this.utxtEDRPOU.ReadOnly = true;
			this.utxtEDRPOU.Size = new System.Drawing.Size(174, 21);
			this.utxtEDRPOU.TabIndex = 0;
			this.utxtEDRPOU.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtPK_EditorButtonClick);
			// 
			// lblPerDate
			// 
			this.lblPerDate.AutoSize = true;
			this.lblPerDate.Location = new System.Drawing.Point(8, 57);
			this.lblPerDate.Name = "lblPerDate";
			this.lblPerDate.Size = new System.Drawing.Size(77, 14);
			this.lblPerDate.TabIndex = 23;
			this.lblPerDate.Text = "Дата періоду:";
			// 
			// lblPerType
			// 
			this.lblPerType.AutoSize = true;
			this.lblPerType.Location = new System.Drawing.Point(8, 84);
			this.lblPerType.Name = "lblPerType";
			this.lblPerType.Size = new System.Drawing.Size(70, 14);
			this.lblPerType.TabIndex = 22;
			this.lblPerType.Text = "Тип періоду:";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(8, 30);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(56, 14);
			this.ultraLabel6.TabIndex = 21;
			this.ultraLabel6.Text = "ЄДРПОУ:";
			// 
			// uTab
			// 
			this.uTab.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
			this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
			this.uTab.Controls.Add(this.ultraTabPageControl1);
			this.uTab.Controls.Add(this.ultraTabPageControl2);
			this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uTab.Location = new System.Drawing.Point(0, 0);
			this.uTab.Name = "uTab";
			this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.uTab.Size = new System.Drawing.Size(742, 286);
			this.uTab.TabIndex = 0;
			ultraTab1.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Налаштування";
			ultraTab2.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "+";
			this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
				ultraTab1,
				ultraTab2});
			this.uTab.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.uTab_ActiveTabChanging);
			this.uTab.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.uTab_ActiveTabChanged);
			this.uTab.TabClosing += new Infragistics.Win.UltraWinTabControl.TabClosingEventHandler(this.uTab_TabClosing);
			this.uTab.TabClosed += new Infragistics.Win.UltraWinTabControl.TabClosedEventHandler(this.uTab_TabClosed);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(738, 260);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.uceIgnoreDuplicate);
			this.panel1.Controls.Add(this.ultraGroupBox2);
			this.panel1.Controls.Add(this.ultraGroupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 286);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(742, 168);
			this.panel1.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Appearance.Font = new System.Drawing.Font("Arial", 9F);
			this.btnOK.Appearance.Options.UseFont = true;
			this.btnOK.AutoWidthInLayoutControl = true;
			this.btnOK.Location = new System.Drawing.Point(574, 133);
			this.btnOK.Name = "btnOK";
			this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "ОК";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F);
			this.btnCancel.Appearance.Options.UseFont = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(655, 133);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Скасувати";
			// 
			// uceIgnoreDuplicate
			// 
			this.uceIgnoreDuplicate.Location = new System.Drawing.Point(15, 133);
			this.uceIgnoreDuplicate.Name = "uceIgnoreDuplicate";
			this.uceIgnoreDuplicate.Size = new System.Drawing.Size(434, 20);
			this.uceIgnoreDuplicate.TabIndex = 1;
			this.uceIgnoreDuplicate.Text = "Відкинути дублікати по первинному ключу";
			this.uceIgnoreDuplicate.Visible = false;
			// 
			// ultraDataSource1
			// 
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
				ultraDataColumn1,
				ultraDataColumn2});
			// 
			// FormUniImpTemplate
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(742, 454);
			this.Controls.Add(this.uTab);
			this.Controls.Add(this.panel1);
			this.MinimumSize = new System.Drawing.Size(750, 428);
			this.Name = "FormUniImpTemplate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Шаблон імпорта";
			this.Load += new System.EventHandler(this.FormUniImpTemplate_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDocType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTemplateName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosFileType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.pnlPKDoc.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtPerDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtPerType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtEDRPOU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
			this.uTab.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uceIgnoreDuplicate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bSourceSub)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bSourceSubTab)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bSourceSubPK)).EndInit();
			this.ResumeLayout(false);

		}

	}
}

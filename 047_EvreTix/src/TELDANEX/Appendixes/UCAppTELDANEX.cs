/*
 * Implements the main-window tab that lists yearly appendix packages for the current firm and runs
 * their whole cycle: creating a parent card with its child forms, then opening, checking,
 * deleting, printing, exporting, signing and sending them. RefreshGrid rebuilds a two-band grid
 * from the Appendix service, with parent cards and their journal entries from GetKvts in band 0
 * and their child forms in band 1. Most handlers map the active cell or row back to the parent
 * card's CARDCODE. The year chosen in tsComboYear feeds PerDate, and every creating, sending and
 * consolidating path refuses any year but 2010. In the modern view a properties panel shows the
 * active package's state and next actions, and its actions come back through
 * _PropsTabViewer_Action; main-window tools are switched by UpdateMenu, HideMenuItems and the
 * row-activation handler, so their state depends on which of these ran last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;
using System.Text;

using MELVILIA.Client;
using MELVILIA.Report;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Common;

using TX = TXTextControl;
using IO = System.IO;
using ZC = ZvitClientInterface;
using ZInterface = ZvitInterface;
using ZGUI = EvreTix;
using ZS = ZvitShared;

using Infragistics.Win.UltraWinGrid;


using DocSigner = EvreTix.Doc.DocSigner;
namespace EvreTix.TELDANEX.Appendixes {
	
	/// <summary>
	/// Страница для работы с документами типа Приложение ПФУ
	/// </summary>
	public class UCAppTELDANEX : UserControl, EvreTix.ITabUserControl2, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter {
		#region ==================    Переменные    ==============

		/// <summary>
		/// Created in UCAppTELDANEX_Load, not in the constructor, so it is null while the
		/// constructor runs; RefreshGrid checks for null and CloseQuery relies on Load having run.
		/// </summary>
		private ZC.GridController _GridCtrl;
		private ZC.IMainWindow _MainWindow;

		/// <summary>
		/// Card code of the package whose data the properties panel currently shows;
		/// ugDocTree_AfterRowActivate compares it with CurrCardcode to avoid reopening the same
		/// package.
		/// </summary>
		private long _CurYrlCardCode;

		/// <summary>
		/// Exists only in the modern view and stays null in the classic view, so every use is
		/// guarded by a null or ModernView check.
		/// </summary>
		private IPropsTabViewer _PropsTabViewer;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripLabel tsLblPer;
		private System.Windows.Forms.ToolStripComboBox tsComboYear;
		private System.Windows.Forms.BindingSource docTreeBS;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugDocTree;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.Windows.Forms.Panel panelOper;
		private System.Windows.Forms.Splitter propsSplitter;

		/// <summary>
		/// Resolved from MELVILIAEnvironment on each access instead of being stored in a field.
		/// </summary>
		private ZInterface.IReps Reps {
			get { 
				return MELVILIAEnvironment.GetObject<ZInterface.IReps>();
			}
		}

		/// <summary>
		/// Получение идентификатора обьекта приложения пенсионного фонда
		/// </summary>
		private ZInterface.IAppendixTELDANEX Appendix {
			// Like Reps, looked up again on every access.
			get { 
				return MELVILIAEnvironment.GetObject<ZInterface.IAppendixTELDANEX>();
			}
		}

		/// <summary>
		/// Получение типа периода
		/// </summary>
		private ZInterface.EPeriodType PerType {
			// Always Year; together with PerDate it identifies the reporting period in every
			// service call on this page.
			get { return ZInterface.EPeriodType.Year; }
		}

		/// <summary>
		/// Получение базовой даты периода
		/// </summary>
		private DateTime PerDate {
			get {
				// The first day of month 12 of the selected year. SelectedItem holds the int
				// values added by FillComboYear; with nothing selected, unboxing the null item
				// throws.
				return new DateTime((int)tsComboYear.SelectedItem, 12, 1);
			}
		}

		/// <summary>
		/// Package card of the active cell's row, or else of the active row: a parent row gives its
		/// own CARDCODE and a child row gives its parent's. Returns 0 when no row is active, and is
		/// recomputed from the grid on every read.
		/// </summary>
		private long CurrCardcode {
			get {
				long cardCode = 0;
				if (this.ugDocTree.ActiveCell != null) {
					if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
						cardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
					else
						cardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
				} else if (this.ugDocTree.ActiveRow != null) {
					if (this.ugDocTree.ActiveRow.ParentRow == null)
						cardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
					else
						cardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
				}

				return cardCode;
			}
		}

		/// <summary>
		/// Тип приложения
		/// </summary>
		private enum EAppendixType {
			/// <summary>
			/// Each value selects one case of CreateYrlAndDoc; the Canceled, Corrected and Retired
			/// values come from the crt* handlers, the others from the add handlers.
			/// </summary>
			Appendix5All,
			Appendix5Simple,
			Appendix5Single,
			Appendix6,
			Appendix7,
			Appendix5Tab4Canceled,
			Appendix5Tab5Canceled,
			Appendix6Canceled,
			Appendix7Canceled,
			Appendix7Corrected,
			Appendix7Retired
		}

		/// <summary>
		/// Начальная дата для заполнения списка
		/// </summary>
		private readonly int beginYear = 2010;
		#endregion

		#region ==================    Конструкторы    ============
		
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="w">Основное окно клиента</param>
		public UCAppTELDANEX(ZC.IMainWindow w) {
			// The designer controls must exist before the draw filter is attached to ugDocTree and
			// before FillComboYear fills tsComboYear.
			this.InitializeComponent();
            this.ugDocTree.DrawFilter = new ZC.GridSelectionDrawFilter();

			this._MainWindow = w;

			// The year list must be filled before its text is set below, otherwise the text would
			// match no item and no year would be selected.
			this.FillComboYear();

			// The modern view gets a properties panel under the grid; the classic view hides the
			// space reserved for it.
			if (ZvitClientInterface.Client.Globals.ModernView) {
				// The panel is created with this page as its edit adapter, docked into panelOper
				// next to propsSplitter, and its appendix tab is switched off.
				this._PropsTabViewer = new EvreTix.Doc.DocProps.UCPropsTab(null, this.propsSplitter, this) 
				{
					Dock = DockStyle.Fill,
					Parent = this.panelOper
				};

                (this._PropsTabViewer as EvreTix.Doc.DocProps.UCPropsTab).EnableAppendixTab = false;

                // Setting Text on a drop-down-list combo selects the item with the same text. This
                // raises SelectedIndexChanged and runs RefreshGrid from inside the constructor,
                // before Load has created _GridCtrl. A current year earlier than beginYear is
                // replaced by beginYear.
                this.tsComboYear.Text = (DateTime.Now.Year < this.beginYear) ? this.beginYear.ToString() : DateTime.Now.Year.ToString();

				this.FillNextActionTab();
				this._PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(this._PropsTabViewer_Action);
			} else {
				this.tsComboYear.Text = (DateTime.Now.Year < this.beginYear) ? this.beginYear.ToString() : DateTime.Now.Year.ToString();
				// Without ModernView no panel is created, so _PropsTabViewer stays null and the
				// panel and splitter are hidden.
				this.panelOper.Visible = false;
				this.propsSplitter.Visible = false;
			}
		}
		/// <summary>
		/// Обработчик событий окна просмотра свойств
		/// </summary>
		private void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e) {
			// Sign, Send and SendAgain all run send_Execute, which exports, signs and mails the
			// package in one pass; send_Execute ignores its tool argument, so null is passed.
			switch (e.Name) {
				case "Sign":
					this.send_Execute(null);
					e.Perfomed = true;
					break;
				case "Send":
				case "SendAgain":
					this.send_Execute(null);
					e.Perfomed = true;
					break;
				case "CheckMail":
					// CheckMail only asks the mailer to receive (with false as its argument); the
					// grid is not refreshed here.
					ZC.Utils.GetMailer().Receive(false);
					e.Perfomed = true;
					break;
				// ReadLastKvt and any unknown action names leave Perfomed as it came in.
				case "ReadLastKvt":
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Создает первый эземпляр страницы работы с приложениями ПФУ
		/// и добавляет в перечень страниц основного окна или выводит в первый вид
		/// </summary>
		/// <param name="w">Основное окно</param>
		public static void Run(ZC.IMainWindow w) {
			// Looks for an existing page of this type among the window's tabs and reuses it. A new
			// page is created and linked only when none is found.
			UserControl page = null;

			//Создание страницы
			foreach (UserControl uc in w.TabUserControls)
				if (uc is UCAppTELDANEX) {
					page = uc;
					break;
				}

			if (page == null) {
				page = new UCAppTELDANEX(w); 
				w.LinkControl(page);
			}

			// Activation and the sub-system colour are applied on every call, whether the page was
			// found or just created.
			w.ActivateControl(page);
			w.ApplySubSysSubColor(SubSystems.Сonformity, page);
		}
		#endregion

		#region ==================    Интерфейсные функции    ====
		/// <summary>
		/// --------- ITabUserControl2  -----------
		/// Обновление меню
		/// </summary>
		public void UpdateMenu() {
			// Called by the main window for this tab. It only changes the visibility and enabled
			// state of shared tools, and any tool the window does not have (null) is skipped.
			ToolBase tool;

			tool = this._MainWindow.GetMenuItemByName("send");
			if (tool != null)
				tool.SharedProps.Visible = true;

			tool = this._MainWindow.GetMenuItemByName("check_doc");
			if (tool != null)
				tool.SharedProps.Visible = true;

            // The three derived-form tools start visible but disabled; ugDocTree_AfterRowActivate
            // enables them when a row with a matching CHARCODE becomes active.
            tool = this._MainWindow.GetMenuItemByName("crtCorrected");
            if (tool != null) {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = false;
            }

            tool = this._MainWindow.GetMenuItemByName("crtCanceled");
            if (tool != null) {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = false;
            }

            tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("crtRetired");
            if (tool != null) {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = false;
            }

            // The generic add tool is hidden; packages are added through the appendix-specific
            // tools below.
            tool = this._MainWindow.GetMenuItemByName("add");
			if (tool != null)
				tool.SharedProps.Visible = false;

            // A missing or DBNull CATPLATNUM is treated like values 2 and 3. For example
            // CATPLATNUM 3 shows the three Appendix 5 tools and hides Appendix 7, while CATPLATNUM
            // 1 hides the Appendix 5 tools and shows Appendix 7.
            bool isCatPlatnNum23 = false;
            object catPlatNum = MELVILIAEnvironment.GetObject<IOrg>().GetColValueByOrgID("CATPLATNUM", ZC.Client.Globals.CurrentFirm);
            if (catPlatNum != DBNull.Value && catPlatNum != null) {
                int catPlatNumInt = Convert.ToInt32(catPlatNum);
                if (catPlatNumInt == 2 || catPlatNumInt == 3) {
                    isCatPlatnNum23 = true;
                }
            } else {
                isCatPlatnNum23 = true;
            }

            tool = this._MainWindow.GetMenuItemByName("addApp5AllTeldanex");
            if (tool != null)
                tool.SharedProps.Visible = isCatPlatnNum23;

            tool = this._MainWindow.GetMenuItemByName("addApp5SimpleTeldanex");
            if (tool != null)
                tool.SharedProps.Visible = isCatPlatnNum23;

            tool = this._MainWindow.GetMenuItemByName("addApp5SingleTeldanex");
            if (tool != null)
                tool.SharedProps.Visible = isCatPlatnNum23;

			// The Appendix 6 tool is shown whatever CATPLATNUM holds.
			tool = this._MainWindow.GetMenuItemByName("addApp6Teldanex");
			if (tool != null)
                tool.SharedProps.Visible = true;

			tool = this._MainWindow.GetMenuItemByName("addApp7Teldanex");
			if (tool != null)
				tool.SharedProps.Visible = !isCatPlatnNum23;

			tool = this._MainWindow.GetMenuItemByName("addAppTeldanex");
			if (tool != null){
				tool.SharedProps.Visible = true;
				tool.SharedProps.Enabled = true;
			}

            tool = this._MainWindow.GetButtonToolByName("save_crypt_doc");
            if (tool != null)
                tool.SharedProps.Visible = true;

            // In the TELDANEX workstation mode printing is hidden and disabled. HideMenuItems may
            // enable it again on the next grid refresh.
            tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("print");
            if (ZC.Client.Globals.TELDANEXArm && tool != null) {
                tool.SharedProps.Visible = false;
                tool.SharedProps.Enabled = false;
            }
		}
		/// <summary>
		/// Возвращает информацию о допустимости закрытия страницы
		/// </summary>
		/// <returns>Если отказ, то false</returns>
		public bool CloseQuery() {
			// Saves the grid layout through _GridCtrl and never vetoes closing.
			this._GridCtrl.SaveView();
			return true;
		}
		/// <summary>
		/// Получение/установка заголовка страницы
		/// </summary>
		public string Caption {
			get {
				// The caption is fixed, and the setter ignores any value.
				return "Додатки ПФУ";
			}
			set {
			}
		}
		/// <summary>
		/// Обновление окна
		/// </summary>
		public void RefreshView() {
			// Menu state is first set from the rows shown before the reload and then set again by
			// RefreshGrid from the new rows, so the final state follows the refreshed grid.
			this.HideMenuItems(this.ugDocTree.Rows.Count == 0);
			this.RefreshGrid();
		}
		/// <summary>
		/// Заполняет ComboBox Период за год. Создает заданное количество строк - 
		/// период зарплаты + 1 год
		/// </summary>
		/// <remarks>Ежегодно добавляет строку в ComboBox, пока период не станет
		/// больше текущего года на 1</remarks>
		private void FillComboYear() {
			// The list starts one year before the work-period start year, never earlier than
			// beginYear, and ends one year after the current year. For example a work start in
			// 2013 lists 2012 onward, while a start in 2008 or 2010 lists 2010 onward.
			int i;
            if (ZvitClientInterface.Client.Globals.WorkDateBeg.Year <= beginYear) {
				i = beginYear;
			} else 
                i = ZvitClientInterface.Client.Globals.WorkDateBeg.Year;

			// The decrement applies only when i came from a WorkDateBeg year above beginYear, so a
			// start in 2011 still begins the list at 2010.
			if (i > beginYear) i--;

			//Заполняет ComboBox периодом
			for (int year = i; year <= DateTime.Now.Year + 1; year++)
				this.tsComboYear.Items.Add(year);
            // The list is empty only when the start year is already past the year after the
            // current one; beginYear is then added alone so the list is never empty.
            if (this.tsComboYear.Items.Count == 0)
                this.tsComboYear.Items.Add(this.beginYear);
		}
		#endregion 

		#region ==================    Обработчики событий     ====
		/// <summary>
		/// Загрузка формы
		/// </summary>
		/// <remarks>
		/// Тут создаеться контроллер отображения таблиц в гриде
		/// </remarks>
		private void UCAppTELDANEX_Load(object sender, EventArgs e) {
            // The controller and its saved view are set up here, after construction, so code
            // reached from the constructor must cope with a null _GridCtrl.
            this._GridCtrl = new ZC.GridController(this.ugDocTree);
			this._GridCtrl.LoadView();
		}
		/// <summary>
		/// Создание скасовуючої форми
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void crtCanceled_Execute(ToolBase tool) {
			// Reads CHARCODE from the active cell's row, or else the active row, and creates the
			// matching cancelling package for the selected period. Both bands carry CHARCODE, so a
			// parent or a child row can be used.
			UltraGridCell uCell = null;
			if (this.ugDocTree.ActiveCell != null) {
				uCell = this.ugDocTree.ActiveCell.Row.Cells["CHARCODE"];
			} else if (this.ugDocTree.ActiveRow != null) {
				uCell = this.ugDocTree.ActiveRow.Cells["CHARCODE"];
			}
			if (uCell != null) {
				// A DBNull cell becomes an empty string and falls into default. P0600B01 and
				// P0601B01 share the Appendix 6 cancellation, P0700B01 and P0701B01 the Appendix 7
				// one, and only a matching branch refreshes the grid.
				switch (uCell.Value.ToString()) {
					case "P0504B01":
						this.CreateYrlAndDoc(EAppendixType.Appendix5Tab4Canceled, this.PerDate, this.PerType);
						this.RefreshGrid();
						break;
					case "P0505B01":
						this.CreateYrlAndDoc(EAppendixType.Appendix5Tab5Canceled, this.PerDate, this.PerType);
						this.RefreshGrid();
						break;
					case "P0600B01":
					case "P0601B01":
						this.CreateYrlAndDoc(EAppendixType.Appendix6Canceled, this.PerDate, this.PerType);
						this.RefreshGrid();
						break;
					case "P0700B01":
					case "P0701B01":
						this.CreateYrlAndDoc(EAppendixType.Appendix7Canceled, this.PerDate, this.PerType);
						this.RefreshGrid();
						break;
					default:
						break;
				}
			}
		}
		/// <summary>
		/// Создание коригуючої форми
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void crtCorrected_Execute(ToolBase tool) {
			// Only P0700B01 and P0701B01 have a correcting variant; any other code leaves
			// everything unchanged, the grid included.
			UltraGridCell uCell = null;
			if (this.ugDocTree.ActiveCell != null) {
				uCell = this.ugDocTree.ActiveCell.Row.Cells["CHARCODE"];
			} else if (this.ugDocTree.ActiveRow != null) {
				uCell = this.ugDocTree.ActiveRow.Cells["CHARCODE"];
			}
			if (uCell != null) {
				switch (uCell.Value.ToString()) {
					case "P0700B01":
					case "P0701B01":
						this.CreateYrlAndDoc(EAppendixType.Appendix7Corrected, this.PerDate, this.PerType);
						this.RefreshGrid();
						break;
					default:
						break;
				}
			}
		}
		/// <summary>
		/// Создание форми призначення пенсії
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void crtRetired_Execute(ToolBase tool) {
			// Same lookup as crtCorrected_Execute, but creates the Appendix7Retired variant for
			// the same two codes.
			UltraGridCell uCell = null;
			if (this.ugDocTree.ActiveCell != null) {
				uCell = this.ugDocTree.ActiveCell.Row.Cells["CHARCODE"];
			} else if (this.ugDocTree.ActiveRow != null) {
				uCell = this.ugDocTree.ActiveRow.Cells["CHARCODE"];
			}
			if (uCell != null) {
				switch (uCell.Value.ToString()) {
					case "P0700B01":
					case "P0701B01":
						this.CreateYrlAndDoc(EAppendixType.Appendix7Retired, this.PerDate, this.PerType);
						this.RefreshGrid();
						break;
					default:
						break;
				}
			}
		}

		//Добавление нового документа
		private void addApp5AllTeldanex_Execute(ToolBase tool) {
			// Each add handler creates one package type for the selected year and refreshes the
			// grid. CreateYrlAndDoc shows a message and creates nothing when the year is not 2010,
			// and the grid is refreshed either way.
			this.CreateYrlAndDoc(EAppendixType.Appendix5All, this.PerDate, this.PerType);
			this.RefreshGrid();
		}
		//Добавление нового документа
		private void addApp5SingleTeldanex_Execute(ToolBase tool) {
			this.CreateYrlAndDoc(EAppendixType.Appendix5Single, this.PerDate, this.PerType);
			this.RefreshGrid();
		}
		//Добавление нового документа
		private void addApp5SimpleTeldanex_Execute(ToolBase tool) {
			this.CreateYrlAndDoc(EAppendixType.Appendix5Simple, this.PerDate, this.PerType);
			this.RefreshGrid();
		}
		//Добавление нового документа
		private void addApp6Teldanex_Execute(ToolBase tool) {
			this.CreateYrlAndDoc(EAppendixType.Appendix6, this.PerDate, this.PerType);
			this.RefreshGrid();
		}
		//Добавление нового документа
		private void addApp7Teldanex_Execute(ToolBase tool) {
			this.CreateYrlAndDoc(EAppendixType.Appendix7, this.PerDate, this.PerType);
			this.RefreshGrid();
		}
		//Редактирование документа
		private void edit_Execute(ToolBase tool) {
			// Enter, a double click and the edit tool all end here. A parent row in band 0 only
			// toggles its expansion, while a child row opens its own document rather than the
			// package, using the CARDCODE of that row's data item.
			if (this.ugDocTree.ActiveRow != null) {
				if (this.ugDocTree.ActiveRow.Band.Index == 0) {
					this.ugDocTree.ActiveRow.Expanded = !this.ugDocTree.ActiveRow.Expanded;
				} else {
					long cardCode = 0;
					// A DBNull or non-numeric CARDCODE silently skips opening.
					if (((this.ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"] != DBNull.Value) && 
							long.TryParse((this.ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"].ToString(),
						out cardCode) 
					) {
						ZC.IMainWindow mw = ZC.Client.Globals.MainWindow;
						object wait = null;
						try {
							try {
								wait = mw.ShowWait(Properties.MonthPers.OpenDoc);
								this.Cursor = Cursors.WaitCursor;
								(wait as UserControl).Refresh();
								// Read-only mode is decided from the package shown in the
								// properties panel, which ugDocTree_AfterRowActivate keeps on the
								// parent card of the active row. Without a panel (classic view)
								// documents always open editable.
								bool disableEditing = false;
								if (this._PropsTabViewer != null) {
									// Signing data is loaded from Reps only when the panel's data
									// has none yet, and only the first returned row is kept.
									if (this._PropsTabViewer.DocData.FDocSignData == null) {
										RepDS.DOCSIGNDataTable docSignTable = Reps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
										if (docSignTable != null && docSignTable.Rows.Count > 0) {
											this._PropsTabViewer.DocData.FDocSignData = docSignTable[0];
										}
									}
									// Confirmed and Verified are the only states in which the
									// opened child form stays editable; every other state makes it
									// read-only.
									if (this._PropsTabViewer.DocData.FDocState != ZInterface.DocState.Confirmed &&
										this._PropsTabViewer.DocData.FDocState != ZInterface.DocState.Verified) {
										disableEditing = true;
									}
								}

								// Rows with form code 5855, 5854 or 5853 (the codes
								// CreateYrlAndDoc gives to a package's parent card) get their
								// shortcut record updated before the document is opened.
								if ( (Convert.ToInt32((this.ugDocTree.ActiveRow.ListObject as DataRowView)["FORMCODE"]) == 5855) ||
									 (Convert.ToInt32((this.ugDocTree.ActiveRow.ListObject as DataRowView)["FORMCODE"]) == 5854) ||
									 (Convert.ToInt32((this.ugDocTree.ActiveRow.ListObject as DataRowView)["FORMCODE"]) == 5853) ) {
									Appendix.UpdateAppendixShortcut(cardCode);
								}

								// EnableOp is set to Delete alone, and the listed menu items are
								// switched off in the document view that opens.
								ZInterface.ZDocumentImplData doc = Reps.OpenDocument(cardCode, false);
								doc.EnableOp = ZInterface.EnableOperations.Delete;
								// DisabledMenuItemsList may come back null, so it is created
								// before the fixed item names are appended.
								if (doc.DisabledMenuItemsList == null) {
									doc.DisabledMenuItemsList = new List<string>();
								}
								doc.DisabledMenuItemsList.AddRange(new string[] { "export", "del", "copy", "load_doc_data", "set_sign_reestr" });
								// A read-only open also sets bit value 1 in the card FLAGS with a
								// bitwise OR, keeping the other bits.
								if (disableEditing) {
									doc.ReadOnly = true;
									doc.FCardData.FLAGS = (doc.FCardData.FLAGS | 1);
								}
								EvreTix.Doc.DocManager.OpenDocView(doc, ZInterface.SubSystems.Сonformity);
							} catch (Exception ex) {
								// Every exception is replaced by its innermost cause, so a
								// DocOperationException wrapped in another exception still reaches
								// the message below; other base exceptions propagate out of the
								// handler.
								throw ex.GetBaseException();
							}
						} catch (ZInterface.DocOperationException docEx) {
							ZC.MsgBox.Show(docEx.Message, ZC.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						} finally {
							// The cursor and the wait window are restored on every exit path;
							// HideWait receives null if ShowWait itself failed.
							this.Cursor = Cursors.Default;
							mw.HideWait(wait);
						}
					}
				}
			}
		}
		//Удаление документа
		private void del_Execute(ToolBase tool) {
			// Deletes the item behind the active row, either a parent card or a child form, after
			// refusing blocked or archived packages.
			if (this.ugDocTree.ActiveRow != null)
				if ((this.ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"] != DBNull.Value)
				{
					// The state check uses the package shown in the properties panel, so in the
					// classic view, which has no panel, blocked and archived packages are not
					// refused here.
					if (this._PropsTabViewer != null && this._PropsTabViewer.DocData != null) {
						if (this._PropsTabViewer.DocData.FDocSignData == null) {
							RepDS.DOCSIGNDataTable docSignTable = Reps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
							if (docSignTable != null && docSignTable.Rows.Count > 0) {
								this._PropsTabViewer.DocData.FDocSignData = docSignTable[0];
							}
						}
						if (this._PropsTabViewer.DocData.FDocState == DocState.Blocked) {
							ZvitClientInterface.MsgBox.Show(Properties.MonthPers.BlockDoc, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return;
						} else if (this._PropsTabViewer.DocData.FDocState == DocState.Archived) {
							ZvitClientInterface.MsgBox.Show(Properties.MonthPers.CantDelete, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return;
						}
						// The cached signing data is dropped once the check passes, so the next
						// check reloads it from Reps.
						this._PropsTabViewer.DocData.FDocSignData = null;
					}
					int formCode = Convert.ToInt32((this.ugDocTree.ActiveRow.ListObject as DataRowView)["FORMCODE"]);
					long cardCode = Convert.ToInt64((this.ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"]);
					// Parent rows without a card get CARDCODE 0 in RefreshGrid and are skipped
					// here.
					if (cardCode > 0) {
						// Parent cards (form codes 5855, 5854 and 5853) are deleted through the
						// appendix service, which takes a list of card codes, here with one
						// element. Any other form is deleted as a single document.
						if ((formCode == 5855) || (formCode == 5854) || (formCode == 5853)) {
							List<long> details = new List<long>();
							details.Add(cardCode);
							Appendix.DeleteYrlByCardCode(details);
						} else {
							Reps.DeleteDocument(cardCode);
						}
						RefreshGrid();
					}
				}
		}
		/// <summary>
		/// Проверка формы
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void check_doc_Execute(ToolBase tool) {
			// The package card is found by the same rule as CurrCardcode: the active cell's row
			// before the active row, and a child row gives its parent's CARDCODE.
			long cardCode = 0;
			if (this.ugDocTree.ActiveCell != null) {
				if (this.ugDocTree.ActiveCell.Row.ParentRow == null) {
					cardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
				} else {
					cardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
				}
			} else if (this.ugDocTree.ActiveRow != null) {
				if (this.ugDocTree.ActiveRow.ParentRow == null) {
					cardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
				} else {
					cardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
				}
			}
			// With no active row cardCode stays 0, and nothing is checked or refreshed.
			if (cardCode > 0) {
				List<long> docCardList = new List<long>();
				docCardList.Add(cardCode);
				// The list holds the package card first and then each child card returned for it.
				// It always has at least one entry, so the Count test below passes on this path.
				foreach (DataRow dr in Reps.GetCardCodesByIdParent(cardCode).Rows)
					docCardList.Add(Convert.ToInt64(dr["CODE"]));

				List<DocErrorInfo> errors = new List<DocErrorInfo>();

				if (docCardList.Count > 0) {
					object wait = null;
					try {
						wait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitCheckDoc);
						this.Cursor = Cursors.WaitCursor;
						(wait as UserControl).Refresh();
						// The whole list is checked in one call while the wait window is shown;
						// the finally block restores the cursor and the wait window even when the
						// check throws.
						errors = Reps.CheckDocumentList(docCardList, false);
					} finally {
						this.Cursor = Cursors.Default;
						ZvitClientInterface.Client.Globals.MainWindow.HideWait(wait);
					}
					if (errors.Count > 0) {
						long prevCardCode = 0;
						StringBuilder errFile = new StringBuilder();
						// A document header is written whenever the card code differs from the
						// previous error's. Errors must therefore arrive grouped by card to get
						// one header per document; two non-adjacent errors of one card repeat the
						// header.
						foreach (DocErrorInfo err in errors) {
							if (prevCardCode != err.cardCode) {
								errFile.Append(Environment.NewLine + Environment.NewLine);
								errFile.Append(err.docName + Environment.NewLine);
							}
							errFile.Append(string.Format("\t- {0} : {1}",
								(err.line > 0) ? "рядок " + err.line.ToString() + " " : string.Empty,
								err.errorMessage + Environment.NewLine
							));
							prevCardCode = err.cardCode;
						}
						// The report form receives the year parsed from the combo text; an empty
						// error list shows the no-errors message instead.
						ZvitClientInterface.FormTextPrm.CallFormTextPrm(Int32.Parse(tsComboYear.Text), errFile.ToString(), Properties.MonthPers.CheckResult);
					} else {
						ZvitClientInterface.MsgBox.Show(Properties.MonthPers.NoErrors, MessageBoxButtons.OK);
					}
				}
				// The grid is reloaded after every check, with or without errors.
				RefreshGrid();
			}

		}
		/// <summary>
		/// Отправка формы
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void send_Execute(ToolBase tool) {
			// The user must answer Yes to the warning first; any other answer leaves without doing
			// anything. After that only the 2010 period may be sent.
			if (ZC.MsgBox.Show(String.Format(GalsaRix.NoSendTELDANEXYear2011, string.Empty), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes) {
				if (PerDate.Year != 2010) {
					ZC.MsgBox.Show(Properties.MonthPers.WrongPeriod, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				long cardCode = 0;
				bool hasErrorRow = false;
				UltraGridRow curRow = null;
				string formId = string.Empty;
				ZvitInterface.ExeCryptor.KeyChkResult keyCheckCode = 0;
				if (this.ugDocTree.ActiveCell != null) {
					if (this.ugDocTree.ActiveCell.Row.ParentRow == null) {
						cardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
						curRow = this.ugDocTree.ActiveCell.Row;
					} else {
						cardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
						curRow = this.ugDocTree.ActiveCell.Row.ParentRow;
					}
				} else if (this.ugDocTree.ActiveRow != null) {
					if (this.ugDocTree.ActiveRow.ParentRow == null) {
						cardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
						curRow = this.ugDocTree.ActiveRow;
					} else {
						cardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
						curRow = this.ugDocTree.ActiveRow.ParentRow;
					}
				}
				if (curRow != null) {
					ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
					// Only the first child band of the package row is scanned. Any child with a
					// card whose STATUS is DBNull or not 2 marks the package, and that mark only
					// adds a Yes/No question later; it does not block sending on its own.
					foreach (UltraGridRow row in curRow.ChildBands[0].Rows) {
						if (row.Cells["CARDCODE"].Value != DBNull.Value) {
							if (row.Cells["STATUS"].Value == DBNull.Value || !row.Cells["STATUS"].Value.ToString().Equals("2")) {
								hasErrorRow = true;
								break;
							}
						}
					}
					// formId is the package row's CHARCODE, passed to the licence check with the
					// firm, period, period type and sub-system.
					formId = curRow.Cells["CHARCODE"].Value.ToString();
					// The licence check for this form and period must return 0 before anything is
					// exported or signed. In TELDANEX interop mode the Настройки module licence is
					// required as well.
					keyCheckCode = protect.CanProcessDocDate(ZC.Client.Globals.CurrentFirm, formId, PerDate, (int)PerType,
						ZS.Client.ResourceLifeTimeManager.IsNetRealization,
						ZInterface.SubSystems.Сonformity,
						ZC.Client.Globals.InteropMode == PrgInteropMode.TELDANEX);
					if (keyCheckCode == 0 && ZC.Client.Globals.InteropMode == PrgInteropMode.TELDANEX && !protect.CanRunModule(ZC.Client.Globals.CurrentFirm, SubSystems.Настройки)) {
						keyCheckCode = ZvitInterface.ExeCryptor.KeyChkResult.ModuleSetKeyIsInvalid;
					}
					if (keyCheckCode == 0 && ZC.Client.Globals.InteropMode == PrgInteropMode.TELDANEX && !protect.CanRunModule(ZC.Client.Globals.CurrentFirm, SubSystems.Настройки)) {
						keyCheckCode = ZvitInterface.ExeCryptor.KeyChkResult.ModuleSetKeyIsInvalid;
					}
				}
				// When no package row is active (cardCode 0 and keyCheckCode 0), nothing happens
				// and no message is shown; a failed licence check shows a message instead.
				if (cardCode > 0 && keyCheckCode == 0) {
					if (hasErrorRow && ZC.MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						return;
					// The shortcut update runs before ExportToXml. Only the first exported item is
					// used after that, and a null or empty export result ends sending silently.
					Appendix.UpdateAppendixShortcut(cardCode);
					List<ZInterface.ZDocExpItem> expItems = ZC.DocOperations.ExportToXml(cardCode);
					if (expItems == null || expItems.Count == 0 || expItems[0] == null)
						return;
					//Установка документа в реестр подписи
					RepDS.DOCSIGNDataTable docSignTable = Reps.SetDocumentToSigningReestr(cardCode, expItems[0].FileBody, expItems[0].FileName, null);
					// The registry call returns a table; an empty table ends sending without a
					// message.
					RepDS.DOCSIGNRow docSignRow = (docSignTable.Count > 0) ? docSignTable[0] : null;
					if (docSignRow == null)
						return;

					// The package is mailed only if MakeSpecialDocAllSign returns true; a false
					// result stops here silently.
					if (!DocSigner.CreateInstance(docSignRow, ZvitInterface.ZFormPartSubSys.Main, SubSystems.Сonformity).MakeSpecialDocAllSign(true, true, true, SubSystems.Сonformity, null))
						return;

					// The mailer gets the registry row's CODE, the TELDANEX address type and the
					// string "1". Only a successful send is logged as SendToEnum and refreshes the
					// next-action panel in the modern view.
					if (ZvitClientInterface.Utils.GetMailer().Send(Convert.ToInt64(docSignRow.CODE),
						null, ZvitInterface.MailAddrType.TELDANEX, 1.ToString(), null)) {
						AddLogEvent(LogEnum.SendToEnum, docSignRow.CARDCODE);
						if (ZC.Client.Globals.ModernView) {
							FillNextActionTab();
						}
					}
				} else if (keyCheckCode != 0) {
					// ClusterInvalid has its own text; every other non-zero result shows the
					// general licence warning.
					ZC.MsgBox.Show((keyCheckCode == ZvitInterface.ExeCryptor.KeyChkResult.ClusterInvalid) ? Properties.Resources.CmplInvalid : ZC.LicenseMessage.GetWarnMessage(),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} else 
				return;
      }
		/// <summary>
		/// Экспорт документа
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void export_Execute(ToolBase tool) {
			// Plain export: the same selection and licence checks as the encrypted export, but the
			// XML file is written without signing or encryption.
			this.save(false);
		}
		/// <summary>
		/// Экспорт зашифрованного документа
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void save_crypt_doc_Execute(ToolBase tool) {
			// Encrypted export also signs the package through the signing registry before packing
			// it.
			this.save(true);
		}
		/// <summary>
		/// Экспорт формы
		/// </summary>
		private void save(bool isCrypted) {
			// Writes the selected package into a chosen folder, either as the exported XML or,
			// when isCrypted is true, as a signed, packed and encrypted message. Package
			// selection, the child status scan and the licence check work as in send_Execute, but
			// there is no year check and no confirmation dialog.
			string fileName = string.Empty;
			long cardCode = 0;
			bool hasErrorRow = false;
			UltraGridRow curRow = null;
			string formId = string.Empty;
			ZvitInterface.ExeCryptor.KeyChkResult keyCheckCode = 0;
			ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			if (this.ugDocTree.ActiveCell != null) {
				if (this.ugDocTree.ActiveCell.Row.ParentRow == null) {
					cardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
					curRow = this.ugDocTree.ActiveCell.Row;
				} else {
					cardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
					curRow = this.ugDocTree.ActiveCell.Row.ParentRow;
				}
			} else if (this.ugDocTree.ActiveRow != null) {
				if (this.ugDocTree.ActiveRow.ParentRow == null) {
					cardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
					curRow = this.ugDocTree.ActiveRow;
				} else {
					cardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
					curRow = this.ugDocTree.ActiveRow.ParentRow;
				}
			}
			if (curRow != null) {
				foreach (UltraGridRow row in curRow.ChildBands[0].Rows) {
					if (row.Cells["CARDCODE"].Value != DBNull.Value) {
						if (row.Cells["STATUS"].Value == DBNull.Value || !row.Cells["STATUS"].Value.ToString().Equals("2")) {
							hasErrorRow = true;
							break;
						}
					}
				}
				formId = curRow.Cells["CHARCODE"].Value.ToString();
				keyCheckCode = protect.CanProcessDocDate(ZC.Client.Globals.CurrentFirm, formId, PerDate, (int)PerType,
					ZS.Client.ResourceLifeTimeManager.IsNetRealization,
					ZInterface.SubSystems.Сonformity,
					ZC.Client.Globals.InteropMode == PrgInteropMode.TELDANEX);
				if (keyCheckCode == 0 && ZC.Client.Globals.InteropMode == PrgInteropMode.TELDANEX && !protect.CanRunModule(ZC.Client.Globals.CurrentFirm, SubSystems.Настройки)) {
					keyCheckCode = ZvitInterface.ExeCryptor.KeyChkResult.ModuleSetKeyIsInvalid;
				}
				// For plain export a BuhCryptKeysParamsErr result counts as Ok, because no keys
				// are used on that path; every other failure still blocks the export.
				if (!isCrypted && keyCheckCode == ZvitInterface.ExeCryptor.KeyChkResult.BuhCryptKeysParamsErr) {
					keyCheckCode = ZvitInterface.ExeCryptor.KeyChkResult.Ok;
				}
			}
			if (cardCode > 0 && keyCheckCode == 0) {
				if (hasErrorRow && ZC.MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return;
				// The dialog is disposed after OK; cancelling ends the export without a message.
				FolderBrowserDialog dialog = new FolderBrowserDialog();
				dialog.Description = Properties.MonthPers.SelectDir;
				if (dialog.ShowDialog() == DialogResult.OK) {
					// fileName holds the chosen folder, not a file; the export file name is added
					// when the file is written.
					fileName = dialog.SelectedPath;
					dialog.Dispose();
					object wait = null;
					try {
						wait = ZC.Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitingExportDBF);
						(wait as UserControl).Refresh();
                        // Any return inside this try, for example when no certificate or address
                        // is chosen, ends the export silently. The finally block still hides the
                        // wait window, and the success message is skipped.
                        Appendix.UpdateAppendixShortcut(cardCode);
                        List<ZInterface.ZDocExpItem> expItems = ZC.DocOperations.ExportToXml(cardCode);
                        if (expItems == null || expItems.Count == 0 || expItems[0] == null)
                            return;
                        // Encrypted export signs the document the same way as sending, then packs
                        // the signed file and encrypts it for the chosen TELDANEX address.
                        if (isCrypted) {
                            //Установка документа в реестр подписи
                            RepDS.DOCSIGNDataTable docSignTable = Reps.SetDocumentToSigningReestr(cardCode, expItems[0].FileBody, expItems[0].FileName, null);
                            // Signing uses the same registry and DocSigner call as send_Execute.
                            // The SIGNFILE of the resulting registry row is what gets packed next.
                            RepDS.DOCSIGNRow docSignRow = (docSignTable.Count > 0) ? docSignTable[0] : null;

                            if (docSignRow == null)
                                return;

                            if (!DocSigner.CreateInstance(docSignRow, ZvitInterface.ZFormPartSubSys.Main, SubSystems.Сonformity).MakeSpecialDocAllSign(true, true, true, SubSystems.Сonformity, null))
                                return;

                            /* 1) Достать данные и упаковат */
                            byte[] cryptedData = null;
                            byte[] inData = null;
                            /* Упаковка формы */
                            ZInterface.UniCrypt.ZipPacker.PackXmlLZMA(docSignRow.SIGNFILE, out inData);

                            //Получение печатного ключа
                            CertDS.CERTIFDataTable certTable = ZS.Helpers.MailerCommons.GetOrgCertBySignLevel(ZC.Client.Globals.Ctx, DocSignState.OrgPrint2, true);
                            // The firm must have a stamp-level (OrgPrint2) certificate; without
                            // one an error is shown and nothing is written.
                            if (certTable == null || certTable.Rows.Count == 0) {
                                ZC.MsgBox.Show(ZvitShared.Resource.MailResource.ErrNoStampKeys, ZC.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // The first certificate row supplies the sender certificate for the
                            // message block.
                            CertDS.CERTIFRow certRow = certTable[0];
                            DocSigner.CertSKeyInfo certSKeyInfo = DocSigner.GetCertKeyInfoBySignInfo(DocSignState.OrgPrint2);

                            // When no key info is known for the stamp level, the user picks a
                            // certificate from the ones found. Closing that form without OK leaves
                            // the info null and ends the export.
                            if (certSKeyInfo == null) {
                                using (FormSelectCert formSelectCert = new FormSelectCert(DocSignState.OrgPrint2, certTable)) {
                                    if (formSelectCert.ShowDialog() == DialogResult.OK)
                                        certSKeyInfo = formSelectCert.CertSKeyInfo;
                                }
                            }

                            if (certSKeyInfo == null)
                                return;

                            //Выбор адреса контроллера, как получателя формы

                            ZvitData.MailAddrBookDS.ADDRBOOKRow addrRow = null;
                            if (addrRow == null) {
                                int docPart = Reps.GetPartByDocSign(Convert.ToInt64(docSignRow.CODE));
                                // When the signed document has a known part, addresses are
                                // filtered by that part and its group. Otherwise all TELDANEX addresses
                                // are offered.
                                if (docPart >= 0) {
                                    int docGroup = ZvitInterface.ObjHelper.GetReps.GetFormPrtGrpByDocSign((long)docSignRow.CODE);
                                    addrRow = ZGUI.Mail.FormSelAddr.ShowSelAddr(new ZInterface.MailAddrType[] { ZInterface.MailAddrType.TELDANEX }, docPart, false, docGroup);
                                } else
                                    addrRow = ZGUI.Mail.FormSelAddr.ShowSelAddr(ZInterface.MailAddrType.TELDANEX);
                            }

                            if (addrRow == null)
                                return;


                            string addrName;
                            // The recipient certificate is looked up for the chosen address, and
                            // the lookup also returns the name written to the header as
                            // ToNalogCode. A missing certificate, or one with empty data, ends the
                            // export.
                            CertDS.CERTIFRow certAddrRow = ZS.Mechanics.Mailer.GetSertByAddr(ZInterface.MailAddrType.TELDANEX, addrRow, out addrName);

                            if (certAddrRow == null)
                                return;

                            byte[] bAddrCert = certAddrRow.CERTDATA;

                            if (bAddrCert == null || bAddrCert.Length == 0)
                                return;

                            /* Заголовок */
                            string fileNameTmp = docSignRow.FILENAME;       //Параметры заголовка
                            // The header is built with false, a flag that is true only in TELDANEX
                            // interop mode, and 1. The message name, sender code and name,
                            // recipient name and a timestamp are then added.
                            MailHeader mailHeader = new MailHeader(false,
                                ZC.Client.Globals.InteropMode == PrgInteropMode.TELDANEX, 1);
                            mailHeader.Add(MailHeader.HeaderKeys.MessageName, fileNameTmp);
                            mailHeader.Add(MailHeader.HeaderKeys.FromNalogCode, ZC.Client.Globals.CurrentFirmEDRPOU);
                            mailHeader.Add(MailHeader.HeaderKeys.SenderOrg, ZC.Client.Globals.CurrentFirmEDRPOU);
                            mailHeader.Add(MailHeader.HeaderKeys.SenderOrgName, ZC.Client.Globals.CurrentFirmName);
                            mailHeader.Add(MailHeader.HeaderKeys.ToNalogCode, addrName);
                            // The timestamp is local time as 14 digits: year, month, day, hour,
                            // minute, second.
                            mailHeader.Add(MailHeader.HeaderKeys.Timestamp, DateTime.Now.ToString("yyyyMMddHHmmss"));
                            // DocSubjNameDesc is removed when present, so the header goes out
                            // without that key.
                            if (mailHeader.ContainsKey(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.DocSubjNameDesc)))
                                mailHeader.Remove(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.DocSubjNameDesc));

                            //Формирование сообщения
                            cryptedData = ZInterface.Mail.MailMsgBlock.MakeBlock(ZC.Client.Globals.UserID,
                                mailHeader,
                                inData,
                                bAddrCert,
                                certRow.CERTDATA,
                                certSKeyInfo.SKeyBuffer,
                                certSKeyInfo.SKeyPwd
                            );

                            // MakeBlock combines the packed data with the recipient and sender
                            // certificates and the sender key. A null result ends the export;
                            // otherwise the block replaces the plain XML as the file body.
                            if (cryptedData == null)
                                return;

                            expItems[0].FileBody = cryptedData;
                        } else {
                            // Plain file names longer than 40 characters keep their length but get
                            // '0' at index 38. For example, a 45-character name has its 39th
                            // character replaced, while a 40-character name is left unchanged.
                            StringBuilder tmpFileName = new StringBuilder(expItems[0].FileName);
                            if (tmpFileName.Length > 40) {
                                tmpFileName[38] = '0';
                            }
                            expItems[0].FileName = tmpFileName.ToString();
                        }
                        // The file goes into the chosen folder under the export name, changed or
                        // not, and File.WriteAllBytes overwrites an existing file of that name.
                        IO.File.WriteAllBytes(IO.Path.Combine(fileName, expItems[0].FileName), expItems[0].FileBody);
					} catch (Exception ex) {
						// Any failure on the way, the write included, shows the export error with
						// the exception message and skips the success message.
						ZC.MsgBox.Show(Properties.MonthPers.ExportError + Environment.NewLine + Environment.NewLine + 
							ex.Message, ZC.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					} finally {
						if (wait != null)
							ZC.Client.Globals.MainWindow.HideWait(wait);
					}
					ZC.MsgBox.Show(Properties.MonthPers.ExportOk, ZC.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				} else 
					return;
			} else if (keyCheckCode != 0) {
				ZC.MsgBox.Show((keyCheckCode == ZvitInterface.ExeCryptor.KeyChkResult.ClusterInvalid) ? Properties.Resources.CmplInvalid : ZC.LicenseMessage.GetWarnMessage(),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Печать формы
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void print_Execute(ToolBase tool) {
			// Collects cards to print from the selection. If the first selected item is on a
			// parent row, that package card and all its child cards are printed; otherwise each
			// selected child form is printed once. Selected cells take precedence over selected
			// rows, and without a selection nothing prints.
			List<long> cardCodeList = new List<long>();

			if (this.ugDocTree.Selected.Cells.Count > 0) {
				// Only the first selected cell decides the band; when it is on a parent row, all
				// other selected cells are ignored.
				if (this.ugDocTree.Selected.Cells[0].Row.Band.Index == 0) {
					if (this.ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value != DBNull.Value) {
						long cardCode = Convert.ToInt64(this.ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value);
						if (cardCode > 0) {
							Appendix.UpdateAppendixShortcut(cardCode);
							DataTable adds = Reps.GetCardCodesByIdParent(cardCode);
							cardCodeList.Add(cardCode);
							foreach (DataRow dr in adds.Rows) {
								cardCodeList.Add(Convert.ToInt64(dr["CODE"]));
							}
						}
					}
				} else {
					// Each selected cell contributes its row. A row whose CARDCODE text does not
					// parse, such as a DBNull cell, is skipped.
					foreach (UltraGridCell curCell in this.ugDocTree.Selected.Cells) {
						long cardCode = 0;
						if (long.TryParse(curCell.Row.Cells["CARDCODE"].Value.ToString(), out cardCode)) {
							// Only child rows with form code 5855 update their shortcut before
							// printing, and the Contains test stops several cells of one row from
							// adding the same card twice.
							if (Convert.ToInt32(curCell.Row.Cells["FORMCODE"].Value) == 5855) {
								Appendix.UpdateAppendixShortcut(cardCode);
							}
							if (!cardCodeList.Contains(cardCode))
								cardCodeList.Add(cardCode);
						}
					}
				}
			} else if (this.ugDocTree.Selected.Rows.Count > 0) {
				// The row branch follows the same rules as the cell branch.
				if (this.ugDocTree.Selected.Rows[0].Band.Index == 0) {
					if (this.ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != DBNull.Value) {
						long cardCode = Convert.ToInt64(this.ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);
						if (cardCode > 0) {
							Appendix.UpdateAppendixShortcut(cardCode);
							DataTable adds = Reps.GetCardCodesByIdParent(cardCode);
							cardCodeList.Add(cardCode);
							foreach (DataRow dr in adds.Rows) {
								cardCodeList.Add(Convert.ToInt64(dr["CODE"]));
							}
						}
					}
				} else {
					foreach (UltraGridRow curRow in this.ugDocTree.Selected.Rows) {
						long cardCode = 0;
						if (long.TryParse(curRow.Cells["CARDCODE"].Value.ToString(), out cardCode)) {
							if (Convert.ToInt32(curRow.Cells["FORMCODE"].Value) == 5855) {
								Appendix.UpdateAppendixShortcut(cardCode);
							}
							if (!cardCodeList.Contains(cardCode))
								cardCodeList.Add(cardCode);
						}
					}
				}
			}

			// DocManager prints the collected list under the page's sub-system; an empty list
			// prints nothing.
			if (cardCodeList.Count > 0) {
				EvreTix.Doc.DocManager.PrintDocumentList(cardCodeList, ZInterface.SubSystems.Сonformity);
			}
		}
		#endregion

		#region ==================    Функции ec    ==============
        #region GetCardCodes

        /// <summary>
        /// Maps the current selection to distinct package card codes, counting child rows as their
        /// parent. Selected rows take precedence over selected cells, and only when neither exists
        /// does the active cell or row supply one code. Codes of 0 are dropped from selections, but
        /// the active fallback adds whatever value it reads, 0 included.
        /// </summary>
        private List<long> GetSelectedPackagesCardCode() {
            var toReturn = new List<long>();

            if (this.ugDocTree.Selected.Rows.Count > 0) {//Если строки выделены

                foreach (var rowSelected in this.ugDocTree.Selected.Rows) {
                    var cardCode = 0L;

                    if (rowSelected.ParentRow == null)
                        cardCode = Convert.ToInt64(rowSelected.Cells["CARDCODE"].Value);
                    else
                        //попадает сюда если строка - это форма
                        cardCode = Convert.ToInt64(rowSelected.ParentRow.Cells["CARDCODE"].Value);

                    if (cardCode > 0 && !toReturn.Contains(cardCode))
                        toReturn.Add(cardCode);
                }

            } else if (this.ugDocTree.Selected.Cells.Count > 0) {//Если ячейки выделены
                foreach (var cellSelected in this.ugDocTree.Selected.Cells) {
                    var cardCode = 0L;

                    if (cellSelected.Row.ParentRow == null)
                        cardCode = Convert.ToInt64(cellSelected.Row.Cells["CARDCODE"].Value);
                    else
                        cardCode = Convert.ToInt64(cellSelected.Row.ParentRow.Cells["CARDCODE"].Value);

                    if (cardCode > 0 && !toReturn.Contains(cardCode))
                        toReturn.Add(cardCode);
                }
            } else if (toReturn.Count == 0 && this.ugDocTree.ActiveCell != null) {
                if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
                    toReturn.Add(Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value));
                else
                    toReturn.Add(Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value));
            } else if (toReturn.Count == 0 && this.ugDocTree.ActiveRow != null) {
                if (this.ugDocTree.ActiveRow.ParentRow == null)
                    toReturn.Add(Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value));
                else
                    toReturn.Add(Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value));
            }

            return toReturn;
        }           
            
        #endregion

        #region MakingCards
        /// <summary>
		/// Создает запись о документе
		/// </summary>
		/// <param name="appType">Тип приложения</param>
		/// <param name="perDate">Дата периода отчета</param>
		/// <param name="perType">Тип периода</param>
		private void CreateYrlAndDoc(EAppendixType appType, DateTime perDate, EPeriodType perType) {
			// Every package type is refused for any year other than 2010, with a message and
			// nothing created; the callers still refresh the grid afterwards.
			if (perDate.Year != 2010) {
				ZC.MsgBox.Show(Properties.MonthPers.WrongPeriod, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Each case creates the parent card first, without IDParent, opens and saves it, and
			// then creates child forms whose IDParent is that card. Typed children are opened so
			// that each TAB1 row gets FORM_TYPE and FORM_TYPE_NAME and the document gets TP and
			// TP_NM: 1 Початкова, 2 Коригуюча, 3 Скасовуюча, 4 Призначення пенсії. Nothing is
			// rolled back if a later step throws, so a parent can remain without all of its
			// children.
			switch (appType) {
				case EAppendixType.Appendix5All:
					//Создание ярлычка Додаток 5 ПФУ
					DocCrtParam formP0601CrtParam = new DocCrtParam();
					// All cards of a package share the period, period type, firm, firm code,
					// CtrlSum -1 and creating user; only FormCode and IDParent differ between
					// them.
					formP0601CrtParam.FormCode = 5855;
					formP0601CrtParam.PerDate = perDate;
					formP0601CrtParam.PerType = perType;
					formP0601CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0601CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0601CrtParam.CtrlSum = -1;
					formP0601CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					// The returned card code becomes IDParent of the children below.
					long formP0601CardCode = Reps.CreateDocument(formP0601CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0601 = Reps.OpenDocument(formP0601CardCode, false)) {
						//Сохранение документа
						docP0601.SaveDocument(Reps);
					}
					//Создание формы P0504001
					DocCrtParam formP0504CrtParam = new DocCrtParam();
					formP0504CrtParam.FormCode = 5846;
					formP0504CrtParam.PerDate = perDate;
					formP0504CrtParam.PerType = perType;
					formP0504CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0504CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0504CrtParam.IDParent = formP0601CardCode;
					formP0504CrtParam.CtrlSum = -1;
					formP0504CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					// The first child keeps its creation defaults; only the second child is opened
					// to set its form type.
					Reps.CreateDocument(formP0504CrtParam);
					//Создание формы P0505001
					DocCrtParam formP0505CrtParam = new DocCrtParam();
					formP0505CrtParam.FormCode = 5851;
					formP0505CrtParam.PerDate = perDate;
					formP0505CrtParam.PerType = perType;
					formP0505CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0505CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0505CrtParam.IDParent = formP0601CardCode;
					formP0505CrtParam.CtrlSum = -1;
					formP0505CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0505CardCode = Reps.CreateDocument(formP0505CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0505 = Reps.OpenDocument(formP0505CardCode, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0505001 = cardP0505.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0505001.GetRowCount(), n = 0; n < i; n++) {
							// The loop bound i is the row count, read once, and n is the row
							// index. An empty TAB1 gets no row values, only the document-level TP
							// and TP_NM below.
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0505001.GetRow(n);
							tableRow.SetValue("FORM_TYPE_NAME", "Початкова");
							tableRow.SetValue("FORM_TYPE", 1);
						}
        
              cardP0505.GetDocumentInstance().SetValue("TP", 1);
              cardP0505.GetDocumentInstance().SetValue("TP_NM", "Початкова");

						//Сохранение документа
						cardP0505.SaveDocument(Reps);
					}
					break;
				// Same shape as Appendix5All, but with child form codes 5847 and 5852 instead of
				// 5846 and 5851.
				case EAppendixType.Appendix5Single:
					//Создание ярлычка Додаток 5 ПФУ
					DocCrtParam formP0601SCrtParam = new DocCrtParam();
					formP0601SCrtParam.FormCode = 5855;
					formP0601SCrtParam.PerDate = perDate;
					formP0601SCrtParam.PerType = perType;
					formP0601SCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0601SCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0601SCrtParam.CtrlSum = -1;
					formP0601SCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0601SCardCode = Reps.CreateDocument(formP0601SCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0601S = Reps.OpenDocument(formP0601SCardCode, false)) {
						//Сохранение документа
						docP0601S.SaveDocument(Reps);
					}
					//Создание формы P0504001
					DocCrtParam formP0504SCrtParam = new DocCrtParam();
					formP0504SCrtParam.FormCode = 5847;
					formP0504SCrtParam.PerDate = perDate;
					formP0504SCrtParam.PerType = perType;
					formP0504SCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0504SCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0504SCrtParam.IDParent = formP0601SCardCode;
					formP0504SCrtParam.CtrlSum = -1;
					formP0504SCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					Reps.CreateDocument(formP0504SCrtParam);
					//Создание формы P0505001
					DocCrtParam formP0505SCrtParam = new DocCrtParam();
					formP0505SCrtParam.FormCode = 5852;
					formP0505SCrtParam.PerDate = perDate;
					formP0505SCrtParam.PerType = perType;
					formP0505SCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0505SCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0505SCrtParam.IDParent = formP0601SCardCode;
					formP0505SCrtParam.CtrlSum = -1;
					formP0505SCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0505SCardCode = Reps.CreateDocument(formP0505SCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0505S = Reps.OpenDocument(formP0505SCardCode, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0505S = cardP0505S.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0505S.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0505S.GetRow(n);
							tableRow.SetValue("FORM_TYPE_NAME", "Початкова");
							tableRow.SetValue("FORM_TYPE", 1);
						}
						cardP0505S.GetDocumentInstance().SetValue("TP", 1);
						cardP0505S.GetDocumentInstance().SetValue("TP_NM", "Початкова");

						//Сохранение документа
						cardP0505S.SaveDocument(Reps);
					}
					break;
				// The simple variant creates only the parent and one child (5848) and sets no form
				// type on it.
				case EAppendixType.Appendix5Simple:
					//Создание ярлычка Додаток 5 ПФУ
					DocCrtParam simpleFormP0601CrtParam = new DocCrtParam();
					simpleFormP0601CrtParam.FormCode = 5855;
					simpleFormP0601CrtParam.PerDate = perDate;
					simpleFormP0601CrtParam.PerType = perType;
					simpleFormP0601CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					simpleFormP0601CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					simpleFormP0601CrtParam.CtrlSum = -1;
					simpleFormP0601CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long simpleFormP0601CardCode = Reps.CreateDocument(simpleFormP0601CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData simpleDocP0601 = Reps.OpenDocument(simpleFormP0601CardCode, false)) {
						//Сохранение документа
						simpleDocP0601.SaveDocument(Reps);
					}
					//Создание формы P0504001
					DocCrtParam simpleFormP0505CrtParam = new DocCrtParam();
					simpleFormP0505CrtParam.FormCode = 5848;
					simpleFormP0505CrtParam.PerDate = perDate;
					simpleFormP0505CrtParam.PerType = perType;
					simpleFormP0505CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					simpleFormP0505CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					simpleFormP0505CrtParam.IDParent = simpleFormP0601CardCode;
					simpleFormP0505CrtParam.CtrlSum = -1;
					simpleFormP0505CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					Reps.CreateDocument(simpleFormP0505CrtParam);
					break;
				// Appendix 6 has one child (5856), and its form type fields are set on the
				// document itself rather than on TAB1 rows.
				case EAppendixType.Appendix6:
					//Создание ярлычка Додаток 6 ПФУ
					DocCrtParam formP0602CrtParam = new DocCrtParam();
					formP0602CrtParam.FormCode = 5854;
					formP0602CrtParam.PerDate = perDate;
					formP0602CrtParam.PerType = perType;
					formP0602CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0602CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0602CrtParam.CtrlSum = -1;
					formP0602CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0602CardCode = Reps.CreateDocument(formP0602CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0602 = Reps.OpenDocument(formP0602CardCode, false)) {
						//Сохранение документа
						docP0602.SaveDocument(Reps);
					}
					//Создание формы P0600001
					DocCrtParam formP0600CrtParam = new DocCrtParam();
					formP0600CrtParam.FormCode = 5856;
					formP0600CrtParam.PerDate = perDate;
					formP0600CrtParam.PerType = perType;
					formP0600CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0600CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0600CrtParam.IDParent = formP0602CardCode;
					formP0600CrtParam.CtrlSum = -1;
					formP0600CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0600CardCode = Reps.CreateDocument(formP0600CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0600 = Reps.OpenDocument(formP0600CardCode, false)) {
						//Установка начального типа формы
						cardP0600.GetDocumentInstance().SetValue("FORM_TYPE_NAME", "Початкова");
						// Here FORM_TYPE and FORM_TYPE_NAME go to the document together with TP
						// and TP_NM, because this form is filled without a TAB1 loop.
						cardP0600.GetDocumentInstance().SetValue("FORM_TYPE", 1);
						cardP0600.GetDocumentInstance().SetValue("TP", 1);
						cardP0600.GetDocumentInstance().SetValue("TP_NM", "Початкова");
						//Сохранение документа
						cardP0600.SaveDocument(Reps);
					}
					break;
				// Appendix 7 has one child (5857), typed Початкова in every TAB1 row and at
				// document level.
				case EAppendixType.Appendix7:
					//Создание ярлычка Додаток 7 ПФУ
					DocCrtParam formP0702CrtParam = new DocCrtParam();
					formP0702CrtParam.FormCode = 5853;
					formP0702CrtParam.PerDate = perDate;
					formP0702CrtParam.PerType = perType;
					formP0702CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0702CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0702CrtParam.CtrlSum = -1;
					formP0702CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0702CardCode = Reps.CreateDocument(formP0702CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0702 = Reps.OpenDocument(formP0702CardCode, false)) {
						//Сохранение документа
						docP0702.SaveDocument(Reps);
					}
					//Создание формы P0701001
					DocCrtParam formP0701CrtParam = new DocCrtParam();
					formP0701CrtParam.FormCode = 5857;
					formP0701CrtParam.PerDate = perDate;
					formP0701CrtParam.PerType = perType;
					formP0701CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0701CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0701CrtParam.IDParent = formP0702CardCode;
					formP0701CrtParam.CtrlSum = -1;
					formP0701CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0701CardCode = Reps.CreateDocument(formP0701CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0701 = Reps.OpenDocument(formP0701CardCode, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0701001 = cardP0701.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0701001.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0701001.GetRow(n);
							tableRow.SetValue("FORM_TYPE_NAME", "Початкова");
							tableRow.SetValue("FORM_TYPE", 1);
						}
						
            cardP0701.GetDocumentInstance().SetValue("TP", 1);
            cardP0701.GetDocumentInstance().SetValue("TP_NM", "Початкова");

						//Сохранение документа
						cardP0701.SaveDocument(Reps);
					}
					break;
				// A cancelling package holds two children of one form code under a new parent: the
				// first typed 3 Скасовуюча, the second 1 Початкова. The braces give this section
				// its own scope for its new locals.
				case EAppendixType.Appendix5Tab4Canceled: {
					//Создание ярлычка Додаток 5 ПФУ
					DocCrtParam formP0504CanCrtParam = new DocCrtParam();
					formP0504CanCrtParam.FormCode = 5855;
					formP0504CanCrtParam.PerDate = perDate;
					formP0504CanCrtParam.PerType = perType;
					formP0504CanCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0504CanCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0504CanCrtParam.CtrlSum = -1;
					formP0504CanCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0504CanceledCardCode = Reps.CreateDocument(formP0504CanCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0504Can = Reps.OpenDocument(formP0504CanceledCardCode, false)) {
						//Сохранение документа
						docP0504Can.SaveDocument(Reps);
					}
					//Создание формы P0504001IND
					DocCrtParam formP0504IndCanCrtParam = new DocCrtParam();
					// Both children of this package use form code 5851.
					formP0504IndCanCrtParam.FormCode = 5851;
					formP0504IndCanCrtParam.PerDate = perDate;
					formP0504IndCanCrtParam.PerType = perType;
					formP0504IndCanCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0504IndCanCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0504IndCanCrtParam.IDParent = formP0504CanceledCardCode;
					formP0504IndCanCrtParam.CtrlSum = -1;
					formP0504IndCanCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0504IndCanceledCardCode = Reps.CreateDocument(formP0504IndCanCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0504IndCan = Reps.OpenDocument(formP0504IndCanceledCardCode, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0504001IndCanceled = docP0504IndCan.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0504001IndCanceled.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0504001IndCanceled.GetRow(n);
							// The cancelling child gets type 3 in each TAB1 row and at document
							// level.
							tableRow.SetValue("FORM_TYPE_NAME", "Скасовуюча");
							tableRow.SetValue("FORM_TYPE", 3);
						}
						
            docP0504IndCan.GetDocumentInstance().SetValue("TP", 3);
            docP0504IndCan.GetDocumentInstance().SetValue("TP_NM", "Скасовуюча");

						//Сохранение документа
						docP0504IndCan.SaveDocument(Reps);
					}
					//Создание формы P0504001
					formP0504CrtParam = new DocCrtParam();
					// formP0504CrtParam is the variable declared in the Appendix5All section; all
					// sections of a switch share one scope, so it is assigned here rather than
					// declared, and renaming it there would break this case.
					formP0504CrtParam.FormCode = 5851;
					formP0504CrtParam.PerDate = perDate;
					formP0504CrtParam.PerType = perType;
					formP0504CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0504CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0504CrtParam.IDParent = formP0504CanceledCardCode;
					formP0504CrtParam.CtrlSum = -1;
					formP0504CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0504CardCode = Reps.CreateDocument(formP0504CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0504 = Reps.OpenDocument(formP0504CardCode, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0504001 = cardP0504.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0504001.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0504001.GetRow(n);
							tableRow.SetValue("FORM_TYPE_NAME", "Початкова");
							tableRow.SetValue("FORM_TYPE", 1);
						}
						
            cardP0504.GetDocumentInstance().SetValue("TP", 1);
            cardP0504.GetDocumentInstance().SetValue("TP_NM", "Початкова");

						//Сохранение документа
						cardP0504.SaveDocument(Reps);
					}
					break;
				}
				case EAppendixType.Appendix5Tab5Canceled: {
					//Создание ярлычка Додаток 5 ПФУ
					DocCrtParam formP0505CanCrtParam = new DocCrtParam();
					formP0505CanCrtParam.FormCode = 5855;
					formP0505CanCrtParam.PerDate = perDate;
					formP0505CanCrtParam.PerType = perType;
					formP0505CanCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0505CanCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0505CanCrtParam.CtrlSum = -1;
					formP0505CanCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0505CanceledCardCode = Reps.CreateDocument(formP0505CanCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0505Can = Reps.OpenDocument(formP0505CanceledCardCode, false)) {
						//Сохранение документа
						docP0505Can.SaveDocument(Reps);
					}
					//Создание формы P0505001IND
					DocCrtParam formP0505IndCanCrtParam = new DocCrtParam();
					formP0505IndCanCrtParam.FormCode = 5852;
					formP0505IndCanCrtParam.PerDate = perDate;
					formP0505IndCanCrtParam.PerType = perType;
					formP0505IndCanCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0505IndCanCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0505IndCanCrtParam.IDParent = formP0505CanceledCardCode;
					formP0505IndCanCrtParam.CtrlSum = -1;
					formP0505IndCanCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0505IndCanceledCardCode = Reps.CreateDocument(formP0505IndCanCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0505IndCan = Reps.OpenDocument(formP0505IndCanceledCardCode, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0505001IndCanceled = docP0505IndCan.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0505001IndCanceled.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0505001IndCanceled.GetRow(n);
							tableRow.SetValue("FORM_TYPE_NAME", "Скасовуюча");
							tableRow.SetValue("FORM_TYPE", 3);
						}
						
            docP0505IndCan.GetDocumentInstance().SetValue("TP", 3);
            docP0505IndCan.GetDocumentInstance().SetValue("TP_NM", "Скасовуюча");

						//Сохранение документа
						docP0505IndCan.SaveDocument(Reps);
					}
					//Создание формы P0505001
					formP0505CrtParam = new DocCrtParam();
					// formP0505CrtParam and formP0505CardCode belong to the Appendix5All section
					// and are reused here the same way.
					formP0505CrtParam.FormCode = 5852;
					formP0505CrtParam.PerDate = perDate;
					formP0505CrtParam.PerType = perType;
					formP0505CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0505CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0505CrtParam.IDParent = formP0505CanceledCardCode;
					formP0505CrtParam.CtrlSum = -1;
					formP0505CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					formP0505CardCode = Reps.CreateDocument(formP0505CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0505 = Reps.OpenDocument(formP0505CardCode, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0505001 = cardP0505.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0505001.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0505001.GetRow(n);
							tableRow.SetValue("FORM_TYPE_NAME", "Початкова");
							tableRow.SetValue("FORM_TYPE", 1);
						}
						
            cardP0505.GetDocumentInstance().SetValue("TP", 1);
            cardP0505.GetDocumentInstance().SetValue("TP_NM", "Початкова");

						//Сохранение документа
						cardP0505.SaveDocument(Reps);
					}
					break;
				}
				case EAppendixType.Appendix6Canceled: {
					//Создание ярлычка Додаток 6 ПФУ
					DocCrtParam formP0602CanCrtParam = new DocCrtParam();
					formP0602CanCrtParam.FormCode = 5854;
					formP0602CanCrtParam.PerDate = perDate;
					formP0602CanCrtParam.PerType = perType;
					formP0602CanCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0602CanCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0602CanCrtParam.CtrlSum = -1;
					formP0602CanCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0602CanceledCardCode = Reps.CreateDocument(formP0602CanCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0602Can = Reps.OpenDocument(formP0602CanceledCardCode, false)) {
						//Сохранение документа
						docP0602Can.SaveDocument(Reps);
					}
					//Создание формы P0600001
					DocCrtParam formP0600CanCrtParam = new DocCrtParam();
					formP0600CanCrtParam.FormCode = 5856;
					formP0600CanCrtParam.PerDate = perDate;
					formP0600CanCrtParam.PerType = perType;
					formP0600CanCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0600CanCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0600CanCrtParam.IDParent = formP0602CanceledCardCode;
					formP0600CanCrtParam.CtrlSum = -1;
					formP0600CanCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0600CanceledCardCode = Reps.CreateDocument(formP0600CanCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0600Can = Reps.OpenDocument(formP0600CanceledCardCode, false)) {
						//Установка начального типа формы
						cardP0600Can.GetDocumentInstance().SetValue("FORM_TYPE_NAME", "Скасовуюча");
						cardP0600Can.GetDocumentInstance().SetValue("FORM_TYPE", 3);
						cardP0600Can.GetDocumentInstance().SetValue("TP", 3);
						cardP0600Can.GetDocumentInstance().SetValue("TP_NM", "Скасовуюча");
						//Сохранение документа
						cardP0600Can.SaveDocument(Reps);
					}
					//Создание формы P0600001
					formP0600CrtParam = new DocCrtParam();
					// formP0600CrtParam and formP0600CardCode are the variables declared in the
					// Appendix6 section.
					formP0600CrtParam.FormCode = 5856;
					formP0600CrtParam.PerDate = perDate;
					formP0600CrtParam.PerType = perType;
					formP0600CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0600CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0600CrtParam.IDParent = formP0602CanceledCardCode;
					formP0600CrtParam.CtrlSum = -1;
					formP0600CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					formP0600CardCode = Reps.CreateDocument(formP0600CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0600 = Reps.OpenDocument(formP0600CardCode, false)) {
						//Установка начального типа формы
						cardP0600.GetDocumentInstance().SetValue("FORM_TYPE_NAME", "Початкова");
						cardP0600.GetDocumentInstance().SetValue("FORM_TYPE", 1);
						cardP0600.GetDocumentInstance().SetValue("TP", 1);
						cardP0600.GetDocumentInstance().SetValue("TP_NM", "Початкова");
						//Сохранение документа
						cardP0600.SaveDocument(Reps);
					}
					break;
				}
				case EAppendixType.Appendix7Canceled: {
					//Создание ярлычка Додаток 7 ПФУ
					DocCrtParam formP0702CanCrtParam = new DocCrtParam();
					formP0702CanCrtParam.FormCode = 5853;
					formP0702CanCrtParam.PerDate = perDate;
					formP0702CanCrtParam.PerType = perType;
					formP0702CanCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0702CanCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0702CanCrtParam.CtrlSum = -1;
					formP0702CanCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0702CanceledCardCode = Reps.CreateDocument(formP0702CanCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0702Can = Reps.OpenDocument(formP0702CanceledCardCode, false)) {
						//Сохранение документа
						docP0702Can.SaveDocument(Reps);
					}
					//Создание формы P0701001IND
					DocCrtParam formP0701IndCanCrtParam = new DocCrtParam();
					formP0701IndCanCrtParam.FormCode = 5857;
					formP0701IndCanCrtParam.PerDate = perDate;
					formP0701IndCanCrtParam.PerType = perType;
					formP0701IndCanCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0701IndCanCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0701IndCanCrtParam.IDParent = formP0702CanceledCardCode;
					formP0701IndCanCrtParam.CtrlSum = -1;
					formP0701IndCanCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0701IndCanceledCardCode = Reps.CreateDocument(formP0701IndCanCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0701IndCan = Reps.OpenDocument(formP0701IndCanceledCardCode, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0701001IndCanceled = docP0701IndCan.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0701001IndCanceled.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0701001IndCanceled.GetRow(n);
							tableRow.SetValue("FORM_TYPE_NAME", "Скасовуюча");
							tableRow.SetValue("FORM_TYPE", 3);
						}
						
            docP0701IndCan.GetDocumentInstance().SetValue("TP", 3);
            docP0701IndCan.GetDocumentInstance().SetValue("TP_NM", "Скасовуюча");

						//Сохранение документа
						docP0701IndCan.SaveDocument(Reps);
					}
					//Создание формы P0701001
					formP0701CrtParam = new DocCrtParam();
					// formP0701CrtParam and formP0701CardCode are the variables declared in the
					// Appendix7 section.
					formP0701CrtParam.FormCode = 5857;
					formP0701CrtParam.PerDate = perDate;
					formP0701CrtParam.PerType = perType;
					formP0701CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0701CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0701CrtParam.IDParent = formP0702CanceledCardCode;
					formP0701CrtParam.CtrlSum = -1;
					formP0701CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					formP0701CardCode = Reps.CreateDocument(formP0701CrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0701 = Reps.OpenDocument(formP0701CardCode, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0701001 = cardP0701.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0701001.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0701001.GetRow(n);
							tableRow.SetValue("FORM_TYPE_NAME", "Початкова");
							tableRow.SetValue("FORM_TYPE", 1);
						}
						
            cardP0701.GetDocumentInstance().SetValue("TP", 1);
            cardP0701.GetDocumentInstance().SetValue("TP_NM", "Початкова");

						//Сохранение документа
						cardP0701.SaveDocument(Reps);
					}
					break;
				}
				// Corrected and retired packages each hold one 5857 child, typed 2 Коригуюча or 4
				// Призначення пенсії. Their locals carry the suffixes 1 and 2 because names must
				// differ from the Appendix7 ones in the shared switch scope.
				case EAppendixType.Appendix7Corrected:
					//Создание ярлычка Додаток 7 ПФУ
					DocCrtParam formP0702CorCrtParam = new DocCrtParam();
					formP0702CorCrtParam.FormCode = 5853;
					formP0702CorCrtParam.PerDate = perDate;
					formP0702CorCrtParam.PerType = perType;
					formP0702CorCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0702CorCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0702CorCrtParam.CtrlSum = -1;
					formP0702CorCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0702CorrectedCardCode = Reps.CreateDocument(formP0702CorCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0702Cor = Reps.OpenDocument(formP0702CorrectedCardCode, false)) {
						//Сохранение документа
						docP0702Cor.SaveDocument(Reps);
					}
					//Создание формы P0701001
					DocCrtParam formP0701CrtParam1 = new DocCrtParam();
					formP0701CrtParam1.FormCode = 5857;
					formP0701CrtParam1.PerDate = perDate;
					formP0701CrtParam1.PerType = perType;
					formP0701CrtParam1.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0701CrtParam1.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0701CrtParam1.IDParent = formP0702CorrectedCardCode;
					formP0701CrtParam1.CtrlSum = -1;
					formP0701CrtParam1.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0701CardCode1 = Reps.CreateDocument(formP0701CrtParam1);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0701 = Reps.OpenDocument(formP0701CardCode1, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0701001 = cardP0701.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0701001.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0701001.GetRow(n);
							// A correcting child gets type 2 in each TAB1 row and at document
							// level.
							tableRow.SetValue("FORM_TYPE_NAME", "Коригуюча");
							tableRow.SetValue("FORM_TYPE", 2);
						}
						
            cardP0701.GetDocumentInstance().SetValue("TP", 2);
            cardP0701.GetDocumentInstance().SetValue("TP_NM", "Коригуюча");

						//Сохранение документа
						cardP0701.SaveDocument(Reps);
					}
					break;
				case EAppendixType.Appendix7Retired:
					//Создание ярлычка Додаток 7 ПФУ
					DocCrtParam formP0702RetCrtParam = new DocCrtParam();
					formP0702RetCrtParam.FormCode = 5853;
					formP0702RetCrtParam.PerDate = perDate;
					formP0702RetCrtParam.PerType = perType;
					formP0702RetCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0702RetCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0702RetCrtParam.CtrlSum = -1;
					formP0702RetCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0702RetiredCardCode = Reps.CreateDocument(formP0702RetCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docP0702Ret = Reps.OpenDocument(formP0702RetiredCardCode, false)) {
						//Сохранение документа
						docP0702Ret.SaveDocument(Reps);
					}
					//Создание формы P0701001
					DocCrtParam formP0701CrtParam2 = new DocCrtParam();
					formP0701CrtParam2.FormCode = 5857;
					formP0701CrtParam2.PerDate = perDate;
					formP0701CrtParam2.PerType = perType;
					formP0701CrtParam2.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0701CrtParam2.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0701CrtParam2.IDParent = formP0702RetiredCardCode;
					formP0701CrtParam2.CtrlSum = -1;
					formP0701CrtParam2.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0701CardCode2 = Reps.CreateDocument(formP0701CrtParam2);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0701 = Reps.OpenDocument(formP0701CardCode2, false)) {
						//Получение таблицы с данными таб. 1
						MELVILIA.Document.Data.IDocumentTable tableP0701001 = cardP0701.GetDocumentInstance().GetTable("TAB1");
						//Установка начального типа формы
						for (int i = tableP0701001.GetRowCount(), n = 0; n < i; n++) {
							MELVILIA.Document.Data.IDocumentRow tableRow = tableP0701001.GetRow(n);
							// A retired child gets type 4 in each TAB1 row and at document level.
							tableRow.SetValue("FORM_TYPE_NAME", "Призначення пенсії");
							tableRow.SetValue("FORM_TYPE", 4);
						}
						
            cardP0701.GetDocumentInstance().SetValue("TP", 4);
            cardP0701.GetDocumentInstance().SetValue("TP_NM", "Призначення пенсії");
						
            //Сохранение документа
						cardP0701.SaveDocument(Reps);
					}
					break;
			}
		}
        
        #endregion

        #region RefreshGrid
        /// <summary>
		/// Обновляет Таблицу с ярлычками Приложений ПФУ
		/// </summary>
		private void RefreshGrid() {
			//Создание таблицы
			int rowIndex = 0;
			// Before the reload, the activated child row is remembered by its parent's and its own
			// list index. An active parent row, or no active row, leaves both at 0, so the first
			// child of the first package is activated afterwards.
			int rowInd = 0;
			if (this.ugDocTree.ActiveRow != null) {
				foreach (UltraGridRow row in this.ugDocTree.Rows) {
					// ChildBands[0] relies on every band-0 row having a child band, which the
					// relation built below provides.
					foreach (UltraGridRow childRow in row.ChildBands[0].Rows) {
						if (childRow.Activated == true) {
							rowInd = childRow.ListIndex;
							rowIndex = row.ListIndex;
							// break leaves only the inner loop; the outer loop keeps scanning,
							// which does not change the result because only one row is activated.
							break;
						}
					}
				}
			}
			long curFirmCode = ZC.Client.Globals.CurrentFirm;
			// dtAdds (band 0) and dtNodes (band 1) are built anew on every call with the columns
			// that the layout code below configures, and their names are used again to find them
			// in the DataSet.
			DataTable dtAdds = new DataTable("dtadditions");
			dtAdds.Columns.Add("FORMCODE", typeof(long));
			dtAdds.Columns.Add("CHARCODE", typeof(string));
			dtAdds.Columns.Add("CARDCODE", typeof(long));
			dtAdds.Columns.Add("MODDATE", typeof(DateTime));
			dtAdds.Columns.Add("STATUS", typeof(long));
			dtAdds.Columns.Add("DOCSTATUS", typeof(string));
			dtAdds.Columns.Add("FORM_TYPE", typeof(long));
			dtAdds.Columns.Add("FORM_TYPENAME", typeof(string));
			dtAdds.Columns.Add("KVT1", typeof(string));
			dtAdds.Columns.Add("KVT2", typeof(string));
			dtAdds.Columns.Add("KVT3", typeof(string));
			dtAdds.Columns.Add("CODEKVT1", typeof(long));
			dtAdds.Columns.Add("CODEKVT2", typeof(long));
			dtAdds.Columns.Add("CODEKVT3", typeof(long));
			dtAdds.Columns.Add("NAME", typeof(string));
			DataTable dtNodes = new DataTable("dtNodes");
			dtNodes.Columns.Add("FORMCODE", typeof(long));
			dtNodes.Columns.Add("CHARCODE", typeof(string));
			dtNodes.Columns.Add("CARDCODE", typeof(long));
			dtNodes.Columns.Add("MODDATE", typeof(DateTime));
			dtNodes.Columns.Add("STATUS", typeof(long));
			dtNodes.Columns.Add("DOCSTATUS", typeof(string));
			dtNodes.Columns.Add("FORM_TYPE", typeof(long));
			dtNodes.Columns.Add("FORM_TYPENAME", typeof(string));
			dtNodes.Columns.Add("NAME", typeof(string));
			dtNodes.Columns.Add("IDPARENT", typeof(long));
			// The service returns one root row per package for the firm, period type and PerDate,
			// and six columns are added for the newest journal entries of each card.
			DataTable rootTable = Appendix.GetAllTELDANEXAppendixes(curFirmCode, (int)this.PerType, this.PerDate);
			rootTable.Columns.Add("KVT1", typeof(string));
			rootTable.Columns.Add("KVT2", typeof(string));
			rootTable.Columns.Add("KVT3", typeof(string));
			rootTable.Columns.Add("CODEKVT1", typeof(long));
			rootTable.Columns.Add("CODEKVT2", typeof(long));
			rootTable.Columns.Add("CODEKVT3", typeof(long));
			foreach (DataRow row in rootTable.Rows) {
				long cardCode = 0;
				if (row["CARDCODE"] != DBNull.Value) {
					cardCode = Convert.ToInt64(row["CARDCODE"]);
					// Journal entries from GetKvts are sorted by OPERTYPE into three slots:
					// ErrorsEnum into KVT1, ReciveFromEnum into KVT2 and SendToEnum into KVT3,
					// each with its CODE in the matching CODEKVT column. A later entry of the same
					// type overwrites an earlier one, so the last in the returned order wins;
					// other types are ignored.
					DataTable dtKVT = Appendix.GetKvts(cardCode);
					if (dtKVT.Rows.Count > 0) {
						object KVT1 = null;
						object KVT2 = null;
						object KVT3 = null;
						object CODEKVT1 = null;
						object CODEKVT2 = null;
						object CODEKVT3 = null;
						foreach (DataRow row1 in dtKVT.Rows) {
							switch (Convert.ToInt32(row1["OPERTYPE"])) {
								case (int)ZInterface.LogEnum.ErrorsEnum:
									CODEKVT1 = row1["CODE"];
									KVT1 = row1["OPERDATE"].ToString();
									break;
								case (int)ZInterface.LogEnum.ReciveFromEnum:
									CODEKVT2 = row1["CODE"];
									KVT2 = row1["OPERDATE"].ToString();
									break;
								case (int)ZInterface.LogEnum.SendToEnum:
									CODEKVT3 = row1["CODE"];
									KVT3 = row1["OPERDATE"].ToString();
									break;
							}
						}
						// Empty slots are stored as DBNull, so the double-click handler sees an
						// empty cell; a filled KVT cell always has its CODEKVT set in the same
						// pass.
						row["KVT1"] = (KVT1 != null) ? KVT1 : DBNull.Value;
						row["KVT2"] = (KVT2 != null) ? KVT2 : DBNull.Value;
						row["KVT3"] = (KVT3 != null) ? KVT3 : DBNull.Value;
						row["CODEKVT1"] = (CODEKVT1 != null) ? CODEKVT1 : DBNull.Value;
						row["CODEKVT2"] = (CODEKVT2 != null) ? CODEKVT2 : DBNull.Value;
						row["CODEKVT3"] = (CODEKVT3 != null) ? CODEKVT3 : DBNull.Value;
					}
					dtKVT.Dispose();
				} else {
					// A root row without a card gets CARDCODE 0, and its children are then
					// requested for card code 0.
					row["CARDCODE"] = cardCode;
				}
				// Every parent row gets STATUS 0 before it is copied, whatever the service
				// returned.
				row["STATUS"] = 0;
				// ImportRow copies values into the dtAdds columns of the same names; root columns
				// that dtAdds lacks are dropped.
				dtAdds.ImportRow(row);
				foreach (DataRow rowChild in Appendix.FormatingDocTreeNodes(curFirmCode,
						(int)this.PerType, this.PerDate, cardCode).Rows) {
					// Children with no parent id (DBNull or 0) are attached to the current root
					// card; a child that already carries another parent id keeps it.
					if (rowChild["IDPARENT"] == DBNull.Value || Convert.ToInt64(rowChild["IDPARENT"]) == 0) {
						rowChild["IDPARENT"] = cardCode;
					}
					dtNodes.ImportRow(rowChild);
				}
			}
			DataSet dsDocTree = new DataSet();
			dsDocTree.Tables.Add(dtAdds);
			dsDocTree.Tables.Add(dtNodes);
			//Формирование связей
			DataColumn colParent, colChild;
			colParent = dsDocTree.Tables["dtadditions"].Columns["CARDCODE"];
			colChild = dsDocTree.Tables["dtNodes"].Columns["IDPARENT"];
			// With default settings, relMAIN adds a unique constraint on dtadditions.CARDCODE and
			// a foreign key on dtNodes.IDPARENT. Two parents with the same CARDCODE, such as two
			// cardless root rows that both got 0, or a child whose IDPARENT matches no parent,
			// make Relations.Add throw.
			dsDocTree.Relations.Add("relMAIN", colParent, colChild);
			// Binding the DataSet gives the grid band 0 from dtadditions and band 1 through the
			// relation, which is why the layout code addresses Bands[0] and Bands[1].
			this.docTreeBS.DataSource = dsDocTree;
			//Настройка отображения таблицы
			this.ugDocTree.DisplayLayout.Bands[0].Columns["FORMCODE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Header.Caption = "Дата модифікації";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Width = 130;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["CHARCODE"].Width = 70;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["STATUS"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Header.Caption = "Статус";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Width = 60;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPENAME"].Header.Caption = "Тип";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPENAME"].Hidden = true;

			this.ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT1"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT2"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT3"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["KVT1"].Header.Caption = "Повідомлення";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["KVT2"].Header.Caption = "№1";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["KVT3"].Header.Caption = "№2";

			// Child rows show the same visible columns without the journal slots, which dtNodes
			// lacks, and have no column headers of their own.
			this.ugDocTree.DisplayLayout.Bands[1].Columns["FORMCODE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["CARDCODE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Header.Caption = "Дата модифікації";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Width = 130;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["CHARCODE"].Header.Caption = "Код";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["CHARCODE"].Width = 70;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["NAME"].Header.Caption = "Найменування";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["STATUS"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Header.Caption = "Статус";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Width = 60;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPENAME"].Header.Caption = "Тип";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPENAME"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].GroupHeadersVisible = false;
			this.ugDocTree.DisplayLayout.Bands[1].ColHeadersVisible = false;
			this.ugDocTree.DisplayLayout.Bands[1].Override.HeaderPlacement = HeaderPlacement.FixedOnTop;

			// All packages are expanded after every reload.
			this.ugDocTree.Rows.ExpandAll(true);

			dtAdds.Dispose();
			dtNodes.Dispose();
			rootTable.Dispose();
			// The remembered child is activated again only if both indexes are still in range.
			// With no rows, 0 <= -1 fails, and short-circuit evaluation keeps Rows[rowIndex] from
			// being read.
			if ((rowIndex <= (this.ugDocTree.Rows.Count - 1)) &&
			    (rowInd <= (this.ugDocTree.Rows[rowIndex].ChildBands[0].Rows.Count - 1))) {
				this.ugDocTree.Rows[rowIndex].ChildBands[0].Rows[rowInd].Activate();
			}
			// After the reload, menu tools follow the new row count, the period label follows the
			// year, and the saved grid view is applied again once _GridCtrl exists.
			this.HideMenuItems(this.ugDocTree.Rows.Count == 0);
			this.RefreshLblPeriod();
			if (_GridCtrl != null) {
				_GridCtrl.LoadView();
			}
		}
		/// <summary>
		/// Скрывает / показывает пункты меню 
		/// </summary>
		private void HideMenuItems(bool isHidden) {
			// isHidden is true when the grid has no rows, and it only disables tools; send and
			// encrypted export are the only tools whose visibility is also set here.
			ToolBase tool;
			tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("edit");
			if (tool != null)
				tool.SharedProps.Enabled = !isHidden;

			tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("del");
			if (tool != null)
				tool.SharedProps.Enabled = !isHidden;

			tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("send");
			if (tool != null) {
				// In the TELDANEX workstation mode, sending and encrypted export are always hidden and
				// disabled.
				tool.SharedProps.Visible = !ZC.Client.Globals.TELDANEXArm;
				tool.SharedProps.Enabled = !isHidden && !ZC.Client.Globals.TELDANEXArm;
			}
			tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
			if (tool != null) {
				tool.SharedProps.Visible = !ZC.Client.Globals.TELDANEXArm;
				tool.SharedProps.Enabled = !isHidden && !ZC.Client.Globals.TELDANEXArm;
			}

			tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("export");
			if (tool != null)
				tool.SharedProps.Enabled = !isHidden;

			tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("print");
			if (tool != null)
				tool.SharedProps.Enabled = !isHidden;

			tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("check_doc");
			if (tool != null)
				tool.SharedProps.Enabled = !isHidden;
		}
		#endregion

		#region ==================    Обработка членов класса     ====
		/// <summary>
		/// Changing the year reloads the packages for the new PerDate.
		/// </summary>
		private void tsComboYear_SelectedIndexChanged(object sender, EventArgs e) {
			this.RefreshGrid();
		}
		/// <summary>
		/// Double click and Enter both go through edit_Execute, so they open a child form or toggle
		/// a package row.
		/// </summary>
		private void ugDocTree_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
			this.edit_Execute(null);
		}

        private void ugDocTree_DoubleClickCell(object sender, DoubleClickCellEventArgs e) {
			// Only the three journal columns of parent rows react, and an empty cell does nothing.
			if (e.Cell.Column.Key == "KVT1" || e.Cell.Column.Key == "KVT2" || e.Cell.Column.Key == "KVT3") {
				if (e.Cell.Value != null && !string.IsNullOrEmpty(e.Cell.Value.ToString())) {
					
                    // The journal code comes from the hidden CODEKVT column paired with the
                    // clicked column; codes below 1 stop here.
                    long cardCode = this.GetKvtCode(e.Cell);
					if (cardCode < 1)
						return;

					// Only the first journal row for the code is used, and an empty result ends
					// silently.
					DocJournalDS.CARDJOURNALOPERDataTable dtHistory = Reps.GetCardJournalByCode(cardCode);
					if (dtHistory.Count == 0)
						return;
					DocJournalDS.CARDJOURNALOPERRow historyRow = dtHistory[0];
						
					// The viewer opens only for the three operation types that RefreshGrid sorts
					// into these columns; OPERTYPE is compared with the enum values cast to
					// decimal.
					if (historyRow.OPERTYPE == (decimal)LogEnum.ReciveFromEnum ||
							historyRow.OPERTYPE == (decimal)LogEnum.SendToEnum ||
							historyRow.OPERTYPE == (decimal)LogEnum.ErrorsEnum) {
						using (TELDANEX.Personification.FormKVT frmKvt = new TELDANEX.Personification.FormKVT()) {
							EvreTix.Doc.USKVT ucKvt = EvreTix.Doc.USKVT.CreateKvtInstance(historyRow, true);
							// When no view control is created for the entry, the form is disposed
							// unshown by the using block.
							if (ucKvt == null)
								return;
							ucKvt.Dock = DockStyle.Fill;
							frmKvt.Controls.Add(ucKvt);
							frmKvt.ShowDialog();
						}
					}
				}
			}
		}

        private void ugDocTree_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r')
				this.edit_Execute(null);
		}

        private void ugDocTree_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e) {
			/*Устанавливает цвета в соотвествии с типом строки*/
			if (e.Row.Cells["STATUS"].Value != DBNull.Value) {
				// Colouring and the status icon depend only on STATUS; DBNull, or any value
				// outside the four listed statuses, leaves the default look.
				switch (Convert.ToInt32(e.Row.Cells["STATUS"].Value)) {
					case (int)RowTypeStatuses.Error:
						e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = global::EvreTix.Properties.Resources.excl;
						e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecError;
						break;
					case (int)RowTypeStatuses.IsChecked:
						e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = global::EvreTix.Properties.Resources.chk;
						break;
					case (int)RowTypeStatuses.Imported:
						e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecImport;
						break;
					case (int)RowTypeStatuses.CopyRow:
						e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecCopy;
						break;
				}
			}
		}

        /// <summary>
        /// Returns the code paired with KVT1, KVT2 or KVT3 in the same row, or 0 for any other
        /// column.
        /// </summary>
        private long GetKvtCode(UltraGridCell kvtCell) {
			if (kvtCell.Column.Key == "KVT1")
        return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT1"].Value);
			if (kvtCell.Column.Key == "KVT2")
        return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT2"].Value);
			if (kvtCell.Column.Key == "KVT3")
        return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT3"].Value);
			return 0;
		}

        /// <summary>
        /// Keeps the properties panel on the active row's package and resets the derived-form
        /// tools. Moving between rows of the same package does not reopen it, because
        /// _CurYrlCardCode already holds that card, and a row without a package card clears the
        /// panel's data.
        /// </summary>
        private void ugDocTree_AfterRowActivate(object sender, EventArgs e) {
			if (this._PropsTabViewer != null && ZvitClientInterface.Client.Globals.ModernView) {
				if (CurrCardcode > 0) {
					if (this._CurYrlCardCode != CurrCardcode) {
						this._CurYrlCardCode = CurrCardcode;
                        
						this._PropsTabViewer.DocData = this.Reps.OpenDocumentForProp(CurrCardcode, false);
						this.FillNextActionTab();
					}
				} else {
					this._PropsTabViewer.DocData = null;
					this._CurYrlCardCode = CurrCardcode;
				}
			}

			ToolBase tool;
			
            // All three derived-form tools are disabled first and enabled again only for the
            // CHARCODE values the create handlers accept: cancelling for P0504B01, P0505B01,
            // P0600B01, P0601B01, P0700B01 and P0701B01, and correcting and retired only for the
            // last two.
            tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("crtCorrected");
			if (tool != null)
				tool.SharedProps.Enabled = false;

			tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("crtCanceled");
			if (tool != null)
				tool.SharedProps.Enabled = false;

			tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("crtRetired");
			if (tool != null)
				tool.SharedProps.Enabled = false;

			// Only the active row is checked here, not the active cell that the create handlers
			// prefer.
			if (this.ugDocTree.ActiveRow != null) {
				string uCell = this.ugDocTree.ActiveRow.Cells["CHARCODE"].Value.ToString();

				switch (uCell) {
					case "P0504B01":
					case "P0505B01":
					case "P0600B01":
					case "P0601B01":
						tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("crtCanceled");
						if (tool != null)
							tool.SharedProps.Enabled = true;
						break;
					case "P0700B01":
					case "P0701B01":
						tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("crtCanceled");
						if (tool != null)
							tool.SharedProps.Enabled = true;
						tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("crtRetired");
						if (tool != null)
							tool.SharedProps.Enabled = true;
						tool = ZC.Client.Globals.MainWindow.GetMenuItemByName("crtCorrected");
						if (tool != null)
							tool.SharedProps.Enabled = true;
						break;
					default:
						break;
				}
			}
		}

		#endregion

		#region ==================    Работа с датой    ==========
		/// <summary>
		/// Обновление строки с периодом
		/// </summary>
		private void RefreshLblPeriod() {
			// The label shows the year taken from PerDate, for example " 2010 рік"; it starts
			// hidden in the designer.
			this.ultraLabel2.Text = " " + this.PerDate.Year.ToString() + " рік";
		}
		#endregion

		#region ==================    Загрузка данных ==========
		/// <summary>
		/// Импорт пакетов документов в формате XML
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		public void importXMLPCKZVBZDI_Execute(ToolBase tool) {
			// Runs the XmlPckZvbZdi import and reloads the grid.
			this.Import(ImportKind.XmlPckZvbZdi);
		}
		/// <summary>
		/// Загрузка документов
		/// </summary>
		/// <param name="kind">Вид импорта</param>
		private void Import(ImportKind kind) {
			// The import itself is done by DocManager, and the grid is reloaded afterwards
			// whatever the result.
			EvreTix.Doc.DocManager.ImportDocumentList(kind);
			this.RefreshGrid();
		}
		#endregion

		#region ==================    Функция консолидации    ====
		/// <summary>
		/// Консолидация объединенной формы
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void consolidate_dod7_Execute(ToolBase tool) {
			// Consolidation is refused for any year other than 2010.
			if (this.PerDate.Year != 2010) {
				ZC.MsgBox.Show(Properties.MonthPers.WrongPeriod, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			Dictionary<long, long> docList = new Dictionary<long, long>();
			// Candidates are parent rows with form code 5853 that have at least two children,
			// where the second child in grid order has a NAME starting with Початкова. That
			// child's card code becomes the key and its form code the value.
			foreach (UltraGridRow curRow in this.ugDocTree.Rows) {
				if (curRow.Cells["FORMCODE"].Value != DBNull.Value) {
					if (Convert.ToInt32(curRow.Cells["FORMCODE"].Value) == 5853) {
						if (curRow.ChildBands.Count > 0 && curRow.ChildBands[0].Rows.Count >= 2) {
							if (curRow.ChildBands[0].Rows[1].Cells["NAME"].Value != DBNull.Value) {
								if (curRow.ChildBands[0].Rows[1].Cells["NAME"].Value.ToString().StartsWith("Початкова")) {
									long formCode = Convert.ToInt64(curRow.ChildBands[0].Rows[1].Cells["FORMCODE"].Value);
									long cardCode = Convert.ToInt64(curRow.ChildBands[0].Rows[1].Cells["CARDCODE"].Value);
									docList.Add(cardCode, formCode);
								}
							}
						}
					}
				}
			}
			// At least two such children are needed; with fewer a message is shown and nothing is
			// created.
			if (docList.Count < 2) {
				ZC.MsgBox.Show(Properties.MonthPers.NoConsolidate, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// The wait window appears before the try, and the finally block hides it after the new
			// parent is created, consolidated into and the grid refreshed.
			object wait = ZC.Client.Globals.MainWindow.ShowWait(Properties.MonthPers.ConsolidateProcess);
			(wait as UserControl).Refresh();
			try {
				//Создание ярлычка Додаток 7 ПФУ
				DocCrtParam formCrtParam = new DocCrtParam();
				formCrtParam.FormCode = 5853;
				formCrtParam.PerDate = this.PerDate;
				formCrtParam.PerType = this.PerType;
				formCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
				formCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
				formCrtParam.CtrlSum = -1;
				formCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
				// A new parent card of form 5853 is created and saved empty, then
				// ConsolidateDocumentList merges the collected children into it with the current
				// user id, and its shortcut is updated afterwards.
				long formCrtCardCode = Reps.CreateDocument(formCrtParam);
				//Открытие документа
				using (ZvitInterface.ZDocumentImplData docCrt = Reps.OpenDocument(formCrtCardCode, false)) {
					//Сохранение документа
					docCrt.SaveDocument(Reps);
				}

				ZInterface.ObjHelper.GetReps.ConsolidateDocumentList(docList, (int)ZC.Client.Globals.UserID, formCrtCardCode);
				this.Appendix.UpdateAppendixShortcut(formCrtCardCode);
				this.RefreshGrid();
			} finally {
				if (wait != null)
					ZC.Client.Globals.MainWindow.HideWait(wait);
			}
		}
		/// <summary>
		/// Загрузка данных из DBF
		/// </summary>
		/// <param name="tool">Кнопка меню</param>
		private void importDBF_Dod7_Execute(ToolBase tool) {
			// DBF import is refused for any year other than 2010.
			if (this.PerDate.Year != 2010) {
				ZC.MsgBox.Show(Properties.MonthPers.WrongPeriod, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			string outFileName = string.Empty;
			CodePage outCharset = CodePage.NONE;
			DataTable dbfTable = null;

			// The row-import form returns the chosen file and code page. Cancelling leaves without
			// importing, and an empty file name leaves dbfTable null, so nothing is created.
			if (FormAddRows.CallFormAddRows(ref outFileName, ref outCharset)) {
				if (!string.IsNullOrEmpty(outFileName)) {
					List<ZInterface.FileNamesSrv> sourceFiles = new List<ZInterface.FileNamesSrv>();
					ZInterface.FileNamesSrv sourceFile = new ZInterface.FileNamesSrv();
					sourceFile.clientFileName = outFileName;
					sourceFile.serverFileName = "";
					sourceFiles.Add(sourceFile);
					// The file is uploaded first and then read by its server name; an empty result
					// list stops the import.
					sourceFiles = Doc.DocManager.GoFilesOnServer(sourceFiles);
					if (sourceFiles.Count == 0)
						return;

					//Чтение файла DBF
					string returnMessage = string.Empty;
					(dbfTable, returnMessage) = MELVILIAEnvironment.GetObject<ZInterface.IDBFImport>().GetDBFTable(sourceFiles[0].serverFileName, outCharset, ref returnMessage, true);
				}
			} else
				return;

			//Добавление данных в zveet
			if (dbfTable != null && dbfTable.Rows.Count > 0) {
				// An empty DBF table creates nothing; otherwise a new 5853 parent and one 5857
				// child are created under the wait window.
				object wait = null;
				try {
					wait = ZC.Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitingImportDBF);
					(wait as UserControl).Refresh();
					//Создание ярлычка Додаток 7 ПФУ
					DocCrtParam formCrtParam = new DocCrtParam();
					formCrtParam.FormCode = 5853;
					formCrtParam.PerDate = this.PerDate;
					formCrtParam.PerType = this.PerType;
					formCrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formCrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formCrtParam.CtrlSum = -1;
					formCrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formCrtCardCode = Reps.CreateDocument(formCrtParam);
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData docCrt = Reps.OpenDocument(formCrtCardCode, false)) {
						//Сохранение документа
						docCrt.SaveDocument(Reps);
					}
					//Создание формы P0701001
					DocCrtParam formP0701CrtParam = new DocCrtParam();
					formP0701CrtParam.FormCode = 5857;
					formP0701CrtParam.PerDate = this.PerDate;
					formP0701CrtParam.PerType = this.PerType;
					formP0701CrtParam.IDOrg = ZC.Client.Globals.CurrentFirm;
					formP0701CrtParam.OrgEDRPOU = ZC.Client.Globals.CurrentFirmEDRPOU;
					formP0701CrtParam.IDParent = formCrtCardCode;
					formP0701CrtParam.CtrlSum = -1;
					formP0701CrtParam.CrtUserId = (int)ZC.Client.Globals.UserID;
					long formP0701CardCode = Reps.CreateDocument(formP0701CrtParam);
					//Получение ссылки на документ P0701
					ZvitInterface.IZTPDocument t_document = Reps.GetZTPDocument("P0701B01");
					//Открытие документа
					using (ZvitInterface.ZDocumentImplData cardP0701 = Reps.OpenDocument(formP0701CardCode, false)) {
						// Scripts are turned off before TAB1 is cleared and refilled, TP and TP_NM
						// are set afterwards, and the child is saved once at the end.
						MELVILIA.Document.VisualDocument doc = cardP0701.GetDocumentInstance();
						doc.Script.isScriptAllow = false;
						MELVILIA.Document.Data.IDocumentTable tableP0701001 = doc.GetTable("TAB1");
						tableP0701001.Clear();
						foreach (DataRow dbfRow in dbfTable.Rows) {
							// Each DBF row becomes a new TAB1 row, typed 1 Початкова before its
							// columns are copied.
							int num = tableP0701001.NewRow();
							MELVILIA.Document.Data.IDocumentRow tableP0701Row = tableP0701001.GetRow(num);
							tableP0701Row.SetValue("FORM_TYPE_NAME", "Початкова");
							tableP0701Row.SetValue("FORM_TYPE", 1);
							//Проход по таблице t_dbfTable
							foreach (DataColumn c in dbfRow.Table.Columns) {
								// Column names are upper-cased and mapped through the form
								// definition's FindByExpRekName, whose second tuple item names the
								// TAB1 property; columns without a matching property are skipped.
								string colDBFName = c.ColumnName.ToUpper();
								colDBFName = t_document.FindByExpRekName(colDBFName, ref colDBFName).Item2;
								MELVILIA.Document.MetaInfo.PropertyInfo pi1 = tableP0701001.GetPropertyByName(colDBFName);
								//Проверка на поля с годом
								if (pi1 != null) {
									if (colDBFName == "YY1" || colDBFName == "YY2") {
										int year = -1;
										// A failed parse sets year to 0, values that are not
										// positive are skipped, and years below 2000 get 2000
										// added. For example "9" becomes 2009, "2011" stays 2011,
										// and an empty cell writes nothing.
										Int32.TryParse(dbfRow[c].ToString(), out year);
										if (year > 0) {
											if (year < 2000) {
												tableP0701Row.SetValue(pi1, year + 2000);
											} else {
												tableP0701Row.SetValue(pi1, year);
											}
										}
									} else {
										// Every other matching column is copied as the raw DBF
										// value.
										tableP0701Row.SetValue(pi1, dbfRow[c]);
									}
								}
							}
						}
             
            cardP0701.GetDocumentInstance().SetValue("TP", 1);
            cardP0701.GetDocumentInstance().SetValue("TP_NM", "Початкова");
            
            //Сохранение документа
						cardP0701.SaveDocument(Reps);
					}

					// The shortcut of the new parent is updated before the grid is reloaded.
					this.Appendix.UpdateAppendixShortcut(formCrtCardCode);
					this.RefreshGrid();
				} finally {
					if (wait != null)
						ZC.Client.Globals.MainWindow.HideWait(wait);
				}
			}
		}
		#endregion

        #endregion

		#region Реализация ITabPropsDocEditAdapter

		#region Свойства

		/// <summary>
		/// Текстовое описание состояния документа
		/// </summary>
		public string DocStateText {
			// Builds the status text from the active package's send state. Waiting states use the
			// document status, and sign states name the next signature still in the firm's sign
			// queue, checked in the order financial, director, stamp. The document is opened on
			// every read, an empty string is returned when there is no package or the state is
			// unmapped, and the setter ignores values.
			get {
				ZvitInterface.ZDocumentImplData cardRow = null;
				// The sign queue is built for the current firm on every read, even when no package
				// is active.
				ZvitInterface.SignInfo[] signsStt = ZvitInterface.DocSignHelper.CreateSignQueueList(ZC.Client.Globals.CurrentFirm, ZvitInterface.ZFormPartSubSys.Main);
				string stt = string.Empty;
				if (CurrCardcode > 0) {
					cardRow = Reps.OpenDocumentForProp(CurrCardcode, false);
					switch (cardRow.FDocSendStt) {
						case DocSendStt.WaitForSign:
							switch (cardRow.FStatus) {
								case DocStatus.Saved:
								case DocStatus.Crypted:
									stt = GalsaRix.RstNavOne2;
									break;
								case DocStatus.CryptedFail:
									stt = GalsaRix.RstNavOne15;
									break;
								case DocStatus.Error:
									stt = GalsaRix.RstNavOne3;
									break;
								case DocStatus.Modified:
									stt = GalsaRix.RstNavOne4;
									break;
							}
							break;
						// For example, when the queue has a director but no financial signer, a
						// package with the user signature reports RstNavOne7; with none of the
						// three signer kinds it reports an empty string.
						case DocSendStt.SignUserAdded:
							if (ZvitInterface.SignInfo.ContainsState(signsStt, DocSignState.OrgFin)) {
								stt = GalsaRix.RstNavOne6;
							} else if (ZvitInterface.SignInfo.ContainsState(signsStt, DocSignState.OrgDir)) {
								stt = GalsaRix.RstNavOne7;
							} else if (ZvitInterface.SignInfo.ContainsState(signsStt, DocSignState.OrgPrint2)) {
								stt = GalsaRix.RstNavOne8;
							}
							break;
						// After the financial signature the director is checked, then the stamp;
						// with neither the text is RstNavOne9, the same as after the stamp
						// signature.
						case DocSendStt.SignFinAdded:
							if (ZvitInterface.SignInfo.ContainsState(signsStt, DocSignState.OrgDir)) {
								stt = GalsaRix.RstNavOne7;
							} else if (ZvitInterface.SignInfo.ContainsState(signsStt, DocSignState.OrgPrint2)) {
								stt = GalsaRix.RstNavOne8;
							} else {
								stt = GalsaRix.RstNavOne9;
							}
							break;
						case DocSendStt.SignDirAdded:
							if (ZvitInterface.SignInfo.ContainsState(signsStt, DocSignState.OrgPrint2)) {
								stt = GalsaRix.RstNavOne8;
							}else {
								stt = GalsaRix.RstNavOne9;
							}
							break;
						case DocSendStt.SignPrt2Added:
							stt = GalsaRix.RstNavOne9;
							break;
						case DocSendStt.Sent:
							stt = GalsaRix.RstNavOne10;
							break;
						case DocSendStt.Delivered:
							stt = GalsaRix.RstNavOne11;
							break;
						case DocSendStt.HasError:
							stt = GalsaRix.RstNavOne12;
							break;
						case DocSendStt.Accepted:
							stt = GalsaRix.RstNavOne13;
							break;
						case DocSendStt.Rejected:
							stt = GalsaRix.RstNavOne14;
							break;
						
					}
				}
				return stt;
			}
			set { }
		}

		/// <summary>
		/// Возвращает и задает количество отображаемых страниц на панели свойств документа (без учета вкладок приложения и ошибок)
		/// </summary>
		public int VisiblePageCount {
			// The properties panel shows one page for this adapter.
			get { return 1; }
		}

		#endregion Свойства

		#region Интерфейсные методы

		/// <summary>
		/// The adapter members below take no action on this page, and EnableErrorTab returns false.
		/// </summary>
		public void SelecterErrorChanged(MELVILIA.Report.Document.ErorrInfo ei) {
		}

		public bool EnableErrorTab {
			get { return false; }
		}

		public void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e) {
		}

		public void RefreshDocSendStt() {
		}

		public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable) {
		}

		public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e) {		
		}

		public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e) {		
		}

		#endregion // Интерфейсные методы
		#endregion // Реализация интерфейса ITabPropsDocEditAdapter

		#region Обработка событий окон просмотра свойств

		#region Действия

		/// <summary>
		/// Does nothing; this page handles panel actions in _PropsTabViewer_Action.
		/// </summary>
		public void ActionExecute(string href) {
		}

		#region Методы работы с действиями

		/// <summary>
		/// Fills the panel's action area with a title and action links chosen by the package's send
		/// state from Reps. Each item starts with DOT, and items are separated by BR; an unmapped
		/// state leaves both strings empty.
		/// </summary>
		private void FillNextActionTab() {
			if (!ZC.Client.Globals.ModernView)
				return;
			// A panel without document data is cleared with two empty strings.
			if (this._PropsTabViewer.DocData == null) {
				this._PropsTabViewer.SetActionContent(string.Empty, string.Empty);
				return;
			}

			// The state is read for CurrCardcode, the package of the active row, which matches
			// DocData after ugDocTree_AfterRowActivate.
			int sttSend = Reps.GetDocSendStt(CurrCardcode);
			StringBuilder sttBuf = new StringBuilder();
			StringBuilder titleSttBuf = new StringBuilder();

			// For example, a delivered package gets the delivered title with ReadKvt1 and
			// CheckMail, and a rejected one gets ReadLastKvt and SendSent.
			switch ((ZvitInterface.DocSendStt)sttSend) {
				case DocSendStt.WaitForSign:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleNew);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.Sign);
					break;
				case DocSendStt.SignUserAdded:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleForBuhSign);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.Sign);
					break;
				case DocSendStt.SignFinAdded:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleForDirSign);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.Sign);
					break;
				case DocSendStt.SignDirAdded:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleForStampSign);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.Sign);
					break;
				case DocSendStt.SignPrt2Added:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleSigned);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.Send);
					break;
				case DocSendStt.Sent:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleSent);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.CheckRpl);
					break;
				case DocSendStt.Delivered:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleDelivered);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.ReadKvt1);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.BR);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.CheckMail);
					break;
				case DocSendStt.HasError:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleHasKvt1);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.ReadKvt2);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.BR);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.CheckMail);
					break;
				case DocSendStt.Accepted:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleAccepted);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.ReadLastKvt);
					break;
				case DocSendStt.Rejected:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleRejected);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.ReadLastKvt);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.BR);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.SendSent);
					break;
				case DocSendStt.SentToMain:
					titleSttBuf.Append(ZvitInterface.Doc.DocEditAction.TitleDeliveredToMain);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sttBuf.Append(ZvitInterface.Doc.DocEditAction.CheckMainFromMail);
					break;
				default:
					break;
			}
			this._PropsTabViewer.SetActionContent(titleSttBuf.ToString(), sttBuf.ToString());
		}
		#endregion // Методы работы с действиями

		#endregion // Действия

		#endregion // Обработка событий окна просмотров свойств

		#region Вспомогательные методы
		/// <summary>
		/// Добавление записи в историю события "Оправка в налоговую администрацию"
		/// </summary>
		/// <param name="evenType">Тип события</param>
		/// <param name="CARDCODE">Идентификатор РМВ</param>
		private void AddLogEvent(LogEnum evenType, long CARDCODE) {
			// Reads the period date and type, the document name and the form from the card, turns
			// the form code into its CHARCODE, and records the event with the period name,
			// CHARCODE and document name joined by spaces.
			Dictionary<string, object> objParam = ZvitInterface.ObjHelper.GetReps.GetCardFieldsData(CARDCODE, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
			if (objParam.ContainsKey("PERDATE") || objParam.ContainsKey("PERTYPE") || objParam.ContainsKey("DOCNAME") || objParam.ContainsKey("FORM")) {
				DateTime perDate = Convert.ToDateTime(objParam["PERDATE"]);
				int perType = Convert.ToInt32(objParam["PERTYPE"]);
				string docName = Convert.ToString(objParam["DOCNAME"]);
				int formCode = Convert.ToInt32(objParam["FORM"]);
				string charCode = ZvitInterface.ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
				ZC.Client.Globals.CurrentEvent(evenType,
					ZvitInterface.PeriodInfo.GetPeriodAnsiName(perDate, (ZvitInterface.EPeriodType)perType, true) + " " + charCode + " " + docName);
			}
		} 
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Освобождение ресурсов
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The Action handler is removed with a new delegate instance; this works because
			// delegates compare equal by target and method.
			if (disposing && components != null) {
				components.Dispose();
				if (this._PropsTabViewer != null) {
					this._PropsTabViewer.Action -= new EventHandler<DocPropsActionEventArgs>(this._PropsTabViewer_Action);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Controls dock in reverse order of addition, so the tool strip and label
		/// sit at the top, the operations panel at the bottom with the splitter above it, and the
		/// grid fills the rest. The tool strip holding the year list starts hidden, yet its
		/// selection still drives PerDate. Cell clicks select cells, which is why handlers look at
		/// ActiveCell and Selected.Cells before rows.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
			this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
			this.docTreeBS = new System.Windows.Forms.BindingSource(this.components);
			this.ugDocTree = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.panelOper = new System.Windows.Forms.Panel();
			this.propsSplitter = new System.Windows.Forms.Splitter();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator5,
				this.tsLblPer,
				this.tsComboYear});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(660, 25);
			this.toolStrip1.TabIndex = 16;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.Visible = false;
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tsLblPer
			// 
			this.tsLblPer.Name = "tsLblPer";
			this.tsLblPer.Size = new System.Drawing.Size(23, 22);
			this.tsLblPer.Text = "Рік";
			// 
			// tsComboYear
			// 
			this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tsComboYear.Name = "tsComboYear";
			this.tsComboYear.Size = new System.Drawing.Size(75, 25);
			this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboYear_SelectedIndexChanged);
			// 
			// ugDocTree
			// 
			this.ugDocTree.DataSource = this.docTreeBS;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.ugDocTree.DisplayLayout.Appearance = appearance1;
			this.ugDocTree.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			this.ugDocTree.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugDocTree.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ugDocTree.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugDocTree.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugDocTree.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ugDocTree.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
			this.ugDocTree.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.ugDocTree.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ugDocTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugDocTree.Location = new System.Drawing.Point(0, 25);
			this.ugDocTree.Name = "ugDocTree";
			this.ugDocTree.Size = new System.Drawing.Size(660, 337);
			this.ugDocTree.TabIndex = 17;
			this.ugDocTree.Text = "ultraGrid1";
			this.ugDocTree.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugDocTree_InitializeRow);
			this.ugDocTree.AfterRowActivate += new System.EventHandler(this.ugDocTree_AfterRowActivate);
			this.ugDocTree.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugDocTree_DoubleClickCell);
			this.ugDocTree.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugDocTree_DoubleClickRow);
			this.ugDocTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugDocTree_KeyPress);
			// 
			// ultraLabel2
			// 
			appearance2.FontData.SizeInPoints = 13F;
			appearance2.TextVAlignAsString = "Middle";
			this.ultraLabel2.Appearance = appearance2;
			this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(660, 25);
			this.ultraLabel2.TabIndex = 32;
			this.ultraLabel2.Visible = false;
			// 
			// panelOper
			// 
			this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOper.Location = new System.Drawing.Point(0, 365);
			this.panelOper.Name = "panelOper";
			this.panelOper.Size = new System.Drawing.Size(660, 26);
			this.panelOper.TabIndex = 33;
			// 
			// propsSplitter
			// 
			this.propsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.propsSplitter.Location = new System.Drawing.Point(0, 362);
			this.propsSplitter.Name = "propsSplitter";
			this.propsSplitter.Size = new System.Drawing.Size(660, 3);
			this.propsSplitter.TabIndex = 34;
			this.propsSplitter.TabStop = false;
			// 
			// UCAppTELDANEX
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugDocTree);
			this.Controls.Add(this.propsSplitter);
			this.Controls.Add(this.panelOper);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.toolStrip1);
			this.Name = "UCAppTELDANEX";
			this.Size = new System.Drawing.Size(660, 391);
			this.Load += new System.EventHandler(this.UCAppTELDANEX_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

/*
 * Builds the document-properties side panel for the row selected in a journal grid.
 * GetByPerCurRecInfo reads the form code, period, document code and send flag from the active row
 * and resolves FormInfo and RstDocPropInfo through the IReps service. LoadPropsTabs then fills the
 * tab control: fixed tabs first (actions, props, errors, notes), then one tab per operation, each
 * with a GalsaRixPropData subclass in its Tag. ReloadPropsTab and ReloadNotesTab later read that
 * Tag to fill the list view or the notes box.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;

using MELVILIA.Config;

using ZvitInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitShared.Helpers;
using EvreTix.Doc.DocProps;

namespace EvreTix.galsarix
{
    public static class GalsaRixHelper
	{

        #region Загрузка реквизитов

		// Получить параметры выбранного в гриде документа через параметры его записи
		public static void GetByPerCurRecInfo(UltraGrid grid, out EPeriodType perType, out DateTime perDate, out FormInfo formInfo, out RstDocPropInfo rstDocPropInfo,
			out bool emailable)
		{
			// Every out value gets its default first, so any early return below leaves the rest at
			// None, MinValue, null, an empty RstDocPropInfo and emailable true. Values parsed
			// before a later step fails stay set, e.g. perType when PERDATE is missing.
			formInfo = null;
			rstDocPropInfo = new RstDocPropInfo();
			perType = EPeriodType.None;
			perDate = DateTime.MinValue;
			emailable = true;

			if (grid.ActiveRow == null) { return; }
			UltraGridRow row;
			object[] args = new object[] { grid.ActiveRow };
			if (args == null || args.Length == 0) { return; }
			row = args[0] as UltraGridRow;
			if (!row.IsDataRow) { return; }

			// Код формы
			object valForm = row.Cells["FORM"].Value;
			int formCode;
			// Any null, DBNull or non-integer FORM cell ends the lookup with formInfo still null.
			if (valForm == null || valForm == DBNull.Value || !Int32.TryParse(valForm.ToString(), out formCode)) { return; }

			// Периодичность
			object valPerType = row.Cells["PERTYPE"].Value;
			if (valPerType == null || valPerType == DBNull.Value) { return; }
			try
			{
			    // Enum.Parse accepts either the member name or its numeric text; anything else
			    // throws and is treated as a missing period.
			    perType = (EPeriodType) Enum.Parse(typeof(EPeriodType), valPerType.ToString());
			}
			catch
			{
				return;
			}

			// Дата периода
			object valPerDate = row.Cells["PERDATE"].Value;
			// TryParse uses the current culture, and a failed parse also resets perDate to
			// DateTime.MinValue.
			if (valPerDate == null || valPerDate == DBNull.Value || !DateTime.TryParse(valPerDate.ToString(), out perDate)) { return; }

			// Форма документа
            IReps repsService = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
			// The second out value of GetFormInfo is discarded; only formInfo is used.
			if (!repsService.GetFormInfo(formCode, perType, perDate, out formInfo, out _)) { return; }

        	// Получить код документа
			object valRepCode = row.Cells["CODE"].Value;
			long docCode;
			if (valRepCode == null || valRepCode == DBNull.Value || !long.TryParse(valRepCode.ToString(), out docCode)) { return; }

			// Возможность отправки
			object valEmailable = row.Cells["EMAILABLE"].Value;
			int emailableValue;
			// EMAILABLE is optional: a missing or non-numeric value keeps the default true, and
			// any non-zero number counts as true.
			if (valEmailable != null && valEmailable != DBNull.Value && Int32.TryParse(valEmailable.ToString(), out emailableValue))
			    emailable = emailableValue != 0;

			// Reached only when FORM, PERTYPE, PERDATE, the form lookup and CODE all succeeded.
			rstDocPropInfo = repsService.GetRstDocPropInfo(docCode, (int) Globals.UserID);
		}

        #endregion

        #region Панели реквизитов

		public static void LoadPropsTabs(UltraTabControlBase tcProps, UltraToolbarsManager tbMgrProps,
									EPeriodType perType, DateTime perDate, FormInfo formInfo, RepDS.CARDDataTable cardTable,
			                        DocJournalDS.CARDJOURNALOPERDataTable operTable, bool addActions, bool addErrors,
			                        bool isBlocked, bool emailable, ZFormPartSubSys subsys = ZFormPartSubSys.NaN)
		{
			//--- Заголовок формы ---
            if (formInfo != null)
            {
                // Caption is the text after the first space following the last '$', e.g. "AB$12
                // Sales" gives "Sales"; with no '$' or no space the full name is kept.
                string txCaptionOld = formInfo.Name;
                try
                {
                    int endInd = formInfo.Name.LastIndexOf('$');
                    if (endInd != -1)
                    {
                        // Часть строки, начиная после $
                        string s = formInfo.Name.Substring(endInd);

                        // Ищем пробел, следующий после '$', нужно найти подстроку справа
                        endInd = s.IndexOf(' ');
                        if (endInd != -1) { txCaptionOld = s.Substring(endInd + 1); }
                    }
                }
                catch
                { 
                }

                int txLen = txCaptionOld.Length;
                string txEnd = string.Empty;
                // Captions longer than 100 characters are cut to 100 and end with an ellipsis.
                if (txLen > 100) 
                {
                    txLen = 100;
                    txEnd = "…";
                }
                ((LabelTool)tbMgrProps.Tools["caption"]).SharedProps.Caption = txCaptionOld.Substring(0, txLen) + txEnd;
            }

			// BeginUpdate is paired with EndUpdate in finally, so the early return below still
			// ends the update.
			tcProps.BeginUpdate();
			try
			{
				// --- Данные вкладок ---
				int ti = 0;

				// Действия
				if (addActions)
				{
					GalsaRixPropDataActions dataActions = new GalsaRixPropDataActions();
					dataActions.SetData(perType, perDate, formInfo, cardTable, operTable, isBlocked, emailable);
					tcProps.Tabs[ti].Tag = dataActions;
					tcProps.Tabs[ti].Appearance.Image = Properties.Resources.empty16x161;
					ti++;
				}

				// Реквизиты
				GalsaRixPropDataProps dataProps = new GalsaRixPropDataProps();
				dataProps.SetData(perType, perDate, formInfo, cardTable, operTable, isBlocked);
				tcProps.Tabs[ti].Tag = dataProps;
				tcProps.Tabs[ti].Appearance.Image = Properties.Resources.empty16x161;
				ti++;

				// Ошибки
				if (addErrors)
				{
					GalsaRixPropDataErrors dataErrors = new GalsaRixPropDataErrors();
					dataErrors.SetData(perType, perDate, formInfo, cardTable, operTable, isBlocked);
					tcProps.Tabs[ti].Tag = dataErrors;
					tcProps.Tabs[ti].Appearance.Image = Properties.Resources.empty16x161;
					ti++;
				}

				// Примечания
				bool isNotes = false;
				// The notes tab is filled only when the control already has a tab with key
				// "comment".
				foreach (UltraTab tt in tcProps.Tabs) { if (tt.Key.Equals("comment")) { isNotes = true; break; } }
				if (isNotes)
				{
					GalsaRixPropDataNotes dataNotes = new GalsaRixPropDataNotes();
					dataNotes.SetData(perType, perDate, formInfo, cardTable, operTable, isBlocked);
					tcProps.Tabs[ti].Tag = dataNotes;
					tcProps.Tabs[ti].Appearance.Image = Properties.Resources.empty16x161;
					ti++;
				}


				// --- Вкладки действий ---

				ti = 1;
				if (addActions) { ti++; }
				if (addErrors) { ti++; }
				if (isNotes) { ti++; }

				// Очищение вкладок
				if (operTable == null)
				{
					// With no operation table, every tab after the fixed ones is removed.
					while (tcProps.Tabs.Count > ti) { tcProps.Tabs.RemoveAt(ti); }
					return;
				}

				// Массив записей вкладок действий
				GalsaRixPropDataOper[] operTabs = new GalsaRixPropDataOper[operTable.Count];

				// Массив существующих вкладок действий
				List<UltraTab> usedTabs = new List<UltraTab>();
				// Starts as every existing operation tab; tabs reused below are taken out, and
				// whatever remains is removed at the end.
				for (int i = ti; i < tcProps.Tabs.Count; i++) { usedTabs.Add(tcProps.Tabs[i]); }

				// Заполнение массива записей вкладок
				int opsIdx = 0;
				foreach (DocJournalDS.CARDJOURNALOPERRow operRow in operTable)
				{
					GalsaRixPropDataOper dataOper = new GalsaRixPropDataOper();
					dataOper.Load(operRow);
					if (DocPropsHelperCom.IsPropsOper(dataOper.OpType))
					{
						operTabs[opsIdx] = dataOper;
						opsIdx++;
					}
				}

				// Сортировка записей вкладок
				Array.Sort(operTabs);

				// Заполнение вкладок
				foreach (GalsaRixPropDataOper dataOper in operTabs)
				{
					UltraTab tab = null;
					if (dataOper != null)
					{
						if (ti < tcProps.Tabs.Count)
						{
							// Проверка существующей вкладки
							GalsaRixPropDataOper dataOper2 = tcProps.Tabs[ti].Tag as GalsaRixPropDataOper;
							// A tab is reused only when the tab at the same position already holds
							// an operation of the same type, so matching tabs keep their place.
							if (dataOper2 != null && dataOper2.OpType == dataOper.OpType)
							{
								// Вкладка используется на этом месте
								tab = tcProps.Tabs[ti];
								tab.Tag = dataOper;
								usedTabs.Remove(tab);
								ti++;
							}
							else
							{
								// Далее вкладки не используются
								ti++;
								// At the first mismatch every tab after this position is removed;
								// the mismatched tab stays in usedTabs and is removed at the end.
								while (tcProps.Tabs.Count > ti) { usedTabs.Remove(tcProps.Tabs[tcProps.Tabs.Count-1]); tcProps.Tabs.RemoveAt(tcProps.Tabs.Count-1); }
								// 1000 marks that no more positions are checked, so every later
								// operation gets a new tab.
								ti = 1000;
							}
						}
						else
						{
							ti = 1000;
						}

						// Создание новой вкладки
						if (tab == null)
						{
							// New tabs get a unique GUID key so repeated operation types never
							// clash on key.
							tab = tcProps.Tabs.Add(Guid.NewGuid().ToString());
							tab.Text = DocPropsHelperCom.GetOperName(dataOper.OpType);
						}

						// Предзагрузка данных во вкладку
						dataOper.SetData(perType, perDate, formInfo, cardTable, operTable, isBlocked);
						tab.Tag = dataOper;
						tab.Appearance.Image = Properties.Resources.empty16x161;
					}
				}

				// Список неиспользуемых вкладок
				while (usedTabs.Count > 0) { tcProps.Tabs.Remove(usedTabs[0]); usedTabs.RemoveAt(0); }
			}
			finally
			{
				tcProps.EndUpdate();
			}
		}

		public static void ReloadPropsTab(UltraTab tab, UltraListView lvPropsList, ZFormPartSubSys subsys)
		{
			// A tab without props data empties the list instead of showing stale items.
			GalsaRixPropDataProps dataProps = tab.Tag as GalsaRixPropDataProps;
			if (dataProps == null)
			{
				lvPropsList.Items.Clear();
				return;
			}

			// Only the first card row is passed, or null when there is no card table.
			DocPropsHelper.FillPropsListView(lvPropsList, dataProps.PerType, dataProps.PerDate, dataProps.FormInfo, null, 0, dataProps.CardTable == null? null : dataProps.CardTable[0], dataProps.OperTable, subsys);
		}

		public static void ReloadNotesTab(UltraTab tab, System.Windows.Forms.RichTextBox rtNotesText)
		{
			GalsaRixPropDataNotes dataNotes = tab.Tag as GalsaRixPropDataNotes;
			// Cleared first so the box is empty whenever there is no notes data or card.
			rtNotesText.Clear();
			if (dataNotes == null) { return; }
			if (dataNotes.CardTable == null) { return; }

			IReps repsService = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
			string txNotes = string.Empty;

			// The comment is loaded by the code of the first card row.
			txNotes = repsService.LoadCardComment(dataNotes.CardTable[0].CODE);
			rtNotesText.Text = txNotes;
        }

		#endregion
		#region Работа с вкладками подсистемы БД (доклады)

		public static string GetPrtTableName()
		{
			TmplDS.FORMPACKAGEDataTable org_prt_db = Org.Wizard.ManageOrgInstance.GetOrgPrtTable();
			// Uses the first row's table name when the organisation table has rows, otherwise the
			// default "FORMPRT".
			if (org_prt_db != null && org_prt_db.Count > 0) return org_prt_db[0].TBLNAME;
			return "FORMPRT";
		}

		#endregion

	}

	#region Вспогательные классы

	// Параметры вкладки реквизитов
	public class PropsTabParams
	{
		public bool PropsVisible;
		public int PropsHeight;

		public PropsTabParams()
		{
			// Defaults: panel hidden, height 250.
			PropsVisible = false;
			PropsHeight = 250;
		}
	}

	/// <summary>
	/// Common input data stored in a tab's Tag; each subclass only sets _Kind in its constructor,
	/// and SetData must run before a tab reads the data.
	/// </summary>
	public class GalsaRixPropData
	{
		// Тип данных
		protected DocPropKind _Kind;

		// Компоненты реквизита повторной загрузки
		protected bool _Loaded;

		// Входные данные для формирования панели реквизитов
		protected FormInfo _FormInfo;
		protected RepDS.CARDDataTable _CardTable;
		protected DocJournalDS.CARDJOURNALOPERDataTable _OperTable;
		protected EPeriodType _PerType;
		protected DateTime _PerDate;
		protected bool _Uread;
		protected bool _IsBlocked;

		public GalsaRixPropData()
		{
			_Loaded = false;
			_Uread = false;
		}

		public void SetData(EPeriodType perType, DateTime perDate, FormInfo formInfo, RepDS.CARDDataTable cardTable, DocJournalDS.CARDJOURNALOPERDataTable operTable, bool isBlocked)
		{
			_PerType = perType;
			_PerDate = perDate;
			_FormInfo = formInfo;
			_CardTable = cardTable;
			_OperTable = operTable;
			// Resetting _Loaded means the tab content is rebuilt on its next display after new
			// data is set.
			_Loaded = false;
			_IsBlocked = isBlocked;
		}

		public DocPropKind Kind { get { return _Kind; } }

		public bool Loaded { get { return _Loaded; } set { _Loaded = value; } }

		public EPeriodType PerType { get { return _PerType; } }
		public DateTime PerDate { get { return _PerDate; } }
		public FormInfo FormInfo { get{ return _FormInfo;} }
		public RepDS.CARDDataTable CardTable { get{ return _CardTable;} }
		public DocJournalDS.CARDJOURNALOPERDataTable OperTable { get{ return _OperTable;} }
		public bool Uread { get { return _Uread; } set { _Uread = value; } }
		public bool IsBlocked { get { return _IsBlocked; } set { _IsBlocked = value; } }
	}

	public class GalsaRixPropDataActions : GalsaRixPropData
	{
		/// <summary>
		/// Whether the document may be sent; defaults to true.
		/// </summary>
		public bool Emailable;

		public GalsaRixPropDataActions()
		{
			_Kind = DocPropKind.Actions;
			Emailable = true;
		}

		public void SetData(EPeriodType perType, DateTime perDate, FormInfo formInfo, RepDS.CARDDataTable cardTable, DocJournalDS.CARDJOURNALOPERDataTable operTable, bool isBlocked,
			
			bool emailable)
		{
			// Calls the base SetData first, then stores the send flag only the actions tab uses.
			SetData(perType, perDate, formInfo, cardTable, operTable, isBlocked);
			Emailable = emailable;
		}
	}

	public class GalsaRixPropDataProps : GalsaRixPropData
	{
		public GalsaRixPropDataProps()
		{
			_Kind = DocPropKind.Props;
		}
	}
	
	public class GalsaRixPropDataErrors : GalsaRixPropData
	{
		public GalsaRixPropDataErrors()
		{
			_Kind = DocPropKind.Errors;
		}
	}

	public class GalsaRixPropDataNotes : GalsaRixPropData
	{
		public GalsaRixPropDataNotes()
		{
			_Kind = DocPropKind.Notes;
		}
	}

	/// <summary>
	/// Wraps one operation journal row; instances are sorted to set the order of operation tabs.
	/// </summary>
	public class GalsaRixPropDataOper : GalsaRixPropData, IComparable<GalsaRixPropDataOper>
	{
		private long _OpCode;
		private DocSendStt _OpType;
		private DateTime _OpDate;
		private DocJournalDS.CARDJOURNALOPERRow _OpRow;

		public GalsaRixPropDataOper()
		{
			_Kind = DocPropKind.Operation;
		}

		public void Load(DocJournalDS.CARDJOURNALOPERRow row)
		{
			_OpRow = row;
			_OpCode = row.CODE;
			// A null OPERTYPE or OPERDATE keeps the type's default value.
			if (!row.IsOPERTYPENull()) { _OpType = (DocSendStt) row.OPERTYPE; }
			if (!row.IsOPERDATENull()) { _OpDate = row.OPERDATE; }
			_Uread = false;
		}

		public long OpCode{ get { return _OpCode; } }
		public DocSendStt OpType { get { return _OpType; } }
		public DateTime OpDate { get { return _OpDate; } }
		public DocJournalDS.CARDJOURNALOPERRow OpRow { get { return _OpRow; } }

		/// <summary>
		/// Index in this array is the sort rank: GA_RECEIVE ranks first and ACCEPT last.
		/// </summary>
		static DocSendStt[] OP_PRIORITY = new DocSendStt[]
		{
			DocSendStt.GA_RECEIVE, DocSendStt.RST_COMPLETED, DocSendStt.RST_ACCEPTED, DocSendStt.RST_CORRECT,
			DocSendStt.RST_CONTROLERR_RESOLVED, DocSendStt.GA_ATTACHEMENT, DocSendStt.RST_EXPORT_ARCHIVE,
			DocSendStt.PRINT, DocSendStt.XML_EXPORT, DocSendStt.GA_FTP, DocSendStt.GA_EMAIL, DocSendStt.ACCEPT
		};

		/// <summary>
		/// Types listed in OP_PRIORITY come first, in list order; ties and unlisted types fall back
		/// to OPERDATE, then CODE. A listed type sorts before any unlisted type.
		/// </summary>
		public int CompareTo(GalsaRixPropDataOper other)
		{
			int res = 0;
			// A null other sorts after this instance.
			if (other == null) { return -1; }
			int ip1 = Array.IndexOf(OP_PRIORITY, OpType);
			int ip2 = Array.IndexOf(OP_PRIORITY, other.OpType);
			// Example: GA_RECEIVE (index 0) against PRINT (index 7) gives -7, so GA_RECEIVE comes
			// first.
			if (ip1 >= 0 && ip2 >= 0) { res = ip1 - ip2; }
			else if (ip1 >= 0) { res = -1; }
			else if (ip2 >= 0) { res = 1; }
			if (res == 0) { res = _OpDate.CompareTo(other.OpDate); } // ORDER BY OPERDATE
			if (res == 0) { res = _OpCode.CompareTo(other.OpCode); } // ORDER BY CODE
			return res;
		}
	}

	// Представление элемента списка заблокированных на сервере документов формы и шаблона
	public class LockDocListItem
	{
		public string Name;
		public bool IsLocal;
		public string BlockUserLogin;
		public string BlockCompName;

		// Конструкторы
		public LockDocListItem(string name, bool isLocal) { Name = name; IsLocal = isLocal; }
		/// <summary>
		/// Display name joins the code and form name with one space, e.g. "A1 Report".
		/// </summary>
		public LockDocListItem(string charCode, string formName, bool isLocal) { Name = charCode + " " + formName; IsLocal = isLocal; }
		public LockDocListItem(string name, bool isLocal, string blockUserLogin, string blockCompName) : this(name, isLocal) { BlockUserLogin = blockUserLogin; BlockCompName = blockCompName; }
		public LockDocListItem(string charCode, string formName, bool isLocal, string blockUserLogin, string blockCompName) : this(charCode, formName, isLocal) { BlockUserLogin = blockUserLogin; BlockCompName = blockCompName; }

		/// <summary>
		/// Trimmed so padded names from either constructor show without extra spaces.
		/// </summary>
		public override string ToString() { return Name.Trim(); }
	}

	#endregion

}

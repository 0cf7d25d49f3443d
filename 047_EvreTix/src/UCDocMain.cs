using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvreTix.Doc;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;

namespace EvreTix
{
	/// <summary>
	/// The older host of a document's editor (UCDocEdit), opened when the modern view is off
	/// (DocManager.OpenDocView): the editor fills the tab, under it the journal of the document's
	/// operations, which CardJournal reads again on its timer. The host keeps the editing
	/// parameters that the editor asks it for.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	public class UCDocMain : UserControl, ITabUserControl2
	{
		public UCDocEdit CurDoc;

		private readonly DocEditParams _EditParams;
		private readonly long? _OperId;
		private readonly ListView _lvJournal;
		private readonly DocJournalDS.CARDSENDSTTDataTable _SttNames;
		private CardJournal _CardJournal;

		public UCDocMain(ZDocumentImplData pDoc, DocEditParams editParams, long? operId, SubSystems subSystem)
		{
			_EditParams = editParams ?? new DocEditParams();
			_OperId = operId;
			_SttNames = RepManagerObject.GetCardSttNames();

			_lvJournal = new ListView { Dock = DockStyle.Bottom, Height = 120, View = View.Details, FullRowSelect = true, HideSelection = false };
			_lvJournal.Columns.Add("Дата", 130);
			_lvJournal.Columns.Add("Операція", 260);
			_lvJournal.Columns.Add("Користувач", 180);

			CurDoc = new UCDocEdit(pDoc, 0, true, _EditParams, subSystem);
			CurDoc.Dock = DockStyle.Fill;
			Controls.Add(CurDoc);
			Controls.Add(_lvJournal);

			UpdateCardJournal();
		}

		public DocEditParams EditParams
		{
			get { return _EditParams; }
		}

		public IReps RepManagerObject
		{
			get { return ObjHelper.GetReps; }
		}

		/// <summary>Set while the document is being signed, so that the journal shows its signs.</summary>
		public bool IsShowSignsBlock { get; set; }

		/// <summary>The check is offered while the document can be edited.</summary>
		public bool IsCheckActionEnabled()
		{
			return CurDoc != null && CurDoc.Doc != null && !CurDoc.Doc.ReadOnly;
		}

		/// <summary>Shows or hides the journal under the editor (the main window's protocol button).</summary>
		public void ShowHideDocProtocol(bool show)
		{
			_lvJournal.Visible = show;
		}

		public void UpdateCardJournal()
		{
			if (CurDoc == null || CurDoc.Doc == null)
				return;
			DocJournalDS journal = new DocJournalDS();
			journal.CARDJOURNALOPER.Merge(RepManagerObject.GetCardJournalWithoutDataLite(CurDoc.Doc.FCardCode));
			ShowJournal(journal);
		}

		/// <summary>
		/// One line an operation, latest last; the operation the document was opened at
		/// (DocManager.OpenDocViewOper) is selected.
		/// </summary>
		private bool ShowJournal(DocJournalDS journal)
		{
			_lvJournal.BeginUpdate();
			try
			{
				_lvJournal.Items.Clear();
				foreach (DocJournalDS.CARDJOURNALOPERRow row in journal.CARDJOURNALOPER)
				{
					if (row.IsOPERTYPENull() || row.IsOPERDATENull())
						continue;
					string operName = row.OPERTYPE.ToString();
					foreach (DocJournalDS.CARDSENDSTTRow stt in _SttNames)
					{
						if (stt.CODE == (long)row.OPERTYPE && !stt.IsNAMENull())
							operName = stt.NAME;
					}
					ListViewItem item = _lvJournal.Items.Add(row.OPERDATE.ToString("dd.MM.yyyy HH:mm"));
					item.SubItems.Add(operName);
					item.SubItems.Add(row.IsUSERNAMENull() ? string.Empty : row.USERNAME);
					if (_OperId.HasValue && (long)row.CODE == _OperId.Value)
						item.Selected = true;
				}
			}
			finally
			{
				_lvJournal.EndUpdate();
			}
			return true;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (CurDoc != null && CurDoc.Doc != null && Client.Globals.DocStateUpdateInterval > 0)
				_CardJournal = new CardJournal(CurDoc.Doc.FCardCode, ShowJournal, this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _CardJournal != null)
			{
				_CardJournal.Dispose();
				_CardJournal = null;
			}
			base.Dispose(disposing);
		}

		#region ITabUserControl2
		public string Caption
		{
			get { return CurDoc != null ? CurDoc.Caption : string.Empty; }
			set { }
		}

		public bool CloseQuery()
		{
			return CurDoc == null || CurDoc.CloseQuery();
		}

		public void RefreshView()
		{
			if (CurDoc != null)
				CurDoc.RefreshView();
			UpdateCardJournal();
		}

		public void UpdateMenu()
		{
			if (CurDoc != null)
				CurDoc.UpdateMenu();
		}
		#endregion

		#region Opening a document in a tab of the main window
		public static IUCDocEdit OpenDocView(ZDocumentImplData Doc, SubSystems subSystem)
		{
			return OpenDocViewOper(Doc, null, null, subSystem);
		}

		public static IUCDocEdit OpenDocView(ZDocumentImplData Doc, DocEditParams editParams, SubSystems subSystem)
		{
			return OpenDocViewOper(Doc, null, editParams, subSystem);
		}

		/// <summary>
		/// Opens the document in its own tab, or brings forward the tab that already shows it.
		/// A blocked document opens read-only if the user agrees; otherwise nothing opens.
		/// </summary>
		public static IUCDocEdit OpenDocViewOper(ZDocumentImplData Doc, long? operId, DocEditParams editParams, SubSystems subSystem)
		{
			IMainWindow mainWindow = Client.Globals.MainWindow;
			UCDocMain window = null;
			foreach (UserControl tab in mainWindow.TabUserControls)
			{
				UCDocMain docMain = tab as UCDocMain;
				if (docMain != null && docMain.CurDoc != null && docMain.CurDoc.Doc != null && docMain.CurDoc.Doc.FCardCode == Doc.FCardCode)
				{
					window = docMain;
					break;
				}
			}

			if (window == null)
			{
				if (Doc.IsBlocked)
				{
					if (MsgBox.Show(DocEdit.BlockDocMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						Doc.ReadOnly = true;
					else
						return null;
				}
				window = new UCDocMain(Doc, editParams, operId, subSystem);
				mainWindow.LinkControl(window);
			}
			mainWindow.ActivateControl(window);
			return window.CurDoc;
		}
		#endregion
	}
}

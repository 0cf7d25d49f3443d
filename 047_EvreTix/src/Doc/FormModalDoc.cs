/*
 * Shows a document editor in a maximized modal form. The constructor stores the card code,
 * read-only flag and subsystem, and disables the save tool for read-only use. Load opens the
 * document through IReps, picks one of two editor controls by Client.Globals.ModernView, and docks
 * it in the fill panel. Toolbar clicks call the editor's save or print, or close the form. On
 * closing, the user chooses whether to save or cancel the close.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;
using ZvitClientInterface;
using System.Collections.Generic;
using ZvitClientInterface.Controls;
using System.ComponentModel;
using Infragistics.Win.Misc;
using ZvitInterface.Doc;
using MELVILIA.Config;

namespace EvreTix.Doc
{
	public partial class FormModalDoc : Form
	{
		private long _CardCode;
		private bool _ReadOnly;
		private IUCDocEdit _DocEdit;
		private SubSystems _SubSystem;

		/// <summary>
		/// Static, so all instances share the same pairs, keyed by the "save" and "print" tool keys
		/// and passed to MenuUtils.ChangeImagesForToolBar.
		/// </summary>
		static Dictionary<string, string> _customRes = new Dictionary<string, string>() { { "save", "save" }, { "print", "print" } };

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="cardCode">Ид-р карточки</param>
		/// <param name="readOnly">Для просмотра или редактирования</param>
		/// <param name="subSystem">Подсистема, для которой открывается документ.</param>
		public FormModalDoc(long cardCode, bool readOnly, SubSystems subSystem)
		{
			_CardCode = cardCode;
			_ReadOnly = readOnly;
			_SubSystem = subSystem;
			InitializeComponent();
			// This has to follow InitializeComponent, because tbManager holds no tools before that
			// call.
			if (_ReadOnly)
			{
				tbManager.Tools["save"].SharedProps.Enabled = false;
			}
			MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
		}

		/// <summary>
		/// Имя документа
		/// </summary>
		public string DocName
		{
			get
			{
				// Empty until Load has created the editor control.
				return _DocEdit != null ? _DocEdit.Doc.FDocumentName : string.Empty;
			}
		}

		private void FormModalDoc_Load(object sender, EventArgs e)
		{
			// Открываем документ
			ZDocumentImplData docData = MELVILIAEnvironment.GetObject<IReps>().OpenDocument(_CardCode, true);
			((MELVILIA.Document.Document)docData.GetDocumentInstance()).Script.isScriptAllow = true;

			// Создаем визуальный компонент
			UserControl control;

			if (Client.Globals.ModernView)
				control = new UCDocEdit2(docData, 0, false, null, null, _SubSystem, DocOpenMode.Edit);
			else
				control = new UCDocEdit(docData, 0, false, _SubSystem);

			control.Parent = FormModalDoc_Fill_Panel.ClientArea;
			control.Dock = DockStyle.Fill;
			// From here on, every handler reaches the editor only through this interface field.
			_DocEdit = control as IUCDocEdit;
			_DocEdit.ReadOnly = _ReadOnly;
			_DocEdit.SetFocus();
			Text = _DocEdit.Doc.FDocumentName;
		}

		private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (e.Tool.Key == "save")
			{
				_DocEdit.SaveDocument(true, true);
				return;
			}

			if (e.Tool.Key == "print")
			{
				_DocEdit.PrintDocument();
				return;
			}
			if (e.Tool.Key == "exit")
			{
				// Setting DialogResult on a modal form closes it, which runs
				// FormModalDoc_FormClosing and its save prompt.
				DialogResult = DialogResult.OK;
				
			}
		}

		private void FormModalDoc_FormClosing(object sender, FormClosingEventArgs e)
		{
			DialogResult result = MsgBox.Show(string.Format(DocEdit.SaveDocStr, _DocEdit.Doc.FDocumentName),
			    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

			if (result == DialogResult.Cancel)
			{
				// Vetoes the close, so the form and its document stay open.
				e.Cancel = true;
				return;
			}

			if (result == DialogResult.Yes)
			{
				_DocEdit.SaveDocument(true);
				return;
			}

			// Удаляем только при первом открытии (когда непонятно, надо будет удалять или нет)
			if (_DocEdit.IsFirstTimeOpen)
			{
				// Reached only when the answer is No.
				MELVILIAEnvironment.GetObject<IReps>().DeleteDocument(_CardCode);
			}
		}
	}
}

/*
 * Hosts a VBScript editor window that edits either a standalone script file or the two scripts
 * (.bas and .ubs) attached to a visual document. File editing reads and writes the text in
 * windows-1251. Document editing keeps one form per template name in a static map. It copies the
 * editor text back into the document's script object when the user switches script, presses Ctrl-S
 * or closes, and only then writes the scripts out through the repository with the form code. The
 * left panel lists the script's methods, and checking one switches to its script and jumps to its
 * SUB.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using ZvitClientInterface;
using ZvitInterface;
using ZvitData;
using ScintillaNet;
using MELVILIA.Document;
using MELVILIA.Document.Script;
using Infragistics.Win.UltraWinToolbars;
using System.IO;

namespace EvreTix.Doc
{
	public class FormVBScriptEditor : FormZBase
	{
		/// <summary>
		/// Keyed by template file name; a disposed form's entry is overwritten by the replacement,
		/// so RunVBScriptEditor keeps one live editor per template.
		/// </summary>
		private static Dictionary<string, FormVBScriptEditor> _OpenedScripts;
		/// <summary>
		/// Созданные формы с редакторами скриптов
		/// </summary>
		internal static Dictionary<string, FormVBScriptEditor> OpenedScripts
		{
			get { return _OpenedScripts; }
		}

		static FormVBScriptEditor()
		{
			_OpenedScripts = new Dictionary<string, FormVBScriptEditor>();
		}

		/// <summary>
		/// Form code passed with each repository save of the .bas and .ubs scripts.
		/// </summary>
		protected internal long _FormCode;
		/// <summary>
		/// Gates both disk saving and the close-time prompt; the default constructor sets it to
		/// true.
		/// </summary>
		protected bool _CanSaveScript;
		protected string _FileName;
		protected VisualDocument _VDoc;
		/// <summary>
		/// Selects which text the editor holds: the file, the document's VBScript or its UBSScript;
		/// SaveInternalScriptDocument writes the editor text back into the matching one.
		/// </summary>
		protected ScriptEditMode _EditMode;
		protected string _TemplateFileName;
		private IContainer components;
		private Scintilla VBScriptEditor;
		private UltraExplorerBar ubLeft;
		public FormVBScriptEditor()
		{
			InitializeComponent();
			this._CanSaveScript = true;
		}
		public FormVBScriptEditor(string fileName)
			: this()
		{
			// A missing file leaves the editor empty while _FileName is still kept, so the first
			// save creates the file.
			if (File.Exists(fileName))
			{
				VBScriptEditor.Text = File.ReadAllText(fileName, Encoding.GetEncoding("windows-1251"));
			}
			// Clearing undo history and the modified flag keeps the loaded text from counting as
			// an unsaved edit.
			VBScriptEditor.UndoRedo.EmptyUndoBuffer();
			VBScriptEditor.Modified = false;
			_FileName = fileName;
			_EditMode = ScriptEditMode.FileMode;
			this.Text = (string)_FileName;
			ubLeft.Visible = false; // ниче тут не интересного, только один скрипт
		}
		public FormVBScriptEditor(VisualDocument vDoc, string templateFileName)
			: this()
		{
			DocumentScript docScript = vDoc.Script;
			// Only a VBDocumentScript fills the editor and the method panel; any other script type
			// leaves the editor empty and the groups untagged.
			if (docScript is VBDocumentScript)
			{
				VBDocumentScript vbs = docScript as VBDocumentScript;
				VBScriptEditor.Text = vbs.VBScript;
				VBScriptEditor.UndoRedo.EmptyUndoBuffer();
				VBScriptEditor.Modified = false;
				_EditMode = ScriptEditMode.BASMode;

				// список методов
				ubLeft.Groups[0].Text += templateFileName + ".bas";
				// The tags carry the edit mode that ActivateGroup reads back, so group 0 maps to
				// the VBScript text and group 1 to the UBSScript text; for example, template ABC
				// makes the headings end in ABC.bas and ABC.ubs.
				ubLeft.Groups[0].Tag = ScriptEditMode.BASMode;
				ubLeft.Groups[1].Text += templateFileName + ".ubs";
				ubLeft.Groups[1].Tag = ScriptEditMode.UBSMode;
				ubLeft.Groups[0].Items.Clear();
				ubLeft.Groups[1].Items.Clear();
				// добавим список основных функций также, как они расположены в редакторе Document Designer
				foreach (var item in vbs.ScriptMethodList)
				{
					// The nine fixed event names go to group 0 and every other method goes to
					// group 1; the item key is the method name, later used to find its SUB, so key
					// SAVE is shown as [SAVE]- followed by the method's value.
					if (item.Key == "OPEN" || item.Key == "CREATE" || item.Key == "MODIFY" || item.Key == "TABLE" 
						|| item.Key == "BEFORE_SPR" || item.Key == "AFTER_SPR" 
						|| item.Key == "CONSOLIDATE" || item.Key == "CHECK" || item.Key == "SAVE")
						ubLeft.Groups[0].Items.Add(item.Key, string.Format("[{0}]-{1}", item.Key, item.Value)); // основные
					else
						ubLeft.Groups[1].Items.Add(item.Key, string.Format("[{0}]-{1}", item.Key, item.Value)); // доп
				}
				// With no UBS text the second group is hidden, so only the .bas methods can be
				// picked.
				if (string.IsNullOrEmpty(vbs.UBSScript))
				{
					ubLeft.Groups[1].Visible = false;
				}
			}
			_VDoc = vDoc;
			_TemplateFileName = templateFileName;
		}

		/// <summary>
		/// Отображает редактор VBScript-скрипта, загруженного из файла.
		/// </summary>
		public static void RunVBScriptEditor(string scriptFileName)
		{
			FormVBScriptEditor newform = new FormVBScriptEditor(scriptFileName);
			newform.Show();
		}

		/// <summary>
		/// Отображает редактор VBScript-скрипта для выбранного макета/формы, 
		/// которые можно просмотреть и сохранить на диск.
		/// </summary>
		public static void RunVBScriptEditor(ZDocumentImplData docData)
		{
			// Template name is the template's TXTFILE, or the card's CHARCODE when TXTFILE is
			// null.
			string templateFileName = docData.FTmpl.FTmplData.IsTXTFILENull() ? 
				docData.FCardData.CHARCODE : docData.FTmpl.FTmplData.TXTFILE;
			FormVBScriptEditor newform;
			if (OpenedScripts.ContainsKey(templateFileName))
			{
				FormVBScriptEditor form = OpenedScripts[templateFileName];
				// A closed form is disposed, so it falls through and a new form replaces the map
				// entry.
				if (!form.IsDisposed)
				{
					// Rebinding to the current document instance makes later saves go to the
					// document now open rather than the one the form was created for.
					if (!object.ReferenceEquals(docData.GetDocumentInstance(), form._VDoc))
					{
						form._VDoc = docData.GetDocumentInstance();
					}
					form.Select();
					form.Show();
					return;
				}
			}
			newform = new FormVBScriptEditor(docData.GetDocumentInstance(), templateFileName);
			newform._FormCode = docData.FormCode;
			newform.Text = string.Format("[{0} - {1}]", (object)templateFileName, docData.FDocumentName);
			newform.Show();
			OpenedScripts[templateFileName] = newform;
		}

		public bool CanSaveScript
		{
			get { return _CanSaveScript; }
			set { _CanSaveScript = value; }
		}

		/// <summary>
		/// Сохранение документа на диск и в БД 
		/// </summary>
		private void SaveDocument()
		{
			if (this.CanSaveScript && VBScriptEditor.Modified)
			{
				switch (_EditMode)
				{
					case ScriptEditMode.FileMode:
						{
							if (!string.IsNullOrEmpty(_FileName))
							{
								// FileMode.Create truncates an existing file, and writing in
								// windows-1251 matches how the constructor read it.
								using (var stream = File.Open(_FileName, FileMode.Create, FileAccess.Write, FileShare.Write))
								{
									var bytes = Encoding.GetEncoding("windows-1251").GetBytes(VBScriptEditor.Text);
									stream.Write(bytes, 0, bytes.Length);
								}
							}
						}
						break;
					case ScriptEditMode.BASMode:
					case ScriptEditMode.UBSMode:
						{
							// This branch saves the document's script object, not the editor text,
							// so SaveInternalScriptDocument must run first; each script is written
							// whenever it is non-empty, whichever one is being edited.
							if (_VDoc != null)
							{
								VBDocumentScript vbs = _VDoc.Script as VBDocumentScript;
								if (vbs != null && !string.IsNullOrEmpty(vbs.VBScript))
								{
									var bytes = Encoding.GetEncoding("windows-1251").GetBytes(vbs.VBScript);
									ObjHelper.GetReps.SaveOvlFile(_TemplateFileName + ".bas", bytes, _FormCode);
								}
								if (vbs != null && !string.IsNullOrEmpty(vbs.UBSScript))
								{
									var bytes = Encoding.GetEncoding("windows-1251").GetBytes(vbs.UBSScript);
									ObjHelper.GetReps.SaveOvlFile(_TemplateFileName + ".ubs", bytes, _FormCode);
								}
							}
						}
						break;
				}
			}
		}

		private void ActivateGroup(UltraExplorerBarGroup group)
		{
			// Tag holds the ScriptEditMode set by the document constructor.
			ScriptEditMode editMode = (ScriptEditMode)group.Tag;
			if (editMode != _EditMode)
			{
				// Storing the current text before swapping keeps edits to the outgoing script; the
				// undo buffer is then cleared so undo cannot bring back the other script's text.
				SaveInternalScriptDocument();
				_EditMode = editMode;
				VBDocumentScript vbs = _VDoc.Script as VBDocumentScript;
				if (vbs != null)
				{
					if (_EditMode == ScriptEditMode.BASMode)
					{
						VBScriptEditor.Text = vbs.VBScript;
					}
					else
					{
						VBScriptEditor.Text = vbs.UBSScript;
					}
				}
				VBScriptEditor.UndoRedo.EmptyUndoBuffer();
			}
		}

		private void ubLeft_ItemCheckStateChanged(object sender, ItemEventArgs e)
		{
			if (e.Item.Checked)
			{
				ActivateGroup(e.Item.Group);
				// For example, item key CHECK searches for SUB CHECK() starting from the top of
				// the text.
				string funcName = $"SUB {e.Item.Key}()";
				VBScriptEditor.Commands.Execute(BindableCommand.DocumentStart);
				Range r = VBScriptEditor.FindReplace.Find(funcName);
				VBScriptEditor.FindReplace.ClearAllHighlights();
				// Earlier highlights and markers are removed before the result is checked, so a
				// missing SUB leaves the text unmarked.
				VBScriptEditor.Markers.DeleteAll();
				if (r == null)
					return;
				Range[] ranges = new Range[] { r };
				VBScriptEditor.FindReplace.HighlightAll(ranges);
				VBScriptEditor.FindReplace.MarkAll(ranges);
				VBScriptEditor.Selection.Range = r;
				VBScriptEditor.Commands.Execute(BindableCommand.ParaDown);
				VBScriptEditor.Commands.Execute(BindableCommand.ParaDown);

			}
		}
		private void SaveInternalScriptDocument()
		{
			if (_VDoc != null)
				if (VBScriptEditor.Modified)
				{
					VBDocumentScript vbs = _VDoc.Script as VBDocumentScript;
					if (_EditMode == ScriptEditMode.BASMode)
					{
						if (vbs != null)
						    vbs.VBScript = VBScriptEditor.Text;
						// An emptied editor stores a single space instead, so the script stays
						// non-empty and SaveDocument still writes it rather than skipping it.
						if (string.IsNullOrEmpty(vbs.VBScript)) //колхоз по удалению скрипта
						{
							vbs.VBScript = " ";
						}
					}
					else if (_EditMode == ScriptEditMode.UBSMode)
					{
						if (vbs != null)
							vbs.UBSScript = VBScriptEditor.Text;
						if (string.IsNullOrEmpty(vbs.UBSScript)) //колхоз по удалению скрипта
						{
							vbs.UBSScript = " ";
						}
					}
				}
		}
		private void FormVBScriptEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Copies edits into the document first; Modified stays set, so an edited script still
			// prompts: Yes writes to disk, No closes keeping only the in-memory change, Cancel
			// keeps the form open.
			SaveInternalScriptDocument();
			if (this.CanSaveScript && VBScriptEditor.Modified)
			{
				DialogResult result = MsgBox.Show("Зберегти скрипти на диск?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					SaveDocument();
				}
				else if (result == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}

		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl-S
			if (keyData == (Keys.S | Keys.Control))
			{
				SaveInternalScriptDocument();
				this.SaveDocument();
				if (VBScriptEditor.Modified)
				{
					VBScriptEditor.Modified = false;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void ubLeft_GroupEnteredEditMode(object sender, GroupEventArgs e)
		{
			// Only the group that became active switches the script.
			if (e.Group.Active)
			{
				ActivateGroup(e.Group);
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
		/// Group order matters here, because the constructor addresses the groups as Groups[0] and
		/// Groups[1] and replaces their sample items; StateButton items give the checked state that
		/// ubLeft_ItemCheckStateChanged reacts to.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.VBScriptEditor = new ScintillaNet.Scintilla();
			this.ubLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ubLeft)).BeginInit();
			this.SuspendLayout();
			// 
			// VBScriptEditor
			// 
			this.VBScriptEditor.CallTip.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.ConfigurationManager.Language = "vbscript";
			this.VBScriptEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VBScriptEditor.Folding.Flags = ScintillaNet.FoldFlag.Box;
			this.VBScriptEditor.IsCustomPaintingEnabled = false;
			this.VBScriptEditor.Lexing.Lexer = ScintillaNet.Lexer.VBScript;
			this.VBScriptEditor.Lexing.LexerName = "vbscript";
			this.VBScriptEditor.Lexing.LineCommentPrefix = "";
			this.VBScriptEditor.Lexing.StreamCommentPrefix = "";
			this.VBScriptEditor.Lexing.StreamCommentSufix = "";
			this.VBScriptEditor.LineWrap.VisualFlags = ((ScintillaNet.WrapVisualFlag)((ScintillaNet.WrapVisualFlag.End | ScintillaNet.WrapVisualFlag.Start)));
			this.VBScriptEditor.Location = new System.Drawing.Point(262, 0);
			this.VBScriptEditor.LongLines.EdgeMode = ScintillaNet.EdgeMode.Line;
			this.VBScriptEditor.Name = "VBScriptEditor";
			this.VBScriptEditor.Size = new System.Drawing.Size(425, 463);
			this.VBScriptEditor.Styles.BraceBad.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.Styles.BraceBad.FontName = "Microsoft Sans Serif";
			this.VBScriptEditor.Styles.BraceLight.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.Styles.BraceLight.FontName = "Microsoft Sans Serif";
			this.VBScriptEditor.Styles.CallTip.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.Styles.ControlChar.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.Styles.ControlChar.FontName = "Microsoft Sans Serif";
			this.VBScriptEditor.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.Styles.Default.FontName = "Microsoft Sans Serif";
			this.VBScriptEditor.Styles.IndentGuide.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.Styles.IndentGuide.FontName = "Microsoft Sans Serif";
			this.VBScriptEditor.Styles.LastPredefined.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.Styles.LastPredefined.FontName = "Microsoft Sans Serif";
			this.VBScriptEditor.Styles.LineNumber.FontName = "Microsoft Sans Serif";
			this.VBScriptEditor.Styles.Max.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.Styles.Max.FontName = "Microsoft Sans Serif";
			this.VBScriptEditor.TabIndex = 0;
			// 
			// ubLeft
			// 
			this.ubLeft.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ubLeft.Dock = System.Windows.Forms.DockStyle.Left;
			ultraExplorerBarItem1.Checked = true;
			ultraExplorerBarItem1.Text = "Item1";
			ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1});
			ultraExplorerBarGroup1.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
			ultraExplorerBarGroup1.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
			ultraExplorerBarGroup1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			appearance1.BackColor = System.Drawing.SystemColors.Highlight;
			appearance1.BackColor2 = System.Drawing.SystemColors.Highlight;
			ultraExplorerBarGroup1.ItemSettings.AppearancesLarge.ActiveAppearance = appearance1;
			appearance2.BackColor = System.Drawing.SystemColors.Highlight;
			appearance2.BackColor2 = System.Drawing.SystemColors.Highlight;
			appearance2.ForeColor = System.Drawing.Color.Black;
			ultraExplorerBarGroup1.ItemSettings.AppearancesSmall.ActiveAppearance = appearance2;
			ultraExplorerBarGroup1.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
			ultraExplorerBarGroup1.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
			ultraExplorerBarGroup1.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
			ultraExplorerBarGroup1.ItemSettings.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
			ultraExplorerBarGroup1.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.StateButton;
			ultraExplorerBarGroup1.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
			ultraExplorerBarGroup1.Text = "Функції ";
			ultraExplorerBarItem2.Text = "Item2";
			ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem2});
			ultraExplorerBarGroup2.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
			ultraExplorerBarGroup2.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
			ultraExplorerBarGroup2.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.Highlight;
			appearance3.BackColor2 = System.Drawing.SystemColors.Highlight;
			ultraExplorerBarGroup2.ItemSettings.AppearancesLarge.ActiveAppearance = appearance3;
			appearance4.BackColor = System.Drawing.SystemColors.Highlight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Highlight;
			appearance4.ForeColor = System.Drawing.Color.Black;
			ultraExplorerBarGroup2.ItemSettings.AppearancesSmall.ActiveAppearance = appearance4;
			ultraExplorerBarGroup2.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
			ultraExplorerBarGroup2.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
			ultraExplorerBarGroup2.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
			ultraExplorerBarGroup2.ItemSettings.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
			ultraExplorerBarGroup2.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.StateButton;
			ultraExplorerBarGroup2.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
			ultraExplorerBarGroup2.Text = "Функції ";
			this.ubLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
			this.ubLeft.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImages;
			this.ubLeft.GroupSpacing = 20;
			this.ubLeft.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
			this.ubLeft.Location = new System.Drawing.Point(0, 0);
			this.ubLeft.Name = "ubLeft";
			this.ubLeft.NavigationAllowGroupReorder = false;
			this.ubLeft.ShowDefaultContextMenu = false;
			this.ubLeft.Size = new System.Drawing.Size(262, 463);
			this.ubLeft.TabIndex = 10;
			this.ubLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.ubLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.VisualStudio2005;
			this.ubLeft.ItemCheckStateChanged += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangedEventHandler(this.ubLeft_ItemCheckStateChanged);
			this.ubLeft.GroupEnteredEditMode += new Infragistics.Win.UltraWinExplorerBar.GroupEnteredEditModeEventHandler(this.ubLeft_GroupEnteredEditMode);
			// 
			// FormVBScriptEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(687, 463);
			this.Controls.Add(this.VBScriptEditor);
			this.Controls.Add(this.ubLeft);
			this.Name = "FormVBScriptEditor";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVBScriptEditor_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ubLeft)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

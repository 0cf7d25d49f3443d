/*
 * Shows a form template as a read-only blank and lets the user attach rich-text help to each named
 * field of it. On load it builds a visual document from the template's stored binary, fills its
 * report properties from the current firm, hardware keys and form codes, fits the zoom to the main
 * window, and reads existing help from an .hfld file into a dictionary keyed by field name. On
 * each change of the selected cell, the text typed for the previous field is stored back into that
 * dictionary and the new field's help is loaded into the editor, while drawn cells whose value has
 * help turn red. Saving writes the dictionary under SVNTmplDir, whereas loading reads from
 * TmplDir, and closing offers to save unsaved changes before disposing the documents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Designer.Control;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using TXTextControl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.UniCrypt;
using ZvitShared.Client;

namespace EvreTix.Blnk
{
	/// <summary>
	/// Перегляд бланків для довідки
	/// </summary>
	public partial class UCBlankHelpView : UserControl, ITabUserControl2, ITabUserControl
	{
		private int _FormCode;
		private IMainWindow _MainWindow;
		/// <summary>
		/// Template opened in the constructor; its DocTemp holds the binary visual document, and
		/// both are released in CloseQuery.
		/// </summary>
		private ZTemplateImplData _TmplData;
		private VisualDocument _EmptyVisualDoc;
		private IZTPDocument _IZTPDocument;
		private IReps _RepManagerObject;

		/// <summary>
		/// Toggled by the ztp_inzvit tool; while true, DrawBlankValue substitutes cell values
		/// through the ZTP document.
		/// </summary>
		private bool _ztp = false;

		private System.ComponentModel.IContainer components;
		private ViewVisualDocument viewVisualDocument;
		private UltraPanel ultraPanel;
		private TXTextControl.ButtonBar buttonBar;
		private TXTextControl.TextControl textControl;
		internal System.Windows.Forms.ContextMenuStrip _contextMenu_Text;
		internal System.Windows.Forms.ToolStripMenuItem _mnuItem_contextMenu_Text_Cut;
		internal System.Windows.Forms.ToolStripMenuItem _mnuItem_contextMenu_Text_Copy;
		internal System.Windows.Forms.ToolStripMenuItem _mnuItem_contextMenu_Text_Paste;
		private UltraPanel upHeader;
		private UltraButton ubMainHelp;
		private UltraLabel ulFieldName;
		private System.Windows.Forms.Splitter splitter;
		private UltraTrackBar ultraTBZoom;

		/// <summary>
		/// Resolved lazily from the environment provider and cached; if the provider returns
		/// something that is not an IReps, the field stays null and the lookup repeats on the next
		/// access.
		/// </summary>
		private IReps RepManagerObject
		{
			get
			{
				if (_RepManagerObject == null)
				{
					_RepManagerObject = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
				}
				return _RepManagerObject;
			}
		}

		private bool isChanged;
		/// <summary>
		/// The setter also refreshes the save button, so its enabled state always follows this
		/// flag.
		/// </summary>
		private bool IsChanged
		{
			get { return this.isChanged; }
			set { this.isChanged = value; this.UpdateMenu(); }
		}
        
		
		
		#region Oбработчики контрола
		public UCBlankHelpView(IMainWindow w, int formcode)
		{
			_FormCode = formcode;
			_MainWindow = w;
			InitializeComponent();
            // The template is opened right away and its FTmplData.CHARCODE is read on the next
            // line, so the form code must name an existing template.
            _TmplData = RepManagerObject.OpenTemplate(_FormCode);
			_IZTPDocument = RepManagerObject.GetZTPDocument(_TmplData.FTmplData.CHARCODE);

		}

        private void UCBlankHelpView_Load(object sender, EventArgs e)
		{
			// With no stored document, this whole block is skipped, but help parsing and the
			// report rebuild below still run.
			if (!string.IsNullOrEmpty(_TmplData.DocTemp))
			{
				//визуальный документ бланка
                _EmptyVisualDoc = VisualDocument.FromBinaryStrig(_TmplData.DocTemp);
				_EmptyVisualDoc.Script.isScriptAllow = false;

				//свойства отчета
				string orgEDRPOU, orgDEPT, key; 
				byte[] firm_data;
				MELVILIAEnvironment.GetObject<IOrg>().GetFirmData(ZvitClientInterface.Client.Globals.CurrentFirm, out orgEDRPOU, out orgDEPT, out firm_data, out key);

				_EmptyVisualDoc.Report.OrgEDRPOU = orgEDRPOU;
				_EmptyVisualDoc.Report.OrgDEPT =  orgDEPT;
				_EmptyVisualDoc.Report.FirmData =  firm_data;
				_EmptyVisualDoc.Report.Key = key;
				_EmptyVisualDoc.Report.CharCode = _TmplData.FTmplData.CHARCODE;           
				
				//параметры для построения виртуальных документов
				_EmptyVisualDoc.Report.IsNet = ResourceLifeTimeManager.IsNetRealization ? 1 : 0;
				_EmptyVisualDoc.Report.FormCmpl = RepManagerObject.GetFormCmplCodes((int)_TmplData.FTmplData.CODE);
				
				// Keys are copied as int, so in the default unchecked context a uint above
				// int.MaxValue becomes negative.
				List<uint> hw_keys = MELVILIAEnvironment.GetObject<IProtect>().GetInstalledHWKeys();
				if(hw_keys == null || hw_keys.Count == 0)
					_EmptyVisualDoc.Report.HWKeys = new int[0];
				else
				{
					_EmptyVisualDoc.Report.HWKeys = new int[hw_keys.Count];
					for (int i = 0; i < hw_keys.Count; i++)
					{
						_EmptyVisualDoc.Report.HWKeys[i] = (int)hw_keys[i];
					}
				}
				viewVisualDocument.ViewMode = true;
				viewVisualDocument.ViewAsBlank = true;
				viewVisualDocument.DrawBlankValue += this.viewVisualDocument_DrawBlankValue;

                //пересчитываем зум, для того чтобы документ поместился в формочку
                decimal newZoomMax = Math.Round(((decimal)ZvitClientInterface.Client.Globals.MainWindow.MainWindowWidth - 80) / ((decimal)ZvitClientInterface.Client.Globals.GrpContextRes * (decimal)_EmptyVisualDoc.Report.DefPageSize.Width), 2);
                if (newZoomMax < 0.7m)
                {
                    newZoomMax = 1m;
                }

				// The document is assigned before the zoom is set and the report is shown.
				viewVisualDocument.VisualDocument = _EmptyVisualDoc;
                viewVisualDocument.SetNewZoom(newZoomMax);

				viewVisualDocument.ViewReport(true);
				
				// The lock starts true so trackbar ValueChanged events raised during setup are
				// ignored; it opens only once the report is displayed.
				_LockSyncZoom = false;

 				//регистрация именованных областей                
                List<string> lstParamName = new List<string>();
                DataSet ds = new VisualDocDSConverter(viewVisualDocument.VisualDocument, true).GetDS();
                if (ds != null)
                {
                    foreach (DataTable dt in ds.Tables)
                    {
                        foreach (DataColumn column in dt.Columns)
                        {
                            if (!lstParamName.Contains(Convert.ToString(column.ColumnName)))
                            {
                                lstParamName.Add(Convert.ToString(column.ColumnName));
                            }
                        }
                    }
                }
				viewVisualDocument.SetDocPartialEditMode(lstParamName);
				// Selection changes in the report now route to ReportSelectedCellChanged, which
				// swaps help text between fields.
				viewVisualDocument.SetReportOperationEnabledEvent(this.ReportSelectedCellChanged);

			}

			ParseFile();
			viewVisualDocument.SetReportFocus();
			viewVisualDocument.RebuildReport();
            // Called with nulls to load the help of whatever cell is selected initially.
            ReportSelectedCellChanged(null, null);
		}
        public static void Run(IMainWindow w, int formcode)
		{
            // child is always null at the check, so every call creates and links a new control
            // before activating it.
            UserControl child = null;

            if (child == null)
            {
                child = new UCBlankHelpView(w, formcode);
                w.LinkControl(child);
            }

            w.ActivateControl(child);
		}

		public void UpdateMenu()
		{
			
			ButtonTool tool = null;
            tool = _MainWindow.GetButtonToolByName("save");
			if (tool != null)
            {
				tool.SharedProps.Enabled = isChanged;
			}
		}
		
		/// <summary>
		/// Вызывается потомком перед закрытием панели.
		/// </summary>
		/// <returns>False - для отмены закрытия. InfoForm закроется только если все потомки вернут true.</returns>
		public bool CloseQuery()
		{
			// Cancel keeps the panel open; Yes first flushes the editor text into the dictionary,
			// then saves; No discards. After returning true the template is disposed, so the
			// control is not usable afterwards.
			if (isChanged)
			{
                System.Windows.Forms.DialogResult dr = MsgBox.Show("Дані були змінені. Зберегти?", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

           
				if (dr == DialogResult.Cancel)
					return false;

				if (dr == DialogResult.Yes)
				{
					ReportSelectedCellChanged(null, null);
					this.SaveFile();
				}
			}

            viewVisualDocument.RemoveEventHandlers();
            viewVisualDocument.DrawBlankValue -= new EventHandler<ReportDrawCellArgs>(this.viewVisualDocument_DrawBlankValue);
            if (_EmptyVisualDoc != null)
                _EmptyVisualDoc.Dispose();
            _TmplData.DocTemp = null;
			_TmplData.Dispose();

			return true;
		}


		public string Caption
		{
            get 
			{
                // Falls back to a caption without a code when no template is loaded.
                return (_TmplData != null) ? string.Format("Перегляд бланка {0}", _TmplData.FTmplData.CHARCODE) : "Перегляд бланка";
            }
            set { }
		}

		public void RefreshView() { }
		#endregion

		// вспомогательные поля

		protected decimal _FormZoom = 1;
        public decimal Zoom
        {
            // Returns 1 when the view does not exist yet.
            get
            {
                if (viewVisualDocument == null)
                    return 1;
                else
                    return viewVisualDocument.Report.ReportZoom;
            }
            set
            {
                if (viewVisualDocument != null)
                {
                    try
                    {
                        // The wait cursor is restored in finally even if SetNewZoom throws.
                        this.Cursor = Cursors.WaitCursor;
                        viewVisualDocument.SetNewZoom(value);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

		

		private void SaveFile()
		{
			// FileMode.Create overwrites any existing file named after the template CHARCODE.
			using(FileStream fs = new FileStream(Path.Combine(ZvitClientInterface.Client.Globals.SVNTmplDir, _TmplData.FTmplData.CHARCODE + ".hfld"), FileMode.Create))
			{
				ZDocHelpFields.SaveFile(_FieldHelp, fs);
			}
		}

		private Dictionary<string, byte[]> _FieldHelp = new Dictionary<string, byte[]>();
		/// <summary>
		/// Leaves the dictionary unchanged when the file is missing; otherwise tries LZMA unpacking
		/// and, when that reports failure, parses the raw bytes as they are.
		/// </summary>
		private void ParseFile()
		{
		    string fileInfo = Path.Combine(ZvitClientInterface.Client.Globals.TmplDir, _TmplData.FTmplData.CHARCODE + ".hfld");
			if (File.Exists(fileInfo))
			{
				byte[] hfld = null;
                byte[] unpackHfld = null;
                
				// читаем файл
				hfld = File.ReadAllBytes(fileInfo);
				if (ZipPacker.UnpackLZMA(hfld, ref unpackHfld))
				{
                    _FieldHelp = ZDocHelpFields.ParseFile(unpackHfld);
				}
				else
				{
                    _FieldHelp = ZDocHelpFields.ParseFile(hfld);
				}
			}
		}

		bool _LockSyncZoom = true;
		/// <summary>
		/// Runs for each drawn blank cell. In ZTP mode the value is replaced only when exactly one
		/// match is found; zero or several matches keep the original. The red highlight then checks
		/// the possibly replaced value against the help keys.
		/// </summary>
		void viewVisualDocument_DrawBlankValue(object sender, ReportDrawCellArgs e)
		{
			if (_ztp && _IZTPDocument != null)
			{
                int decimalPos = 0;
                Type valueType = typeof(string);
				List<string> list = new List<string>();
				(list, decimalPos, valueType) = _IZTPDocument.FindByDocRekName(e.Value, ref decimalPos, ref valueType);
				if (list != null && list.Count == 1)
				{
					e.Value = list[0];
				}
			}
			
			//выделение полей, для которых есть справка
			if (_FieldHelp.Count > 0 && _FieldHelp.ContainsKey(e.Value))
            {
                (e.Cell as ReportTextCell).BrushColor = Color.Red;
            }
				
		}
		
		/// <summary>
		/// Field whose help is currently in the editor; empty until the first selection.
		/// </summary>
		private string curName = string.Empty;
		private void ReportSelectedCellChanged(object sender, DocOperationEnabledEventArgs arg)
		{
            CellInfo info = viewVisualDocument.CurrentCellInfo();
			// Nothing happens when no cell is selected, so the editor keeps its text.
			if (info.HasValue)
			{
                // сохранение справки на выделенное поле
                if (!string.IsNullOrEmpty(curName) && textControl.Text.Length > 0)
                {
                    string buf = string.Empty;
                    textControl.Save(out buf, StringStreamType.RichTextFormat);

                    if (!_FieldHelp.ContainsKey(curName))
                    {
                        _FieldHelp.Add(curName, System.Text.Encoding.UTF8.GetBytes(buf));
                        // Redrawing only when a new key is added makes the newly helped field turn
                        // red.
                        viewVisualDocument.RedrawReport();
                    }
                    else
                    {
                        _FieldHelp[curName] = System.Text.Encoding.UTF8.GetBytes(buf);
                    }
                }

				// подгрузка справочной информации

				
				this.textControl.Clear();
                // Clearing first ensures a field without help shows an empty editor.
                this.textControl.Text = string.Empty;

				curName = info.FieldName;
				this.ulFieldName.Text = "Найменування: " + curName;

                if (_FieldHelp.ContainsKey(curName))
                {
                    byte[] prevValue = _FieldHelp[curName];
                    try
                    {
                        // Help is stored as UTF-8 bytes of the RTF string, so it is decoded the
                        // same way; load errors are swallowed and leave the editor empty.
                        this.textControl.Load(System.Text.Encoding.UTF8.GetString(prevValue, 0, prevValue.Length), StringStreamType.RichTextFormat);
                    }
                    catch { }
                }
				
			}
		}

		/// <summary>
		/// Выводит документ на печать.
		/// </summary>
		public virtual void PrintDocument()
		{
			using (DocPrint printer = new DocPrint())
			{
				printer.PrintDocument(null, viewVisualDocument, SubSystems.ZVIT);
			}
		}
		#region ContextMenu

		private void save_Execute(ToolBase tool)
		{
			// The cached template is unloaded, the current editor text is flushed, the file is
			// written, and the flag is reset, which disables the save button.
			RepManagerObject.UnloadTemplateByCode(_FormCode);
			ReportSelectedCellChanged(null, null);
			this.SaveFile();
			this.IsChanged = false;
		}
		
		private void print_Execute(ToolBase tool)
		{
			this.PrintDocument();
		}

		private void property_Execute(ToolBase tool)
		{
			// Non-positive codes open no property form.
			if (_TmplData.FTmplData.CODE > 0)
			{
				FormBlankProperty.Edit(Convert.ToInt64(_TmplData.FTmplData.CODE));
			}
		}

		private void ztp_inzvit_Execute(ToolBase tool)
		{
			StateButtonTool stateTool = tool as StateButtonTool; 
            if (stateTool != null)
            {
                // Only a state button carries the toggle; the redraw reapplies value substitution
                // to every cell.
                _ztp = stateTool.Checked;
                viewVisualDocument.RedrawReport();
            }
		}

		private void consrules_Execute(ToolBase tool)
		{
			// Codes below 1 open nothing.
			if (_FormCode < 1)
				return;

			FormBlankConsProperty form = new FormBlankConsProperty(_FormCode);
			form.Show(_MainWindow.Win32Window);
		}

		private void vbscript_edit_Execute(ToolBase tool)
		{
			// Uses TXTFILE as the script name unless it is null, then CHARCODE.
			string script_name = (_TmplData.FTmplData.IsTXTFILENull()) ? _TmplData.FTmplData.CHARCODE : _TmplData.FTmplData.TXTFILE;
			FormVBScriptEditor form;
			// An open editor for the same script is brought forward instead of a second one; a
			// disposed entry is replaced by the new form below.
			if (FormVBScriptEditor.OpenedScripts.ContainsKey(script_name))
			{
				form = FormVBScriptEditor.OpenedScripts[script_name];
				if (!form.IsDisposed)
				{
					form.Select();
					form.Show();
					return;
				}
			}

			form = new FormVBScriptEditor(_EmptyVisualDoc, script_name);
			form._FormCode = this._FormCode;
			form.Text = string.Format("[{0} - {1}]", script_name, _TmplData.FTmplData.NAME);
			form.Show();
			FormVBScriptEditor.OpenedScripts[script_name] = form;
		}

		#endregion

		#region Редактирование справки

		private void _mnuItem_contextMenu_Text_Cut_Click(object sender, EventArgs e)
		{
			textControl.Cut();
		}

		private void _mnuItem_contextMenu_Text_Copy_Click(object sender, EventArgs e)
		{
			textControl.Copy();
		}

		private void _mnuItem_contextMenu_Text_Paste_Click(object sender, EventArgs e)
		{
			textControl.Paste();
		}

		private void textControl_Changed(object sender, EventArgs e)
		{
			// Any edit marks the data changed, enabling save and the prompt in CloseQuery.
			this.IsChanged = true;
		}

		/// <summary>
		/// The main help lives in the same dictionary under HFldMainName, so it is saved with the
		/// field help; only OK stores the result.
		/// </summary>
		private void ubMainHelp_Click(object sender, EventArgs e)
		{
			// вызов формы для основной справки
			using (FormHFldMainEdit form = new FormHFldMainEdit())
			{
				//данные по документам
                if (_FieldHelp.ContainsKey(ZDocHelpFields.HFldMainName))
                {
                    form.SetData(_FieldHelp[ZDocHelpFields.HFldMainName]);
                }
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _FieldHelp[ZDocHelpFields.HFldMainName] = form.GetData();
                    IsChanged = true;
                }
			}
		}

		#endregion

		private void ultraTBZoom_ValueChanged(object sender, EventArgs e)
        {
            if (_LockSyncZoom)
                return;

            try
            {
                // The trackbar holds a percentage, e.g. 150 becomes 1.5; the zoom is applied only
                // when it differs, and errors are swallowed.
                decimal zoom = (decimal)this.ultraTBZoom.Value / 100M;

                if (zoom != this.Zoom)
                    this.Zoom = zoom;
            }
            catch {}
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

/*
 * Shows a dialog where the user picks two DBF files and either a month period or a date interval,
 * then imports acts from those files. Run shows the form and saves its settings. A background
 * thread copies each file into a temporary stream taken from the IProgress service. A second
 * thread then calls the importer, while the UI thread polls its progress every second. The static
 * cancel flag links the progress cancel button, the upload thread and the polling loop. Settings
 * are stored in a user config named after the form type.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Resource;

#endregion

namespace EvreTix.Nakl.ImportFromDBF
{
	public class FormGIOCAct : FormZBase
	{
		#region Методы

		/// <summary>
		/// Copies the file in 1 MiB chunks into a temporary stream from the IProgress service and
		/// returns that stream rewound to its start. A missing file gives null rather than an
		/// exception.
		/// </summary>
		public static FileStream SendFileToServer(string FileName)
		{
			if (!File.Exists(FileName))
				return null;
			FileStream result = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).GetTmpFileStream();
			FileStream fileStream = null;
			try
			{
				fileStream = File.OpenRead(FileName);
				int NumBytesToRead = 1048576;
				byte[] b = new byte[NumBytesToRead];
				int NumBytesRead = fileStream.Read(b, 0, NumBytesToRead);
				while (NumBytesRead > 0)
				{
					result.Write(b, 0, NumBytesRead);
					NumBytesRead = fileStream.Read(b, 0, NumBytesToRead);
				}
			}
			catch
			{
				// On a read or write failure the source is closed and the half-filled temporary
				// stream is deleted before the exception is rethrown.
				if (fileStream != null)
					fileStream.Close();
				(MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).DelTmpFileStream(result);
				throw;
			}
			fileStream.Close();
			fileStream.Dispose();
			// Rewinding is needed because the stream is handed on to the importer, which would
			// otherwise start reading at its end.
			result.Position = 0L;
			return result;
		}

		#endregion

		#region Static

		/// <summary>
		/// Set by the cancel button handler or by an upload failure, and read by the upload thread
		/// and Run's polling loop; Run clears it before each import.
		/// </summary>
		private static bool _IsProcessCancelled;

		/// <summary>
		/// Supplies PerDate from the year and period combos, which are limited to monthly periods.
		/// </summary>
		private PerComboInfragistics per_combo;

		private static void ThUploadDBF(object param)
		{
			// Stream slot i belongs to file i; a slot for a null name, or one skipped after
			// cancelling, is never filled.
			UploadThParam p = param as UploadThParam;
			p.UploadStreams = new ServerStreams(p.FileNames.Length);
			for (int i = 0; i < p.FileNames.Length; ++i)
			{
				if (_IsProcessCancelled)
					break;
				if (p.FileNames[i] != null)
				{
					try
					{
						p.UploadStreams.All[i] = FormGIOCAct.SendFileToServer(p.FileNames[i]);
					}
					catch (Exception ex)
					{
						MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						// One failed file stops the rest, and Run then closes and deletes the
						// streams already created.
						_IsProcessCancelled = true;
					}
				}
			}
		}

		/// <summary>
		/// Folder of the last chosen file. It is the browse dialog's start folder and the base for
		/// FillEdit's auto-fill.
		/// </summary>
		private string LastPath = string.Empty;

		public FormGIOCAct()
		{
			InitializeComponent();

			DateTime _perDate;
			// Without a stored PERDATE the period defaults to the first day of the current month.
			// If the stored text does not parse, that default is kept.
			LoadSettings(out _perDate);

			per_combo = new PerComboInfragistics();
			per_combo.InitCombos(_perDate, EPeriodType.Month, ultraComboEditorPerType, ultraComboEditorPerYear,
				new List<EPeriodType>() {EPeriodType.Month});
			per_combo.ColorPerCombo(this.ultraComboEditorPerType);

			// These are only defaults; LoadSettings, called from Run, replaces them with saved
			// dates when present.
			udte1.DateTime = DateTime.Today;
			udte2.DateTime = DateTime.Today;
		}

		public static void Run()
		{
			FormGIOCAct frm = new FormGIOCAct();
			// This overload fills only empty path boxes, then restores the dates and the mode from
			// config.
			frm.LoadSettings();
			using (frm)
			while (frm.ShowDialog() == DialogResult.OK)
			{
				frm.SaveSettings();
				// The period is saved only in period mode, so an interval run keeps the last saved
				// month.
				if (frm.IsModeByPer)
					frm.SaveSettings(frm.PerDate);
				List<string> fileList = new List<string>();
				// Order matters: medocp goes into stream slot 0 and medocr into slot 1, and the
				// importer receives them in that order.
				frm.FillList(fileList);
				object progressId = Client.Globals.MainWindow.ShowProgressCanceled("Відбувається імпорт даних з DBF файлів.\nЗачекайте декілька хвилин ...", 100, "P2", ProgressCancelButtonClicked);
				Application.DoEvents();

				IDBFImport importer = MELVILIAEnvironment.GetObject<IDBFImport>();
				IProgress serviceProgress = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress;
				IProgressParam pp = serviceProgress.GetProgressParam();
				Guid _ID = pp.Id;
				RTFDocCrtParam par = new RTFDocCrtParam();
				par.IsUserTmpl = false;
				par.CharCode = "781";
				par.IDOrg = Client.Globals.CurrentFirm;
				par.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
				par.CrtUserId = Client.Globals.UserID;
				par._RtfDocPart = RTFDocPart.Doc;
				string importError = null;
				try
				{
					_IsProcessCancelled = false;
					Thread th = new Thread(ThUploadDBF);
					UploadThParam param = new UploadThParam(fileList);
					th.Start(param);

					// Joining with a one-second timeout and pumping messages keeps the window
					// responsive, so the progress cancel button can still be clicked.
					while (!th.Join(1000))
					{
						Application.DoEvents();
					}
					if (_IsProcessCancelled)
					{
						param.UploadStreams.CloseDeleteFiles(serviceProgress);
					}
					else
					{
						Thread t = new Thread(
							delegate()
					{
						try
						{
							// In period mode only the period date is passed; in interval mode the
							// period is null and the begin and end dates are passed. Exceptions
							// are caught inside the thread and kept as text for the UI thread.
							importer.ImportGIOCAct(frm.IsModeByPer ? (DateTime?) frm.PerDate : null,
								frm.IsModeByPer ? (DateTime?) null : frm.BeginDate,
								frm.IsModeByPer ? (DateTime?) null : frm.EndDate, par, _ID, param.UploadStreams.All[0], param.UploadStreams.All[1], Client.Globals.Ctx.GetBaseEdition());
						}
						catch (Exception e)
						{
							Logger.LogException(e);
							importError = e.Message;
						}

					});
						t.Start();

						int oldStage = pp.Stage;
						while (!t.Join(1000))
						{
							// The status text is refreshed only when the stage changes; otherwise
							// only the counters are updated.
							if (oldStage != pp.Stage)
							{
								Client.Globals.MainWindow.UpdateProgress(progressId, pp.ProgressMax, pp.ProgressCur, pp.TextCur);
								oldStage = pp.Stage;
							}
							else
								Client.Globals.MainWindow.UpdateProgress(progressId, pp.ProgressMax, pp.ProgressCur);

							// A cancel request is passed to the running import through
							// StopProcess.
							if (_IsProcessCancelled)
								pp.StopProcess = true;
							Application.DoEvents();
						}
						Client.Globals.MainWindow.UpdateProgress(progressId, pp.ProgressMax, pp.ProgressCur);
					}
				}
				finally
				{
					// Runs even if the import setup throws, so the progress window and the
					// progress entry are always removed.
					Client.Globals.MainWindow.HideProgress(progressId);
					serviceProgress.DelProgressParam(_ID);
				}
				// An exception from the import thread takes precedence, then the error recorded in
				// the progress param, and otherwise the processed count is reported. Every path
				// returns, so one call runs at most one import.
				if (!string.IsNullOrEmpty(importError))
				{
					MsgBox.Show(importError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				if (!string.IsNullOrEmpty(pp.Error))
				{
					MsgBox.Show(pp.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				string mes2 = string.Empty;
				if (pp.ExtInfo != null)
				{
					PartnerProgressExtInfo ppe = pp.ExtInfo as PartnerProgressExtInfo;
					mes2 =
						string.Format("\r\nСтворено інформацію в довідниках для {0} контрагента(ів),\r\nз них для {1} контрагента(ів) документообіг неможливий.",
							ppe.NPartners, ppe.NDFNotAccessible);
				}
				MsgBox.Show("Імпортовано " + pp.ItemsProcessed.ToString() + " документів" + mes2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
		}

		private static void ProgressCancelButtonClicked(object sender, EventArgs args)
		{

			// Only a Yes answer sets the flag; the threads read it on their next check.
			if (MsgBox.Show(NaklResource.DBFImportCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			_IsProcessCancelled = true;
		}

		#endregion

		#region Properties

		public DateTime PerDate
		{
			get { return per_combo.UPerDate; }
		}

		public bool IsModeByPer
		{
			// The option set stores "1" and "2" as data values, and Convert.ToInt16 turns them
			// into numbers for comparison with EInputMode.PER.
			get { return Convert.ToInt16(uosPerType.Value) == (int) EInputMode.PER; }
			set
			{
				uosPerType.Value = value ? (int) EInputMode.PER : (int) EInputMode.INTERVAL;
				SetControlsState(value);
			}
		}

		public DateTime BeginDate
		{
			get { return udte1.DateTime; }
		}

		public DateTime EndDate
		{
			get { return udte2.DateTime; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The start folder comes from the box's current path when it is longer than two
		/// characters. The box's tag, its expected file name, is offered as the default name.
		/// </summary>
		private void All_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraTextEditor medocp = sender as Infragistics.Win.UltraWinEditors.UltraTextEditor;
			string tag = medocp.Tag.ToString();
			if (medocp.Text.Length > 2)
				LastPath = System.IO.Path.GetDirectoryName(medocp.Text);
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Усі підтримувані файли (*.dbf)|*.dbf";
			dlg.InitialDirectory = LastPath;
			dlg.FileName = tag;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				medocp.Text = dlg.FileName;
				LastPath = System.IO.Path.GetDirectoryName(medocp.Text);
				FillEdit();
			}
		}

		/// <summary>
		/// Fills each empty path box with LastPath plus its tag when that file exists; picking
		/// C:\data\medocp.DBF fills the other box with C:\data\medocr.DBF if that file is there.
		/// </summary>
		private void FillEdit()
		{
			foreach (Control c in ultraGroupBox.Controls)
			{
				Infragistics.Win.UltraWinEditors.UltraTextEditor utxt = c as Infragistics.Win.UltraWinEditors.UltraTextEditor;
				if (utxt != null && utxt.Text.Length <= 0)
				{
					string name = Path.Combine(LastPath, utxt.Tag.ToString());
					if (File.Exists(name))
					{
						utxt.Text = name;
					}
				}
			}
		}

		/// <summary>
		/// An empty box adds an empty string; SendFileToServer turns that into a null stream,
		/// because File.Exists is false for it.
		/// </summary>
		private bool FillList(List<string> fileList)
		{
			fileList.Clear();
			List<Control> controls = new List<Control>();
            controls.Add(medocp);
            controls.Add(medocr);
            foreach (Control c in controls)
			{
				Infragistics.Win.UltraWinEditors.UltraTextEditor utxt = c as Infragistics.Win.UltraWinEditors.UltraTextEditor;
				if (utxt != null)
				{
					fileList.Add(utxt.Text);
				}
			}
            return true;
		}

		private void FormGIOCAct_Load(object sender, EventArgs e)
		{
			SetControlsState(IsModeByPer);
		}

		/// <summary>
		/// Period mode enables the combos and disables the date editors, and interval mode does the
		/// reverse.
		/// </summary>
		private void SetControlsState(bool val)
		{
			ultraComboEditorPerType.Enabled = ultraComboEditorPerYear.Enabled = val;
			udte1.Enabled = udte2.Enabled = !val;
		}

		private void uosPerType_ValueChanged(object sender, EventArgs e)
		{
			SetControlsState(IsModeByPer);
		}

		/// <summary>
		/// Handles ValueChanged and Leave of both date editors. If the start is after the end, the
		/// other editor copies the one just edited; setting udte1 to the 10th while udte2 holds the
		/// 5th moves udte2 to the 10th.
		/// </summary>
		private void ctrl_Leave(object sender, EventArgs e)
		{
			if (udte1.DateTime > udte2.DateTime)
			{
				if (sender == udte1 && udte1.Value != null)
					udte2.DateTime = udte1.DateTime;
				else if (udte2.Value != null)
					udte1.DateTime = udte2.DateTime;
			}
			SetControlsState(IsModeByPer);
		}

		private void LoadSettings()
		{
			try
			{
				string sVal;
				Dictionary<string, string> dic = UserConfig.GetConfig(this.GetType().Name);
				foreach (Control c in ultraGroupBox.Controls)
				{
					Infragistics.Win.UltraWinEditors.UltraTextEditor utxt = c as Infragistics.Win.UltraWinEditors.UltraTextEditor;
					if (utxt != null && utxt.Text.Length <= 0)
					{
						// Each path box uses its tag as its config key, so box text, tag and key
						// stay tied together.
						if (UserConfig.GetParam(dic, utxt.Tag.ToString(), out sVal))
						{
							utxt.Text = sVal;
						}
					}
				}
				DateTime Dt;

				if (UserConfig.GetParam(dic, "BEGINDATE", out sVal) && DateTime.TryParse(sVal, out Dt))
				{
					udte1.DateTime = Dt;
				}
				if (UserConfig.GetParam(dic, "ENDDATE", out sVal) && DateTime.TryParse(sVal, out Dt))
				{
					udte2.DateTime = Dt;
				}
				// The mode is applied only when the stored text parses as a Boolean; otherwise the
				// designer default is kept.
				bool isByPer = true;
				if (UserConfig.GetParam(dic, "IsModeByPer", out sVal) && Boolean.TryParse(sVal, out isByPer))
					IsModeByPer = isByPer;
			}
			catch
			{
			}
		}

		private void LoadSettings(out DateTime perDate)
		{
			perDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			string sVal = string.Empty;
			try
			{
				if (UserConfig.GetParam(UserConfig.GetConfig(this.GetType().Name), "PERDATE", out sVal))
				{
					DateTime parsed;
					if (DateTime.TryParse(sVal, out parsed))
						perDate = parsed;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Paths shorter than two characters are not written, so an empty box leaves the saved path
		/// as it was. Dates are written with ToString and read back with TryParse, and any config
		/// error is ignored.
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				Dictionary<string, string> dic = UserConfig.GetConfig(this.GetType().Name);
				foreach (Control c in ultraGroupBox.Controls)
				{
					Infragistics.Win.UltraWinEditors.UltraTextEditor utxt = c as Infragistics.Win.UltraWinEditors.UltraTextEditor;
					if (utxt != null && utxt.Text.Length >= 2)
						UserConfig.SetParam(dic, utxt.Tag.ToString(), utxt.Text);
				}
				UserConfig.SetParam(dic, "BEGINDATE", udte1.DateTime.ToString());
				UserConfig.SetParam(dic, "ENDDATE", udte2.DateTime.ToString());
				UserConfig.SetParam(dic, "IsModeByPer", IsModeByPer.ToString());
				UserConfig.SaveConfig(this.GetType().Name, dic);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes PERDATE alone; the constructor reads it through LoadSettings(out DateTime).
		/// </summary>
		private void SaveSettings(DateTime perDate)
		{
			try
			{
				Dictionary<string, string> dic = UserConfig.GetConfig(this.GetType().Name);
				UserConfig.SetParam(dic, "PERDATE", perDate.ToString());
				UserConfig.SaveConfig(this.GetType().Name, dic);
			}
			catch
			{
			}
		}

		#endregion

		#region Designer

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor medocp;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor medocr;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton ubtnOk;
		private Infragistics.Win.Misc.UltraButton ubtnCancel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorPerType;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorPerYear;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosPerType;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udte2;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udte1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The text boxes' tags hold the expected DBF file names that the browse, auto-fill and
		/// settings code rely on. Both date editors send ValueChanged and Leave to ctrl_Leave.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
			this.medocp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.medocr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraComboEditorPerType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraComboEditorPerYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.uosPerType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.udte2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.udte1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
			this.ultraGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.medocp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.medocr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosPerType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udte2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udte1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox
			// 
			this.ultraGroupBox.Controls.Add(this.medocp);
			this.ultraGroupBox.Controls.Add(this.ultraLabel7);
			this.ultraGroupBox.Controls.Add(this.medocr);
			this.ultraGroupBox.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox.Location = new System.Drawing.Point(12, 74);
			this.ultraGroupBox.Name = "ultraGroupBox";
			this.ultraGroupBox.Size = new System.Drawing.Size(477, 126);
			this.ultraGroupBox.TabIndex = 8;
			this.ultraGroupBox.Text = "Оберіть файли для імпорту";
			// 
			// medocp
			// 
			editorButton1.Text = "...";
			this.medocp.ButtonsRight.Add(editorButton1);
			this.medocp.Location = new System.Drawing.Point(7, 49);
			this.medocp.Name = "medocp";
			this.medocp.Size = new System.Drawing.Size(462, 21);
			this.medocp.TabIndex = 1;
			this.medocp.Tag = "medocp.DBF";
			this.medocp.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(7, 30);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(70, 14);
			this.ultraLabel7.TabIndex = 12;
			this.ultraLabel7.Text = "medocp.DBF";
			// 
			// medocr
			// 
			editorButton2.Text = "...";
			this.medocr.ButtonsRight.Add(editorButton2);
			this.medocr.Location = new System.Drawing.Point(7, 94);
			this.medocr.Name = "medocr";
			this.medocr.Size = new System.Drawing.Size(462, 21);
			this.medocr.TabIndex = 2;
			this.medocr.Tag = "medocr.DBF";
			this.medocr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(7, 75);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(68, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "medocr.DBF";
			// 
			// ubtnOk
			// 
			this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ubtnOk.Location = new System.Drawing.Point(332, 216);
			this.ubtnOk.Name = "ubtnOk";
			this.ubtnOk.Size = new System.Drawing.Size(75, 23);
			this.ubtnOk.TabIndex = 0;
			this.ubtnOk.Text = "ОК";
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(413, 216);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 3;
			this.ubtnCancel.Text = "Скасувати";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel2.Location = new System.Drawing.Point(253, 19);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(40, 14);
			this.ultraLabel2.TabIndex = 12;
			this.ultraLabel2.Text = "Період";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel3.Location = new System.Drawing.Point(107, 20);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(20, 14);
			this.ultraLabel3.TabIndex = 11;
			this.ultraLabel3.Text = "Рік";
			// 
			// ultraComboEditorPerType
			// 
			this.ultraComboEditorPerType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ultraComboEditorPerType.Location = new System.Drawing.Point(305, 15);
			this.ultraComboEditorPerType.Name = "ultraComboEditorPerType";
			this.ultraComboEditorPerType.Size = new System.Drawing.Size(110, 21);
			this.ultraComboEditorPerType.TabIndex = 10;
			// 
			// ultraComboEditorPerYear
			// 
			this.ultraComboEditorPerYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ultraComboEditorPerYear.Location = new System.Drawing.Point(133, 15);
			this.ultraComboEditorPerYear.Name = "ultraComboEditorPerYear";
			this.ultraComboEditorPerYear.Size = new System.Drawing.Size(110, 21);
			this.ultraComboEditorPerYear.TabIndex = 9;
			// 
			// uosPerType
			// 
			this.uosPerType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uosPerType.CheckedIndex = 0;
			valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem1.DataValue = "1";
			valueListItem1.DisplayText = "За період";
			valueListItem2.DataValue = "2";
			valueListItem2.DisplayText = "Інтервал ";
			this.uosPerType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.uosPerType.ItemSpacingVertical = 16;
			this.uosPerType.Location = new System.Drawing.Point(19, 11);
			this.uosPerType.Name = "uosPerType";
			this.uosPerType.Size = new System.Drawing.Size(82, 57);
			this.uosPerType.TabIndex = 15;
			this.uosPerType.Text = "За період";
			this.uosPerType.ValueChanged += new System.EventHandler(this.uosPerType_ValueChanged);
			// 
			// udte2
			// 
			this.udte2.FormatString = "dd.MM.yyyy";
			this.udte2.Location = new System.Drawing.Point(305, 44);
			this.udte2.Name = "udte2";
			this.udte2.Size = new System.Drawing.Size(110, 21);
			this.udte2.TabIndex = 14;
			this.udte2.Value = null;
			this.udte2.ValueChanged += new System.EventHandler(this.ctrl_Leave);
			this.udte2.Leave += new System.EventHandler(this.ctrl_Leave);
			// 
			// udte1
			// 
			this.udte1.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.udte1.FormatString = "dd.MM.yyyy";
			this.udte1.Location = new System.Drawing.Point(133, 44);
			this.udte1.Name = "udte1";
			this.udte1.Size = new System.Drawing.Size(110, 21);
			this.udte1.TabIndex = 13;
			this.udte1.Value = null;
			this.udte1.ValueChanged += new System.EventHandler(this.ctrl_Leave);
			this.udte1.Leave += new System.EventHandler(this.ctrl_Leave);
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel4.Location = new System.Drawing.Point(107, 49);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(11, 14);
			this.ultraLabel4.TabIndex = 16;
			this.ultraLabel4.Text = "З";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel5.Location = new System.Drawing.Point(253, 49);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(19, 14);
			this.ultraLabel5.TabIndex = 17;
			this.ultraLabel5.Text = "По";
			// 
			// FormGIOCAct
			// 
			this.AcceptButton = this.ubtnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ubtnCancel;
			this.ClientSize = new System.Drawing.Size(500, 244);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.uosPerType);
			this.Controls.Add(this.udte2);
			this.Controls.Add(this.udte1);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ultraComboEditorPerType);
			this.Controls.Add(this.ultraComboEditorPerYear);
			this.Controls.Add(this.ultraGroupBox);
			this.Controls.Add(this.ubtnOk);
			this.Controls.Add(this.ubtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormGIOCAct";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Імпорт актів";
			this.Load += new System.EventHandler(this.FormGIOCAct_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
			this.ultraGroupBox.ResumeLayout(false);
			this.ultraGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.medocp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.medocr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosPerType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udte2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udte1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

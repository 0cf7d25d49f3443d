/*
 * Runs a dialog where the user picks an export folder, an optional date range, a DBF flavour, and
 * which outgoing and incoming fields to export under which column names. The constructor pairs
 * each text editor with the checkbox that shares its numeric name suffix into _Editors, records
 * each editor's designer text in its Tag, then restores saved user settings. When the dialog
 * closes with OK, the input is validated, normalized names are stored in each pair, and the
 * checked pairs become the export field list. The export runs through RunInThread; it asks INakl
 * for temporary file IDs, copies each file into the chosen folder, then deletes the temporary
 * files. Settings are saved only after an export finishes without an exception.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Collections.Generic;
using ZvitInterface;
using ZvitData;
using ZvitShared;
using ZvitClientInterface;
using System.IO;
using Infragistics.Win.UltraWinEditors;
using MELVILIA.Config;
using MELVILIA.Common;
using System.Text.RegularExpressions;


namespace EvreTix.Nakl
{
    public class FormExportERAN : FormZBase
	{
        /// <summary>
        /// Holds the text editor and checkbox that share one number, e.g. e25 and c25 under key 25.
        /// </summary>
        private class EditorPair
        {
            public UltraTextEditor TextEditor;
            public UltraCheckEditor Checker;
            /// <summary>
            /// Upper-cased, trimmed column name written by ValidateUserInput and read by
            /// GetExpFields; it stays null until validation has run.
            /// </summary>
            public string FldName;
        }
        /// <summary>
        /// Keyed by the number after the first character of a control's name: 1–7 and 25 in the
        /// outgoing group, 9–15 and 26 in the incoming one. LoadSettings, SaveSettings and
        /// GetExpFields read both members of each pair, so every numbered editor needs its numbered
        /// partner.
        /// </summary>
        private Dictionary<int, EditorPair> _Editors = new Dictionary<int, EditorPair>();

        /// <summary>
        /// Keys in the per-form user config; dates are stored as dd.MM.yyyy.
        /// </summary>
        private const string SETK_PATH = "path";
        private const string SETK_DATE_START = "date-start";
        private const string SETK_DATE_END = "date-end";

        /// <summary>
        /// Config key holding the DataValue of the checked DBF-version item.
        /// </summary>
        private readonly string SETK_VFP_FORMAT = "VFP_FORMAT";

        /// <summary>
        /// Compared with the upper-cased name, so "type" is rejected too.
        /// </summary>
        private static readonly List<string> RESERVED_WORDS = new List<string> { "TYPE", "TABLE", "NUMBER" };

        /// <summary>
        /// Passed unchanged to the export call.
        /// </summary>
        ZvitInterface.RstCommon.GalsaRixTypes _GalsaRixType;

        private System.ComponentModel.IContainer components = null;
        private UltraGroupBox ugOutgoing;
        private UltraGroupBox ugIncoming;
        private UltraGroupBox gbDates;
        private UltraTextEditor uteSavePath;
        private UltraLabel ultraLabel1;
        private UltraTextEditor e1;
        private UltraTextEditor e2;
        private UltraTextEditor e3;
        private UltraTextEditor e4;
        private UltraTextEditor e5;
        private UltraTextEditor e6;
        private UltraTextEditor e7;
        private UltraCheckEditor c7;
        private UltraCheckEditor c1;
        private UltraCheckEditor c2;
        private UltraCheckEditor c3;
        private UltraCheckEditor c4;
        private UltraCheckEditor c5;
        private UltraCheckEditor c6;
        private UltraTextEditor e9;
        private UltraTextEditor e10;
        private UltraTextEditor e11;
        private UltraTextEditor e12;
        private UltraTextEditor e13;
        private UltraTextEditor e14;
        private UltraTextEditor e15;
        private UltraCheckEditor c9;
        private UltraCheckEditor c10;
        private UltraCheckEditor c11;
        private UltraCheckEditor c12;
        private UltraCheckEditor c13;
        private UltraCheckEditor c14;
        private UltraCheckEditor c15;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraDateTimeEditor dtEnd;
        private UltraDateTimeEditor dtStart;
        private DevExpress.XtraEditors.SimpleButton ubOrigFldNames;
        private UltraTextEditor e25;
        private UltraCheckEditor c25;
        private UltraTextEditor e26;
        private UltraCheckEditor c26;
        private UltraGroupBox ultraGroupBox2;
        private UltraOptionSet uosVersion;
        private DevExpress.XtraEditors.SimpleButton ubOK;
        private DevExpress.XtraEditors.SimpleButton ubCancel;

        public FormExportERAN(ZvitInterface.RstCommon.GalsaRixTypes galsaRixType)
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.FormInMessageZ)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubCancel, ubOrigFldNames);
            }
            //
            CenterToParent();
            //
            SetTagsR(ugIncoming.Controls);
            SetTagsR(ugOutgoing.Controls);
            //
            LoadSettings();

            _GalsaRixType = galsaRixType;
        }

        /// <summary>
        /// Walks the control tree recursively, because the editors sit inside group boxes rather
        /// than directly on the form.
        /// </summary>
        private void SetTagsR(Control.ControlCollection cc)
        {
            foreach (Control c in cc)
            {
                if (c is UltraTextEditor)
                {
                    // Tag keeps the text the editor has at this moment, which is its designer text
                    // when called from the constructor.
                    c.Tag = c.Text;
                }
                if (c is UltraCheckEditor || c is UltraTextEditor)
                {
                    int indx;
                    // Substring(1) drops the one-letter prefix: "c25" gives 25. Names whose
                    // remainder is not an integer are skipped, e.g. "uteSavePath" leaves
                    // "teSavePath", which fails to parse.
                    if (int.TryParse(c.Name.Substring(1), out indx))
                    {
                        EditorPair p;
                        if (!this._Editors.TryGetValue(indx, out p))
                        {
                            p = new EditorPair();
                            this._Editors.Add(indx, p);
                        }
                        // The "as" cast gives null for the other control kind, so each slot is
                        // filled only by a control of its own type, and the first one found is
                        // kept.
                        if (p.TextEditor == null)
                        {
                            p.TextEditor = c as UltraTextEditor;
                        }
                        if (p.Checker == null)
                        {
                            p.Checker = c as UltraCheckEditor;
                        }
                    }
                }
                SetTagsR(c.Controls);
            }
        }

        private void LoadSettings()
        {
            // Settings are read under the form's type name, the same key SaveSettings writes to.
            Dictionary<string, string> setk = UserConfig.GetConfig(GetType().Name);
            string val;
            DateTime? dt;
            foreach (var kvp in this._Editors)
            {
                // Keys look like "25@c" and "25@e". Only a stored false unchecks a box; a missing
                // key or true keeps the designer state, which is checked. Convert.ToBoolean throws
                // on text other than a boolean.
                if (setk.TryGetValue(kvp.Key.ToString() + "@c", out val) && !Convert.ToBoolean(val))
                {
                    kvp.Value.Checker.Checked = false;
                }
                if (setk.TryGetValue(kvp.Key.ToString() + "@e", out val))
                {
                    kvp.Value.TextEditor.Text = val;
                }
            }
            if (setk.TryGetValue(SETK_PATH, out val))
            {
                uteSavePath.Text = val;
            }
            if (setk.TryGetValue(SETK_DATE_START, out val))
            {
                // An unparseable stored date yields no value and the editor keeps its current
                // date.
                dt = ZvitClientInterface.Utils.ParseDate(val);
                if (dt.HasValue)
                {
                    dtStart.DateTime = dt.Value;
                }
            }
            if (setk.TryGetValue(SETK_DATE_END, out val))
            {
                dt = ZvitClientInterface.Utils.ParseDate(val);
                if (dt.HasValue)
                {
                    dtEnd.DateTime = dt.Value;
                }
            }
            if (setk.TryGetValue(SETK_VFP_FORMAT, out val))
            {
                this.uosVersion.Value = Convert.ToInt32(val);
            }
        }

        private void SaveSettings()
        {
            Dictionary<string, string> setk = new Dictionary<string, string>();

            foreach (var kvp in this._Editors)
            {
                // bool.ToString gives "True" or "False", which Convert.ToBoolean reads back in
                // LoadSettings.
                setk[kvp.Key.ToString() + "@c"] = kvp.Value.Checker.Checked.ToString();
                setk[kvp.Key.ToString() + "@e"] = kvp.Value.TextEditor.Text;
            }
            setk[SETK_PATH] = uteSavePath.Text.Trim();
            // An empty or invalid date is not written.
            if (dtStart.IsDateValid)
            {
                setk[SETK_DATE_START] = dtStart.DateTime.ToString("dd.MM.yyyy");
            }
            if (dtEnd.IsDateValid)
            {
                setk[SETK_DATE_END] = dtEnd.DateTime.ToString("dd.MM.yyyy");
            }

            // Value is the checked item's DataValue, 3 or 7.
            setk[SETK_VFP_FORMAT] = this.uosVersion.Value.ToString();

            UserConfig.SaveConfig(GetType().Name, setk);
        }

        /// <summary>
        /// Uses only checked pairs. Name comes from the Tag (designer default), UsersName from the
        /// validated FldName, and the direction from which group box holds the editor. Relies on
        /// ValidateUserInput having filled FldName first.
        /// </summary>
        private List<NaklExpField> GetExpFields()
        {
            List<NaklExpField> lstRes = new List<NaklExpField>();
            foreach (var kvp in this._Editors)
            {
                if (kvp.Value.Checker.Checked)
                {
                    lstRes.Add(
                        new NaklExpField()
                        {
                            Name = kvp.Value.TextEditor.Tag.ToString(),
                            UsersName = kvp.Value.FldName,
                            MoveType = kvp.Value.TextEditor.Parent == ugOutgoing ? NaklMoveType.Outgoing : NaklMoveType.Incoming,
                        }
                    );
                }
            }
            return lstRes;
        }

        private void FormExportERAN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the OK path validates and exports; Cancel closes the form without saving
            // settings.
            if (DialogResult == DialogResult.OK)
            {
                if (!ValidateUserInput())
                {
                    // Cancelling the close keeps the dialog open so the user can correct the
                    // input.
                    e.Cancel = true;
                    return;
                }
                List<NaklExpField> lstFld = GetExpFields();
                {
                    if (lstFld == null || lstFld.Count == 0)
                    {
                        MsgBox.Show(this, "Не обрано жодного поля", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
                string savePath = uteSavePath.Text.Trim();
                // 7 is the DataValue of the FoxPro item; the dBase III item's 3 gives false.
                bool useFoxFormat = Convert.ToInt32(this.uosVersion.Value) == 7;
                // Control values are read here, before the work is handed to RunInThread, and
                // passed in as plain values.
                DateTime? dateStart = dtStart.IsDateValid ? new DateTime?(dtStart.DateTime) : null;
                DateTime? dateEnd = dtEnd.IsDateValid ? new DateTime?(dtEnd.DateTime) : null;
                Exception excExp = null;
                // Any exception is captured into excExp instead of escaping the delegate; the code
                // after this call reads excExp, so it relies on RunInThread returning only when
                // the delegate has finished.
                ZvitClientInterface.Utils.RunInThread(delegate()
                {
                    try
                    {
                        DoExport(lstFld, savePath, dateStart, dateEnd, useFoxFormat, this._GalsaRixType);
                    }
                    catch (Exception ex)
                    {
                        excExp = ex;
                    }
                });
                {
                    if (excExp != null)
                    {
                        // An IOException shows the locked-file message and keeps the dialog open;
                        // any other exception is rethrown and settings are not saved.
                        if (excExp is IOException)
                        {
                            MsgBox.Show(this, "Вихідний файл заблоковано іншим процесом!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            throw excExp;
                        }
                    }
                }
                //
                SaveSettings();
            }
        }

        /// <summary>
        /// Message boxes here go through RunInControlThread because this method is run by
        /// RunInThread.
        /// </summary>
        private void DoExport(List<NaklExpField> expFields, string savePath, DateTime? dateStart, DateTime? dateEnd, bool useFoxFormat, ZvitInterface.RstCommon.GalsaRixTypes galsaRixType)
        {
            INakl ndata = ObjHelper.GetNakl;
            // A null or empty ID list means there is nothing to write and shows the no-data
            // message instead.
            List<Guid> lstGuids = ndata.ExportERANData(expFields, Client.Globals.CurrentFirm, dateStart, dateEnd, useFoxFormat, galsaRixType);
            if (lstGuids != null && lstGuids.Count > 0)
            {
                try
                {
                    var dp = MELVILIAEnvironment.GetObject<ZvitInterface.IProgress>();
                    foreach (Guid userFileId in lstGuids)
                    {
                        string dpFileName = dp.GetTempFileName(userFileId);
                        // Today's date as ddMMyyyy is inserted before the extension: "out.dbf"
                        // becomes "out", then eight digits, then ".dbf".
                        dpFileName = string.Format("{0}{1}{2}", Path.GetFileNameWithoutExtension(dpFileName), DateTime.Today.ToString("ddMMyyyy"), Path.GetExtension(dpFileName));
                        string targetFileName = Path.Combine(savePath, dpFileName);
                        // File.OpenWrite does not truncate an existing file, so without this
                        // delete a shorter export would leave old bytes at the end.
                        if (File.Exists(targetFileName))
                        {
                            File.Delete(targetFileName);
                        }
                        using (var fs = File.OpenWrite(targetFileName))
                        {
                            // 1 MiB chunks; the buffer is passed by ref, and the loop stops when a
                            // read returns 0 bytes.
                            byte[] buffer = new byte[1048576];
                            int cb;
                            while ((cb = dp.ReadTempFileStream(userFileId, ref buffer, buffer.Length)) > 0)
                            {
                                fs.Write(buffer, 0, cb);
                            }
                        }
                    }
                }
                finally
                {
                    IProgress dp = MELVILIAEnvironment.GetObject<IProgress>();
                    foreach (Guid userFileId in lstGuids)
                    {
                        // Runs whether copying succeeded or threw; each delete's error is
                        // swallowed so one failure does not stop the remaining deletions.
                        try { dp.DeleteTempFile(userFileId); }
                        catch { }
                    }
                }
                {
                    // Reached only when every file was copied without an exception.
                    ZvitClientInterface.Utils.RunInControlThread(() => MsgBox.Show(this, "Експорт виконано успішно", MessageBoxButtons.OK, MessageBoxIcon.Information), this);
                }
            }
            else
            {
                ZvitClientInterface.Utils.RunInControlThread(() => MsgBox.Show(this, "Відсутні дані для експорту", MessageBoxButtons.OK, MessageBoxIcon.Error), this);
            }
        }

        /// <summary>
        /// Checks run in order and the first failure shows a message and returns false. Every pair
        /// is checked, including unchecked ones, and each pair's FldName is overwritten as a side
        /// effect.
        /// </summary>
        private bool ValidateUserInput()
        {
            string savePath = uteSavePath.Text.Trim();
            {
                if (savePath.Length == 0)
                {
                    MsgBox.Show(this, "Шлях збереження порожній!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!Directory.Exists(savePath))
                {
                    MsgBox.Show(this, "Шлях збереження не існує!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // The order is compared only when both dates are valid; an empty date is passed to the
            // export as null.
            if (dtStart.IsDateValid && dtEnd.IsDateValid)
            {
                if (dtStart.DateTime > dtEnd.DateTime)
                {
                    MsgBox.Show(this, "Дата початку не може бути більше дати закінчення", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            Dictionary<string, bool> d = new Dictionary<string, bool>();
            // One Latin or listed Cyrillic letter, then any letters, digits or underscores:
            // "DATE_1" passes, while "1DATE" and an empty name fail.
            Regex r = new Regex(@"^([a-zA-Zа-яА-ЯІіЇїЄєЬь]{1}\w*)$");
            foreach (var kvp in this._Editors)
            {
                // Upper-casing happens before the reserved-word and duplicate checks, so "docnum"
                // and "DOCNUM" count as the same name.
                kvp.Value.FldName = kvp.Value.TextEditor.Text.Trim().ToUpper();
                {
                    if (!r.IsMatch(kvp.Value.FldName))
                    {
                        MsgBox.Show(this, "Поле заповнено не коректно.\r\nВведіть назву починаючи з букви.\r\nНазва може включати букви, цифри та знак підкреслення", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        kvp.Value.TextEditor.Focus();
                        return false;
                    }
                }
                if(FormExportERAN.RESERVED_WORDS.Contains(kvp.Value.FldName))
                {
                    MsgBox.Show(this, "Дане ім'я поля не може бути використано!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    kvp.Value.TextEditor.Focus();
                    return false;
                }
                // The key joins the name and the group box name, e.g. "DOCNUM@ugOutgoing", so the
                // same name may appear once in each group but not twice within one.
                if (!d.ContainsKey(kvp.Value.FldName + "@" + kvp.Value.TextEditor.Parent.Name))
                {
                    d.Add(kvp.Value.FldName + "@" + kvp.Value.TextEditor.Parent.Name, true);
                }
                else
                {
                    MsgBox.Show(this, "Повтор імені поля: " + kvp.Value.FldName + " (" + kvp.Value.Checker.Text + ")!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    kvp.Value.TextEditor.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// If the folder dialog is cancelled, the path is left unchanged.
        /// </summary>
        private void uteSavePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    uteSavePath.Text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Resets every editor to the designer text captured in its Tag; check states are not
        /// touched.
        /// </summary>
        private void ubOrigFldNames_Click(object sender, EventArgs e)
        {
            foreach (var kvp in this._Editors)
            {
                kvp.Value.TextEditor.Text = kvp.Value.TextEditor.Tag.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SetTagsR depends on the editor/checkbox names being a letter plus a number and on each
        /// editor's Text here being its default field name, and the closing handler depends on the
        /// option DataValues 3 and 7. MaxLength limits each column name to 10 characters.
        /// </summary>
        private void InitializeComponent()
        {
            EditorButton editorButton1 = new EditorButton();
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            this.ugOutgoing = new UltraGroupBox();
            this.e25 = new UltraTextEditor();
            this.c25 = new UltraCheckEditor();
            this.e1 = new UltraTextEditor();
            this.e2 = new UltraTextEditor();
            this.e3 = new UltraTextEditor();
            this.e4 = new UltraTextEditor();
            this.e5 = new UltraTextEditor();
            this.e6 = new UltraTextEditor();
            this.e7 = new UltraTextEditor();
            this.c1 = new UltraCheckEditor();
            this.c2 = new UltraCheckEditor();
            this.c3 = new UltraCheckEditor();
            this.c4 = new UltraCheckEditor();
            this.c5 = new UltraCheckEditor();
            this.c6 = new UltraCheckEditor();
            this.c7 = new UltraCheckEditor();
            this.ugIncoming = new UltraGroupBox();
            this.e26 = new UltraTextEditor();
            this.c26 = new UltraCheckEditor();
            this.e9 = new UltraTextEditor();
            this.e10 = new UltraTextEditor();
            this.e11 = new UltraTextEditor();
            this.e12 = new UltraTextEditor();
            this.e13 = new UltraTextEditor();
            this.e14 = new UltraTextEditor();
            this.e15 = new UltraTextEditor();
            this.c9 = new UltraCheckEditor();
            this.c10 = new UltraCheckEditor();
            this.c11 = new UltraCheckEditor();
            this.c12 = new UltraCheckEditor();
            this.c13 = new UltraCheckEditor();
            this.c14 = new UltraCheckEditor();
            this.c15 = new UltraCheckEditor();
            this.gbDates = new UltraGroupBox();
            this.ultraLabel3 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.dtEnd = new UltraDateTimeEditor();
            this.dtStart = new UltraDateTimeEditor();
            this.uteSavePath = new UltraTextEditor();
            this.ultraLabel1 = new UltraLabel();
            this.ubOrigFldNames = new DevExpress.XtraEditors.SimpleButton();
            this.ultraGroupBox2 = new UltraGroupBox();
            this.uosVersion = new UltraOptionSet();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)(this.ugOutgoing)).BeginInit();
            this.ugOutgoing.SuspendLayout();
            ((ISupportInitialize)(this.e25)).BeginInit();
            ((ISupportInitialize)(this.c25)).BeginInit();
            ((ISupportInitialize)(this.e1)).BeginInit();
            ((ISupportInitialize)(this.e2)).BeginInit();
            ((ISupportInitialize)(this.e3)).BeginInit();
            ((ISupportInitialize)(this.e4)).BeginInit();
            ((ISupportInitialize)(this.e5)).BeginInit();
            ((ISupportInitialize)(this.e6)).BeginInit();
            ((ISupportInitialize)(this.e7)).BeginInit();
            ((ISupportInitialize)(this.c1)).BeginInit();
            ((ISupportInitialize)(this.c2)).BeginInit();
            ((ISupportInitialize)(this.c3)).BeginInit();
            ((ISupportInitialize)(this.c4)).BeginInit();
            ((ISupportInitialize)(this.c5)).BeginInit();
            ((ISupportInitialize)(this.c6)).BeginInit();
            ((ISupportInitialize)(this.c7)).BeginInit();
            ((ISupportInitialize)(this.ugIncoming)).BeginInit();
            this.ugIncoming.SuspendLayout();
            ((ISupportInitialize)(this.e26)).BeginInit();
            ((ISupportInitialize)(this.c26)).BeginInit();
            ((ISupportInitialize)(this.e9)).BeginInit();
            ((ISupportInitialize)(this.e10)).BeginInit();
            ((ISupportInitialize)(this.e11)).BeginInit();
            ((ISupportInitialize)(this.e12)).BeginInit();
            ((ISupportInitialize)(this.e13)).BeginInit();
            ((ISupportInitialize)(this.e14)).BeginInit();
            ((ISupportInitialize)(this.e15)).BeginInit();
            ((ISupportInitialize)(this.c9)).BeginInit();
            ((ISupportInitialize)(this.c10)).BeginInit();
            ((ISupportInitialize)(this.c11)).BeginInit();
            ((ISupportInitialize)(this.c12)).BeginInit();
            ((ISupportInitialize)(this.c13)).BeginInit();
            ((ISupportInitialize)(this.c14)).BeginInit();
            ((ISupportInitialize)(this.c15)).BeginInit();
            ((ISupportInitialize)(this.gbDates)).BeginInit();
            this.gbDates.SuspendLayout();
            ((ISupportInitialize)(this.dtEnd)).BeginInit();
            ((ISupportInitialize)(this.dtStart)).BeginInit();
            ((ISupportInitialize)(this.uteSavePath)).BeginInit();
            ((ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.uosVersion)).BeginInit();
            this.SuspendLayout();
            // 
            // ugOutgoing
            // 
            this.ugOutgoing.Controls.Add(this.e25);
            this.ugOutgoing.Controls.Add(this.c25);
            this.ugOutgoing.Controls.Add(this.e1);
            this.ugOutgoing.Controls.Add(this.e2);
            this.ugOutgoing.Controls.Add(this.e3);
            this.ugOutgoing.Controls.Add(this.e4);
            this.ugOutgoing.Controls.Add(this.e5);
            this.ugOutgoing.Controls.Add(this.e6);
            this.ugOutgoing.Controls.Add(this.e7);
            this.ugOutgoing.Controls.Add(this.c1);
            this.ugOutgoing.Controls.Add(this.c2);
            this.ugOutgoing.Controls.Add(this.c3);
            this.ugOutgoing.Controls.Add(this.c4);
            this.ugOutgoing.Controls.Add(this.c5);
            this.ugOutgoing.Controls.Add(this.c6);
            this.ugOutgoing.Controls.Add(this.c7);
            this.ugOutgoing.Location = new Point(12, 200);
            this.ugOutgoing.Name = "ugOutgoing";
            this.ugOutgoing.Size = new Size(281, 241);
            this.ugOutgoing.TabIndex = 2;
            this.ugOutgoing.Text = "Видані";
            // 
            // e25
            // 
            this.e25.Location = new Point(176, 155);
            this.e25.MaxLength = 10;
            this.e25.Name = "e25";
            this.e25.Size = new Size(100, 21);
            this.e25.TabIndex = 14;
            this.e25.Text = "DEPT_PROD";
            // 
            // c25
            // 
            this.c25.AutoSize = true;
            this.c25.Checked = true;
            this.c25.CheckState = CheckState.Checked;
            this.c25.Location = new Point(6, 158);
            this.c25.Name = "c25";
            this.c25.Size = new Size(122, 17);
            this.c25.TabIndex = 13;
            this.c25.Text = "Код філії продавця";
            // 
            // e1
            // 
            this.e1.Location = new Point(175, 205);
            this.e1.MaxLength = 10;
            this.e1.Name = "e1";
            this.e1.Size = new Size(100, 21);
            this.e1.TabIndex = 12;
            this.e1.Text = "DOCTYPE";
            // 
            // e2
            // 
            this.e2.Location = new Point(176, 50);
            this.e2.MaxLength = 10;
            this.e2.Name = "e2";
            this.e2.Size = new Size(100, 21);
            this.e2.TabIndex = 11;
            this.e2.Text = "REGNUM";
            // 
            // e3
            // 
            this.e3.Location = new Point(175, 180);
            this.e3.MaxLength = 10;
            this.e3.Name = "e3";
            this.e3.Size = new Size(100, 21);
            this.e3.TabIndex = 10;
            this.e3.Text = "EDR_POK";
            // 
            // e4
            // 
            this.e4.Location = new Point(176, 130);
            this.e4.MaxLength = 10;
            this.e4.Name = "e4";
            this.e4.Size = new Size(100, 21);
            this.e4.TabIndex = 9;
            this.e4.Text = "EDR_PROD";
            // 
            // e5
            // 
            this.e5.Location = new Point(176, 104);
            this.e5.MaxLength = 10;
            this.e5.Name = "e5";
            this.e5.Size = new Size(100, 21);
            this.e5.TabIndex = 8;
            this.e5.Text = "DATEDOC";
            // 
            // e6
            // 
            this.e6.Location = new Point(176, 78);
            this.e6.MaxLength = 10;
            this.e6.Name = "e6";
            this.e6.Size = new Size(100, 21);
            this.e6.TabIndex = 7;
            this.e6.Text = "DOCNUM";
            // 
            // e7
            // 
            this.e7.Location = new Point(176, 23);
            this.e7.MaxLength = 10;
            this.e7.Name = "e7";
            this.e7.Size = new Size(100, 21);
            this.e7.TabIndex = 6;
            this.e7.Text = "DATA_REG";
            // 
            // c1
            // 
            this.c1.AutoSize = true;
            this.c1.Checked = true;
            this.c1.CheckState = CheckState.Checked;
            this.c1.Location = new Point(6, 208);
            this.c1.Name = "c1";
            this.c1.Size = new Size(100, 17);
            this.c1.TabIndex = 6;
            this.c1.Text = "Тип документа";
            // 
            // c2
            // 
            this.c2.AutoSize = true;
            this.c2.Checked = true;
            this.c2.CheckState = CheckState.Checked;
            this.c2.Location = new Point(6, 53);
            this.c2.Name = "c2";
            this.c2.Size = new Size(128, 17);
            this.c2.TabIndex = 5;
            this.c2.Text = "Реєстраціний номер";
            // 
            // c3
            // 
            this.c3.AutoSize = true;
            this.c3.Checked = true;
            this.c3.CheckState = CheckState.Checked;
            this.c3.Location = new Point(6, 183);
            this.c3.Name = "c3";
            this.c3.Size = new Size(116, 17);
            this.c3.TabIndex = 4;
            this.c3.Text = "ЄДРПОУ покупця";
            // 
            // c4
            // 
            this.c4.AutoSize = true;
            this.c4.Checked = true;
            this.c4.CheckState = CheckState.Checked;
            this.c4.Location = new Point(6, 133);
            this.c4.Name = "c4";
            this.c4.Size = new Size(123, 17);
            this.c4.TabIndex = 3;
            this.c4.Text = "ЄДРПОУ продавця";
            // 
            // c5
            // 
            this.c5.AutoSize = true;
            this.c5.Checked = true;
            this.c5.CheckState = CheckState.Checked;
            this.c5.Location = new Point(6, 105);
            this.c5.Name = "c5";
            this.c5.Size = new Size(93, 17);
            this.c5.TabIndex = 2;
            this.c5.Text = "Дата виписки";
            // 
            // c6
            // 
            this.c6.AutoSize = true;
            this.c6.Checked = true;
            this.c6.CheckState = CheckState.Checked;
            this.c6.Location = new Point(6, 80);
            this.c6.Name = "c6";
            this.c6.Size = new Size(56, 17);
            this.c6.TabIndex = 1;
            this.c6.Text = "Номер";
            // 
            // c7
            // 
            this.c7.AutoSize = true;
            this.c7.Checked = true;
            this.c7.CheckState = CheckState.Checked;
            this.c7.Location = new Point(6, 26);
            this.c7.Name = "c7";
            this.c7.Size = new Size(104, 17);
            this.c7.TabIndex = 0;
            this.c7.Text = "Дата реєстрації";
            // 
            // ugIncoming
            // 
            this.ugIncoming.Controls.Add(this.e26);
            this.ugIncoming.Controls.Add(this.c26);
            this.ugIncoming.Controls.Add(this.e9);
            this.ugIncoming.Controls.Add(this.e10);
            this.ugIncoming.Controls.Add(this.e11);
            this.ugIncoming.Controls.Add(this.e12);
            this.ugIncoming.Controls.Add(this.e13);
            this.ugIncoming.Controls.Add(this.e14);
            this.ugIncoming.Controls.Add(this.e15);
            this.ugIncoming.Controls.Add(this.c9);
            this.ugIncoming.Controls.Add(this.c10);
            this.ugIncoming.Controls.Add(this.c11);
            this.ugIncoming.Controls.Add(this.c12);
            this.ugIncoming.Controls.Add(this.c13);
            this.ugIncoming.Controls.Add(this.c14);
            this.ugIncoming.Controls.Add(this.c15);
            this.ugIncoming.Location = new Point(307, 200);
            this.ugIncoming.Name = "ugIncoming";
            this.ugIncoming.Size = new Size(280, 241);
            this.ugIncoming.TabIndex = 3;
            this.ugIncoming.Text = "Отримані";
            // 
            // e26
            // 
            this.e26.Location = new Point(174, 154);
            this.e26.MaxLength = 10;
            this.e26.Name = "e26";
            this.e26.Size = new Size(100, 21);
            this.e26.TabIndex = 28;
            this.e26.Text = "DEPT_PROD";
            // 
            // c26
            // 
            this.c26.AutoSize = true;
            this.c26.Checked = true;
            this.c26.CheckState = CheckState.Checked;
            this.c26.Location = new Point(6, 157);
            this.c26.Name = "c26";
            this.c26.Size = new Size(122, 17);
            this.c26.TabIndex = 27;
            this.c26.Text = "Код філії продавця";
            // 
            // e9
            // 
            this.e9.Location = new Point(174, 204);
            this.e9.MaxLength = 10;
            this.e9.Name = "e9";
            this.e9.Size = new Size(100, 21);
            this.e9.TabIndex = 26;
            this.e9.Text = "DOCTYPE";
            // 
            // e10
            // 
            this.e10.Location = new Point(174, 50);
            this.e10.MaxLength = 10;
            this.e10.Name = "e10";
            this.e10.Size = new Size(100, 21);
            this.e10.TabIndex = 25;
            this.e10.Text = "REGNUM";
            // 
            // e11
            // 
            this.e11.Location = new Point(174, 179);
            this.e11.MaxLength = 10;
            this.e11.Name = "e11";
            this.e11.Size = new Size(100, 21);
            this.e11.TabIndex = 24;
            this.e11.Text = "EDR_POK";
            // 
            // e12
            // 
            this.e12.Location = new Point(174, 130);
            this.e12.MaxLength = 10;
            this.e12.Name = "e12";
            this.e12.Size = new Size(100, 21);
            this.e12.TabIndex = 23;
            this.e12.Text = "EDR_PROD";
            // 
            // e13
            // 
            this.e13.Location = new Point(174, 102);
            this.e13.MaxLength = 10;
            this.e13.Name = "e13";
            this.e13.Size = new Size(100, 21);
            this.e13.TabIndex = 22;
            this.e13.Text = "DATEDOC";
            // 
            // e14
            // 
            this.e14.Location = new Point(174, 76);
            this.e14.MaxLength = 10;
            this.e14.Name = "e14";
            this.e14.Size = new Size(100, 21);
            this.e14.TabIndex = 21;
            this.e14.Text = "DOCNUM";
            // 
            // e15
            // 
            this.e15.Location = new Point(174, 23);
            this.e15.MaxLength = 10;
            this.e15.Name = "e15";
            this.e15.Size = new Size(100, 21);
            this.e15.TabIndex = 20;
            this.e15.Text = "DATA_REG";
            // 
            // c9
            // 
            this.c9.AutoSize = true;
            this.c9.Checked = true;
            this.c9.CheckState = CheckState.Checked;
            this.c9.Location = new Point(6, 207);
            this.c9.Name = "c9";
            this.c9.Size = new Size(100, 17);
            this.c9.TabIndex = 19;
            this.c9.Text = "Тип документа";
            // 
            // c10
            // 
            this.c10.AutoSize = true;
            this.c10.Checked = true;
            this.c10.CheckState = CheckState.Checked;
            this.c10.Location = new Point(6, 53);
            this.c10.Name = "c10";
            this.c10.Size = new Size(128, 17);
            this.c10.TabIndex = 18;
            this.c10.Text = "Реєстраціний номер";
            // 
            // c11
            // 
            this.c11.AutoSize = true;
            this.c11.Checked = true;
            this.c11.CheckState = CheckState.Checked;
            this.c11.Location = new Point(6, 182);
            this.c11.Name = "c11";
            this.c11.Size = new Size(116, 17);
            this.c11.TabIndex = 17;
            this.c11.Text = "ЄДРПОУ покупця";
            // 
            // c12
            // 
            this.c12.AutoSize = true;
            this.c12.Checked = true;
            this.c12.CheckState = CheckState.Checked;
            this.c12.Location = new Point(6, 133);
            this.c12.Name = "c12";
            this.c12.Size = new Size(123, 17);
            this.c12.TabIndex = 16;
            this.c12.Text = "ЄДРПОУ продавця";
            // 
            // c13
            // 
            this.c13.AutoSize = true;
            this.c13.Checked = true;
            this.c13.CheckState = CheckState.Checked;
            this.c13.Location = new Point(6, 103);
            this.c13.Name = "c13";
            this.c13.Size = new Size(93, 17);
            this.c13.TabIndex = 15;
            this.c13.Text = "Дата виписки";
            // 
            // c14
            // 
            this.c14.AutoSize = true;
            this.c14.Checked = true;
            this.c14.CheckState = CheckState.Checked;
            this.c14.Location = new Point(6, 79);
            this.c14.Name = "c14";
            this.c14.Size = new Size(56, 17);
            this.c14.TabIndex = 14;
            this.c14.Text = "Номер";
            // 
            // c15
            // 
            this.c15.AutoSize = true;
            this.c15.Checked = true;
            this.c15.CheckState = CheckState.Checked;
            this.c15.Location = new Point(6, 24);
            this.c15.Name = "c15";
            this.c15.Size = new Size(104, 17);
            this.c15.TabIndex = 13;
            this.c15.Text = "Дата реєстрації";
            // 
            // gbDates
            // 
            this.gbDates.Controls.Add(this.ultraLabel3);
            this.gbDates.Controls.Add(this.ultraLabel2);
            this.gbDates.Controls.Add(this.dtEnd);
            this.gbDates.Controls.Add(this.dtStart);
            this.gbDates.Location = new Point(12, 71);
            this.gbDates.Name = "gbDates";
            this.gbDates.Size = new Size(575, 61);
            this.gbDates.TabIndex = 3;
            this.gbDates.Text = "Оберіть період";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new Point(215, 34);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(17, 14);
            this.ultraLabel3.TabIndex = 7;
            this.ultraLabel3.Text = "по";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new Point(28, 34);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(10, 14);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "з";
            // 
            // dtEnd
            // 
            this.dtEnd.FormatString = "dd.MM.yyyy";
            this.dtEnd.Location = new Point(262, 29);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new Size(144, 21);
            this.dtEnd.TabIndex = 1;
            // 
            // dtStart
            // 
            this.dtStart.FormatString = "dd.MM.yyyy";
            this.dtStart.Location = new Point(44, 29);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new Size(144, 21);
            this.dtStart.TabIndex = 0;
            // 
            // uteSavePath
            // 
            editorButton1.Text = "...";
            this.uteSavePath.ButtonsRight.Add(editorButton1);
            this.uteSavePath.Location = new Point(12, 34);
            this.uteSavePath.Name = "uteSavePath";
            this.uteSavePath.Size = new Size(575, 21);
            this.uteSavePath.TabIndex = 4;
            this.uteSavePath.EditorButtonClick += new EditorButtonEventHandler(this.uteSavePath_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new Point(13, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(165, 14);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "Оберіть каталог для експорту:";
            // 
            // ubOrigFldNames
            // 
            this.ubOrigFldNames.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.ubOrigFldNames.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubOrigFldNames.Appearance.Options.UseFont = true;
            this.ubOrigFldNames.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOrigFldNames.Location = new Point(12, 447);
            this.ubOrigFldNames.Name = "ubOrigFldNames";
            this.ubOrigFldNames.Size = new Size(188, 23);
            this.ubOrigFldNames.TabIndex = 6;
            this.ubOrigFldNames.Text = "Відновити назви полів";
            this.ubOrigFldNames.Click += new EventHandler(this.ubOrigFldNames_Click);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.uosVersion);
            this.ultraGroupBox2.Location = new Point(12, 145);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new Size(575, 49);
            this.ultraGroupBox2.TabIndex = 7;
            this.ultraGroupBox2.Text = "Оберіть цільовий формат DBF-файла: ";
            // 
            // uosVersion
            // 
            this.uosVersion.BorderStyle = UIElementBorderStyle.None;
            this.uosVersion.CheckedIndex = 0;
            valueListItem1.DataValue = ((short)(3));
            valueListItem1.DisplayText = "DBF III (dBase III)";
            valueListItem2.DataValue = ((short)(7));
            valueListItem2.DisplayText = "DBF VII (FoxPro) ";
            this.uosVersion.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosVersion.ItemSpacingVertical = 10;
            this.uosVersion.Location = new Point(8, 19);
            this.uosVersion.Name = "uosVersion";
            this.uosVersion.Size = new Size(543, 24);
            this.uosVersion.TabIndex = 21;
            this.uosVersion.Text = "DBF III (dBase III)";
            // 
            // ubOK
            // 
            this.ubOK.Appearance.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.AutoWidthInLayoutControl = true;
            this.ubOK.DialogResult = DialogResult.OK;
            this.ubOK.Location = new Point(421, 447);
            this.ubOK.Name = "ubOK";
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.Size = new Size(75, 23);
            this.ubOK.TabIndex = 0;
            this.ubOK.Text = "ОК";
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.DialogResult = DialogResult.Cancel;
            this.ubCancel.Location = new Point(512, 447);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.Size = new Size(75, 23);
            this.ubCancel.TabIndex = 1;
            this.ubCancel.Text = "Скасувати";
            // 
            // FormExportERAN
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new Size(599, 482);
            this.Controls.Add(this.ubOK);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ubOrigFldNames);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.uteSavePath);
            this.Controls.Add(this.gbDates);
            this.Controls.Add(this.ugIncoming);
            this.Controls.Add(this.ugOutgoing);
            this.Name = "FormExportERAN";
            this.Text = "Експортувати в DBF дані про реєстрацію в ЄРАН";
            this.FormClosing += new FormClosingEventHandler(this.FormExportERAN_FormClosing);
            ((ISupportInitialize)(this.ugOutgoing)).EndInit();
            this.ugOutgoing.ResumeLayout(false);
            this.ugOutgoing.PerformLayout();
            ((ISupportInitialize)(this.e25)).EndInit();
            ((ISupportInitialize)(this.c25)).EndInit();
            ((ISupportInitialize)(this.e1)).EndInit();
            ((ISupportInitialize)(this.e2)).EndInit();
            ((ISupportInitialize)(this.e3)).EndInit();
            ((ISupportInitialize)(this.e4)).EndInit();
            ((ISupportInitialize)(this.e5)).EndInit();
            ((ISupportInitialize)(this.e6)).EndInit();
            ((ISupportInitialize)(this.e7)).EndInit();
            ((ISupportInitialize)(this.c1)).EndInit();
            ((ISupportInitialize)(this.c2)).EndInit();
            ((ISupportInitialize)(this.c3)).EndInit();
            ((ISupportInitialize)(this.c4)).EndInit();
            ((ISupportInitialize)(this.c5)).EndInit();
            ((ISupportInitialize)(this.c6)).EndInit();
            ((ISupportInitialize)(this.c7)).EndInit();
            ((ISupportInitialize)(this.ugIncoming)).EndInit();
            this.ugIncoming.ResumeLayout(false);
            this.ugIncoming.PerformLayout();
            ((ISupportInitialize)(this.e26)).EndInit();
            ((ISupportInitialize)(this.c26)).EndInit();
            ((ISupportInitialize)(this.e9)).EndInit();
            ((ISupportInitialize)(this.e10)).EndInit();
            ((ISupportInitialize)(this.e11)).EndInit();
            ((ISupportInitialize)(this.e12)).EndInit();
            ((ISupportInitialize)(this.e13)).EndInit();
            ((ISupportInitialize)(this.e14)).EndInit();
            ((ISupportInitialize)(this.e15)).EndInit();
            ((ISupportInitialize)(this.c9)).EndInit();
            ((ISupportInitialize)(this.c10)).EndInit();
            ((ISupportInitialize)(this.c11)).EndInit();
            ((ISupportInitialize)(this.c12)).EndInit();
            ((ISupportInitialize)(this.c13)).EndInit();
            ((ISupportInitialize)(this.c14)).EndInit();
            ((ISupportInitialize)(this.c15)).EndInit();
            ((ISupportInitialize)(this.gbDates)).EndInit();
            this.gbDates.ResumeLayout(false);
            this.gbDates.PerformLayout();
            ((ISupportInitialize)(this.dtEnd)).EndInit();
            ((ISupportInitialize)(this.dtStart)).EndInit();
            ((ISupportInitialize)(this.uteSavePath)).EndInit();
            ((ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.uosVersion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

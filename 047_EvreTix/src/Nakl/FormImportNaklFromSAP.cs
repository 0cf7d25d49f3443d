/*
 * Shows a modal dialog that collects up to six import file paths, several values picked from
 * lookup lists, and a responsible person's name and tax number, then returns them to the caller
 * through ref parameters. On Load, saved values for four fields and the tax number are read from a
 * per-form user config keyed by the form's type name. On OK, the form requires at least one path,
 * checks that every filled path exists, writes the same values back to that config and closes with
 * OK. The lookup buttons on the editors fill them from records returned by FormZvitSpr.GetRecord.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitClientInterface;
using System.IO;

namespace EvreTix.Nakl
{
    public class FormImportNaklFromSAP : FormZBase
    {
        #region Объявление констант
        /// <summary>
        /// Keys for the per-form user config; SETK_N10 stores the responsible person's name from
        /// utxtFIO, not a value from an editor named N10.
        /// </summary>
        private const string SETK_N8 = "N8";
        private const string SETK_N9 = "N9";
        private const string SETK_A14 = "A14";
        private const string SETK_N10 = "N10";
        private const string SETK_N14 = "N14";
        #endregion
        #region Объявление переменных
        private IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTXTFileName;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCustomerFileName;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtN9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtN8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTab1_A14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDod2XslFileName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFIO;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTNMetroXslFileName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTNXslFileName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRepsPersIPN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtRahXslFileName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtN14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPGTN3XslFileName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTab1_A9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        #endregion
        #region Методы для доступа к данным формы


		/// <summary>
		/// Shows the form modally and overwrites the ref arguments only when it closes with OK; on
		/// cancel they keep the caller's values and false is returned. N10 receives the name from
		/// utxtFIO, and TAB1_A9 is returned here but is not kept in the user config.
		/// </summary>
		public static bool CallFormImportNaklFromSAP( ref string txtFileName,ref string txtDod2FileName,ref string xlsRahFileName, ref string txtTNMetroFileName, ref string txtTNFileName, ref string txtPGTN3FileName, 
			ref string N8, ref string N9, ref string N10, ref string N14, ref string RespPersIPN,ref string TAB1_A9		)
		{
			bool rez = false;
			FormImportNaklFromSAP f = new FormImportNaklFromSAP();
			if (f.ShowDialog() == DialogResult.OK)
			{
                txtFileName = f.utxtTXTFileName.Text;
                txtDod2FileName = f.utxtDod2XslFileName.Text;
                xlsRahFileName = f.utxtRahXslFileName.Text;
                txtTNMetroFileName = f.utxtTNMetroXslFileName.Text;
                txtTNFileName = f.utxtTNXslFileName.Text;
                txtPGTN3FileName = f.utxtPGTN3XslFileName.Text;
                N8 = f.utxtN8.Text;
                N9 = f.utxtN9.Text;
                N10 = f.utxtFIO.Text;
                N14 = f.utxtN14.Text;
				TAB1_A9 = f.utxtTab1_A9.Text;
                // Only the tax number is trimmed before it is returned; the other values are
                // passed on exactly as typed or picked.
                RespPersIPN = f.uteRepsPersIPN.Text.Trim();
				rez = true;
			}
			// The form is disposed only after all editor texts have been read, and on both the OK
			// and the cancel path.
			f.Dispose();
			return rez;
		}




		#endregion

		#region Конструктор
		public FormImportNaklFromSAP()
		{
			InitializeComponent();
		}

		#endregion


		#region Обработка событий по элементам формы
		/// <summary>
		/// Shared by the "..." button of every file path editor, so the chosen path goes into
		/// whichever editor raised the event. The same Excel filter applies to all of them,
		/// including utxtTXTFileName. If the file dialog is cancelled, the editor text stays
		/// unchanged.
		/// </summary>
		private void utxtCustomerFileName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			System.Windows.Forms.OpenFileDialog ofd = new OpenFileDialog();
			ofd.Multiselect = false;
			ofd.Filter = "Excel файл|*.xls;*.xlsx";			
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				(sender as Infragistics.Win.UltraWinEditors.UltraTextEditor).Text = ofd.FileName;
			}
		}
		
		//обработка кнопки ОК
		private void btnOK_Click(object sender, EventArgs e)
		{
			// проверка на заполнение всех доступных полей для заполнения
            if (string.IsNullOrEmpty(utxtTXTFileName.Text)
                && string.IsNullOrEmpty(utxtDod2XslFileName.Text)
                && string.IsNullOrEmpty(utxtTNXslFileName.Text)
                && string.IsNullOrEmpty(utxtTNMetroXslFileName.Text)
                && string.IsNullOrEmpty(utxtRahXslFileName.Text)
                && string.IsNullOrEmpty(utxtPGTN3XslFileName.Text))
            {
                // This is reached only when all six path editors are empty. Returning without
                // setting DialogResult keeps the dialog open.
                MsgBox.Show("Оберіть файл для імпорту", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
			// Paths are checked in the editors' on-screen order. The first file that does not
			// exist stops OK with a message and moves focus to that editor, and nothing is saved
			// until every filled path exists.
			if (!string.IsNullOrEmpty(utxtTXTFileName.Text))
			{
				if (!CheckFillTxtEditor(this.utxtTXTFileName))
					return;

				//проверяем - файлы существую или нет
				if (!CheckExistsFile(this.utxtTXTFileName))
					return;
			}
			if (!string.IsNullOrEmpty(utxtDod2XslFileName.Text))
			{
				if (!CheckFillTxtEditor(this.utxtDod2XslFileName))
					return;
				//проверяем - файлы существую или нет
				if (!CheckExistsFile(this.utxtDod2XslFileName))
					return;
			}
            // The primary-document path gets only the existence check, since it has already been
            // tested as non-empty.
            if (!string.IsNullOrEmpty(utxtRahXslFileName.Text))
            {
                //проверяем - файлы существую или нет
                if (!CheckExistsFile(this.utxtRahXslFileName))
                    return;
            }
            if (!string.IsNullOrEmpty(utxtTNMetroXslFileName.Text))
            {
                if (!CheckFillTxtEditor(this.utxtTNMetroXslFileName))
                    return;
                //проверяем - файлы существую или нет
                if (!CheckExistsFile(this.utxtTNMetroXslFileName))
                    return;
            }
            if (!string.IsNullOrEmpty(utxtTNXslFileName.Text))
            {
                if (!CheckFillTxtEditor(this.utxtTNXslFileName))
                    return;
                //проверяем - файлы существую или нет
                if (!CheckExistsFile(this.utxtTNXslFileName))
                    return;
            }
            if (!string.IsNullOrEmpty(utxtPGTN3XslFileName.Text))
            {
                if (!CheckFillTxtEditor(this.utxtPGTN3XslFileName))
                    return;
                //проверяем - файлы существую или нет
                if (!CheckExistsFile(this.utxtPGTN3XslFileName))
                    return;
            }

			// The existing config is loaded first so that other keys stored under this form's name
			// are kept. Each of the four values is then added or replaced, and an empty editor is
			// saved as an empty string.
			Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);

			if (!config.ContainsKey(SETK_N8))
				config.Add(SETK_N8, utxtN8.Text);
			else
				config[SETK_N8] = utxtN8.Text;
			
			if (!config.ContainsKey(SETK_N9))
				config.Add(SETK_N9, utxtN9.Text);
			else
				config[SETK_N9] = utxtN9.Text;

			if (!config.ContainsKey(SETK_N10))
				config.Add(SETK_N10, utxtFIO.Text);
			else
				config[SETK_N10] = utxtFIO.Text;

			if (!config.ContainsKey(SETK_N14))
				config.Add(SETK_N14, utxtN14.Text);
			else
				config[SETK_N14] = utxtN14.Text;

            // The indexer adds or replaces the entry, so no ContainsKey test is needed. The
            // untrimmed text is saved, while the caller receives the trimmed value.
            config["INN"] = uteRepsPersIPN.Text;
			//сохраняем значения словарей
			UserConfig.SaveConfig(this.GetType().Name, config);
			// Setting DialogResult closes the modal form and makes ShowDialog return OK, which
			// happens only after the config has been saved.
			this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// Shows a message, focuses the editor and returns false when File.Exists is false.
		/// File.Exists is also false for empty or invalid paths and for directories.
		/// </summary>
		private bool CheckExistsFile(Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCtrl)
		{
			if (!File.Exists(utxtCtrl.Text))
			{
				MsgBox.Show("Файл не існує", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				utxtCtrl.Focus();
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Uses the same message-and-focus pattern as the existence check, but tests only for empty
		/// text.
		/// </summary>
		private bool CheckFillTxtEditor(Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCtrl)
		{
			if (string.IsNullOrEmpty(utxtCtrl.Text))
			{
				MsgBox.Show("Виберіть файл", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				utxtCtrl.Focus();
				return false;
			}
			return true;
		}

		private void utxtTab1_A14_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{

		}

		/// <summary>
		/// Restores the saved values before the form is shown. For the four SETK keys, an empty
		/// stored value leaves the editor as it is. INN is assigned even when it is empty.
		/// utxtTab1_A9 is not restored.
		/// </summary>
		private void FormImportNaklFromSAP_Load(object sender, EventArgs e)
		{
			Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
			string value = string.Empty;
			//грузим конкретное значение , если было добавлено
			if (config.ContainsKey(SETK_N8))
			{
				value = config[SETK_N8];
				if (!string.IsNullOrEmpty(value))
					utxtN8.Text = value;
			}
			if (config.ContainsKey(SETK_N9))
			{
				value = config[SETK_N9];
				if (!string.IsNullOrEmpty(value))
					utxtN9.Text = value;
			}
			if (config.ContainsKey(SETK_N10))
			{
				value = config[SETK_N10];
				if (!string.IsNullOrEmpty(value))
					utxtFIO.Text = value;
			}
			if (config.ContainsKey(SETK_N14))
			{
				value = config[SETK_N14];
				if (!string.IsNullOrEmpty(value))
					utxtN14.Text = value;
			}
            if (config.ContainsKey("INN"))
            {
                uteRepsPersIPN.Text = config["INN"];
            }
		}

		/// <summary>
		/// "show" passes the current name to a PHYSPERSONS lookup by NAME. A result with more than
		/// one entry is taken as a chosen record and fills both the name and the tax number from
		/// NAME and NUM. "del" clears only the name and leaves the tax number as it was.
		/// </summary>
		private void utxtFIO_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (e.Button.Key.Equals("show"))
			{
				string txtFIO = string.Empty;
				if (!string.IsNullOrEmpty(utxtFIO.Text))
				{
					txtFIO = utxtFIO.Text;
				}
				Dictionary<string, object> record = FormZvitSpr.GetRecord("PHYSPERSONS", "NAME", txtFIO);
				if (record.Count > 1)
				{
					utxtFIO.Text = record["NAME"].ToString();
					uteRepsPersIPN.Text = record["NUM"].ToString();
				}
			}
			else if (e.Button.Key.Equals("del"))
			{
				utxtFIO.Text = string.Empty;
			}
		}

        /// <summary>
        /// Works like the name lookup, but searches by NUM using the current tax number, and on
        /// success it also overwrites the name.
        /// </summary>
        private void uteRepsPersIPN_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (e.Button.Key.Equals("show"))
            {
                string txtVal = string.Empty;
                if (!string.IsNullOrEmpty(uteRepsPersIPN.Text))
                {
                    txtVal = uteRepsPersIPN.Text;
                }
                Dictionary<string, object> record = FormZvitSpr.GetRecord("PHYSPERSONS", "NUM", txtVal);
                if (record.Count > 1)
                {
                    utxtFIO.Text = record["NAME"].ToString();
                    uteRepsPersIPN.Text = record["NUM"].ToString();
                }
            }
            else if (e.Button.Key.Equals("del"))
            {
                uteRepsPersIPN.Text = string.Empty;
            }
        }

        /// <summary>
        /// One handler serves the four read-only lookup editors; the sender's Name picks the
        /// dictionary number and the field to copy back. For example, utxtN14 uses dictionary 2028
        /// and field NUM, so the chosen record's NUM replaces the editor text.
        /// </summary>
        private void utxtDict_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraTextEditor objUteCtrl = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
			int dict = 0;
			string getDictField = string.Empty;
			// The match is on the control's Name string, so renaming one of these editors makes it
			// fall through with dict 0 and an empty field name.
			switch (objUteCtrl.Name)
			{
				case "utxtN8":
					dict = 62;
					getDictField = "NAME";
					break;
				case "utxtN9":
					dict = 63;
					getDictField = "NAME";
					break;
				case "utxtN14":
					dict = 2028;
					getDictField = "NUM";
					break;
				
				case "utxtTab1_A9":
					dict = 22;
					getDictField = "NUM";
					break;
			}
			if (e.Button.Key.Equals("show"))
			{
				string txtVal = string.Empty;
				if (!string.IsNullOrEmpty(objUteCtrl.Text))
				{
					txtVal = objUteCtrl.Text;
				}
				Dictionary<string, object> record = FormZvitSpr.GetRecord(dict, getDictField, txtVal);
				// A result with zero or one entry is treated as no selection, and the text is left
				// unchanged.
				if (record.Count > 1)
				{
					objUteCtrl.Text = record[getDictField].ToString();
				}
			}
			else if (e.Button.Key.Equals("del"))
			{
				// These editors are read-only, so the "..." and " X " buttons are the only way to
				// change their text.
				objUteCtrl.Text = string.Empty;
			}
		}

		#endregion

		#region Методы по инициализации формы

		/// <summary>
		/// Disposes the designer component container, when one exists, before the base form
		/// releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
            {
				//Освобождение ресурсов формы, при закрытии
				components.Dispose();
            }
            base.Dispose(disposing);
		}

		//инициализация контролов на форме
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton19 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton20 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton21 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtTXTFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtCustomerFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.utxtN14 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utxtN9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtN8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtTab1_A14 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtDod2XslFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtFIO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtTNMetroXslFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtTNXslFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uteRepsPersIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtRahXslFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtPGTN3XslFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtTab1_A9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.utxtTXTFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtCustomerFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtN14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtN9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtN8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTab1_A14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtDod2XslFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtFIO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTNMetroXslFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTNXslFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteRepsPersIPN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtRahXslFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtPGTN3XslFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTab1_A9)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(12, 10);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(167, 14);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Виберіть файл з Накладними :";
			// 
			// utxtTXTFileName
			// 
			this.utxtTXTFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton1.Text = "...";
			this.utxtTXTFileName.ButtonsRight.Add(editorButton1);
			this.utxtTXTFileName.Location = new System.Drawing.Point(260, 10);
			this.utxtTXTFileName.Name = "utxtTXTFileName";
			this.utxtTXTFileName.Size = new System.Drawing.Size(321, 21);
			this.utxtTXTFileName.TabIndex = 0;
			this.utxtTXTFileName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCustomerFileName_EditorButtonClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(503, 520);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Скасувати";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(422, 520);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(8, 469);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(156, 14);
			this.ultraLabel4.TabIndex = 9;
			this.ultraLabel4.Text = "Виберіть файл з Покупцями:";
			this.ultraLabel4.Visible = false;
			// 
			// utxtCustomerFileName
			// 
			this.utxtCustomerFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton2.Text = "...";
			this.utxtCustomerFileName.ButtonsRight.Add(editorButton2);
			this.utxtCustomerFileName.Location = new System.Drawing.Point(170, 464);
			this.utxtCustomerFileName.Name = "utxtCustomerFileName";
			this.utxtCustomerFileName.Size = new System.Drawing.Size(164, 21);
			this.utxtCustomerFileName.TabIndex = 6;
			this.utxtCustomerFileName.Visible = false;
			this.utxtCustomerFileName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCustomerFileName_EditorButtonClick);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.utxtTab1_A9);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel14);
			this.ultraGroupBox1.Controls.Add(this.utxtN14);
			this.ultraGroupBox1.Controls.Add(this.utxtN9);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
			this.ultraGroupBox1.Controls.Add(this.utxtN8);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Location = new System.Drawing.Point(12, 214);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(577, 132);
			this.ultraGroupBox1.TabIndex = 2;
			this.ultraGroupBox1.Text = "Звіт";
			// 
			// utxtN14
			// 
			this.utxtN14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton3.Key = "show";
			editorButton3.Text = "...";
			editorButton4.Key = "del";
			editorButton4.Text = " X ";
			this.utxtN14.ButtonsRight.Add(editorButton3);
			this.utxtN14.ButtonsRight.Add(editorButton4);
			this.utxtN14.Location = new System.Drawing.Point(248, 77);
			this.utxtN14.Name = "utxtN14";
			this.utxtN14.ReadOnly = true;
			this.utxtN14.Size = new System.Drawing.Size(318, 21);
			this.utxtN14.TabIndex = 1;
			this.utxtN14.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDict_EditorButtonClick);
			// 
			// utxtN9
			// 
			this.utxtN9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton5.Key = "show";
			editorButton5.Text = "...";
			editorButton6.Key = "del";
			editorButton6.Text = " X ";
			this.utxtN9.ButtonsRight.Add(editorButton5);
			this.utxtN9.ButtonsRight.Add(editorButton6);
			this.utxtN9.Location = new System.Drawing.Point(248, 44);
			this.utxtN9.Name = "utxtN9";
			this.utxtN9.ReadOnly = true;
			this.utxtN9.Size = new System.Drawing.Size(318, 21);
			this.utxtN9.TabIndex = 1;
			this.utxtN9.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDict_EditorButtonClick);
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(6, 71);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(182, 27);
			this.ultraLabel12.TabIndex = 4;
			this.ultraLabel12.Text = "Тип причини, через яку ПН \r\nне підлягає наданню отримувачу:";
			// 
			// utxtN8
			// 
			this.utxtN8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton7.Key = "show";
			editorButton7.Text = "...";
			editorButton8.Key = "del";
			editorButton8.Text = " X ";
			this.utxtN8.ButtonsRight.Add(editorButton7);
			this.utxtN8.ButtonsRight.Add(editorButton8);
			this.utxtN8.Location = new System.Drawing.Point(248, 17);
			this.utxtN8.Name = "utxtN8";
			this.utxtN8.ReadOnly = true;
			this.utxtN8.Size = new System.Drawing.Size(318, 21);
			this.utxtN8.TabIndex = 0;
			this.utxtN8.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDict_EditorButtonClick);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(6, 49);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(175, 14);
			this.ultraLabel3.TabIndex = 4;
			this.ultraLabel3.Text = "Форма проведених розрахунків:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(6, 22);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(90, 14);
			this.ultraLabel1.TabIndex = 3;
			this.ultraLabel1.Text = "Умова продажу:";
			// 
			// utxtTab1_A14
			// 
			this.utxtTab1_A14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton9.Key = "show";
			editorButton9.Text = "...";
			editorButton10.Key = "del";
			editorButton10.Text = " X ";
			this.utxtTab1_A14.ButtonsRight.Add(editorButton9);
			this.utxtTab1_A14.ButtonsRight.Add(editorButton10);
			this.utxtTab1_A14.Location = new System.Drawing.Point(170, 491);
			this.utxtTab1_A14.Name = "utxtTab1_A14";
			this.utxtTab1_A14.ReadOnly = true;
			this.utxtTab1_A14.Size = new System.Drawing.Size(206, 21);
			this.utxtTab1_A14.TabIndex = 7;
			this.utxtTab1_A14.Visible = false;
			this.utxtTab1_A14.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTab1_A14_EditorButtonClick);
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(33, 496);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(131, 14);
			this.ultraLabel5.TabIndex = 5;
			this.ultraLabel5.Text = "Одиниця виміру товару:";
			this.ultraLabel5.Visible = false;
			// 
			// utxtDod2XslFileName
			// 
			this.utxtDod2XslFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton11.Text = "...";
			this.utxtDod2XslFileName.ButtonsRight.Add(editorButton11);
			this.utxtDod2XslFileName.Location = new System.Drawing.Point(260, 45);
			this.utxtDod2XslFileName.Name = "utxtDod2XslFileName";
			this.utxtDod2XslFileName.Size = new System.Drawing.Size(321, 21);
			this.utxtDod2XslFileName.TabIndex = 1;
			this.utxtDod2XslFileName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCustomerFileName_EditorButtonClick);
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(12, 45);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(169, 14);
			this.ultraLabel6.TabIndex = 12;
			this.ultraLabel6.Text = "Виберіть файл з Додатками 2 :";
			// 
			// utxtFIO
			// 
			this.utxtFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton12.Key = "show";
			editorButton12.Text = "...";
			editorButton13.Key = "del";
			editorButton13.Text = " X ";
			this.utxtFIO.ButtonsRight.Add(editorButton12);
			this.utxtFIO.ButtonsRight.Add(editorButton13);
			this.utxtFIO.Location = new System.Drawing.Point(8, 381);
			this.utxtFIO.Name = "utxtFIO";
			this.utxtFIO.Size = new System.Drawing.Size(570, 21);
			this.utxtFIO.TabIndex = 3;
			this.utxtFIO.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtFIO_EditorButtonClick);
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(8, 361);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(140, 14);
			this.ultraLabel9.TabIndex = 14;
			this.ultraLabel9.Text = "ПІБ відповідальної особи:";
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(12, 115);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(159, 14);
			this.ultraLabel7.TabIndex = 16;
			this.ultraLabel7.Text = "Виберіть файл з ТН (Метро) :";
			// 
			// utxtTNMetroXslFileName
			// 
			this.utxtTNMetroXslFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton14.Text = "...";
			this.utxtTNMetroXslFileName.ButtonsRight.Add(editorButton14);
			this.utxtTNMetroXslFileName.Location = new System.Drawing.Point(260, 115);
			this.utxtTNMetroXslFileName.Name = "utxtTNMetroXslFileName";
			this.utxtTNMetroXslFileName.Size = new System.Drawing.Size(321, 21);
			this.utxtTNMetroXslFileName.TabIndex = 15;
			this.utxtTNMetroXslFileName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCustomerFileName_EditorButtonClick);
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.Location = new System.Drawing.Point(12, 150);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(147, 14);
			this.ultraLabel8.TabIndex = 18;
			this.ultraLabel8.Text = "Виберіть файл з ТН (Інші) :";
			// 
			// utxtTNXslFileName
			// 
			this.utxtTNXslFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton15.Text = "...";
			this.utxtTNXslFileName.ButtonsRight.Add(editorButton15);
			this.utxtTNXslFileName.Location = new System.Drawing.Point(260, 150);
			this.utxtTNXslFileName.Name = "utxtTNXslFileName";
			this.utxtTNXslFileName.Size = new System.Drawing.Size(321, 21);
			this.utxtTNXslFileName.TabIndex = 17;
			this.utxtTNXslFileName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCustomerFileName_EditorButtonClick);
			// 
			// uteRepsPersIPN
			// 
			this.uteRepsPersIPN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton16.Key = "show";
			editorButton16.Text = "...";
			editorButton17.Key = "del";
			editorButton17.Text = " X ";
			this.uteRepsPersIPN.ButtonsRight.Add(editorButton16);
			this.uteRepsPersIPN.ButtonsRight.Add(editorButton17);
			this.uteRepsPersIPN.Location = new System.Drawing.Point(8, 427);
			this.uteRepsPersIPN.Name = "uteRepsPersIPN";
			this.uteRepsPersIPN.Size = new System.Drawing.Size(570, 21);
			this.uteRepsPersIPN.TabIndex = 19;
			this.uteRepsPersIPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteRepsPersIPN_EditorButtonClick);
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Location = new System.Drawing.Point(8, 407);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(141, 14);
			this.ultraLabel10.TabIndex = 20;
			this.ultraLabel10.Text = "ІПН відповідальної особи:";
			// 
			// utxtRahXslFileName
			// 
			this.utxtRahXslFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton18.Text = "...";
			this.utxtRahXslFileName.ButtonsRight.Add(editorButton18);
			this.utxtRahXslFileName.Location = new System.Drawing.Point(260, 80);
			this.utxtRahXslFileName.Name = "utxtRahXslFileName";
			this.utxtRahXslFileName.Size = new System.Drawing.Size(321, 21);
			this.utxtRahXslFileName.TabIndex = 22;
			this.utxtRahXslFileName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCustomerFileName_EditorButtonClick);
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(12, 74);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(152, 27);
			this.ultraLabel11.TabIndex = 23;
			this.ultraLabel11.Text = "Виберіть файл з первинним\r\nдокументом:";
			// 
			// utxtPGTN3XslFileName
			// 
			this.utxtPGTN3XslFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton19.Text = "...";
			this.utxtPGTN3XslFileName.ButtonsRight.Add(editorButton19);
			this.utxtPGTN3XslFileName.Location = new System.Drawing.Point(260, 187);
			this.utxtPGTN3XslFileName.Name = "utxtPGTN3XslFileName";
			this.utxtPGTN3XslFileName.Size = new System.Drawing.Size(321, 21);
			this.utxtPGTN3XslFileName.TabIndex = 24;
			this.utxtPGTN3XslFileName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCustomerFileName_EditorButtonClick);
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(12, 187);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(174, 14);
			this.ultraLabel13.TabIndex = 25;
			this.ultraLabel13.Text = "Виберіть файл з ТН (576-2160) :";
			// 
			// utxtTab1_A9
			// 
			this.utxtTab1_A9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton20.Key = "show";
			editorButton20.Text = "...";
			editorButton21.Key = "del";
			editorButton21.Text = " X ";
			this.utxtTab1_A9.ButtonsRight.Add(editorButton20);
			this.utxtTab1_A9.ButtonsRight.Add(editorButton21);
			this.utxtTab1_A9.Location = new System.Drawing.Point(248, 104);
			this.utxtTab1_A9.Name = "utxtTab1_A9";
			this.utxtTab1_A9.ReadOnly = true;
			this.utxtTab1_A9.Size = new System.Drawing.Size(318, 21);
			this.utxtTab1_A9.TabIndex = 5;
			this.utxtTab1_A9.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDict_EditorButtonClick);
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(8, 109);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(200, 17);
			this.ultraLabel14.TabIndex = 6;
			this.ultraLabel14.Text = "Код пільги звільнення від ПДВ (ПН):";
			// 
			// FormImportNaklFromSAP
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(590, 549);
			this.Controls.Add(this.ultraLabel13);
			this.Controls.Add(this.utxtPGTN3XslFileName);
			this.Controls.Add(this.utxtRahXslFileName);
			this.Controls.Add(this.ultraLabel11);
			this.Controls.Add(this.uteRepsPersIPN);
			this.Controls.Add(this.ultraLabel10);
			this.Controls.Add(this.ultraLabel8);
			this.Controls.Add(this.utxtTNXslFileName);
			this.Controls.Add(this.ultraLabel7);
			this.Controls.Add(this.utxtTNMetroXslFileName);
			this.Controls.Add(this.utxtTab1_A14);
			this.Controls.Add(this.utxtFIO);
			this.Controls.Add(this.ultraLabel9);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.ultraLabel6);
			this.Controls.Add(this.utxtDod2XslFileName);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.utxtCustomerFileName);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.utxtTXTFileName);
			this.Controls.Add(this.ultraLabel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormImportNaklFromSAP";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Імпорт накладних";
			this.Load += new System.EventHandler(this.FormImportNaklFromSAP_Load);
			((System.ComponentModel.ISupportInitialize)(this.utxtTXTFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtCustomerFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtN14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtN9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtN8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTab1_A14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtDod2XslFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtFIO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTNMetroXslFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTNXslFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteRepsPersIPN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtRahXslFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtPGTN3XslFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtTab1_A9)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}

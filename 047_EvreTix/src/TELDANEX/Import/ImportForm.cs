#region Using директивы

using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using EvreTix;
using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

// ReSharper disable LocalizableElement

#endregion

namespace EvreTix.TELDANEX.Import
{
    /// <summary> Форма выбора каталога и файлов для импорта данных персонификации. </summary>
    public class ImportForm : FormZBase
    {
        /// <summary> Контейнер компонентов формы. </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>  Панель выбора каталога импорта данных. </summary>
        private UltraGroupBox ultraGroupBox1;

        /// <summary> Поле выбора каталога выгрузки импорта / поле ввода пути к каталогу импорта. </summary>
        private UltraTextEditor utxtImportDir;

        /// <summary>
        /// Панель выбора файлов импорта данных.
        /// </summary>
        private UltraGroupBox ultraGroupBox2;

        /// <summary>
        /// Поле выбора файла списка застрахованных лиц, работавших у роботодавця.
        /// </summary>
        private UltraTextEditor utxtEmployeesList;

        /// <summary>
        /// Метка "Список застрахованных лиц, работавших у роботодавця :".
        /// </summary>
        private UltraLabel ultraLabel2;

        /// <summary>
        /// Поле выбора файла Індивідуальних відомості про застраховану особу.
        /// </summary>
        private UltraTextEditor utxtPrivDataAboutPerson;

        /// <summary>
        /// Метка "Індивідуальних відомості про застраховану особу :".
        /// </summary>
        private UltraLabel ultraLabel1;

        /// <summary>
        /// Метка "Опис файлу Відомостей про осіб, що мають підстави для зарахування стажу роботи без сплати страхових внесків до ПФУ :".
        /// </summary>
        private UltraLabel ultraLabel3;

        /// <summary>
        /// Поле выбора файла Відомостей про осіб, що мають підстави для зарахування стажу роботи без сплати страхових внесків до ПФУ.
        /// </summary>
        private UltraTextEditor utxtPersonWithoutPayment;

        /// <summary>
        /// Метка "Cписок підстав, що дають право застрахованим особам на використання спец. стажу для призначення пенсії  :".
        /// </summary>
        private UltraLabel ultraLabel4;

        /// <summary>
        /// Поле выбора файла Cписка підстав, що дають право застрахованим особам на використання спец. стажу для призначення пенсії .
        /// </summary>
        private UltraTextEditor utxtCauseList;

        /// <summary>
        /// Кнопка "OK".
        /// </summary>
        private SimpleButton ubtnOk;

        /// <summary>
        /// Кнопка "Отмена".
        /// </summary>
        private SimpleButton ubtnCancel;

        /// <summary>
        /// Полный путь к папке с выбранными файлами.
        /// </summary>
        private string teldanexPath = string.Empty;
        private string teldanexFilePrivate = string.Empty;
        private string teldanexFileEmployees = string.Empty;
        private string teldanexFilePWP = string.Empty;
        private string teldanexFileCauses = string.Empty;

        /// <summary>
        /// Initializes a new instance of the ImportForm class.
        /// </summary>
        public ImportForm()
        {
            InitializeComponent();
            // The button style is applied only outside RESTful interop mode. In RESTful mode the
            // designer appearance is kept.
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.RESTful)
            {
                CustomControls.SetButtonsStyle(ubtnCancel);
            }
        }

        #region Возвращает значения

        /// <summary>
        /// Возвращает полный путь к папке импорта.
        /// </summary>
        public string GetImportDir
        {
            get
            {
                // Returns the text of the directory field, which is read-only and set only by the
                // folder dialog. It is empty until a folder is confirmed.
                return utxtImportDir.Text;
            }
        }

        /// <summary>
        /// Возвращает содержимое поля "utxtCauseList.Text".
        /// </summary>
        public string GetCauseList
        {
            // May return a bare file name from auto-fill, a full path from the picker, or an empty
            // string when nothing was chosen.
            get { return utxtCauseList.Text; }
        }

        /// <summary>
        /// Возвращает содержимое поля "utxtEmployeesList.Text".
        /// </summary>
        public string GetEmployeesList
        {
            // May return a bare file name, a full path or an empty string, just like the other
            // file getters.
            get { return utxtEmployeesList.Text; }
        }

        /// <summary>
        /// Возвращает содержимое поля "utxtPrivDataAboutPerson.Text".
        /// </summary>
        public string GetPrivDataAboutPerson
        {
            get { return utxtPrivDataAboutPerson.Text; }
        }

        /// <summary>
        /// Возвращает содержимое поля "utxtPersonWithoutPayment.Text".
        /// </summary>
        public string GetPersonWithoutPayment
        {
            get { return utxtPersonWithoutPayment.Text; }
        }

        #endregion

        /// <summary>
        /// Выбор каталога для импорта.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Аргументы события.</param>
        private void utxtImportDir_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog();

            // Reopens the dialog at the folder chosen last time.
            if (!string.IsNullOrEmpty(teldanexPath))
            {
                folderBrowserDialog.SelectedPath = teldanexPath;
            }

            // If the folder dialog is dismissed, teldanexPath keeps its previous value, and the scan
            // below still runs against that folder when one was confirmed before.
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                // teldanexPath is shared: the file pickers open in it, and the OK check resolves bare
                // names against it. It changes only when a folder is confirmed here.
                utxtImportDir.Text = teldanexPath = folderBrowserDialog.SelectedPath;
            }
            else if (string.IsNullOrEmpty(teldanexPath))
            {
                return;
            }

            // The archive and table names are matched by index: 0 goes to the employees list, 1 to
            // the individual data, 2 to the persons without payment, 3 to the cause list. Only
            // indexes 0 to 3 are checked here.
            var filesUnarchive = new[] { "DRFO.DBF", "INDANI.DBF", "INDBSV.DBF", "KP_SEL.DBF", "PIDPR.DBF" };
            var filesArchive = new[] { "DRFO_T.ZIP", "INDANI_T.ZIP", "INDANI_B.ZIP", "PIDST_T.ZIP", "PIDPR_T.ZIP" };

            // Names are joined with a backslash, so teldanexPath is expected to have no trailing
            // separator, as SelectedPath normally does not.
            var fileName0 = teldanexPath + @"\" + filesArchive[0];
            var fileName1 = teldanexPath + @"\" + filesArchive[1];
            var fileName2 = teldanexPath + @"\" + filesArchive[2];
            var fileName3 = teldanexPath + @"\" + filesArchive[3];

            var fileNameF0 = teldanexPath + @"\" + filesUnarchive[0];
            var fileNameF1 = teldanexPath + @"\" + filesUnarchive[1];
            var fileNameF2 = teldanexPath + @"\" + filesUnarchive[2];
            var fileNameF3 = teldanexPath + @"\" + filesUnarchive[3];

            // Auto-fill writes only the bare file name, not the full path. The manual pickers
            // store full paths, so a field can hold either form. The OK check and the callers of
            // the getters have to accept both.
            if (File.Exists(fileName0))
            {
                // A field is overwritten only when its file exists. Fields without a matching file
                // keep their earlier text, including any file picked by hand.
                utxtEmployeesList.Text = filesArchive[0];
            }

            if (File.Exists(fileName1))
            {
                utxtPrivDataAboutPerson.Text = filesArchive[1];
            }

            if (File.Exists(fileName2))
            {
                utxtPersonWithoutPayment.Text = filesArchive[2];
            }

            if (File.Exists(fileName3))
            {
                utxtCauseList.Text = filesArchive[3];
            }

            // The unpacked tables are checked after the archives, so when both DRFO_T.ZIP and
            // DRFO.DBF exist, the field ends up holding DRFO.DBF. Swapping these two blocks would
            // make the archives win instead.
            if (File.Exists(fileNameF0))
            {
                utxtEmployeesList.Text = filesUnarchive[0];
            }

            if (File.Exists(fileNameF1))
            {
                utxtPrivDataAboutPerson.Text = filesUnarchive[1];
            }

            if (File.Exists(fileNameF2))
            {
                utxtPersonWithoutPayment.Text = filesUnarchive[2];
            }

            if (File.Exists(fileNameF3))
            {
                utxtCauseList.Text = filesUnarchive[3];
            }
        }

        /// <summary>
        /// Выбор файла "Индивидуальные сведения о застрахованном лице".
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Аргументы события.</param>
        private void utxtPrivDataAboutPerson_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // The same filter is used by all four pickers: DBF tables, text files or ZIP archives.
            var openFileDialog = new OpenFileDialog
            {
                Filter = "Усі підтримувані файли (*.dbf; *.txt; *.zip)|*.dbf; *.txt; *.zip"
            };

            if (!string.IsNullOrEmpty(teldanexPath))
            {
                openFileDialog.InitialDirectory = teldanexPath;
            }

            // Preselects the file chosen earlier with this picker. Text typed into the field, or
            // filled in by the folder scan, is not used here because only teldanexFilePrivate is read.
            if (!string.IsNullOrEmpty(teldanexFilePrivate))
            {
                openFileDialog.FileName = teldanexFilePrivate;
            }

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The full path is stored both in the field and in teldanexFilePrivate, so the next
                // opening of this picker starts from it.
                utxtPrivDataAboutPerson.Text = teldanexFilePrivate = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Выбор файла "Список застрахованных лиц, работавших у роботодавця".
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Аргументы события.</param>
        private void utxtEmployeesList_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = "Усі підтримувані файли (*.dbf; *.txt; *.zip)|*.dbf; *.txt; *.zip"
            };

            if (!string.IsNullOrEmpty(teldanexPath))
            {
                openFileDialog.InitialDirectory = teldanexPath;
            }

            if (!string.IsNullOrEmpty(teldanexFileEmployees))
            {
                openFileDialog.FileName = teldanexFileEmployees;
            }

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                utxtEmployeesList.Text = teldanexFileEmployees = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Выбор файла "Відомости про осіб, що мають підстави для зарахування стажу роботи без сплати страхових внесків до ПФУ ".
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Аргументы события.</param>
        private void utxtPersonWithoutPayment_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = "Усі підтримувані файли (*.dbf; *.txt; *.zip)|*.dbf; *.txt; *.zip"
            };

            if (!string.IsNullOrEmpty(teldanexPath))
            {
                openFileDialog.InitialDirectory = teldanexPath;
            }

            if (!string.IsNullOrEmpty(teldanexFilePWP))
            {
                openFileDialog.FileName = teldanexFilePWP;
            }

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                utxtPersonWithoutPayment.Text = teldanexFilePWP = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Выбор файла "Спис підстав, що дають право застрахованим особам на використання спец. стажу для призначення пенсії ".
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Аргументы события.</param>
        private void utxtCauseList_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = "Усі підтримувані файли (*.dbf; *.txt; *.zip)|*.dbf; *.txt; *.zip"
            };

            if (!string.IsNullOrEmpty(teldanexPath))
            {
                openFileDialog.InitialDirectory = teldanexPath;
            }

            if (!string.IsNullOrEmpty(teldanexFileCauses))
            {
                openFileDialog.FileName = teldanexFileCauses;
            }

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                utxtCauseList.Text = teldanexFileCauses = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Обработка нажатия на кнопку "OK".
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Аргументы события.</param>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            // Only the editors inside ultraGroupBox2 are checked. The read-only directory field
            // sits in ultraGroupBox1, so it is never validated here.
            foreach (Control control in ultraGroupBox2.Controls)
            {
                if (control is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                {
                    var textBox = control as UltraTextEditor;

                    // Both forms are tried. A bare name is looked up under teldanexPath, for example
                    // "C:\teldanex" + "\" + "DRFO.DBF" gives "C:\teldanex\DRFO.DBF". A full path from a file
                    // dialog passes the second check. An empty field counts as "not chosen" and is
                    // not reported.
                    if (!string.IsNullOrEmpty(textBox.Text) && !File.Exists(teldanexPath + @"\" + textBox.Text)
                        && !File.Exists(textBox.Text))
                    {
                        MsgBox.Show("Не знайдено файл", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textBox.Focus();
                        return;
                    }
                }
            }

            // Setting DialogResult closes the modal form. It is reached only when every non-empty
            // field names an existing file. Cancel closes through its own DialogResult and skips
            // this check.
            this.DialogResult = DialogResult.OK;
        }

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components that need it, so the check
            // is required.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer Support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtImportDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtCauseList = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPersonWithoutPayment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtEmployeesList = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPrivDataAboutPerson = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCauseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPersonWithoutPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEmployeesList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPrivDataAboutPerson)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.utxtImportDir);
            this.ultraGroupBox1.Location = new System.Drawing.Point(13, 13);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(320, 53);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Оберіть каталог для імпорту";
            // 
            // utxtImportDir
            // 
            editorButton1.Text = "...";
            this.utxtImportDir.ButtonsRight.Add(editorButton1);
            this.utxtImportDir.Location = new System.Drawing.Point(6, 19);
            this.utxtImportDir.Name = "utxtImportDir";
            this.utxtImportDir.ReadOnly = true;
            this.utxtImportDir.Size = new System.Drawing.Size(308, 21);
            this.utxtImportDir.TabIndex = 0;
            this.utxtImportDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImportDir_EditorButtonClick);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.utxtCauseList);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.utxtPersonWithoutPayment);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.utxtEmployeesList);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.utxtPrivDataAboutPerson);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 72);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(321, 253);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Оберіть файли для імпорту";
            // 
            // utxtCauseList
            // 
            editorButton2.Text = "...";
            this.utxtCauseList.ButtonsRight.Add(editorButton2);
            this.utxtCauseList.Location = new System.Drawing.Point(6, 223);
            this.utxtCauseList.Name = "utxtCauseList";
            this.utxtCauseList.Size = new System.Drawing.Size(309, 21);
            this.utxtCauseList.TabIndex = 7;
            this.utxtCauseList.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCauseList_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(7, 189);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(308, 28);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Список підстав, що дають право застрахованим особам на використання спец. стажу " +
    "для призначення пенсії :";
            // 
            // utxtPersonWithoutPayment
            // 
            editorButton3.Text = "...";
            this.utxtPersonWithoutPayment.ButtonsRight.Add(editorButton3);
            this.utxtPersonWithoutPayment.Location = new System.Drawing.Point(6, 162);
            this.utxtPersonWithoutPayment.Name = "utxtPersonWithoutPayment";
            this.utxtPersonWithoutPayment.Size = new System.Drawing.Size(309, 21);
            this.utxtPersonWithoutPayment.TabIndex = 5;
            this.utxtPersonWithoutPayment.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtPersonWithoutPayment_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(7, 128);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(308, 28);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Відомості про осіб, що мають підстави для зарахування стажу роботи без сплати ст" +
    "рахових внесків до ПФУ :";
            // 
            // utxtEmployeesList
            // 
            editorButton4.Text = "...";
            this.utxtEmployeesList.ButtonsRight.Add(editorButton4);
            this.utxtEmployeesList.Location = new System.Drawing.Point(6, 101);
            this.utxtEmployeesList.Name = "utxtEmployeesList";
            this.utxtEmployeesList.Size = new System.Drawing.Size(309, 21);
            this.utxtEmployeesList.TabIndex = 3;
            this.utxtEmployeesList.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtEmployeesList_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(7, 67);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(308, 28);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Список осіб, що працювали або працюють у роботодавчя у звітному році :";
            // 
            // utxtPrivDataAboutPerson
            // 
            editorButton5.Text = "...";
            this.utxtPrivDataAboutPerson.ButtonsRight.Add(editorButton5);
            this.utxtPrivDataAboutPerson.Location = new System.Drawing.Point(6, 40);
            this.utxtPrivDataAboutPerson.Name = "utxtPrivDataAboutPerson";
            this.utxtPrivDataAboutPerson.Size = new System.Drawing.Size(309, 21);
            this.utxtPrivDataAboutPerson.TabIndex = 1;
            this.utxtPrivDataAboutPerson.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtPrivDataAboutPerson_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(7, 20);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(264, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Індивідуальні відомості про застраховану особу :";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(258, 332);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 3;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnOk.Location = new System.Drawing.Point(177, 332);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 2;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ImportForm
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(345, 363);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Імпорт даних персоніфікації";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCauseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPersonWithoutPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEmployeesList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPrivDataAboutPerson)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

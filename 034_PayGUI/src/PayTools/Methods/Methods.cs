/*
 * Shows the calculation methods of a MethodList in a tree, with the selected method's details
 * beside it, and lets the user add, copy, delete, edit and save user methods. LoadMethods fills
 * the tree from ZrpMethods; activating a node runs FillDetails and SetMainMenuKey, which set the
 * read-only state and the toolbar flags that UpdateMenu applies. All edits stay in the shared
 * `method` list, marked through Ischange and the isChange/isChangeGrid flags, until SaveMethods
 * sends the whole list to IPayEnvr.SetMethods, takes the returned list and reloads the tree.
 * Ctrl+Alt hotkeys on the tree show method info, export scripts to disk and toggle editing of
 * system methods.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using MELVILIA.Document;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using DevExpress.XtraEditors;

using Common.UI;
using MELVILIA.Config;
using MELVILIA.Common;
using PayData;
using PayInterface;
using PayInterface.Envr;
using EvreTix;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using PayPublishedObjects.Backup;

namespace PayGUI.PayTools.Methods
{
    public partial class Methods : UserControl, ITabUserControl2
    {
        // доступ к формам
        private bool isVisibleToolDel = false;
        /// <summary>
        /// Set together with isChange whenever a method is added, copied, deleted, reloaded from
        /// defaults or edited; Methods_CloseForm checks it to decide whether to offer saving, and
        /// SaveMethods clears it.
        /// </summary>
        private bool isChangeGrid = false;
        /// <summary>
        /// Drives the edit, filter and find tools in UpdateMenu; SetMainMenuKey makes it true only
        /// for user methods (Cm_sys != 0).
        /// </summary>
        private bool isVisibleOther = false;
        /// <summary>
        /// Toggled by Ctrl+Alt+D; while true, FillDetails unlocks the name and category of system
        /// methods, and vbscript_edit_Execute stops passing true as its last argument for them.
        /// </summary>
        private bool isEditMode = false;

        // локальні робочі методи надбавок (при відкриті контрола - завантажити дані, при закриття - попитати чи зберегти)
        private MethodList method = null;

        // признак того, что хоть одна запись подверглась изменениям - необходимо обновить меню
        private bool isChange = false;
        /// <summary>
        /// The setter only stores the value; it neither calls UpdateMenu nor touches isChangeGrid,
        /// so the close prompt is unaffected.
        /// </summary>
        public bool IsChange
        {
            get { return isChange; }
            set { isChange = value; }
        }
        #region Data

        /// <summary>
        /// Drives the add and copy tools in UpdateMenu; no code in this class assigns it, so it
        /// keeps its initial value.
        /// </summary>
        private bool isVisibleTool = true;

        #endregion

        /// <summary>
        /// Выбор доступных методов расчета
        /// </summary>
        /// <param name="method_lst">список всех методов расчета</param>
        public Methods(PayInterface.Envr.MethodList method_lst)
        {
            // The list is kept by reference, so every add, copy, delete and edit below changes it
            // directly until SaveMethods replaces it with the list returned by SetMethods.
            this.method = method_lst;
            InitializeComponent();

            // установление стилей кнопок
            if (Globals.InteropMode != PrgInteropMode.ArmPercerv3)
            {
                // Button styling is applied in every interop mode except ArmPercerv3.
                CustomControls.SetButtonsStyle(new SimpleButton[] { ubPostPrg, ubPrg, ubPrgUpd });
            }

            // Widens the tree panel beyond the designer's 224 pixels; splitter1 still lets the
            // user resize it.
            ultraPanel1.Width = 510;

            // The subsystem colour for Zrp replaces the grey selected-node colour set in the
            // designer, for both active and selected nodes.
            var subSystem = Globals.MainWindow.GetSubSysSubColor(SubSystems.Zrp);

            utMethod.Override.ActiveNodeAppearance.BackColor = subSystem;
            utMethod.Override.SelectedNodeAppearance.BackColor = subSystem;

            utMethod.DrawFilter = new ZvitColorSelection(this.utMethod);

            // Overwrites the texts the designer set; here the labels carry a space before each
            // colon.
            Translate();
        }

        /// <summary>
        /// Проверка перед закрытием контрола
        /// </summary>
        public bool CloseQuery()
        {
            // Closing is never cancelled: if the user answers No to the save prompt, the unsaved
            // changes in the list are dropped with the control.
            Methods_CloseForm();
            return true;
        }

        #region ITabUserControl Members

        public string Caption
        {
            // The caption is fixed; values assigned to it are ignored.
            get { return "Методи розрахунку"; }
            set { }
        }

        public void RefreshView()
        {
        }

        /// <summary>
        /// Each tool is looked up by name on the main window and skipped when it isn't there; its
        /// enabled state is copied from the flags, so this must be called after any flag changes,
        /// as SetMainMenuKey and SaveMethods do.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool tool;

            tool = Globals.MainWindow.GetButtonToolByName("add_rec");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;

            tool = Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool != null) tool.SharedProps.Enabled = isVisibleOther;

            tool = Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tool != null) tool.SharedProps.Enabled = (isVisibleToolDel);

            tool = Globals.MainWindow.GetButtonToolByName("copy");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;

            tool = Globals.MainWindow.GetButtonToolByName("save");
            // Save is offered only while something in the list has changed since the last load or
            // save.
            if (tool != null) tool.SharedProps.Enabled = isChange;

            tool = Globals.MainWindow.GetButtonToolByName("filter_on");
            if (tool != null) tool.SharedProps.Enabled = isVisibleOther;

            tool = Globals.MainWindow.GetButtonToolByName("filter_off");
            if (tool != null) tool.SharedProps.Enabled = isVisibleOther;

            tool = Globals.MainWindow.GetButtonToolByName("find");
            if (tool != null) tool.SharedProps.Enabled = isVisibleOther;
        }

        #endregion

        #region Переводы
        private void Translate()
        {
            ulMethod.Text = "Метод розрахунку";
            ulView.Text = "Реквізити";
            ulName.Text = "Найменування :";
            ulOpis.Text = "Опис :";
            ulTyp.Text = "Тип :";
            ulCat.Text = "Категорія :";
            ubPrg.Text = "Програма розрахунку";
            ubPostPrg.Text = "Програма виконання проводок";
            ubPrgUpd.Text = "Завантажити за замовчуванням";
        }
        #endregion

        #region Загрузка формы
        private void Methods_Load(object sender, EventArgs e)
        {
            // Passing -1 makes LoadMethods activate the node that is active after filling the
            // tree, rather than a given method code.
            LoadMethods(-1);
        }
        #endregion

        #region Загрузка методов в утДерево

        /// <summary>
        /// Загрузит список методов и подсветит запись по заданному коду
        /// </summary>
        /// <param name="active">код метода, который необходимо сделать активным
        /// (при передаче -1 используется код активного узла)</param>
        private void LoadMethods(int active)
        {
            
                // Any failure while filling or showing details is caught here; for example, with
                // an empty tree, reading the active node's Tag throws, and the message then starts
                // with the 'no methods' line because ZrpMethods is empty.
                try
                {
                    int m;
                    // наполняем список методами
                    foreach (KeyValuePair<int, PayInterface.Envr.MethodItem> pair in this.method.ZrpMethods)
                    {
                        // Entries whose Num is 0 get no node; UploadOnDisk skips the same entries.
                        if (pair.Value.Num == 0) continue;
                        var node = new UltraTreeNode();

                        // Only methods with Cm_sys != 0 are coloured blue; system methods keep the
                        // default colour.
                        if (pair.Value.Cm_sys != 0)
                        {
                            //если по таблице СЗ_МЕТОДЫ поле CM_SYS!=0, то метод является пользовательским
                            SetColorNonSystemNode(node);
                        }
                        node.Text = pair.Value.Name;
                        // The Tag holds the method Code; every handler casts it back to int and
                        // looks the item up with GetItem.
                        node.Tag = pair.Value.Code;
                        node.LeftImages.Add(ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_vocalcreturn", 36));
                        // Nodes are appended without clearing the tree, so a caller that reloads
                        // must clear it first, as SaveMethods does.
                        utMethod.Nodes.AddRange(new UltraTreeNode[] { node });
                    }

                    // A caller-given code wins; only -1 falls back to the code of the active node.
                    m = active;
                    if (m == -1)
                        m = (int)utMethod.ActiveNode.Tag;

                    // When the code isn't in the list, the method returns before categories and
                    // details are loaded, so the right panel keeps whatever it showed before.
                    var item = this.method.GetItem(m);
                    if (item == null) return;
                    // Categories must be loaded before FillDetails, which selects the combo entry
                    // whose Tag equals the method's Cm_type.
                    GetCategory();

                    FillDetails(item);
                    SetMainMenuKey(item);
                }
                catch (Exception ex)
                {
                    string message = "";
                    // The 'no methods' line is added only when the list is empty; the exception
                    // text always follows.
                    if (this.method.ZrpMethods.Count == 0)
                    {
                        message = "Відсутні методи розрахунків";
                        message += "\n";
                    }
                    message += ex.Message;
                    MsgBox.Show(message);
                }
            
        }
        #endregion

        #region Утилиты

        #region Утилиты

        /// <summary>
        /// заполнение деталей метода
        /// </summary>
        /// <param name="item"></param>
        private void FillDetails(PayInterface.Envr.MethodItem item)
        {
            // Sets the name, the type label and the read-only state, then the category and the
            // description, from one method item.
            ufteName.Text = item.Name;
            // Three cases: a system method outside edit mode is locked, a system method in edit
            // mode gets its name and category unlocked, and a user method is locked; EditMethod is
            // the only code that unlocks a user method.
            if (item.Cm_sys == 0)
            {
                if (!isEditMode)
                {
                    ulType.Text = "Системний (не редагуємий)";
                    uceCategory.ReadOnly = true;
                    ufteName.ReadOnly = true;
                }
                else
                {
                    ulType.Text = "Системний (редагуємий)";
                    uceCategory.ReadOnly = false;
                    ufteName.ReadOnly = false;
                }
            }
            else
            {
                ulType.Text = "Користувача (не редагуємий)";
                uceCategory.ReadOnly = true;
                ufteName.ReadOnly = true;
            }
            //тут будем искать актуальное значение в поле категории
            for (int i = 0; i < uceCategory.Items.Count; i++)
            {
                // The first entry with an integer Tag equal to Cm_type is selected; entries
                // without a Tag are skipped, and when none matches, SelectedIndex keeps its
                // previous value.
                if (uceCategory.Items[i].Tag != null && (int)uceCategory.Items[i].Tag == item.Cm_type)
                {
                    uceCategory.SelectedIndex = i;
                    break;
                }
            }

            // Both branches lock the description, so it is read-only after every FillDetails call;
            // only EditMethod unlocks it.
            ufteDetail.Text = item.Explan;
            if (item.Cm_sys == 0)
            {
                //для системных методов детализация всегда закрыта
                ufteDetail.ReadOnly = true;
            }
            else
            {
                //для пользовательских методов детализация - закрыта всегда, даже в режиме редактирования
                ufteDetail.ReadOnly = true;
            }
        }

        /// <summary>
        /// устанавливает состояния доступности пунктов меню
        /// </summary>
        /// <param name="item"></param>
        private void SetMainMenuKey(PayInterface.Envr.MethodItem item)
        {
            //для системных методов - удаление запрещено
            //for sys all off
            if (item.Cm_sys == 0)
            {
                // Only the delete flag and the edit/filter/find flag change here; the add and copy
                // flags are untouched.
                this.isVisibleToolDel = false;
                isVisibleOther = false;
            }
            else
            {
                //для пользовательских методов - удаление разрешено
                this.isVisibleToolDel = true;
                isVisibleOther = true;
            }
            // Applies the new flags to the toolbar right away.
            UpdateMenu();
        }

        private void GetCategory()
        {
            // The list is rebuilt on every call, so each reload after saving reads the categories
            // again.
            uceCategory.Items.Clear();
            IRefBook refB = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
            // The schema of reference book 465 is read only to get its real table and column names
            // for the query below.
            DataTable tbl = refB.GetSprTableSchema(465);
            // NUM is requested first and NAME second, which is why the rows below read NUM as
            // row[0] and NAME as row[1].
            List<string> fields = new List<string>(new string[] { tbl.Columns["NUM"].ColumnName, tbl.Columns["NAME"].ColumnName });
            //циклическая вставка значений
            Dictionary<string, string> filter = new Dictionary<string,string>();
            // Only rows whose PART column equals "5" are loaded.
            filter.Add(tbl.Columns["PART"].ColumnName, "5");
            IZrpInit zrp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
            foreach (ValueListItem item in from DataRow row in zrp.GetHB(tbl.TableName, fields, filter).Rows
                                           select new ValueListItem()
                                           {
                                               // An empty NUM becomes Tag 0; any other value goes
                                               // through int.Parse, so "12" gives Tag 12 and
                                               // non-numeric text throws.
                                               Tag = (string.IsNullOrEmpty(row[0].ToString())) ? 0 : int.Parse(row[0].ToString()),
                                               DisplayText = row[1].ToString()
                                           })
            {
                uceCategory.Items.Add(item);
            }
        }

        #endregion

        private void ubPrg_Click(object sender, EventArgs e)
        {
            // Type 0 is passed by this button; ubPostPrg passes 1.
            vbscript_edit_Execute(0);
        }

        private void ubPrgUpd_Click(object sender, EventArgs e)
        {
            // Reached from ubPrgUpd; loads the default script for the active method by its Num.
            var node = this.utMethod.ActiveNode;
            if (node.Tag == null) return;
            var item = this.method.GetItem((int)node.Tag);
            if (item == null) return;
            // BlobStorage's ZrpCalcMethods is indexed by method Num; a hit replaces only Prg in
            // memory, and the change reaches the server only through SaveMethods.
            BlobStorage dll = new BlobStorage();
            if (dll.ZrpCalcMethods.ContainsKey((int)item.Num))
            {
                item.Prg = dll.ZrpCalcMethods[(int)item.Num];
                // Ischange 2 is set here, 3 by DeleteMethod, and 1 by MethodValidating only when
                // the value is still 0, so a later edit of this method keeps 2.
                item.Ischange = 2;
                isChangeGrid = this.isChange = true;
                SetMainMenuKey(item);
                MsgBox.Show("Метод успішно завантажено." + Environment.NewLine +
                    "Для фіксування змін не забудьте натиснути 'Зберегти (Ctrl+S)'.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                MsgBox.Show("Такого методу не знайдено в *.dll", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ubPostPrg_Click(object sender, EventArgs e)
        {
            vbscript_edit_Execute(1);
        }

        /// <summary>
        /// Opens the script editor for the active method with the given type (0 from ubPrg, 1 from
        /// ubPostPrg); the last argument is true only for a system method while edit mode is off.
        /// </summary>
        private void vbscript_edit_Execute(short type)
        {
            var node = this.utMethod.ActiveNode;
            if (node.Tag == null) return;
            var item = this.method.GetItem((int)node.Tag);
            if (item == null) return;
            //Вызвать экран редактирования метода расчета
            UCMethodEditor.Run(Globals.MainWindow, item, type, !isEditMode && item.Cm_sys == 0);
        }

        /// <summary>
        /// Menu and toolbar handlers both route to AddMethod, CopyMethod, DeleteMethod and
        /// SaveMethods; sender and arguments are ignored, so the *_Execute methods call them with
        /// nulls.
        /// </summary>
        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddMethod();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            AddMethod();
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyMethod();
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            CopyMethod();
        }

        private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {

        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DeleteMethod();
        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteMethod();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            SaveMethods();
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveMethods();
        }

        /// <summary>
        /// Named after the toolbar tools that UpdateMenu enables; the tool argument is not used.
        /// </summary>
        public void add_rec_Execute(ToolBase tool)
        {
            tsbAdd_Click(null, null);
        }

        public void copy_Execute(ToolBase tool)
        {
            tsbCopy_Click(null, null);
        }

        public void del_rec_Execute(ToolBase tool)
        {
            tsbDelete_Click(null, null);
        }

        public void save_Execute(ToolBase tool)
        {
            tsbSave_Click(null, null);
        }

        #endregion

        /// <summary>
        /// Gets a new Code, Num and unique name, adds a violet node and makes it active, then
        /// creates the item with a stub script and adds it to the list; FillDetails is called
        /// explicitly because the item did not exist yet when the node was activated.
        /// </summary>
        public void AddMethod()
        {
            int newCode = GenNewCode();
            short newNum = GenNewNum();
            string newName = MakeAddName();
            var utNode = new UltraTreeNode();
            SetColorNonSystemEditingNode(utNode);
            utNode.Text = newName;
            utNode.Tag = newCode;
            utNode.LeftImages.Add(ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_vocalcreturn", 36));
            utMethod.Nodes.AddRange(new UltraTreeNode[] { utNode });
            utMethod.ActiveNode = utNode;

            // The stub script's ExecScript returns 0.
            string newVb = "Function ExecScript()\n" +
                "\n" +
                "  fResult = 0\n" +
                "\n" +
                "  ExecScript = fResult\n" +
                "\n" +
                "End Function";
            var item = this.method.CreateItem(newCode, newNum, newName, 51, newCode, newVb, newName, "", 0);
            if (item == null) return;
            this.method.AddItem(item);
            FillDetails(item);
            // The new item lives only in the local list until SaveMethods sends it.
            isChangeGrid = this.isChange = true;
            SetMainMenuKey(item);
            // Focus goes to the name so the user can rename it; the typed name is copied into the
            // item by MethodValidating when the details panel validates.
            ufteName.Focus();
        }

        /// <summary>
        /// Unlocks name, category and description and labels the method as user-editable; no item
        /// is changed, and the next FillDetails call locks the fields again.
        /// </summary>
        public void EditMethod()
        {
            ulType.Text = "Користувача (редагуємий)";
            uceCategory.ReadOnly = false;
            ufteName.ReadOnly = false;
            ufteDetail.ReadOnly = false;
        }

        /// <summary>
        /// Builds a copy of the active method with a new Code, Num and '{Копія}' name, copying its
        /// category, script, description and post script; the source Code is passed where AddMethod
        /// passes the new code, and the last argument is 1 instead of 0.
        /// </summary>
        public void CopyMethod()
        {
            if (utMethod.ActiveNode.Tag == null) return;
            var item = this.method.GetItem((int)utMethod.ActiveNode.Tag);
            if (item == null) return;
            int newCode = GenNewCode();
            short newNum = GenNewNum();
            string newName = MakeCopyName(item.Name);
            var utNode = new UltraTreeNode();
            SetColorNonSystemEditingNode(utNode);
            utNode.Text = newName;
            utNode.Tag = newCode;
            utNode.LeftImages.Add(ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_vocalcreturn", 36));
            utMethod.Nodes.AddRange(new UltraTreeNode[] { utNode });
            utMethod.ActiveNode = utNode;
            //создадим копию метода в таблицах метода
            var newItem = this.method.CreateItem(newCode, newNum, newName, item.Cm_type, item.Code, item.Prg,
                item.Explan, item.Postprg, 1);
            if (newItem == null) return;
            this.method.AddItem(newItem);
            FillDetails(newItem);
            isChangeGrid = this.isChange = true;
            SetMainMenuKey(newItem);
            ufteName.Focus();
        }

        /// <summary>
        /// Checks run in this order: system methods are ignored silently, the user confirms, then
        /// deletion is refused if the method took part in calculations or is used by pay types;
        /// only then is the node removed and the item marked.
        /// </summary>
        public void DeleteMethod()
        {
            var node = this.utMethod.ActiveNode;
            if (node.Tag == null) return;
            var item = this.method.GetItem((int)node.Tag);
            if (item == null) return;
            //контроль на удаление системного метода
            if (item.Cm_sys == 0) return;
            //Вопрос на удаленние
            string message = "Ви дійсно бажаєте видалити метод \n\"" + item.Name + "\"?";
            if (MsgBox.Show(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            // Both checks ask the provider about the current firm and the method Code.
            if (CheckMethodCalc(Globals.CurrentFirm, item.Code))
            {
                message = "Даний метод приймав участь у розрахунках. Видалення не можливе?";
                MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataTable tbl = CheckMethodInVo(Globals.CurrentFirm, item.Code);
            if (tbl.Rows.Count > 0)
            {
                message = "Даний метод розрахунку використовується у наступних видах оплат :\n";
                foreach (DataRow row in tbl.Rows)
                {
                    // Each listed pay type shows its first two columns, separated by a space.
                    message += "  " + row[0].ToString() + " " + row[1].ToString() + "\n";
                }
                message += "Видалення можливе тільки у разі відключення його у зазначених видах оплат";
                MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // After removal the tree's active node moves to another node, which is then selected
            // and shown in the details panel.
            utMethod.Nodes.Remove(node);
            utMethod.Refresh();
            utMethod.ActiveNode.Selected = true;
            // The item stays in ZrpMethods with Ischange 3; MakeAddName and MakeCopyName ignore
            // such items, so their names can be reused.
            item.Ischange = 3;

            node = this.utMethod.ActiveNode;
            if (node.Tag == null) return;
            item = this.method.GetItem((int)node.Tag);
            if (item == null) return;
            FillDetails(item);
            isChangeGrid = this.isChange = true;
            SetMainMenuKey(item);
        }

        public void SaveMethods()
        {
            // The active code is taken before saving so that LoadMethods can reactivate the same
            // method after the reload.
            int active = (int)utMethod.ActiveNode.Tag;

            var iPay = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            // The returned list replaces the field, so items marked as added, changed or deleted
            // are gone from local memory in the form they had before.
            this.method = iPay.SetMethods(Globals.CurrentFirm, this.method);

            // Needed because LoadMethods only appends nodes.
            utMethod.Nodes.Clear();

            LoadMethods(active);
            // Cleared after the reload so the close prompt and save button reflect the freshly
            // loaded list.
            isChangeGrid = this.isChange = false;
            UpdateMenu();
        }

        /// <summary>
        /// Валидация метода расчета
        /// </summary>
        private void MethodValidating()
        {
            // Runs when the details panel validates; copies name, description and category from
            // the controls into the active item when they differ.
            var node = this.utMethod.ActiveNode;
            if (node.Tag == null) return;
            var item = this.method.GetItem((int)node.Tag);
            if (item == null) return;
            //контроль на изменение системного метода
            if (item.Cm_sys == 0) return;
            bool bIsChange = false;
            //сравнение Имени
            if (item.Name != ufteName.Text)
            {
                item.Name = ufteName.Text;
                node.Text = item.Name;
                bIsChange = true;
            }
            //сравнение Детализации
            if (item.Explan != ufteDetail.Text)
            {
                item.Explan = ufteDetail.Text;
                bIsChange = true;
            }
            //сравнение категорий
            if (uceCategory.SelectedIndex >= 0 && (int)uceCategory.Items[uceCategory.SelectedIndex].Tag != item.Cm_type)
            {
                item.Cm_type = (int)uceCategory.Items[uceCategory.SelectedIndex].Tag;
                bIsChange = true;
            }
            if (bIsChange)
            {
                //выполним разметку дерева, т.к. данный метод - пользовательский
                SetColorNonSystemEditingNode(node);
                // Only an unchanged item (0) becomes 1, so an item already marked 2 or 3 keeps its
                // mark; for example, a method reloaded from defaults and then renamed stays at 2.
                if (item.Ischange == 0) item.Ischange = 1;
                isChangeGrid = this.isChange = true;
                SetMainMenuKey(item);
            }
        }
        private void ultraPanel2_Validating(object sender, CancelEventArgs e)
        {
            MethodValidating();
        }

        #region Выход
        /// <summary>
        /// закрытие формы
        /// </summary>
        private void Methods_CloseForm()
        {
            // Defaults to No, so with no changes nothing is asked and nothing is saved.
            DialogResult tx = DialogResult.No;
            if (isChangeGrid)
            {
                tx = MsgBox.Show("Методи розрахунків відкориговано. Зберегти зміни?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (tx == DialogResult.Yes)
            {
                SaveMethods();
            }
        }
        #endregion
        #region События
        private void utMethod_AfterActivate(object sender, NodeEventArgs e)
        {
            // Every node built in this class carries an int Code in its Tag, so the cast holds for
            // them.
            var item = this.method.GetItem((int)e.TreeNode.Tag);
            if (item == null) return;
            //заполнение справа
            FillDetails(item);
            SetMainMenuKey(item);

        }
        #endregion
        #region Разметка


        /// <summary>
        /// Blue marks user methods as they come from the list on load.
        /// </summary>
        private void SetColorNonSystemNode(UltraTreeNode utNode)
        {
            //Раскрасим методы, которые являются пользовательскими (CM_SYS > 0)
            utNode.Override.NodeAppearance.ForeColor = System.Drawing.Color.Blue;
            utNode.Override.SelectedNodeAppearance.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Blue-violet marks methods added, copied or edited since the last load, replacing the
        /// blue of user methods.
        /// </summary>
        private void SetColorNonSystemEditingNode(UltraTreeNode utNode)
        {
            /*
             * Раскрасим методы, добавленные, скопированные
             * или измененные пользователем
            */
            utNode.Override.NodeAppearance.ForeColor = System.Drawing.Color.BlueViolet;
            utNode.Override.SelectedNodeAppearance.ForeColor = System.Drawing.Color.BlueViolet;
        }
        #endregion

        /// <summary>
        /// Общее событие клавиатуры
        /// </summary>
        private void utMethod_KeyDown(object sender, KeyEventArgs e)
        {
            //хоткеи для разметки кода метода расчета
            {
                //вывод кода метода расчета
                if (e.Alt && e.Control && e.KeyCode == Keys.I)
                {
                    var node = this.utMethod.ActiveNode;
                    if (node.Tag == null) return;
                    var item = this.method.GetItem((int)node.Tag);
                    if (item == null) return;
                    string t_type;
                    //для нового метода выводится сообщение было - стало
                    if (item.Cm_sys == 0) t_type = "\nБазовий";
                    else if (item.Cm_sys == 1) t_type = "\nНовостворений";
                    else t_type = "\nСтворено з методу \"" + this.method.GetNameByCode(item.Cm_sys) + "\"";

                    MsgBox.Show("Код: " + item.Code + "\nНомер: " + item.Num + t_type, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Ctrl+Alt+U exports method scripts to a folder the user picks.
                if (e.Alt && e.Control && e.KeyCode == Keys.U)
                {
                    // выгружает все действующие методы, записывая файлы *.txt на Диск
                    UploadOnDisk();
                }
                //переключение режима редактирования системных методов
                if (e.Alt && e.Control && e.KeyCode == Keys.D)
                {
                    // The mode flips before the active node is checked, so it changes even when no
                    // method is shown; the details are then refilled to apply the new locks, while
                    // the menu is not updated.
                    isEditMode = !isEditMode;
                    var node = this.utMethod.ActiveNode;
                    if (node.Tag == null) return;
                    var item = this.method.GetItem((int)node.Tag);
                    if (item == null) return;
                    FillDetails(item);
                }
            }
        }

        #region Вспомогательные функции

        /// <summary>
        /// Возвращает имя метода для добавления
        /// </summary>
        /// <returns>имя метода (например, \"Розрахунок користувача 7\")</returns>
        private string MakeAddName()
        {
            // Tries "Розрахунок користувача 1", 2, 3 and so on until no item except deleted ones
            // (Ischange 3) has that name; for example, with 1 and 2 taken it returns 3.
            string newName = string.Empty;
            int i = 1;
            bool isResult;
            do
            {
                isResult = false;
                newName = "Розрахунок користувача " + i.ToString();
                foreach (KeyValuePair<int, PayInterface.Envr.MethodItem> pair in this.method.ZrpMethods)
                {
                    if (pair.Value.Name == newName && pair.Value.Ischange != 3)
                    {
                        isResult = true;
                        break;
                    }
                }
                i++;
            } while (isResult);
            return newName;
        }

        /// <summary>
        /// получает копию имени метода для копирования
        /// </summary>
        /// <param name="pCalcName">имя расчета</param>
        /// <returns></returns>
        private string MakeCopyName(string pCalcName)
        {
            // Tries "{Копія} X", then "{Копія~1} X", "{Копія~2} X" and so on, skipping names held
            // by items not marked deleted; with "{Копія} X" taken it returns "{Копія~1} X".
            string newName = string.Empty;
            int i = 0;
            bool bKeyName;
            do
            {
                bKeyName = false;
                if (i == 0)
                {
                    newName = "{Копія} " + pCalcName;
                }
                else
                {
                    newName = "{Копія~" + i.ToString() + "} " + pCalcName;
                }
                foreach (KeyValuePair<int, PayInterface.Envr.MethodItem> pair in this.method.ZrpMethods)
                {
                    if (pair.Value.Name == newName && pair.Value.Ischange != 3)
                    {
                        bKeyName = true;
                        break;
                    }
                }
                i++;
            } while (bKeyName);
            return newName;
        }

        /// <summary>
        /// Генерирует код для нового метода
        /// </summary>
        /// <returns>новый код</returns>
        private int GenNewCode()
        {
            // Takes the larger of the provider's GetMaxCode and the highest Code in the local
            // list, plus one; the local scan covers items added but not yet saved, e.g. provider
            // 120 and local 121 give 122.
            int newCode = 0;
            int maxCode;

            var eMeth = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayMethods)) as IPayMethods;
            maxCode = (int)eMeth.GetMaxCode();
            foreach (KeyValuePair<int, MethodItem> pair in this.method.ZrpMethods)
            {
                if (pair.Value.Code > newCode)
                {
                    newCode = pair.Value.Code;
                }
            }
            if (maxCode > newCode)
            {
                newCode = maxCode;
            }
            newCode++;

            return newCode;
        }

        /// <summary>
        /// Генерирует номер для метода
        /// </summary>
        /// <returns></returns>
        private short GenNewNum()
        {
            // Uses only the provider's GetMaxNum plus one, converted to short.
            short MaxNum = 0;

            var eMeth = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayMethods)) as IPayMethods;
            MaxNum = (short)(eMeth.GetMaxNum());
            MaxNum = (short)((int)MaxNum + 1);

            return MaxNum;
        }


        /// <summary>
        /// Функция проверки использования метода в расчетах за данную организацию
        /// </summary>
        /// <param name="firm">код организации</param>
        /// <param name="code">код удаляемого метода</param>
        /// <returns>true - если метод был использован, в противном случае - false</returns>
        private bool CheckMethodCalc(long firm, int code)
        {
            var iPay = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayMethods)) as IPayMethods;
            return iPay.ChkMethodCalc(firm, code);
        }

        /// <summary>
        /// Функция проверки использования метода расчета в таблицах ВИД ОПЛАТ данной организации
        /// </summary>
        /// <param name="firm">код организации</param>
        /// <param name="code">код удаляемого метода</param>
        /// <returns></returns>
        private System.Data.DataTable CheckMethodInVo(long firm, int code)
        {
            var iPay = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayMethods)) as IPayMethods;
            return iPay.ChkMethodInVo(firm, code);
        }

        /// <summary>
        /// выгружает все действующие методы, записывая файлы *.txt на Диск
        /// </summary>
        private void UploadOnDisk()
        {
            // Only the calculation program and the posting program are written; the description
            // export stays off.
            bool isProg = true;
            bool isExpl = false;
            bool isPost = true;
            string fullPath;
            string pathName = string.Empty;
            var print = new System.Windows.Forms.FolderBrowserDialog();
            // The dialog starts in the executable's folder; on cancel pathName stays empty and
            // nothing is written.
            print.SelectedPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            if (print.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pathName = print.SelectedPath;
            }
            if (string.IsNullOrEmpty(pathName)) return;
            //перебираем список методов расчета, записывая данные по методу на диск
            foreach (KeyValuePair<int, PayInterface.Envr.MethodItem> pair in this.method.ZrpMethods)
            {
                // Each method has its own try, so a failed write silently skips that method's
                // remaining files and the loop goes on with the next method.
                try
                {
                    if (pair.Value.Num == 0) continue;
                    if (isProg)
                    {
                        // Files are named by method Num, e.g. Num 7 gives Prg7.txt and
                        // PostPrg7.txt in the chosen folder.
                        fullPath = pathName + "\\" + "Prg" + pair.Value.Num.ToString() + ".txt";

                        // New files are written with UTF8Encoding.GetBytes, which adds no
                        // byte-order mark, and existing files are overwritten by
                        // File.WriteAllText, which writes UTF-8 without one, so both paths give
                        // the same encoding.
                        if (!File.Exists(fullPath))
                        {
                            // Create a file to write to.
                            using (FileStream fs = File.Create(fullPath))
                            {
                                // write info
                                var info = new UTF8Encoding(true).GetBytes(pair.Value.Prg);
                                fs.Write(info, 0, info.Length);
                            }
                        }
                        else
                        {
                            //реализуем возможность перезаписи файла
                            File.WriteAllText(fullPath, pair.Value.Prg);
                        }
                    }
                    if (isExpl)
                    {
                        fullPath = pathName + "\\" + "Explan" + pair.Value.Num.ToString() + ".txt";

                        if (!File.Exists(fullPath))
                        {
                            // Create a file to write to.
                            using (FileStream fs = File.Create(fullPath))
                            {
                                // write info
                                var info = new UTF8Encoding(true).GetBytes(pair.Value.Explan);
                                fs.Write(info, 0, info.Length);
                            }
                        }
                        else
                        {
                            //реализуем возможность перезаписи файла
                            File.WriteAllText(fullPath, pair.Value.Explan);
                        }
                    }
                    if (isPost)
                    {
                        fullPath = pathName + "\\" + "PostPrg" + pair.Value.Num.ToString() + ".txt";

                        if (!File.Exists(fullPath))
                        {
                            // Create a file to write to.
                            using (FileStream fs = File.Create(fullPath))
                            {
                                // write info
                                var info = new UTF8Encoding(true).GetBytes(pair.Value.Postprg);
                                fs.Write(info, 0, info.Length);
                            }
                        }
                        else
                        {
                            //реализуем возможность перезаписи файла
                            File.WriteAllText(fullPath, pair.Value.Postprg);
                        }
                    }
                }
                catch
                {

                }
            }
        }
        #endregion
    }
}

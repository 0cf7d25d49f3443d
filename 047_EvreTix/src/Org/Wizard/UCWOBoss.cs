/*
 * Lets the user edit the organisation head's and, optionally, the chief accountant's name parts,
 * tax number, phone and position on one wizard page. CreateSheetSink binds twelve text editors
 * through orgBS to row 0 of the organisation data table and remembers the page to go back to.
 * Activate must come after it, because it reads orgInstance. Activate puts the control in the main
 * form and enables Next only when the required fields are filled. NextSheet validates the fields,
 * commits them, writes the composed full-name columns and opens the UCWORstDoc page, passing
 * itself as the previous page. PreviousSheet discards uncommitted edits and re-shows the earlier
 * page.
 */
namespace EvreTix.Org.Wizard;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ZvitClientInterface;
using ZvitClientInterface.Client;


//Керівники
[ToolboxItem(false), DesignTimeVisible(false)]
public class UCWOBoss : UserControl, ISheetSinkProvider, ISheetSink {
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private UltraTextEditor utxtIPN;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private UltraTextEditor utxtPhone;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    private UltraTextEditor utxtPosition;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private UltraTextEditor utxtPositionAcc;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private UltraTextEditor utxtPhoneAcc;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private UltraTextEditor utxtIPNAcc;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    private UltraCheckEditor ucheAddAcc;
    private Infragistics.Win.Misc.UltraLabel ultraLabel10;
    private Infragistics.Win.Misc.UltraLabel ultraLabel11;
    #region Пама'ять
    #region Змінні
    /// <summary>
    /// Set in CreateSheetSink and read by PreviousSheet and by the ISheetSinkProvider.PreviousSheet
    /// property; ReleaseResource clears it.
    /// </summary>
    private ISheetSink previousSheet; //Попередній лист
    /// <summary>
    /// Source of the data table this page edits; NextSheet ignores clicks while it is null, and
    /// Activate dereferences it without a check.
    /// </summary>
    private ManageOrgInstance orgInstance;  //Єкземпляр обробника організації
    /// <summary>
    /// Every text editor binds through this source, so EndEdit in NextSheet commits the pending row
    /// edits and CancelEdit in PreviousSheet drops them.
    /// </summary>
    private System.Windows.Forms.BindingSource orgBS;

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Assigned only in Activate; until then utxtFio_TextChanged returns early, so text set by data
    /// binding in CreateSheetSink does not touch the form's buttons.
    /// </summary>
    private FormSheetMain parent_form;  //Батьківська форма
    private HelpProvider hpBoss;
    private UltraTextEditor utxtName;
    private Infragistics.Win.Misc.UltraLabel ultraLabel12;
    private UltraTextEditor utxtPatronym;
    private Infragistics.Win.Misc.UltraLabel ultraLabel13;
    private UltraTextEditor utxtPatronymAcc;
    private Infragistics.Win.Misc.UltraLabel ultraLabel14;
    private UltraTextEditor utxtNameAcc;
    private Infragistics.Win.Misc.UltraLabel ultraLabel15;
    private UltraTextEditor utxtLastname;
    private UltraTextEditor utxtLastnameAcc;

    #endregion // Змінні
    #endregion // Пам'ять
    #region Конструктори і Деструктори
    ///<summary>Конструктор</summary>
    public UCWOBoss() {
        InitializeComponent();
        // The InitializeComponent() call is required for Windows Forms designer support.

        hpBoss.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.CHM";
        // F1 on this control opens the help file from the line above by topic id, using the string
        // set on the next line as that id.
        hpBoss.SetHelpNavigator(this, HelpNavigator.TopicId);
        hpBoss.SetHelpKeyword(this, "57");
        
    }




    /// <summary>  Вивільняє єкземпляри об'єктів використовуваних формою </summary>    
    public void ReleaseResource() {
        // The references are dropped before Dispose; afterwards Activate and NextSheet would find
        // orgInstance null, so the instance should not be shown again.
        previousSheet = null;
        orgInstance = null;
        parent_form = null;
        Dispose();
    }

    #endregion // Конструктори і Деструктори
    #region /// <summary>  Процедури інтерфейсу ISheetPrder   </summary>    
    /// <summary> Процедури інтерфейсу ISheetSinkProvider </summary>
    ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        //Створити і відобразити
    {
        // Each call adds new Bindings to the editors, so it is meant to run once per instance;
        // WinForms rejects a second binding to the same Text property.
        previousSheet = prev_sheet;
        orgInstance = org_instance;

        // The binding source starts at position 0, so the editors show the same first row that
        // NextSheet later writes LEADFIO and CHIEFACCFIO into.
        orgBS.DataSource = org_instance.OrgDataTable;
        utxtLastname.DataBindings.Add(new Binding("Text", orgBS, "LEADLASTNAME", true));
        utxtName.DataBindings.Add(new Binding("Text", orgBS, "LEADNAME", true));
        utxtPatronym.DataBindings.Add(new Binding("Text", orgBS, "LEADPATRONYM", true));
        utxtIPN.DataBindings.Add(new Binding("Text", orgBS, "LEADINDTAX", true));
        utxtPhone.DataBindings.Add(new Binding("Text", orgBS, "LEADTELW", true));
        utxtPosition.DataBindings.Add(new Binding("Text", orgBS, "LEADPOS", true));
        utxtPositionAcc.DataBindings.Add(new Binding("Text", orgBS, "CHIEFACCPOS", true));
        utxtPhoneAcc.DataBindings.Add(new Binding("Text", orgBS, "CHIEFACCTELW", true));
        utxtLastnameAcc.DataBindings.Add(new Binding("Text", orgBS, "CHIEFACCLASTNAME", true));
        utxtNameAcc.DataBindings.Add(new Binding("Text", orgBS, "CHIEFACCNAME", true));
        utxtPatronymAcc.DataBindings.Add(new Binding("Text", orgBS, "CHIEFACCPATRONYM", true));
        utxtIPNAcc.DataBindings.Add(new Binding("Text", orgBS, "CHIEFACCINDTAX", true));

        // Only wires data; the page is not visible until the caller calls Activate on the returned
        // sink.
        return this;
    }
    //ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)


    void ISheetSink.NextSheet()
        //Новий параметер
    {
        if(orgInstance == null)
            return;

        // Перевірки данних
        if(OrgFunc.ContainsDigitAndLatinChar(utxtLastname.Text)){
            ShowErrMsg(utxtLastname);
            return;
        }else if (OrgFunc.ContainsDigitAndLatinChar(utxtName.Text)){
            ShowErrMsg(utxtName);
            return;
        }else if ((!Regex.IsMatch(utxtIPN.Text.Trim(), "^[0-9]{10}$")) 
            && (!Regex.IsMatch(utxtIPN.Text.Trim(), "^[0-9]{9}$"))
            && (!Regex.IsMatch(utxtIPN.Text.Trim(), @"^[а-яА-ЯІіЇїЄє]{3}[0-9]{6}$"))
            && (!Regex.IsMatch(utxtIPN.Text.Trim(), @"^[а-яА-яІіЇїЄє]{2}[0-9]{6}$"))
            && (!Regex.IsMatch(utxtIPN.Text.Trim(), @"^F[а-яА-ЯІіЇїЄєa-zA-Z0-9]{9}$"))
            ){
            MsgBox.Show("В ідентифікаційному номері введено неправильний формат.\n"
                + "Допустимий формат :\n"
                + "- NNXXXXXX - серія(укр. літери) та номер паспорта;\n"
                + "-  ХХХХХХХХХХ - десяти-розрядний або дев'яти-розрядний номер;\n"
                + "- NNNХХХХХХ - три укр. літери, шість цифр згідно серії та номеру свідоцтва про загальнообов'язкове державне соціальне страхування;\n"
                + "- FNNNNNNNNN - де F- латинська літера(константа), а NNNNNNNNN - довільний набір латинських та українських літер, а також цифр."
                , MessageBoxButtons.OK, MessageBoxIcon.Hand);
            utxtIPN.Focus();
            return;
        }else if (OrgFunc.ContainsLatinChar(utxtPosition.Text)){
            ShowErrMsg(utxtPosition);
            return;
        }else if ((!string.IsNullOrEmpty(utxtPhone.Text)) && (OrgFunc.GetLengthDigitOnly(utxtPhone.Text) < 4)){
            MsgBox.Show("Введіть мінімум 4 цифри", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            utxtPhone.Focus();
            return;
        }else if (OrgFunc.ContainsCyrilicAndLatinChar(utxtPhone.Text)){
            ShowErrMsg(utxtPhone);
            return;
        }else if (OrgFunc.ContainsDigitAndLatinChar(utxtLastnameAcc.Text)){
            ShowErrMsg(utxtLastnameAcc);
            return;
        }else if (OrgFunc.ContainsDigitAndLatinChar(utxtNameAcc.Text)){
            ShowErrMsg(utxtNameAcc);
            return;
        }else if (!string.IsNullOrEmpty(utxtIPNAcc.Text) && 
            ((!Regex.IsMatch(utxtIPNAcc.Text.Trim(), "^[0-9]{10}$")) 
            && (!Regex.IsMatch(utxtIPNAcc.Text.Trim(), "^[0-9]{9}$"))
            && (!Regex.IsMatch(utxtIPNAcc.Text.Trim(), @"^[а-яА-ЯІіЇїЄє]{3}[0-9]{6}$"))
            && (!Regex.IsMatch(utxtIPNAcc.Text.Trim(), @"^[а-яА-яІіЇїЄє]{2}[0-9]{6}$"))
            && (!Regex.IsMatch(utxtIPNAcc.Text.Trim(), @"^F[а-яА-ЯІіЇїЄєa-zA-Z0-9]{9}$")))){
            MsgBox.Show("В ідентифікаційному номері введено неправильний формат.\n"
                + "Допустимий формат :\n"
                + "- NNXXXXXX - серія(укр. літери) та номер паспорта;\n"
                + "-  ХХХХХХХХХХ - десяти-розрядний або дев'яти-розрядний номер;\n"
                + "- NNNХХХХХХ - три укр. літери, шість цифр згідно серії та номеру свідоцтва про загальнообов'язкове державне соціальне страхування;\n"
                + "- FNNNNNNNNN - де F- латинська літера(константа), а NNNNNNNNN - довільний набір латинських та українських літер, а також цифр."
                , MessageBoxButtons.OK, MessageBoxIcon.Hand);
            utxtIPNAcc.Focus();
            return;
        }else if (OrgFunc.ContainsLatinChar(utxtPositionAcc.Text)){
            ShowErrMsg(utxtPositionAcc);
            return;
        }else if ((!string.IsNullOrEmpty(utxtPhoneAcc.Text)) && (OrgFunc.GetLengthDigitOnly(utxtPhoneAcc.Text) < 4)){
            MsgBox.Show("Введіть мінімум 4 цифри", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            utxtPhoneAcc.Focus();
            return;
        }else if (OrgFunc.ContainsCyrilicAndLatinChar(utxtPhoneAcc.Text)){
            ShowErrMsg(utxtPhoneAcc);
            return;
        }

        // Any exception while writing the row is shown to the user, and the next step does not
        // open.
        try{
            // Упаковуємо данні в таблицю
            this.orgBS.EndEdit();
            // Joins last name, first name and patronym with single spaces, so "A", "B" and an
            // empty patronym give "A B ". Row 0 is indexed here before any row-count check, so an
            // empty table throws here and lands in the catch.
            orgInstance.OrgDataTable[0].LEADFIO = utxtLastname.Text + " " + utxtName.Text + " " + utxtPatronym.Text;

            // With the box unchecked, every accountant column is nulled, so values typed earlier
            // or loaded into the row do not go forward; otherwise only the composed accountant
            // name is written.
            if(ucheAddAcc.Checked == false && orgInstance.OrgDataTable.Rows.Count > 0){
                orgInstance.OrgDataTable[0].CHIEFACCFIO = null;
                orgInstance.OrgDataTable[0].CHIEFACCLASTNAME = null;
                orgInstance.OrgDataTable[0].CHIEFACCNAME = null;
                orgInstance.OrgDataTable[0].CHIEFACCPATRONYM = null;
                orgInstance.OrgDataTable[0].CHIEFACCINDTAX = null;
                orgInstance.OrgDataTable[0].CHIEFACCPOS = null;
                orgInstance.OrgDataTable[0].CHIEFACCTELW = null;
            }else{
                orgInstance.OrgDataTable[0].CHIEFACCFIO = utxtLastnameAcc.Text + " " + utxtNameAcc.Text + " " +  utxtPatronymAcc.Text;
            }
        }catch(Exception ex){
            // Shows the exception text and stays on this page, so the next page is not built from
            // a half-written row.
            MsgBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        // A new next page is built on each Next; it shares orgInstance and gets this control as
        // its previous page, which is how back navigation returns here.
        UCWORstDoc UCWORstDocShhet = new UCWORstDoc();
        ISheetSinkProvider upcShhet = UCWORstDocShhet as ISheetSinkProvider;
        ISheetSink UCWBankSheets = upcShhet.CreateSheetSink(orgInstance, this as ISheetSink);
        UCWBankSheets.Activate(this.Parent as FormSheetMain);
    }//void ISheetSink.NextSheet()

    
    void ISheetSink.PreviousSheet()
        // Попередяній лист
    {
        // With no previous page, the request does nothing.
        if (previousSheet == null) return;
        try{
            // Any failure from CancelEdit is swallowed, so going back always proceeds even if
            // discarding the edits fails.
            this.orgBS.CancelEdit();
        }catch{
        }
        this.previousSheet.Activate((Parent as FormSheetMain));
    }

    void ISheetSink.Activate(FormSheetMain parentForm)
        // Активізація
    {
        // Визначаємо батьківську форму

        parent_form = parentForm;

        // Очищаємо батьківську форму
        foreach(Control childCtrl in parent_form.Controls)
            if(!(childCtrl is UltraPanel) && childCtrl is ISheetSink){
                childCtrl.Parent = null;
                break;
            }

        //Відображуємо себе   
        this.Parent = parent_form;
        this.Dock = DockStyle.Fill;

        // Вимикаємо кнопку Далі.
        parent_form.SetEnableOperation(false, true);

        if(CheckReqTxt()){
            parent_form.SetEnableOperation(true, true);
        }

        //Поля отримані з сертифікату
        if(orgInstance.IsFromCert){
            if(!string.IsNullOrEmpty(utxtPositionAcc.Text)){
                utxtPositionAcc.Appearance.BackColor = Color.White;
            }
        }

        //увімкнення введення бухгалтера
        if(!string.IsNullOrEmpty(utxtIPNAcc.Text)){
            ucheAddAcc.Checked = true;
        }

        this.Show();
    }//void ISheetSink.Activate(FormSheetMain parentForm)

    //ISheetSink interface members implementation
    #endregion  // Процедури інтерфейсу ISheetPrder

    #region Методи і події

    private void ucheAddAcc_CheckedChanged(object sender, EventArgs e) {
        // Toggles the six accountant editors and their seven labels together; the labels start
        // gray in InitializeComponent, matching the unchecked state.
        if(this.ucheAddAcc.Checked){
            this.utxtLastnameAcc.Enabled = true;
            this.utxtNameAcc.Enabled = true;
            this.utxtPatronymAcc.Enabled = true;
            this.utxtIPNAcc.Enabled = true;
            this.utxtPhoneAcc.Enabled = true;
            this.utxtPositionAcc.Enabled = true;

            utxtIPNAcc.Appearance.BackColor = Color.White;

            this.ultraLabel14.Appearance.ForeColor = DefaultForeColor;
            this.ultraLabel15.Appearance.ForeColor = DefaultForeColor;
            this.ultraLabel11.Appearance.ForeColor = DefaultForeColor;
            this.ultraLabel7.Appearance.ForeColor = DefaultForeColor;
            this.ultraLabel9.Appearance.ForeColor = DefaultForeColor;
            this.ultraLabel4.Appearance.ForeColor = DefaultForeColor;
            this.ultraLabel6.Appearance.ForeColor = DefaultForeColor;
        }else{
            this.utxtIPNAcc.Enabled = false;
            this.utxtPhoneAcc.Enabled = false;
            this.utxtPositionAcc.Enabled = false;
            this.utxtLastnameAcc.Enabled = false;
            this.utxtNameAcc.Enabled = false;
            this.utxtPatronymAcc.Enabled = false;

            this.ultraLabel14.Appearance.ForeColor = Color.Gray;
            this.ultraLabel15.Appearance.ForeColor = Color.Gray;
            this.ultraLabel11.Appearance.ForeColor = Color.Gray;
            this.ultraLabel7.Appearance.ForeColor = Color.Gray;
            this.ultraLabel9.Appearance.ForeColor = Color.Gray;
            this.ultraLabel4.Appearance.ForeColor = Color.Gray;
            this.ultraLabel6.Appearance.ForeColor = Color.Gray;
        }//if(this.ucheAddAcc.Checked)
    }//private void ucheAddAcc_CheckedChanged(object sender, EventArgs e)

    #region RequiredTxt
    /// <summary>
    /// Only emptiness is checked here: head tax number, last name, first name and position are
    /// required, and format is checked later in NextSheet. Patronym, phone and all accountant
    /// fields are optional.
    /// </summary>
    private bool CheckReqTxt() {
        if(string.IsNullOrEmpty(this.utxtIPN.Text)){
            return false;
        }
        if(string.IsNullOrEmpty(this.utxtLastname.Text) || string.IsNullOrEmpty(this.utxtName.Text)){
            return false;
        }
        if(string.IsNullOrEmpty(this.utxtPosition.Text)){
            return false;
        }
        return true;
    }//private bool CheckReqTxt()

    /// <summary>
    /// Wired to TextChanged of the head's tax number, last name, first name, patronym and position
    /// and of the accountant tax number, so the Next button tracks the required fields as the user
    /// types.
    /// </summary>
    private void utxtFio_TextChanged(object sender, EventArgs e) {
        if(this.parent_form == null){
            return;
        }

        // Вмикаємо кнопку Далі, підписуємо.
        if(CheckReqTxt()){
            parent_form.SetEnableOperation(true, true);
        }else{
            parent_form.SetEnableOperation(false, true);
        }
    }
    #endregion

    #region utxtFio_KeyPress
    /// <summary>
    /// Shared KeyPress filter for the six name editors: a key that OrgFunc flags as a digit or
    /// Latin letter gets a message and is dropped by setting Handled.
    /// </summary>
    private void utxtFio_KeyPress(object sender, KeyPressEventArgs e) {
        if(OrgFunc.ContainsDigitAndLatinChar(e.KeyChar.ToString())){
            MsgBox.Show("Необхідно ввести кириличні символи", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ((Control)sender).Focus();
            e.Handled = true;
        }
    }
    #endregion// utxtFio_KeyPress

    #region utxtPosition_KeyPress
    /// <summary>
    /// Shared by both position editors; only Latin letters are refused, so digits and Cyrillic
    /// pass.
    /// </summary>
    private void utxtPosition_KeyPress(object sender, KeyPressEventArgs e) {
        if(OrgFunc.ContainsLatinChar(e.KeyChar.ToString())){
            MsgBox.Show("Необхідно ввести кириличні символи або цифри", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ((Control)sender).Focus();
            e.Handled = true;
        }
    }
    #endregion //utxtPosition_KeyPress

    #region ShowErrMsg
    /// <summary>
    /// A null control shows nothing; otherwise the message comes first and then focus moves to the
    /// offending field.
    /// </summary>
    private void ShowErrMsg(Control ctrlError) {
        if(ctrlError != null){
            MsgBox.Show("Введені неправильні символи", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ctrlError.Focus();
            return;
        }
    }
    #endregion


    #endregion // Методи процедури


    #region Properties

    /// <summary>
    /// Exposes the page stored by CreateSheetSink, or null before that call and after
    /// ReleaseResource.
    /// </summary>
    ISheetSink ISheetSinkProvider.PreviousSheet {
        get {
            return previousSheet;
        }
    }
    #endregion Properties

    /// <summary>
    /// Strips from both phone editors every character except digits and "-+().", so "+38 (044) x1"
    /// becomes "+38(044)1". Assigning Text raises TextChanged again, but that second pass finds
    /// nothing to remove. The caret goes back to its old index, or to 0 when the text is empty.
    /// </summary>
    private void utxtPhone_TextChanged(object sender, EventArgs e) {
        UltraTextEditor editor = sender as UltraTextEditor;
        if(editor != null){
            int index = editor.SelectionStart;
            editor.Text = Regex.Replace(editor.Text, @"[^0-9-+().]+", string.Empty);
            editor.SelectionStart = editor.Text.Length == 0 ? 0 : index;
        }
    }

    #region Component Designer generated code
    ///<summary>Clean up any resources being used.</summary>
    protected override void Dispose(bool disposing) {
        // Disposes the designer container, which owns orgBS, before the base class disposes the
        // child controls.
        if(disposing && components != null){
            components.Dispose();
        }
        base.Dispose(disposing);
    }//end  Dispose(bool disposing)

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOBoss));
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
        this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
        this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
        this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtPosition = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtPositionAcc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtPhoneAcc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
        this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtIPNAcc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
        this.ucheAddAcc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
        this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
        this.orgBS = new System.Windows.Forms.BindingSource(this.components);
        this.hpBoss = new System.Windows.Forms.HelpProvider();
        this.utxtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtPatronym = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtPatronymAcc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtNameAcc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
        this.utxtLastname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.utxtLastnameAcc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraPanel1.ClientArea.SuspendLayout();
        this.ultraPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPhone)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPosition)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPositionAcc)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPhoneAcc)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtIPNAcc)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucheAddAcc)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.orgBS)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPatronym)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPatronymAcc)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtNameAcc)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtLastname)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtLastnameAcc)).BeginInit();
        this.SuspendLayout();
        // 
        // ultraPanel1
        // 
        appearance1.BackColor = System.Drawing.Color.White;
        this.ultraPanel1.Appearance = appearance1;
        // 
        // ultraPanel1.ClientArea
        // 
        this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
        this.hpBoss.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
        resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
        this.ultraPanel1.Name = "ultraPanel1";
        this.hpBoss.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
        // 
        // ultraLabel1
        // 
        appearance2.BackColor = System.Drawing.Color.White;
        appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.ultraLabel1.Appearance = appearance2;
        resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
        this.ultraLabel1.Name = "ultraLabel1";
        this.hpBoss.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
        // 
        // ultraLabel2
        // 
        resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
        this.ultraLabel2.Name = "ultraLabel2";
        this.hpBoss.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
        // 
        // utxtIPN
        // 
        appearance3.BackColor = System.Drawing.Color.Cornsilk;
        this.utxtIPN.Appearance = appearance3;
        this.utxtIPN.BackColor = System.Drawing.Color.Cornsilk;
        resources.ApplyResources(this.utxtIPN, "utxtIPN");
        this.utxtIPN.MaxLength = 10;
        this.utxtIPN.Name = "utxtIPN";
        this.hpBoss.SetShowHelp(this.utxtIPN, ((bool)(resources.GetObject("utxtIPN.ShowHelp"))));
        this.utxtIPN.TextChanged += new System.EventHandler(this.utxtFio_TextChanged);
        // 
        // ultraLabel5
        // 
        resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
        this.ultraLabel5.Name = "ultraLabel5";
        this.hpBoss.SetShowHelp(this.ultraLabel5, ((bool)(resources.GetObject("ultraLabel5.ShowHelp"))));
        // 
        // utxtPhone
        // 
        resources.ApplyResources(this.utxtPhone, "utxtPhone");
        this.utxtPhone.MaxLength = 17;
        this.utxtPhone.Name = "utxtPhone";
        this.hpBoss.SetShowHelp(this.utxtPhone, ((bool)(resources.GetObject("utxtPhone.ShowHelp"))));
        this.utxtPhone.TextChanged += new System.EventHandler(this.utxtPhone_TextChanged);
        // 
        // ultraLabel8
        // 
        resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
        this.ultraLabel8.Name = "ultraLabel8";
        this.hpBoss.SetShowHelp(this.ultraLabel8, ((bool)(resources.GetObject("ultraLabel8.ShowHelp"))));
        // 
        // utxtPosition
        // 
        resources.ApplyResources(this.utxtPosition, "utxtPosition");
        appearance4.BackColor = System.Drawing.Color.Cornsilk;
        this.utxtPosition.Appearance = appearance4;
        this.utxtPosition.BackColor = System.Drawing.Color.Cornsilk;
        this.utxtPosition.MaxLength = 150;
        this.utxtPosition.Name = "utxtPosition";
        this.hpBoss.SetShowHelp(this.utxtPosition, ((bool)(resources.GetObject("utxtPosition.ShowHelp"))));
        this.utxtPosition.TextChanged += new System.EventHandler(this.utxtFio_TextChanged);
        this.utxtPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtPosition_KeyPress);
        // 
        // ultraLabel3
        // 
        resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
        this.ultraLabel3.Name = "ultraLabel3";
        this.hpBoss.SetShowHelp(this.ultraLabel3, ((bool)(resources.GetObject("ultraLabel3.ShowHelp"))));
        // 
        // utxtPositionAcc
        // 
        resources.ApplyResources(this.utxtPositionAcc, "utxtPositionAcc");
        this.utxtPositionAcc.MaxLength = 150;
        this.utxtPositionAcc.Name = "utxtPositionAcc";
        this.hpBoss.SetShowHelp(this.utxtPositionAcc, ((bool)(resources.GetObject("utxtPositionAcc.ShowHelp"))));
        this.utxtPositionAcc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtPosition_KeyPress);
        // 
        // ultraLabel4
        // 
        appearance5.ForeColor = System.Drawing.Color.Gray;
        this.ultraLabel4.Appearance = appearance5;
        resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
        this.ultraLabel4.Name = "ultraLabel4";
        this.hpBoss.SetShowHelp(this.ultraLabel4, ((bool)(resources.GetObject("ultraLabel4.ShowHelp"))));
        // 
        // utxtPhoneAcc
        // 
        resources.ApplyResources(this.utxtPhoneAcc, "utxtPhoneAcc");
        this.utxtPhoneAcc.MaxLength = 17;
        this.utxtPhoneAcc.Name = "utxtPhoneAcc";
        this.hpBoss.SetShowHelp(this.utxtPhoneAcc, ((bool)(resources.GetObject("utxtPhoneAcc.ShowHelp"))));
        this.utxtPhoneAcc.TextChanged += new System.EventHandler(this.utxtPhone_TextChanged);
        // 
        // ultraLabel6
        // 
        appearance6.ForeColor = System.Drawing.Color.Gray;
        this.ultraLabel6.Appearance = appearance6;
        resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
        this.ultraLabel6.Name = "ultraLabel6";
        this.hpBoss.SetShowHelp(this.ultraLabel6, ((bool)(resources.GetObject("ultraLabel6.ShowHelp"))));
        // 
        // ultraLabel7
        // 
        appearance7.ForeColor = System.Drawing.Color.Gray;
        this.ultraLabel7.Appearance = appearance7;
        resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
        this.ultraLabel7.Name = "ultraLabel7";
        this.hpBoss.SetShowHelp(this.ultraLabel7, ((bool)(resources.GetObject("ultraLabel7.ShowHelp"))));
        // 
        // utxtIPNAcc
        // 
        resources.ApplyResources(this.utxtIPNAcc, "utxtIPNAcc");
        this.utxtIPNAcc.MaxLength = 10;
        this.utxtIPNAcc.Name = "utxtIPNAcc";
        this.hpBoss.SetShowHelp(this.utxtIPNAcc, ((bool)(resources.GetObject("utxtIPNAcc.ShowHelp"))));
        this.utxtIPNAcc.TextChanged += new System.EventHandler(this.utxtFio_TextChanged);
        // 
        // ultraLabel9
        // 
        appearance8.ForeColor = System.Drawing.Color.Gray;
        this.ultraLabel9.Appearance = appearance8;
        resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
        this.ultraLabel9.Name = "ultraLabel9";
        this.hpBoss.SetShowHelp(this.ultraLabel9, ((bool)(resources.GetObject("ultraLabel9.ShowHelp"))));
        // 
        // ucheAddAcc
        // 
        resources.ApplyResources(this.ucheAddAcc, "ucheAddAcc");
        this.ucheAddAcc.Name = "ucheAddAcc";
        this.hpBoss.SetShowHelp(this.ucheAddAcc, ((bool)(resources.GetObject("ucheAddAcc.ShowHelp"))));
        this.ucheAddAcc.CheckedChanged += new System.EventHandler(this.ucheAddAcc_CheckedChanged);
        // 
        // ultraLabel10
        // 
        resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
        this.ultraLabel10.Name = "ultraLabel10";
        this.hpBoss.SetShowHelp(this.ultraLabel10, ((bool)(resources.GetObject("ultraLabel10.ShowHelp"))));
        // 
        // ultraLabel11
        // 
        appearance10.ForeColor = System.Drawing.Color.Gray;
        this.ultraLabel11.Appearance = appearance10;
        resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
        this.ultraLabel11.Name = "ultraLabel11";
        this.hpBoss.SetShowHelp(this.ultraLabel11, ((bool)(resources.GetObject("ultraLabel11.ShowHelp"))));
        // 
        // utxtName
        // 
        resources.ApplyResources(this.utxtName, "utxtName");
        appearance11.BackColor = System.Drawing.Color.Cornsilk;
        this.utxtName.Appearance = appearance11;
        this.utxtName.BackColor = System.Drawing.Color.Cornsilk;
        this.utxtName.MaxLength = 50;
        this.utxtName.Name = "utxtName";
        this.hpBoss.SetShowHelp(this.utxtName, ((bool)(resources.GetObject("utxtName.ShowHelp"))));
        this.utxtName.TextChanged += new System.EventHandler(this.utxtFio_TextChanged);
        this.utxtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio_KeyPress);
        // 
        // ultraLabel12
        // 
        resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
        this.ultraLabel12.Name = "ultraLabel12";
        this.hpBoss.SetShowHelp(this.ultraLabel12, ((bool)(resources.GetObject("ultraLabel12.ShowHelp"))));
        // 
        // utxtPatronym
        // 
        resources.ApplyResources(this.utxtPatronym, "utxtPatronym");
        this.utxtPatronym.MaxLength = 50;
        this.utxtPatronym.Name = "utxtPatronym";
        this.hpBoss.SetShowHelp(this.utxtPatronym, ((bool)(resources.GetObject("utxtPatronym.ShowHelp"))));
        this.utxtPatronym.TextChanged += new System.EventHandler(this.utxtFio_TextChanged);
        this.utxtPatronym.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio_KeyPress);
        // 
        // ultraLabel13
        // 
        resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
        this.ultraLabel13.Name = "ultraLabel13";
        this.hpBoss.SetShowHelp(this.ultraLabel13, ((bool)(resources.GetObject("ultraLabel13.ShowHelp"))));
        // 
        // utxtPatronymAcc
        // 
        resources.ApplyResources(this.utxtPatronymAcc, "utxtPatronymAcc");
        this.utxtPatronymAcc.MaxLength = 50;
        this.utxtPatronymAcc.Name = "utxtPatronymAcc";
        this.hpBoss.SetShowHelp(this.utxtPatronymAcc, ((bool)(resources.GetObject("utxtPatronymAcc.ShowHelp"))));
        this.utxtPatronymAcc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio_KeyPress);
        // 
        // ultraLabel14
        // 
        appearance12.ForeColor = System.Drawing.Color.Gray;
        this.ultraLabel14.Appearance = appearance12;
        resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
        this.ultraLabel14.Name = "ultraLabel14";
        this.hpBoss.SetShowHelp(this.ultraLabel14, ((bool)(resources.GetObject("ultraLabel14.ShowHelp"))));
        // 
        // utxtNameAcc
        // 
        resources.ApplyResources(this.utxtNameAcc, "utxtNameAcc");
        this.utxtNameAcc.MaxLength = 50;
        this.utxtNameAcc.Name = "utxtNameAcc";
        this.hpBoss.SetShowHelp(this.utxtNameAcc, ((bool)(resources.GetObject("utxtNameAcc.ShowHelp"))));
        this.utxtNameAcc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio_KeyPress);
        // 
        // ultraLabel15
        // 
        appearance13.ForeColor = System.Drawing.Color.Gray;
        this.ultraLabel15.Appearance = appearance13;
        resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
        this.ultraLabel15.Name = "ultraLabel15";
        this.hpBoss.SetShowHelp(this.ultraLabel15, ((bool)(resources.GetObject("ultraLabel15.ShowHelp"))));
        // 
        // utxtLastname
        // 
        resources.ApplyResources(this.utxtLastname, "utxtLastname");
        appearance9.BackColor = System.Drawing.Color.Cornsilk;
        this.utxtLastname.Appearance = appearance9;
        this.utxtLastname.BackColor = System.Drawing.Color.Cornsilk;
        this.utxtLastname.MaxLength = 50;
        this.utxtLastname.Name = "utxtLastname";
        this.hpBoss.SetShowHelp(this.utxtLastname, ((bool)(resources.GetObject("utxtLastname.ShowHelp"))));
        this.utxtLastname.TextChanged += new System.EventHandler(this.utxtFio_TextChanged);
        this.utxtLastname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio_KeyPress);
        // 
        // utxtLastnameAcc
        // 
        resources.ApplyResources(this.utxtLastnameAcc, "utxtLastnameAcc");
        this.utxtLastnameAcc.MaxLength = 50;
        this.utxtLastnameAcc.Name = "utxtLastnameAcc";
        this.hpBoss.SetShowHelp(this.utxtLastnameAcc, ((bool)(resources.GetObject("utxtLastnameAcc.ShowHelp"))));
        this.utxtLastnameAcc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio_KeyPress);
        // 
        // UCWOBoss
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.utxtLastnameAcc);
        this.Controls.Add(this.utxtLastname);
        this.Controls.Add(this.utxtPatronymAcc);
        this.Controls.Add(this.ultraLabel14);
        this.Controls.Add(this.utxtNameAcc);
        this.Controls.Add(this.ultraLabel15);
        this.Controls.Add(this.utxtPatronym);
        this.Controls.Add(this.ultraLabel13);
        this.Controls.Add(this.utxtName);
        this.Controls.Add(this.ultraLabel12);
        this.Controls.Add(this.ultraLabel11);
        this.Controls.Add(this.ultraLabel10);
        this.Controls.Add(this.ucheAddAcc);
        this.Controls.Add(this.utxtPositionAcc);
        this.Controls.Add(this.ultraLabel4);
        this.Controls.Add(this.utxtPhoneAcc);
        this.Controls.Add(this.ultraLabel6);
        this.Controls.Add(this.ultraLabel7);
        this.Controls.Add(this.utxtIPNAcc);
        this.Controls.Add(this.ultraLabel9);
        this.Controls.Add(this.utxtPosition);
        this.Controls.Add(this.ultraLabel3);
        this.Controls.Add(this.utxtPhone);
        this.Controls.Add(this.ultraLabel8);
        this.Controls.Add(this.ultraLabel2);
        this.Controls.Add(this.utxtIPN);
        this.Controls.Add(this.ultraLabel5);
        this.Controls.Add(this.ultraPanel1);
        this.hpBoss.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
        this.hpBoss.SetHelpString(this, resources.GetString("$this.HelpString"));
        this.Name = "UCWOBoss";
        this.hpBoss.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
        this.ultraPanel1.ClientArea.ResumeLayout(false);
        this.ultraPanel1.ClientArea.PerformLayout();
        this.ultraPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPhone)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPosition)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPositionAcc)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPhoneAcc)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtIPNAcc)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucheAddAcc)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.orgBS)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPatronym)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtPatronymAcc)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtNameAcc)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtLastname)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utxtLastnameAcc)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    } //private void InitializeComponent()

    #endregion // Component Designer generated code

}//end public class UCWOBoss : UserControl, ISheetSinkProvider

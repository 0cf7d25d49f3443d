/*
 * Shows a dialog in which the user picks the period for a new report, and then copies one or more
 * report cards into that period. The static CopyDocument and CopyAllDocuments helpers build the
 * form with the right constructor and set flags such as SkipChildren, showMsgDuplicate or
 * copyAllDocuments. They show the form modally and then read back pDocData and CopieddocCodes.
 * When the user presses OK, the handler runs each source card through a chain of checks that can
 * refuse the copy or ask the user to confirm it. It then creates or picks a packet parent, copies
 * the card (from the archive or the live store), runs the follow-up updates for the form, and
 * copies or links its child cards. The constructor that takes a caption only collects a period,
 * and the caller reads PerDate and PerType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using EvreTix.Doc.DocProps;

using EvreTix.Properties;

using MsgBox = ZvitClientInterface.MsgBox;
using System.Linq;

namespace EvreTix.Doc
{
    /// <summary>
    /// Форма выбора периода для копирования отчета
    /// </summary>
    public class FormSelectCopyPeriod : FormZBase
    {
        private System.ComponentModel.IContainer components;
        private UltraComboEditor ultraComboEditorPerYear;
        private UltraComboEditor ultraComboEditorPerType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Fills the period-type and year combos and turns their selection into PerDate and
        /// PerType; every constructor except the parameterless one creates it.
        /// </summary>
        PerComboInfragistics per_combo;

        /// <summary>
        /// Set only by the caption constructor, and so also by the waybill constructor that chains
        /// to it; when true, OK does no copying and the button's DialogResult.OK just closes the
        /// dialog.
        /// </summary>
        bool showOnly = false;

        /// <summary>
        /// Set by CopyAllDocuments; switches the copy call to RepManagerObject.CopyAllDocuments and
        /// turns off the separate child-card copying after it.
        /// </summary>
        bool copyAllDocuments = false;

        /// <summary>
        /// Source card codes processed in order by the OK handler; the list constructors store the
        /// caller's list itself instead of a copy.
        /// </summary>
        List<long> docCodes;
        /// <summary>
        /// Source period date and type, compared with the chosen target period by the same-period,
        /// earlier-period and year-change checks.
        /// </summary>
        DateTime _PrevPerDate;
        ZvitInterface.EPeriodType _PrevPerType;

        #region Свойства для получения введенной даты создаваемого отчета
        /// <summary>
        /// Read from per_combo, so it needs a constructor that created per_combo; the OK handler
        /// compares it with _PrevPerDate.
        /// </summary>
        public DateTime PerDate
        {
            get { return this.per_combo.UPerDate; }
        }
        public EPeriodType PerType
        {
            get { return this.per_combo.UPerType; }
        }
        #endregion


        /// <summary>
        /// Result returned by the static helpers: the card copied from the last source code,
        /// because the OK loop disposes the earlier ones.
        /// </summary>
        private ZvitInterface.ZDocumentImplData pDocData = null;
        /// <summary>
        /// When false, a classifier form may be copied into its own period without the error; only
        /// the overload with copied_codes clears it.
        /// </summary>
        private bool showMsgDuplicate = true;


        private Panel panel1;
        private UltraComboEditor ucNakl_Type;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;

        #region Свойства для определения типа операции

        /// <summary>
        /// Тип операции для накладной
        /// </summary>
        public int Nakl_Type
        {
            // The items are 0 and 1, and the waybill constructor selects index 1; a null DataValue
            // also gives 1.
            get
            {
                if (ucNakl_Type.SelectedItem.DataValue != null)
                    return Convert.ToInt32(ucNakl_Type.SelectedItem.DataValue.ToString());
                else
                    return 1;
            }
        }

        #endregion

        /// <summary>
        /// Список кодов созданых документов из копии
        /// </summary>
        private List<long> CopieddocCodes;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOnlyNonImported;

        /// <summary>
        /// Reads the checkbox in panel1, which is visible only when the form was built for copying
        /// waybills.
        /// </summary>
        public bool OnlyInNonImported { get { return uceOnlyNonImported.Checked; } }

        /// <summary>
        /// Пропускать копирование дочернего документа 
        /// </summary>
        public bool SkipChildren { get; set; } = false;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private DevExpress.XtraEditors.SimpleButton ultraBtOK;
        private DevExpress.XtraEditors.SimpleButton ultraBtCancel;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Group codes whose child cards are still copied when SkipChildren is set; the child loop
        /// matches them as prefixes of the child's CHARCODE.
        /// </summary>
        private static List<string> ExcludedGrpCodes = new List<string>() { NaklFunction.GRPJ13033, NaklFunction.GRPF13033,
            NaklFunction.GRPJ13601, NaklFunction.GRPF13601 };

        /// <summary>
        /// Конструктор формы
        /// </summary>
        public FormSelectCopyPeriod()
        {
            // The designer sets font-based scaling; the three lines below switch to DPI scaling at
            // 96 DPI and rescale the controls.
            InitializeComponent();
            // The custom button style applies only outside web-client mode.
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.WebClient)
                Common.UI.CustomControls.SetButtonsStyle(ultraBtCancel);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScaleDimensions = new SizeF(96F, 96F);
            PerformAutoScale();
            CopieddocCodes = new List<long>();
            docCodes = new List<long>();

            // The designer hides panel1, so the dialog is shrunk by its height here; the waybill
            // constructor adds the height back when it shows the panel.
            Height = Height - panel1.Height;
        }

        /// <summary>
        /// Chains to the caption constructor, so this form also only collects a period; isCopyNakl
        /// decides whether the waybill type combo and checkbox are shown.
        /// </summary>
        public FormSelectCopyPeriod(DateTime prevPerDate, ZvitInterface.EPeriodType prevPerType, string strCaption, bool isCopyNakl) : this(prevPerDate, prevPerType, strCaption)
        {
            _PrevPerDate = prevPerDate;
            _PrevPerType = prevPerType;

            // Index 1 is the item with DataValue 1, so the waybill type defaults to that item.
            ucNakl_Type.SelectedIndex = 1;

            panel1.Visible = isCopyNakl;
            if (isCopyNakl)
            {
                Height = Height + panel1.Height;
            }
        }

        public FormSelectCopyPeriod(DateTime prevPerDate, ZvitInterface.EPeriodType prevPerType, string strCaption)
            : this()
        {
            _PrevPerDate = prevPerDate;
            _PrevPerType = prevPerType;

            this.per_combo = new PerComboInfragistics();
            // Fills the type and year combos from the source period; the per_combo value is what
            // PerDate and PerType later return.
            this.per_combo.InitCombos(_PrevPerDate, _PrevPerType, ultraComboEditorPerType, ultraComboEditorPerYear, false);
            this.per_combo.ColorPerCombo(ultraComboEditorPerType);

            if (!string.IsNullOrEmpty(strCaption))
                this.Text = strCaption;

            // Marks the form as select-only, so the OK handler returns at once.
            showOnly = true;
        }

        /// <summary>
        /// Single-card copy with the default period types; the code is added to the list created by
        /// the parameterless constructor.
        /// </summary>
        public FormSelectCopyPeriod(DateTime prevPerDate, ZvitInterface.EPeriodType prevPerType, long doc_code)
            : this()
        {
            _PrevPerDate = prevPerDate;
            _PrevPerType = prevPerType;
            docCodes.Add(doc_code);

            this.per_combo = new PerComboInfragistics();
            this.per_combo.InitCombos(_PrevPerDate, _PrevPerType, ultraComboEditorPerType, ultraComboEditorPerYear, false);
            this.per_combo.ColorPerCombo(ultraComboEditorPerType);
        }

        /// <summary>
        /// Same as the single-card constructor, but the type combo is limited to periodTypeToFill;
        /// CopyAllDocuments uses it with the parent code.
        /// </summary>
        public FormSelectCopyPeriod(DateTime prevPerDate, ZvitInterface.EPeriodType prevPerType, long doc_code, List<EPeriodType> periodTypeToFill)
            : this()
        {
            _PrevPerDate = prevPerDate;
            _PrevPerType = prevPerType;
            docCodes.Add(doc_code);

            this.per_combo = new PerComboInfragistics();
            this.per_combo.InitCombos(_PrevPerDate, _PrevPerType, ultraComboEditorPerType, ultraComboEditorPerYear, periodTypeToFill);
            this.per_combo.ColorPerCombo(ultraComboEditorPerType);
        }

        /// <summary>
        /// The caller's list becomes docCodes, so the handler works on that list as it is.
        /// </summary>
        public FormSelectCopyPeriod(DateTime prevPerDate, ZvitInterface.EPeriodType prevPerType, List<long> doc_codes)
                : this()
        {
            _PrevPerDate = prevPerDate;
            _PrevPerType = prevPerType;
            docCodes = doc_codes;

            this.per_combo = new PerComboInfragistics();
            this.per_combo.InitCombos(_PrevPerDate, _PrevPerType, ultraComboEditorPerType, ultraComboEditorPerYear, false);
            this.per_combo.ColorPerCombo(ultraComboEditorPerType);

            CopieddocCodes = new List<long>();
        }

        /// <summary>
        /// Limits the type combo to periodTypes and also passes the source year to InitCombos.
        /// </summary>
        public FormSelectCopyPeriod(DateTime prevPerDate, ZvitInterface.EPeriodType prevPerType, List<long> doc_codes, List<EPeriodType> periodTypes)
            : this()
        {
            _PrevPerDate = prevPerDate;
            _PrevPerType = prevPerType;
            docCodes = doc_codes;

            this.per_combo = new PerComboInfragistics();
            this.per_combo.InitCombos(_PrevPerDate, _PrevPerType, ultraComboEditorPerType, ultraComboEditorPerYear, periodTypes, _PrevPerDate.Year);
            this.per_combo.ColorPerCombo(ultraComboEditorPerType);
            

            CopieddocCodes = new List<long>();
        }

        /// <summary>
        /// Also passes detailed period types, which come from GetFormPeriod for a single card.
        /// </summary>
        public FormSelectCopyPeriod(DateTime prevPerDate, ZvitInterface.EPeriodType prevPerType, List<long> doc_codes, List<EPeriodType> periodTypes, List<EPeriodTypeDet> periodDetTypes)
            : this()
        {
            _PrevPerDate = prevPerDate;
            _PrevPerType = prevPerType;
            docCodes = doc_codes;

            this.per_combo = new PerComboInfragistics();
            this.per_combo.InitCombos(_PrevPerDate, _PrevPerType, ultraComboEditorPerType, ultraComboEditorPerYear, periodTypes, periodDetTypes, _PrevPerDate.Year);
            this.per_combo.ColorPerCombo(ultraComboEditorPerType);
            
            CopieddocCodes = new List<long>();
        }


        /// <summary>
        /// Выбор новой даты и перноса на него отчета по коду карточки
        /// </summary>
        public static ZDocumentImplData CopyDocument(DateTime _PrevPerDate, EPeriodType _PrevPerType, long doc_code)
        {
            // A source period type of None is treated as Month before the combos are built, and
            // every static helper below does the same.
            if (_PrevPerType == EPeriodType.None)
                _PrevPerType = EPeriodType.Month;

            List<EPeriodType> lstPeriodType;
            List<EPeriodTypeDet> lstPeriodTypeDet;
            ((IReps)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps))).GetFormPeriod(doc_code, out lstPeriodType, out lstPeriodTypeDet);
            FormSelectCopyPeriod frmCopy;
            if (lstPeriodType == null && lstPeriodTypeDet == null)
                frmCopy = Client.Globals.MainWindow.CreateForm<FormSelectCopyPeriod>(_PrevPerDate, _PrevPerType, doc_code);
            else
                frmCopy = Client.Globals.MainWindow.CreateForm<FormSelectCopyPeriod>(_PrevPerDate, _PrevPerType, new List<long>() { doc_code },
                                                                                     lstPeriodType, lstPeriodTypeDet);
            // This overload uses a plain ShowDialog, while the others go through
            // MainWindow.SafeShowDialog.
            frmCopy.ShowDialog();
            // Null when the user cancelled or every card was skipped; otherwise the copy made from
            // the last code in the list.
            return frmCopy.pDocData;
        }

        /// <summary>
        /// Выбор новой даты и перноса на него отчета по коду карточки
        /// </summary>
        public static ZDocumentImplData CopyDocument(DateTime _PrevPerDate, EPeriodType _PrevPerType, List<long> doc_codes)
        {
            if (_PrevPerType == EPeriodType.None)
                _PrevPerType = EPeriodType.Month;

            List<ZvitInterface.EPeriodType> lstPeriodType = null;
            List<ZvitInterface.EPeriodTypeDet> lstPeriodTypeDet = null;
            // Allowed periods are looked up only for exactly one card; a null list or several
            // cards leave both lists null and take the plain list constructor.
            if (doc_codes?.Count == 1)
            {
                ((IReps)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps))).GetFormPeriod(doc_codes[0], out lstPeriodType, out lstPeriodTypeDet);
            }
            // If either list came back, the constructor that limits both period types and detailed
            // types is used.
            FormSelectCopyPeriod frmCopy = lstPeriodType != null || lstPeriodTypeDet != null ? 
                Client.Globals.MainWindow.CreateForm<FormSelectCopyPeriod>(_PrevPerDate, _PrevPerType, doc_codes, lstPeriodType, lstPeriodTypeDet) :
                Client.Globals.MainWindow.CreateForm<FormSelectCopyPeriod>(_PrevPerDate, _PrevPerType, doc_codes);
            Client.Globals.MainWindow.SafeShowDialog(frmCopy);
            return frmCopy.pDocData;
        }

        /// <summary>
        /// Uses the caller's period types and sets SkipChildren before the dialog opens, because
        /// the OK handler reads the flag while copying.
        /// </summary>
        public static ZDocumentImplData CopyDocument(DateTime _PrevPerDate, EPeriodType _PrevPerType, List<long> doc_codes, List<EPeriodType> periodTypes, bool skipChildren)
        {
            if (_PrevPerType == EPeriodType.None)
                _PrevPerType = EPeriodType.Month;

            FormSelectCopyPeriod frmCopy = Client.Globals.MainWindow.CreateForm<FormSelectCopyPeriod>(
                _PrevPerDate, _PrevPerType, doc_codes, periodTypes);
            frmCopy.SkipChildren = skipChildren;
            Client.Globals.MainWindow.SafeShowDialog(frmCopy);
            return frmCopy.pDocData;
        }

        public static ZDocumentImplData CopyDocument(DateTime _PrevPerDate, EPeriodType _PrevPerType, List<long> doc_codes, 
                                                     List<EPeriodType> periodTypes, List<EPeriodTypeDet> periodDetTypes, bool skipChildren)
        {
            if (_PrevPerType == EPeriodType.None)
                _PrevPerType = EPeriodType.Month;

            FormSelectCopyPeriod frmCopy = Client.Globals.MainWindow.CreateForm<FormSelectCopyPeriod>(
                _PrevPerDate, _PrevPerType, doc_codes, periodTypes, periodDetTypes);
            frmCopy.SkipChildren = skipChildren;
            Client.Globals.MainWindow.SafeShowDialog(frmCopy);
            return frmCopy.pDocData;
        }

        /// <summary>
        /// Besides the last copied card, returns CopieddocCodes, which holds every new card code
        /// (parents and children) in the order they were created.
        /// </summary>
        public static ZDocumentImplData CopyDocument(DateTime _PrevPerDate, EPeriodType _PrevPerType , List<long> doc_codes, out List<long> copied_codes)
        {
            if (_PrevPerType == EPeriodType.None)
                _PrevPerType = EPeriodType.Month;
            FormSelectCopyPeriod frmCopy = Client.Globals.MainWindow.CreateForm<FormSelectCopyPeriod>(
                _PrevPerDate, _PrevPerType, doc_codes);
            // Turns off the classifier same-period error for this call only.
            frmCopy.showMsgDuplicate = false;
            Client.Globals.MainWindow.SafeShowDialog(frmCopy);
            copied_codes = frmCopy.CopieddocCodes;
            return frmCopy.pDocData;
        }

        /// <summary>
        /// Copies from a parent card with RepManagerObject.CopyAllDocuments instead of copying the
        /// card and then its children one by one.
        /// </summary>
        public static ZDocumentImplData CopyAllDocuments(DateTime _PrevPerDate, EPeriodType _PrevPerType, long parentCode, List<EPeriodType> periodTypeToFill)
        {
            if (_PrevPerType == EPeriodType.None)
                _PrevPerType = EPeriodType.Month;

            FormSelectCopyPeriod frmCopy = Client.Globals.MainWindow.CreateForm<FormSelectCopyPeriod>(_PrevPerDate, _PrevPerType, parentCode, periodTypeToFill);
            // Must be set before the dialog is shown, because the OK handler checks it inside the
            // loop.
            frmCopy.copyAllDocuments = true;
            Client.Globals.MainWindow.SafeShowDialog(frmCopy);
            return frmCopy.pDocData;
        }

        /// <summary>
        /// Копирование карточек документов по кодам. Данные о периоде берутся из компонентов комбобокса
        /// </summary>
        private void ultraBtOK_Click(object sender, EventArgs e)
        {
            // In select-only mode the button's DialogResult.OK closes the form, and the caller
            // reads PerDate and PerType.
            if (showOnly)
                return;

            // The form is hidden while copying. Each refusal below sets DialogResult to None so
            // the OK button does not close the dialog, then shows the form again so the user can
            // choose another period. A return leaves the cards already copied from earlier codes
            // in place.
            Visible = false;
            for (int i = 0; i < docCodes.Count; i++)
            {

                ZvitData.TmplDS.FormPropertyDataTable formData = RepManagerObject.GetFormPropertyByCardCode(docCodes[i]);
                ZvitData.TmplDS.FormPropertyRow formPropsRow;
                // A code with no form properties is skipped with no message.
                if (formData.Count == 0)
                    continue;
                formPropsRow = formData[0];

                // Same type and same date as the source: a classifier form may not be copied into
                // its own period unless showMsgDuplicate was cleared.
                if (_PrevPerDate == PerDate && _PrevPerType == PerType)
                {
                    long? formIsClassif = RepManagerObject.GetFormCLASSIF(formPropsRow.FORM);
                    // GetFormCLASSIF returns a nullable value; a null compares false here, so the
                    // form is treated as a non-classifier form.
                    if (formIsClassif > 0 && showMsgDuplicate)
                    {
                        MsgBox.Show(GalsaRix.CopyClsToSamePer, MessageBoxIcon.Error);
                        DialogResult = DialogResult.None;
                        if (!Visible) Visible = true;
                        return;
                    }
                }

                //
                // Проверка даты окончания действия формы
                //
                if (!formPropsRow.IsDATEENDNull() && formPropsRow.DATEEND < PerDate)
                {
                    // Признак того, что нужно спросить пользователя о копировании
                    bool bAskCopy = false;

                    // The prompt fires only if the form ended before the start of the target span.
                    // For a month, any end before PerDate counts. For a quarter the cutoff is two
                    // months back: with PerDate on day 1 of month 12 the cutoff is day 1 of month
                    // 10, so a form that ended in month 11 is copied without asking. Half-year,
                    // nine months and year use 5, 8 and 11 months.
                    switch (PerType)
                    {
                        case EPeriodType.Month:
                            bAskCopy = true;
                            break;
                        case EPeriodType.Quarter:
                            if (formPropsRow.DATEEND < PerDate.AddMonths(-2))
                                bAskCopy = true;
                            break;
                        case EPeriodType.HalfYear:
                            if (formPropsRow.DATEEND < PerDate.AddMonths(-5))
                                bAskCopy = true;
                            break;
                        case EPeriodType.NineMonths:
                            if (formPropsRow.DATEEND < PerDate.AddMonths(-8))
                                bAskCopy = true;
                            break;
                        case EPeriodType.Year:
                            if (formPropsRow.DATEEND < PerDate.AddMonths(-11))
                                bAskCopy = true;
                            break;
                    }

                    // Business-message forms get no prompt here because they are converted to a
                    // current form code further down.
                    if (bAskCopy && ObjHelper.GetReps.GetFormPart(formPropsRow.FORM) != (long)AccountingPart.BUSINESSMESSAGES)
                        if (MsgBox.Show(string.Format("Термін дії форми {0} закінчено {1}. Бажаєте" +
                                                  " виконати копіювання?", formPropsRow.CHARCODE,
                                                  formPropsRow.DATEEND.ToShortDateString()), Client.Globals.PrgName,
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            DialogResult = DialogResult.None;
                            if (!Visible) Visible = true;
                            return;
                        }
                }

                //копіювання ЄСВ у попередній період не потрібно
                if (ZvitInterface.ContibutionFunc.IsContributionForm(formPropsRow.CHARCODE) && (PerType == _PrevPerType && PerDate < _PrevPerDate))
                {
                    ZvitClientInterface.MsgBox.Show(MonthPers.NoCopyESVOldPeriod, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    DialogResult = DialogResult.None;
                    if (!Visible) Visible = true;
                    return;
                }

                // For these four form codes, going from a quarter that ends in month 12 to a later
                // period asks for confirmation when the current firm has shareholders; anything
                // but OK cancels.
                if ((formPropsRow.CHARCODE == "J0500105" || formPropsRow.CHARCODE == "F0500105" ||
                    formPropsRow.CHARCODE == "J0500104" || formPropsRow.CHARCODE == "F0500104"))
                {
                    //при переходе на новый год, если есть учредители, то вопрос - копировать или нет
                    if (_PrevPerDate.Month == 12 && _PrevPerType == EPeriodType.Quarter &&
                                PerDate > _PrevPerDate && ObjHelper.GetPersons.CheckExistsShareHolder(Client.Globals.CurrentFirm)
                                    && MsgBox.Show(MonthPers.ContainsShareholder, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                    {
                        DialogResult = DialogResult.None;
                        if (!Visible) Visible = true;
                        return;
                    }
                }

                // This pair of fixed source and target dates is refused for this contribution
                // form. Unlike the other refusals, it leaves DialogResult and visibility as they
                // are.
                if ((ZvitInterface.ContibutionFunc.IsYrlContribution6(formPropsRow.CHARCODE)) &&
                    PerDate == ZMonthPersValidate.Date12_2014 && _PrevPerDate == ZMonthPersValidate.Date12_2013)
                {
                    ZvitClientInterface.MsgBox.Show(MonthPers.NewESVCopyDeny, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Both yearly contribution forms may only be copied into a yearly period.
                if (ContibutionFunc.IsYrlContribution5(formPropsRow.CHARCODE) ||
                    ContibutionFunc.IsYrlContribution6(formPropsRow.CHARCODE))
                {
                    if (PerType != ZvitInterface.EPeriodType.Year)
                    {
                        MsgBox.Show(GalsaRix.CopyDod5WrongPeriod, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.None;
                        if (!Visible) Visible = true;
                        return;
                    }
                }

                // Only a warning: after the message the copy goes on.
                if (ContibutionFunc.IsYrlContribution5(formPropsRow.CHARCODE) &&
                    PerDate == ZMonthPersValidate.Date12_2014 && _PrevPerDate == ZMonthPersValidate.Date12_2013
                           && !Client.Globals.IsIndFOP)
                {
                    MsgBox.Show(MonthPers.NewESVTab2_5CopyDeny, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Проверка на существование дубликатов 
                if ((formPropsRow.IsCanDuplicateNull() || ((formPropsRow.IsCanDuplicateNull() ? false : formPropsRow.CanDuplicate != 1))))
                {
                    RepListForSignRstParams p = new RepListForSignRstParams();

                    p.PerType = per_combo.UPerType;
                    p.PerDateBeg = per_combo.UPerDate;
                    p.IDOrg = Client.Globals.CurrentFirm;
                    // Loads the registry rows for this form in the target period of the current
                    // firm and user.
                    RepDS.REPRST2DataTable lData = RepManagerObject.GetRepRst(p, formPropsRow.FORM, Client.Globals.UserID);

                    // Rows with the alien status are not counted as duplicates. For example, 3
                    // rows of which 2 are alien leave 1, so the user is asked; 2 rows that are
                    // both alien leave 0, and the copy goes on without asking.
                    int aliens = 0;
                    foreach (RepDS.REPRST2Row item in lData)
                    {
                        if (item.SENDSTT == (int)ERepSatus.REP_ALIEN_VALUE)
                            aliens++;
                    }

                    if (lData.Rows.Count - aliens != 0 &&
                       MsgBox.Show(string.Format(GalsaRix.CrtCheckDuplicateMess1, formPropsRow.CHARCODE,
                                                 PeriodInfo.GetPeriodAnsiName(per_combo.UPerDate, per_combo.UPerType, true)),
                       Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        DialogResult = DialogResult.None;
                        if (!Visible) Visible = true;
                        return;
                    }
                }

                #region Копирование дочернего пакета
                // Stays 0 unless a packet parent is chosen or created; a nonzero value later
                // replaces the child-copy step with a link to this packet.
                long newPacketCode = 0;

                // Only the main form of a packet gets a parent packet in the target period.
                if (RepManagerObject.CheckIsDPAPacketForm(formPropsRow.FORM, PacketFormType.PFT_MAIN))
                {
                    long _code, _packet;
                    // Organisation, tax code and move type come from the source card. If the card
                    // data is missing they stay the current firm's; if the data is present but
                    // EDRPOU is null, it becomes empty.
                    Dictionary<string, object> _dict = ObjHelper.GetReps.GetCardFieldsData(docCodes[i],
                        new string[] { "IDORG", "EDRPOU", "MOVETYPE" });

                    long idOrg = Client.Globals.CurrentFirm;
                    string edrpou = Client.Globals.CurrentFirmEDRPOU;
                    DocMoveType dmt = DocMoveType.WithoutMove;

                    if (_dict != null && _dict.Count > 0)
                    {
                        if (_dict["IDORG"] != DBNull.Value && _dict["IDORG"] != null)
                            idOrg = Convert.ToInt64(_dict["IDORG"]);

                        if (_dict["EDRPOU"] != DBNull.Value && _dict["EDRPOU"] != null)
                            edrpou = Convert.ToString(_dict["EDRPOU"]);
                        else
                            edrpou = string.Empty;

                        if (_dict["MOVETYPE"] != DBNull.Value && _dict["MOVETYPE"] != null)
                            dmt = (DocMoveType)Convert.ToInt32(_dict["MOVETYPE"]);
                    }

                    // A business-message form is mapped through its group code to the form valid
                    // at the target date. A result of 0 means no valid form exists, and the copy
                    // is refused.
                    if (ObjHelper.GetReps.GetFormPart(formPropsRow.FORM) == (long)AccountingPart.BUSINESSMESSAGES)
                    {
                        long newFormCode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByGrpCode(formPropsRow.GRPCODE, false, false, per_combo.UPerDate);
                        if (newFormCode == 0)
                        {
                            MsgBox.Show(string.Format("Термін дії форми {0} закінчено {1}.",
                                formPropsRow.CHARCODE, formPropsRow.DATEEND.ToShortDateString()), Client.Globals.PrgName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DialogResult = DialogResult.None;
                            if (!Visible) Visible = true;
                            return;
                        }

                        if (formPropsRow.FORM != newFormCode)
                        {
                            DataTable dt = RepManagerObject.GetFormProperty(newFormCode);

                            // When the new form has no properties, this source card is skipped
                            // silently.
                            if (dt.Rows.Count == 0) continue;
                            DataRow dr = dt.Rows[0];
                            if (MsgBox.Show(string.Format("Термін дії форми {0} закінчено. Чи бажаєте сконвертувати звіт в таксономію {1}?",
                                formPropsRow.CHARCODE, dr["CHARCODE"].ToString()), Client.Globals.PrgName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes)
                            {
                                DialogResult = DialogResult.None;
                                if (!Visible) Visible = true;
                                return;
                            }
                        }
                        // Overwrites FORM in the loaded row, so the card copy below and the later
                        // per-form checks use the converted code.
                        formPropsRow.FORM = (int)newFormCode;
                    }
                    else if (NaklFunction.IsTaxonomy(decimal.ToInt32(formPropsRow.FORM)))
                    {
                        // Older taxonomy codes are mapped to the current ones before the packet
                        // list is opened.
                        formPropsRow.FORM = NaklFunction.GetNewTaxonomy(decimal.ToInt32(formPropsRow.FORM));
                    }

                    // Lets the user pick or create the packet for the target period; cancelling it
                    // skips this source card completely, copy included.
                    bool isOkPressed = FormPacketsList.CallFormPacketsList(formPropsRow.FORM, 0, idOrg, per_combo.UPerDate,
                                per_combo.UPerType, out _code, out _packet, DocMoveType.WithoutMove, DocPacketOperType.dpoCopy);

                    if (!isOkPressed) continue;

                    // A positive _code is an existing packet card chosen by the user. Otherwise a
                    // new packet card is created from the main form of the chosen packet.
                    if (_code > 0)
                    {
                        newPacketCode = _code;
                    }
                    else
                    {
                        ZvitInterface.DpaPacketInfo info = RepManagerObject.GetPacketDPAFormList(_packet, per_combo.UPerDate, 0);
                        if (info == null) continue;

                        DocCrtParam docCrtParam = new DocCrtParam();
                        docCrtParam.FormCode = info.MainForm;
                        if (NaklFunction.IsTaxonomy(decimal.ToInt32(docCrtParam.FormCode)))
                        {
                            docCrtParam.FormCode = NaklFunction.GetNewTaxonomy(decimal.ToInt32(docCrtParam.FormCode));
                        }
                        docCrtParam.PerDate = per_combo.UPerDate;
                        docCrtParam.PerType = per_combo.UPerType;
                        docCrtParam.IDOrg = idOrg;
                        docCrtParam.OrgEDRPOU = edrpou;
                        docCrtParam.CrtUserId = Client.Globals.UserID;
                        docCrtParam.MoveType = dmt;

                        // A card code above 0 means the create call succeeded; the new card is
                        // opened, saved once and closed before it is used as the parent.
                        long docCode = RepManagerObject.CreateDocument(docCrtParam);
                        if (docCode > 0)
                        using (ZDocumentImplData docData = RepManagerObject.OpenDocument(docCode, false))
                        {
                            docData.SaveDocument(RepManagerObject);
                            RepManagerObject.CloseDocument(docCode);
                        }

                        if (docCode > 0)
                            newPacketCode = docCode;
                    }
                }

                // Archived cards are loaded back from history into the target period instead of
                // going through the copy service.
                bool fromArchive;
                //если документ из архива - получить с архива
                fromArchive = ObjHelper.GetRDHistory.IsCardHistory(docCodes[i], out _);

                #endregion

                // Describes the source card to the copy calls; its FormCode may be converted below
                // before copying.
                ZvitInterface.ZDocumentImplData docDataFrom = new ZvitInterface.ZDocumentImplData();

                docDataFrom.FCardCode = docCodes[i];
                docDataFrom.FormCode = (int)formPropsRow.FORM;

                try
                {
                    try
                    {
                        // Repeats the business-message and taxonomy conversion for the card being
                        // copied, which also covers forms that are not packet main forms.
                        if (ZvitInterface.ObjHelper.GetReps.GetFormPart((long)docDataFrom.FormCode) == (long)AccountingPart.BUSINESSMESSAGES)
                        {
                            long newFormCode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByGrpCode(formPropsRow.GRPCODE, false, false, per_combo.UPerDate);
                            if (newFormCode == 0)
                            {
                                MsgBox.Show(string.Format("Термін дії форми {0} закінчено {1}.",
                                    formPropsRow.CHARCODE, formPropsRow.DATEEND.ToShortDateString()), Client.Globals.PrgName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                DialogResult = DialogResult.None;
                                if (!Visible) Visible = true;
                                return;
                            }

                            if (docDataFrom.FormCode != newFormCode)
                            {
                                DataTable dt = RepManagerObject.GetFormProperty(newFormCode);

                                if (dt.Rows.Count == 0) continue;
                                DataRow dr = dt.Rows[0];
                                if (MsgBox.Show(string.Format("Термін дії форми {0} закінчено. Чи бажаєте сконвертувати звіт в таксономію {1}?",
                                    formPropsRow.CHARCODE, dr["CHARCODE"].ToString()), Client.Globals.PrgName,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes)
                                {
                                    DialogResult = DialogResult.None;
                                    if (!Visible) Visible = true;
                                    return;
                                }
                            }
                            docDataFrom.FormCode = (int)newFormCode;
                        }
                        else if (ZvitInterface.NaklFunction.IsTaxonomy((int)docDataFrom.FormCode))
                        {
                            docDataFrom.FormCode = ZvitInterface.NaklFunction.GetNewTaxonomy((int)docDataFrom.FormCode);
                        }
                        if (fromArchive)
                        {
                            // Loads the archived card into the chosen period and opens the first
                            // document returned.
                            var doc = DocManager.LoadDocumentsFromArchive(new List<long> { docDataFrom.FCardCode }, PerType,
                                PerDate, new DocPropsActionEventArgs("Copy", PerDate));
                            pDocData = ObjHelper.GetReps.OpenDocument(doc[0], true);
                        }
                        else if (copyAllDocuments == false)
                        {
                            // Normal path: a single card is copied together with its classifier
                            // data into the target period.
                            pDocData = RepManagerObject.CopyDocumentWithClassif(docDataFrom, null, per_combo.UPerDate,
                                per_combo.UPerType, (int)Client.Globals.UserID);
                        }
                        else
                        {
                            pDocData = RepManagerObject.CopyAllDocuments(docDataFrom, null, per_combo.UPerDate,
                                per_combo.UPerType, (int)Client.Globals.UserID);
                        }
                        // A null result skips the rest of this iteration, including the parent
                        // linking and the disposal at the end of the loop.
                        if (pDocData == null) continue;
                        // Records the new code, makes the current user its creator in memory and
                        // in the store, and raises the copy event. For archive loads the event
                        // gets the new card's code; otherwise it gets the source code.
                        CopieddocCodes.Add(pDocData.FCardCode);
                        pDocData.FCardData.CRTUSER = (int)Client.Globals.UserID;
                        RepManagerObject.UpdateCardCRTMODUSER(pDocData.FCardCode, Client.Globals.UserID);
                        Client.Globals.CopyEventDoc(fromArchive ? pDocData.FCardCode : docDataFrom.FCardCode);
                    }
                    catch (Exception ex)
                    {
                        // Unwraps two levels of inner exception when both are there, so a doubly
                        // wrapped ZDocExpXmlNBU2GNAUException reaches the catch below. With only
                        // one level of wrapping, the original exception is rethrown.
                        throw ex?.InnerException?.InnerException ?? ex;
                    }
                }
                catch (ZDocExpXmlNBU2GNAUException ex)
                {
                    // Other exception types leave the handler uncaught.
                    MsgBox.Show(ex.Message, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // если load event для esv/2df формы - нужно проконверитровать создание новых форм в текущем периоде
                if (ZvitInterface.Esv1DfFunctions.IsEsv1DfForm((int)formPropsRow.FORM))
                {
                    MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IEsv1Df>().UpdateCopiedDocs(pDocData.FCardCode,
                        (int)formPropsRow.FORM, pDocData.FCardData.PERDATE, _PrevPerDate,
                        Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirm);
                }

                // ESV form codes whose copies get the contribution update through the
                // environment's IContribution object.
                if (formPropsRow.CHARCODE == "J3000412" || formPropsRow.CHARCODE == "F3000412" ||
                    formPropsRow.CHARCODE == "J3000411" || formPropsRow.CHARCODE == "F3000411" ||
                    formPropsRow.CHARCODE == "J3000410" || formPropsRow.CHARCODE == "F3000410" ||
                    formPropsRow.CHARCODE == "E0400I01" || formPropsRow.CHARCODE == "E0400H01" ||
                    formPropsRow.CHARCODE == "E0400G01" || formPropsRow.CHARCODE == "E0400F01" ||
                    formPropsRow.CHARCODE == "E0400D01" || formPropsRow.CHARCODE == "E0400D01" ||
                    formPropsRow.CHARCODE == "E0400C01")
                {
                    MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IContribution>().UpdateCopiedESVDocs(pDocData.FCardCode,
                        formPropsRow.CHARCODE, pDocData.FCardData.PERDATE, _PrevPerDate,
                        Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirm);
                }

                // The two lists below trigger the same update through ObjHelper.GetContribution.
                if (formPropsRow.CHARCODE == "F3000610" || formPropsRow.CHARCODE == "E0600I01"
                    || formPropsRow.CHARCODE == "E0600H01" || formPropsRow.CHARCODE == "E0600G01"
                    || formPropsRow.CHARCODE == "E0600F01" || formPropsRow.CHARCODE == "E0600D01")
                {
                    ObjHelper.GetContribution.UpdateCopiedESVDocs(pDocData.FCardCode,
                        formPropsRow.CHARCODE, pDocData.FCardData.PERDATE, _PrevPerDate,
                        Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirm);
                }

                if (formPropsRow.CHARCODE == "F3000510" || formPropsRow.CHARCODE == "F3005110"
                    || formPropsRow.CHARCODE == "E0500I01" || formPropsRow.CHARCODE == "E0500H01"
                    || formPropsRow.CHARCODE == "E0500F01" || formPropsRow.CHARCODE == "E0500D01")
                {
                    ObjHelper.GetContribution.UpdateCopiedESVDocs(pDocData.FCardCode,
                        formPropsRow.CHARCODE, pDocData.FCardData.PERDATE, _PrevPerDate,
                        Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirm);
                }

                // A packet parent found or created above becomes the copy's parent both in memory
                // and in the store; in that case children are not copied.
                if (newPacketCode > 0)
                {
                    pDocData.FCardData.IDPARENT = newPacketCode;
                    RepManagerObject.SaveDocParent(pDocData.FCardCode, newPacketCode);
                }
                else if (copyAllDocuments == false)
                {
                    // Если выбрано "Пропустить документы вторичных форм" - никакте дочерние докумменты не сохраняем
                    // (дополняющие У-1.3.1, У-1.3.2, дополняющие №2 У-2.4, Ф1.3.Розшифровка)
                    if (!SkipChildren || ExcludedGrpCodes.Contains(formPropsRow.GRPCODE))
                    {
                        // Live cards have their children copied only when CheckParentIsPacketDoc
                        // accepts the source; archived cards always have their children looked up
                        // in history.
                        if (fromArchive || RepManagerObject.CheckParentIsPacketDoc(docCodes[i]))
                        {
                            using (DataTable dtCards = fromArchive
                                ? ObjHelper.GetRDHistory.GetCardCodesByParentDocId(docCodes[i])
                                : RepManagerObject.GetCardCodesByIdParent(docCodes[i]))
                            {
                                if (dtCards != null && dtCards.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dtCards.Rows)
                                    {
                                        if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                                        {
                                            if (SkipChildren)
                                            {
                                                string charcode = string.Empty;
                                                if (dr["CHARCODE"] != null && dr["CHARCODE"] != DBNull.Value)
                                                {
                                                    charcode = dr["CHARCODE"].ToString();
                                                }
                                                bool restricted = false;
                                                foreach (string gc in ExcludedGrpCodes)
                                                {
                                                    if (charcode.StartsWith(gc))
                                                    {
                                                        restricted = true;
                                                        break;
                                                    }
                                                }
                                                if (!restricted)
                                                    continue;
                                            }
                                            long cardCode = Convert.ToInt64(dr["CODE"]);
                                            // A child with no FORM value gets form code 0.
                                            int childFormCode = dr["FORM"] != DBNull.Value ? Convert.ToInt32(dr["FORM"]) : 0;
                                            if (cardCode > 0)
                                            {
                                                ZvitData.TmplDS.FormPropertyDataTable dtDocData = RepManagerObject.GetFormPropertyByCardCode(cardCode);
                                                if (dtDocData.Count == 0) continue;
                                                ZvitData.TmplDS.FormPropertyRow drDocData = dtDocData[0];

                                                // Excise licence answer forms are never copied, nor
                                                // are forms that ended before or start after the
                                                // target date.
                                                if (!drDocData.IsCHARCODENull() &&
                                                    NaklFunction.IsExciseLicenceAnswerForm(drDocData.CHARCODE)) continue;

                                                if (!drDocData.IsDATEENDNull() && drDocData.DATEEND < PerDate)
                                                {
                                                    continue;
                                                }
                                                if (!drDocData.IsDATEBEGNull() && drDocData.DATEBEG > PerDate)
                                                {
                                                    continue;
                                                }

                                                ZDocumentImplData docDataFromChild = new ZDocumentImplData();
                                                try
                                                {
                                                    docDataFromChild.FCardCode = cardCode;
                                                    docDataFromChild.FormCode = childFormCode;

                                                    if (ZvitInterface.ObjHelper.GetReps.GetFormPart((long)docDataFromChild.FormCode) == (long)AccountingPart.BUSINESSMESSAGES)
                                                    {
                                                        // Child business messages are mapped to the current
                                                        // form by group code, also passing the parent's
                                                        // possibly converted form code; with no match the
                                                        // child is skipped.
                                                        long newFormCode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByGrpCode(drDocData.GRPCODE, false, false, per_combo.UPerDate, docDataFrom.FormCode);
                                                        if (newFormCode == 0)
                                                        {
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            docDataFromChild.FormCode = (int)newFormCode;
                                                        }
                                                    }
                                                    else if (ZvitInterface.NaklFunction.IsTaxonomy(docDataFromChild.FormCode))
                                                    {
                                                        docDataFromChild.FormCode = ZvitInterface.NaklFunction.GetNewTaxonomy(docDataFromChild.FormCode);
                                                    }

                                                    try
                                                    {
                                                        if (fromArchive)
                                                        {
                                                            var doc = DocManager.LoadDocumentsFromArchive(new List<long> { docDataFromChild.FCardCode }, PerType,
                                                            PerDate, new DocPropsActionEventArgs("Copy", PerDate));
                                                            docDataFromChild = ObjHelper.GetReps.OpenDocument(doc[0], true);
                                                        }
                                                        else
                                                        {
                                                            // Children are copied with CopyDocument, not
                                                            // CopyDocumentWithClassif as the parent is.
                                                            docDataFromChild = RepManagerObject.CopyDocument(docDataFromChild, null, per_combo.UPerDate,
                                                            per_combo.UPerType, (int)Client.Globals.UserID);
                                                        }
                                                        if (docDataFromChild == null) continue;
                                                        CopieddocCodes.Add(docDataFromChild.FCardCode);
                                                        docDataFromChild.FCardData.CRTUSER = (int)Client.Globals.UserID;
                                                        RepManagerObject.UpdateCardCRTMODUSER(docDataFromChild.FCardCode, Client.Globals.UserID);
                                                        Client.Globals.CopyEventDoc(fromArchive ? docDataFromChild.FCardCode : cardCode);
                                                    }
                                                    catch (ZDocExpXmlNBU2GNAUException ex)
                                                    {
                                                        MsgBox.Show(ex.Message, System.Windows.Forms.MessageBoxIcon.Error);
                                                        return;
                                                    }
                                                    // Links the new child to the new parent card.
                                                    RepManagerObject.SaveDocParent(docDataFromChild.FCardCode, pDocData.FCardCode);
                                                }
                                                finally
                                                {
                                                    // Each child's document data is disposed after it is
                                                    // linked or skipped; only its code stays in
                                                    // CopieddocCodes.
                                                    if (docDataFromChild != null)
                                                    {
                                                        docDataFromChild.Dispose();
                                                        docDataFromChild = null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Every copied card except the one from the last code is disposed, so pDocData
                // finally holds only the last copy for the static helpers.
                if (i != docCodes.Count - 1)
                {
                    this.pDocData.Dispose();
                    this.pDocData = null;
                }
            }

            // Reached after all codes are processed; DialogResult keeps the button's OK value.
            Close();
        }

        /// <summary>
        /// Получение интерфейса к бойцу REPS
        /// </summary>
        IReps RepManagerObject
        {
            get
            {
                // Resolved from the environment's provider on every access; the as cast yields
                // null when the provider returns something that is not IReps.
                return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as IReps;
            }
        }

        private void ultraBtCancel_Click(object sender, System.EventArgs e)
        {
            // The button's DialogResult is Cancel, so the static helpers return a null pDocData
            // unless copying already happened.
            Close();
        }

        private void FormSelectCopyPeriod_Load(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // per_combo is disposed separately from the designer components because it is created
            // in code.
            per_combo.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: period combos on top, the waybill panel (hidden by default) below them,
        /// and the OK and Cancel buttons docked at the bottom. OK is the accept button and has
        /// DialogResult OK.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraComboEditorPerYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorPerType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uceOnlyNonImported = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucNakl_Type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraBtOK = new DevExpress.XtraEditors.SimpleButton();
            this.ultraBtCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerType)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceOnlyNonImported)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucNakl_Type)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraComboEditorPerYear
            // 
            this.ultraComboEditorPerYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorPerYear.Location = new System.Drawing.Point(353, 3);
            this.ultraComboEditorPerYear.Name = "ultraComboEditorPerYear";
            this.ultraComboEditorPerYear.Size = new System.Drawing.Size(85, 23);
            this.ultraComboEditorPerYear.TabIndex = 0;
            // 
            // ultraComboEditorPerType
            // 
            this.ultraComboEditorPerType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorPerType.Location = new System.Drawing.Point(137, 3);
            this.ultraComboEditorPerType.Name = "ultraComboEditorPerType";
            this.ultraComboEditorPerType.Size = new System.Drawing.Size(167, 23);
            this.ultraComboEditorPerType.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(320, 7);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(27, 16);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Рік:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 7);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(128, 16);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Період нового звіту:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uceOnlyNonImported);
            this.panel1.Controls.Add(this.ucNakl_Type);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(444, 60);
            this.panel1.TabIndex = 7;
            this.panel1.Visible = false;
            // 
            // uceOnlyNonImported
            // 
            this.uceOnlyNonImported.AutoSize = true;
            this.uceOnlyNonImported.Location = new System.Drawing.Point(3, 32);
            this.uceOnlyNonImported.Name = "uceOnlyNonImported";
            this.uceOnlyNonImported.Size = new System.Drawing.Size(240, 19);
            this.uceOnlyNonImported.TabIndex = 5;
            this.uceOnlyNonImported.Text = "Лише у вкладку \"Відсутні у реєстрі\"";
            // 
            // ucNakl_Type
            // 
            this.ucNakl_Type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Отримані";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Видані";
            this.ucNakl_Type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ucNakl_Type.Location = new System.Drawing.Point(41, 3);
            this.ucNakl_Type.Name = "ucNakl_Type";
            this.ucNakl_Type.Size = new System.Drawing.Size(168, 23);
            this.ucNakl_Type.TabIndex = 4;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(3, 7);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(32, 16);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Тип:";
            // 
            // ultraBtOK
            // 
            this.ultraBtOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraBtOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraBtOK.Appearance.Options.UseFont = true;
            this.ultraBtOK.AutoWidthInLayoutControl = true;
            this.ultraBtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraBtOK.Location = new System.Drawing.Point(259, 3);
            this.ultraBtOK.Name = "ultraBtOK";
            this.ultraBtOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ultraBtOK.Size = new System.Drawing.Size(88, 23);
            this.ultraBtOK.TabIndex = 7;
            this.ultraBtOK.Text = "ОК";
            this.ultraBtOK.Click += new System.EventHandler(this.ultraBtOK_Click);
            // 
            // ultraBtCancel
            // 
            this.ultraBtCancel.AllowFocus = false;
            this.ultraBtCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraBtCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraBtCancel.Appearance.Options.UseFont = true;
            this.ultraBtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraBtCancel.Location = new System.Drawing.Point(353, 3);
            this.ultraBtCancel.Name = "ultraBtCancel";
            this.ultraBtCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ultraBtCancel.Size = new System.Drawing.Size(88, 23);
            this.ultraBtCancel.TabIndex = 8;
            this.ultraBtCancel.Text = "Скасувати";
            this.ultraBtCancel.Click += new System.EventHandler(this.ultraBtCancel_Click);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraComboEditorPerType);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraComboEditorPerYear);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(2, 2);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(444, 30);
            this.ultraPanel2.TabIndex = 9;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ultraBtCancel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraBtOK, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 90);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(444, 29);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // FormSelectCopyPeriod
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AcceptButton = this.ultraBtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 121);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectCopyPeriod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Копіювання звіту";
            this.Load += new System.EventHandler(this.FormSelectCopyPeriod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerType)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceOnlyNonImported)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucNakl_Type)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}

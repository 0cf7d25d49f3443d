/*
 * Presents a modal dialog where the user picks a reporting period and a register type. Depending
 * on how it was opened, it can also offer an import mode, a portion number and a DBF code page;
 * callers read the choices through RstType, ImpRnnType, PortionNum and DbfCodePage after it closes
 * with OK. Each constructor runs InitializeComponent, seeds the period and year combos through
 * PerCombos, then calls uComboYear_ValueChanged directly so the type list exists before anything
 * reads RstType. That handler rebuilds the type list from the period date and the IsCurrFirmJur
 * flag, keeps the previous type when it is still offered, and preselects Add or Replace by asking
 * CheckExistRNN whether data already exists. Window sizes are written at 96 DPI and scaled through
 * RD.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Nakl
{
    /// <summary>
    /// Dialog form kept out of the toolbox and the design surface by its attributes; every size set
    /// in code passes logical pixels through RD so the layout follows the system DPI.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class FormNaklSelPer : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Which import-mode options the dialog shows; ultraButton1_Click uses it to decide whether
        /// a confirmation prompt is needed, and None skips the prompt entirely.
        /// </summary>
        ShowImpRnnType showCombo;
        /// <summary>
        /// Type chosen in uComboType, read from the NaklRstTypeItem stored as the selected item's
        /// DataValue. It needs a valid selection, which every rebuild in uComboYear_ValueChanged
        /// sets.
        /// </summary>
        public ZvitInterface.NaklGalsaRixType RstType
        {
            get
            {
                return ((ZvitInterface.NaklRstTypeItem)uComboType.Items[uComboType.SelectedIndex].DataValue).ID;
            }
        }
        /// <summary>
        /// Type derived from the form code in the period-and-date constructor; it only decides the
        /// caption shown in lblRnnType and does not feed the RstType property.
        /// </summary>
        ZvitInterface.NaklGalsaRixType rstType;
        /// <summary>
        /// Switches uComboYear_ValueChanged to the RVOD type list; both full constructors set it
        /// before that handler first runs.
        /// </summary>
        bool isRVODDoc;

        /// <summary>
        /// System DPI cached by RD; zero means not yet queried, so the first RD call fetches both
        /// axes and later calls reuse them.
        /// </summary>
        int _DpiX=0;
        int _DpiY=0;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel uPanel;
        private Infragistics.Win.Misc.UltraPanel uPanelBot;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uComboType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uComboPer;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uComboYear;
        private Infragistics.Win.Misc.UltraLabel uLabelType;
        private Infragistics.Win.Misc.UltraLabel uLabelYear;
        private Infragistics.Win.Misc.UltraLabel uLabelPer;
        /// <summary>
        /// Holds the Add, Replace and new-portion radio buttons; ImpRnnType reads whichever of them
        /// is checked.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox ugGroupBox;
        private System.Windows.Forms.RadioButton rbRemoveRows;
        private System.Windows.Forms.RadioButton rbAddRows;
        private System.Windows.Forms.Panel pnlPortion;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uComboPortion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.RadioButton rbCreateNewPortion;
        private System.Windows.Forms.Panel pnlCodePageDBF;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucCodePageDBF;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel lblRnnImport;
        private Infragistics.Win.Misc.UltraLabel lblRnnType;
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// Converts a length given at 96 DPI into pixels at the system's horizontal DPI. The
        /// product is formed in integer arithmetic, divided as a float and truncated, so at 120 DPI
        /// RD(350) is 42000 / 96 = 437.5, returned as 437; at 96 DPI values pass through unchanged.
        /// </summary>
        public int RD(int distance)
        {
            if (_DpiX == 0)
            {
                MELVILIA.Common.WinApi.GetSystemDPI(out _DpiX, out _DpiY);
            }
            return (int)(distance * _DpiX / 96f);
        }

        /// <summary>
        /// Maps the checked radio button to an import mode, testing new portion first, then
        /// Replace; when neither of those is checked the result is Add.
        /// </summary>
        public ZvitInterface.ImpRNNType ImpRnnType
        {
            get
            {
                if (rbCreateNewPortion.Checked)
                    return ZvitInterface.ImpRNNType.ReplaceNewPortion;
                if (rbRemoveRows.Checked)
                    return ZvitInterface.ImpRNNType.Replace;
                else
                    return ZvitInterface.ImpRNNType.Add;
            }
        }

        /// <summary>
        /// Returns CP_Unknown when no code page is selected or its value is null; otherwise
        /// converts the item's DataValue (0, 1 or 2 as filled in InitializeComponent) to int and
        /// casts it to CodePage.
        /// </summary>
        public ZvitInterface.CodePage DbfCodePage
        {
            get
            {
                ZvitInterface.CodePage cp = ZvitInterface.CodePage.CP_Unknown;
                if (ucCodePageDBF.SelectedItem != null && ucCodePageDBF.SelectedItem.DataValue != null)
                    cp = (ZvitInterface.CodePage)Convert.ToInt32(ucCodePageDBF.SelectedItem.DataValue);
                return cp;
            }
        }

        /// <summary>
        /// Portion number of the selected item; RefreshPortion stores each number as an int
        /// DataValue, so the unboxing cast holds for the items it adds.
        /// </summary>
        public int PortionNum
        {
            get
            {
                return (int)uComboPortion.Items[uComboPortion.SelectedIndex].DataValue;
            }
        }

        /// <summary>
        /// Диалог выбора отчетного периода
        /// </summary>
        /// <param name="showCombo">Показать комбобокс</param>
        public FormNaklSelPer(ShowImpRnnType showCombo, DocNaklRst docNaklRst, bool showDBFCodePage, bool isTXT)
            : this(showCombo, docNaklRst, null, false, showDBFCodePage:showDBFCodePage,isTXT:isTXT)
        {
        }

        /// <summary>
        /// Sets up the dialog for an existing document: the period comes from docNaklRst, the type
        /// list is built for that period, and the document's own type is preselected when offered,
        /// else the first entry. showCombo picks the radio layout, showPortionSelect shows the
        /// portion combo only when no import options are shown, showDBFCodePage adds the code-page
        /// row, and a non-empty caption replaces the title.
        /// </summary>
        public FormNaklSelPer(ShowImpRnnType showCombo, DocNaklRst docNaklRst, string caption,bool showPortionSelect, bool showDBFCodePage=false, bool isTXT = false)
        {
            InitializeComponent();
            
            // Outside Document interop mode the cancel button takes the shared custom button
            // style.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Document)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
            // PerCombos drives the period and year combos from here on; its UPerDate and UPerType
            // are what the type list, the portion count and the existence check read.
            PerCombos.InitCombos(docNaklRst.PerDate, docNaklRst.PerType, uComboPer, uComboYear, false);
            // The document's own type decides whether the RVOD type list is offered.
            isRVODDoc = ZvitInterface.NaklFunction.IsRDForm(docNaklRst.RstType);
            // Radio buttons are drawn flat only when running with no interop mode.
            if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.None)
            {
                rbAddRows.FlatStyle = FlatStyle.Flat;
                rbCreateNewPortion.FlatStyle = FlatStyle.Flat;
                rbRemoveRows.FlatStyle = FlatStyle.Flat;
            }
            // Builds the type list for the initial period by calling the handler directly; the
            // search below needs the items to exist, and the handler also preselects Add or
            // Replace.
            uComboYear_ValueChanged(null, null);
            // Finds the document's type among the offered items; if the period's list does not
            // contain it, index stays 0 and the first type is selected.
            int index = 0;
            for (int i = 0; i < uComboType.Items.Count; i++)
            {
                if (docNaklRst.RstType == ((ZvitInterface.NaklRstTypeItem)uComboType.Items[i].DataValue).ID)
                {
                    index = i;
                    break;
                }
            }
            uComboType.SelectedIndex = index;

            this.showCombo = showCombo;
            // The radio group appears only when some import mode is offered.
            ugGroupBox.Visible = showCombo != ShowImpRnnType.None;
            if (showCombo != ShowImpRnnType.None)
            {
                // AddReplace keeps the current height, minus the portion row's height whenever
                // that row is hidden, so no empty band is left.
                if (showCombo == ShowImpRnnType.AddReplace)
                {
                    int height = this.Height;
                    if (!pnlPortion.Visible)
                        height -= pnlPortion.Size.Height;
                    this.Size = new System.Drawing.Size(RD(350),height);
                }
                else if (showCombo == ShowImpRnnType.AddReplaceNewPortion)
                {
                    // AddReplaceNewPortion shows the third radio button and grows the group to 92
                    // logical pixels to fit it. Without a portion selector the group moves up 25
                    // to close the gap, and the window height starts from 268 rather than from the
                    // current height.
                    rbCreateNewPortion.Visible = true;
                    ugGroupBox.Size = new Size(ugGroupBox.Size.Width, RD(92));
                    if (!showPortionSelect)
                        ugGroupBox.Location = new Point(ugGroupBox.Location.X,ugGroupBox.Location.Y - RD(25)); 
                    int height = RD(268);
                    if (!pnlPortion.Visible)
                        height -= pnlPortion.Size.Height;
                    this.Size = new System.Drawing.Size(RD(350), height);
                }
                else if (showCombo == ShowImpRnnType.ReplaceNewPortion)
                {
                    // ReplaceNewPortion offers only Replace and new portion: Add is hidden and the
                    // two remaining buttons shift up one slot.
                    int height = Height;
                    if (!pnlPortion.Visible)
                        height -= pnlPortion.Size.Height;
                    this.Size = new System.Drawing.Size(RD(350), height);
                    rbCreateNewPortion.Visible = true;
                    // The new-portion button must take Replace's slot before Replace moves into
                    // Add's slot; in the other order both would end up at Add's position.
                    rbCreateNewPortion.Location = rbRemoveRows.Location;
                    rbAddRows.Visible = false;
                    rbRemoveRows.Location = rbAddRows.Location;
                }
                // Overrides the Add preselection made by uComboYear_ValueChanged above, so every
                // non-None layout opens on Replace; later type or period changes can change it
                // again.
                rbRemoveRows.Checked = true;
            }
            else if (showPortionSelect)
            {
                // With no import options, the portion row can be shown instead: the height is the
                // base 140 plus that row, and RefreshPortion fills it for the chosen type.
                pnlPortion.Visible = true;
                this.Size = new System.Drawing.Size(RD(350), RD(140) + pnlPortion.Size.Height);
                RefreshPortion();
            }
            else
            {
                // Plain period selection: only the period, year and type rows, at 140 logical
                // pixels.
                this.Size = new System.Drawing.Size(RD(350), RD(140));
            }

            if (showDBFCodePage)
            {
                // The code-page row is added on top of whatever height the branches above settled
                // on; text files preselect the second entry, others the first.
                pnlCodePageDBF.Visible = true;
                this.Size = new System.Drawing.Size(RD(350), this.Size.Height + pnlCodePageDBF.Size.Height);
                ucCodePageDBF.SelectedIndex = isTXT ? 1 : 0;
                // When the portion row is hidden, the code-page row takes its position so no gap
                // remains between rows.
                if (!pnlPortion.Visible)
                    pnlCodePageDBF.Location = pnlPortion.Location;
            }

            // The title from resources stays unless a caption is supplied.
            if (!string.IsNullOrEmpty(caption))
                this.Text = caption;
        }

        /// <summary>
        /// Data interface resolved once per form from the current environment's provider; the as
        /// cast leaves it null if the provider returns an object of another type. CheckExistRNN is
        /// its only user here.
        /// </summary>
        private ZvitInterface.INakl NaklIntf =
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.INakl)) as ZvitInterface.INakl;
        /// <summary>
        /// Field initializers run before any constructor body, so PerCombos exists when the
        /// constructors call InitCombos; Dispose releases it with the form.
        /// </summary>
        public PerComboInfragistics PerCombos = new PerComboInfragistics();

        /// <summary>
        /// Rebuilds the portion list from the number of portions stored for the current firm,
        /// period and selected type, then selects the first. A count of 3 gives items 1, 2 and 3; a
        /// count of zero or less still yields a single item 1, so PortionNum has something to
        /// return after this runs.
        /// </summary>
        private void RefreshPortion()
        {
            int portionCount = ZvitInterface.ObjHelper.GetNakl.GetPortionCount(
                ZvitClientInterface.Client.Globals.CurrentFirm, PerCombos.UPerDate, PerCombos.UPerType,
                this.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false);
            uComboPortion.Items.Clear();
            if (portionCount > 0)
            {
                for (int i = 1; i <= portionCount; i++)
                {
                    uComboPortion.Items.Add(i, i.ToString());
                }
            }
            else
                uComboPortion.Items.Add(1, 1.ToString());

            uComboPortion.SelectedIndex = 0;
        }

        /// <summary>
        /// Reports whether the first default portion for the current firm, period and selected type
        /// already has rows in its main table; the handlers use it to preselect Add when data
        /// exists. Each call queries NaklIntf, so a query runs on each type, period or year change
        /// that reaches it.
        /// </summary>
        private bool CheckExistRNN()
        {
            ZvitInterface.DocNaklRstParam param = new ZvitInterface.DocNaklRstParam();
            param.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            param.PerType = PerCombos.UPerType;
            param.PerDate = PerCombos.UPerDate;
            param.RstType = this.RstType;
            param.PortionRNN = new ZvitInterface.RNNPortionVal() { Type = ZvitInterface.RNNPortionType.Default, PortionNum = 1 };
            param.IsJur = ZvitClientInterface.Client.Globals.IsCurrFirmJur;
            DataTable dt = this.NaklIntf.GetDocMainNaklRstData_Portion(param).FJ1201501_MAIN;
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Диалог выбора отчетного периода
        /// </summary>
        public FormNaklSelPer(ShowImpRnnType showCombo, int pPerType, DateTime pPerDate, bool isRVODDoc, long formcode = 0)
        {
            // Variant driven by a raw period type and date instead of a document. The period and
            // year combos are filled but then disabled, so only the type and the import mode can
            // change. No type is searched for here; the rebuild keeps the first entry unless an
            // item's ID equals the zero value it starts from.
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Document)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
            // The integer period type is cast to EPeriodType for the shared combo setup.
            PerCombos.InitCombos(pPerDate, (ZvitInterface.EPeriodType)pPerType, uComboPer, uComboYear, false);
            this.isRVODDoc = isRVODDoc;
            if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.None)
            {
                rbAddRows.FlatStyle = FlatStyle.Flat;
                rbCreateNewPortion.FlatStyle = FlatStyle.Flat;
                rbRemoveRows.FlatStyle = FlatStyle.Flat;
            }
            // Fills the type list for the fixed period before the layout code runs.
            uComboYear_ValueChanged(null, null);
            ugGroupBox.Visible = showCombo != ShowImpRnnType.None;
            this.showCombo = showCombo;
            if (showCombo != ShowImpRnnType.None)
            {
                if (showCombo == ShowImpRnnType.AddReplace)
                {
                    int height = this.Height;
                    if (!pnlPortion.Visible)
                        height -= pnlPortion.Size.Height;
                    this.Size = new System.Drawing.Size(RD(350), height);
                }
                else if (showCombo == ShowImpRnnType.AddReplaceNewPortion)
                {
                    // Unlike the document constructor, this one always moves the group up 25,
                    // since it has no portion selector option.
                    rbCreateNewPortion.Visible = true;
                    ugGroupBox.Size = new Size(ugGroupBox.Size.Width, RD(92));
                    ugGroupBox.Location = new Point(ugGroupBox.Location.X, ugGroupBox.Location.Y - RD(25));
                    int height = RD(268);
                    if (!pnlPortion.Visible)
                        height -= pnlPortion.Size.Height;
                    this.Size = new System.Drawing.Size(RD(350), height);
                }
                // Other non-None values, ReplaceNewPortion included, only get Replace checked and
                // keep the current size here.
                rbRemoveRows.Checked = true;
            }
            else
            {
                this.Size = new System.Drawing.Size(RD(350), RD(140));
            }
            // Period and year stay visible but read-only; their ValueChanged handler already ran
            // once above.
            uComboPer.Enabled = false;            
            uComboYear.Enabled = false;
            // A positive form code adds a row naming the imported type above the period rows; the
            // row appears only when GetRstNameByType knows that type.
            if (formcode > 0)
            {
                rstType = ZvitInterface.NaklFunction.GetRstTypeByForm(formcode);
                string rstTypeName = this.GetRstNameByType(rstType);
                if (!string.IsNullOrEmpty(rstTypeName))
                {
                    panel1.Visible = true;
                    // panel1 moves out of panel2 to panel2's parent and docks at the top, and
                    // panel2 is pushed below it, before the window grows to 283 logical pixels to
                    // fit both.
                    panel1.Parent = panel2.Parent;
                    panel1.Dock = DockStyle.Top;
                    lblRnnImport.Visible = true;
                    lblRnnType.AutoSize = true;
                    lblRnnType.Text = rstTypeName;

                    panel2.Top = panel1.Top + panel1.Height;
                    this.Size = new System.Drawing.Size(RD(350), RD(283));
                }
            }
        }
        /// <summary>
        /// Maps each of four register families to one resource caption, treating the plain, RD, RJ,
        /// RJRD and RQ variants of a family alike; for example both RJRD_10 and RQRstType2 yield
        /// rsttype10. Any other type yields an empty string, which the form-code branch takes as a
        /// reason to show no type row.
        /// </summary>
        private string GetRstNameByType(ZvitInterface.NaklGalsaRixType rst)
        {
            switch (rst)
            {
                case ZvitInterface.NaklGalsaRixType.RstType9:
                case ZvitInterface.NaklGalsaRixType.RDRstType9:
                case ZvitInterface.NaklGalsaRixType.RJRstType9:
                case ZvitInterface.NaklGalsaRixType.RJRD_9:
                case ZvitInterface.NaklGalsaRixType.RQRstType:
                    return ZvitShared.Resource.NaklResource.rsttype9;
                case ZvitInterface.NaklGalsaRixType.RstType10:
                case ZvitInterface.NaklGalsaRixType.RDRstType10:
                case ZvitInterface.NaklGalsaRixType.RJRstType10:
                case ZvitInterface.NaklGalsaRixType.RJRD_10:
                case ZvitInterface.NaklGalsaRixType.RQRstType2:
                    return ZvitShared.Resource.NaklResource.rsttype10;
                case ZvitInterface.NaklGalsaRixType.RstType11:
                case ZvitInterface.NaklGalsaRixType.RDRstType11:
                case ZvitInterface.NaklGalsaRixType.RJRstType11:
                case ZvitInterface.NaklGalsaRixType.RJRD_11:
                case ZvitInterface.NaklGalsaRixType.RQRstType3:
                    return ZvitShared.Resource.NaklResource.rsttype11;
                case ZvitInterface.NaklGalsaRixType.RstType12:
                case ZvitInterface.NaklGalsaRixType.RDRstType12:
                case ZvitInterface.NaklGalsaRixType.RJRstType12:
                case ZvitInterface.NaklGalsaRixType.RJRD_12:
                case ZvitInterface.NaklGalsaRixType.RQRstType4:
                    return ZvitShared.Resource.NaklResource.rsttype12;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Диалог выбора отчетного периода
        /// </summary>
        public FormNaklSelPer(DocNaklRst docNaklRst)
            : this(ShowImpRnnType.None, docNaklRst,false,false)
        {
        }

        /// <summary>
        /// Handles value changes of both the year and the period combos, and the constructors also
        /// call it directly with null arguments. It remembers the selected type's ID, rebuilds the
        /// list of types valid for the current period date and firm kind, reselects that ID if it
        /// is still offered or else the first item, and then re-picks the import mode.
        /// </summary>
        private void uComboYear_ValueChanged(object sender, EventArgs e)
        {
            int pYear = PerCombos.UPerDate.Year, pMonth = PerCombos.UPerDate.Month;
            // IsJur switches between the multi-type lists for firms flagged as legal entities and
            // the single-type list otherwise.
            bool IsJur = ZvitClientInterface.Client.Globals.IsCurrFirmJur;
            // Zero stands for no previous selection; the search below then matches only an item
            // whose ID has that value, else index 0.
            ZvitInterface.NaklGalsaRixType rst = 0;

            if (uComboType.SelectedItem != null)
                rst = ((ZvitInterface.NaklRstTypeItem)uComboType.SelectedItem.DataValue).ID;

            // Clearing and refilling happen between BeginUpdate and EndUpdate, so the combo
            // updates once after the new selection is set.
            uComboType.BeginUpdate();
            uComboType.Items.Clear();
            // RVOD documents get their own list regardless of the period date.
            if (isRVODDoc)
            {
                if (IsJur)
                {
                    // For legal entities the RVOD captions come from the RJRD types while the
                    // stored IDs are the RQ types; GetRstNameByType gives both the same caption.
                    uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RJRD_9), ID = ZvitInterface.NaklGalsaRixType.RQRstType });
                    uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RJRD_10), ID = ZvitInterface.NaklGalsaRixType.RQRstType2 });
                    uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RJRD_11), ID = ZvitInterface.NaklGalsaRixType.RQRstType3 });
                    uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RJRD_12), ID = ZvitInterface.NaklGalsaRixType.RQRstType4 });
                }
                else
                {
                    uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype13, ID = ZvitInterface.NaklGalsaRixType.RstType33 });
                }
            }
            else
            {
                // The date checks run from newest to oldest and the first match wins, so each
                // branch covers periods from its threshold up to the threshold of the branch above
                // it.
                if (pYear >= 2017)
                {
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RQRstType), ID = ZvitInterface.NaklGalsaRixType.RQRstType });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype13, ID = ZvitInterface.NaklGalsaRixType.RstType28 });
                    }
                }

                else if (this.PerCombos.UPerDate >= ZvitInterface.NaklFunction.Date01122014)
                {
                    // Periods before 2017 but on or after the Date01122014 threshold give legal
                    // entities the four RQ types.
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RQRstType), ID = ZvitInterface.NaklGalsaRixType.RQRstType });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RQRstType2), ID = ZvitInterface.NaklGalsaRixType.RQRstType2 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RQRstType3), ID = ZvitInterface.NaklGalsaRixType.RQRstType3 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RQRstType4), ID = ZvitInterface.NaklGalsaRixType.RQRstType4 });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype13, ID = ZvitInterface.NaklGalsaRixType.RstType28 });
                    }
                }
                else if (pYear >= 2014)
                {
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RJRstType9), ID = ZvitInterface.NaklGalsaRixType.RJRstType9 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RJRstType10), ID = ZvitInterface.NaklGalsaRixType.RJRstType10 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RJRstType11), ID = ZvitInterface.NaklGalsaRixType.RJRstType11 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RJRstType12), ID = ZvitInterface.NaklGalsaRixType.RJRstType12 });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype13, ID = ZvitInterface.NaklGalsaRixType.RstType23 });
                    }
                }
                else if (pYear >= 2013 && pMonth >= 3)
                {
                    // Year and month are tested separately: 2013 periods from month 3 on land
                    // here, while January and February of 2013 fall through to the 2011 branch
                    // below.
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RDRstType9), ID = ZvitInterface.NaklGalsaRixType.RDRstType9 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RDRstType10), ID = ZvitInterface.NaklGalsaRixType.RDRstType10 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RDRstType11), ID = ZvitInterface.NaklGalsaRixType.RDRstType11 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RDRstType12), ID = ZvitInterface.NaklGalsaRixType.RDRstType12 });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype13, ID = ZvitInterface.NaklGalsaRixType.RstType18 });
                    }
                }
                else if (pYear >= 2011)
                {
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RstType9), ID = ZvitInterface.NaklGalsaRixType.RstType9 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RstType10), ID = ZvitInterface.NaklGalsaRixType.RstType10 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RstType11), ID = ZvitInterface.NaklGalsaRixType.RstType11 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = GetRstNameByType(ZvitInterface.NaklGalsaRixType.RstType12), ID = ZvitInterface.NaklGalsaRixType.RstType12 });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype13, ID = ZvitInterface.NaklGalsaRixType.RstType13 });
                    }
                }
                else if (pYear >= 2010 && pMonth >= 6)
                {
                    // From June 2010 legal entities get a fourth type; January to May 2010 falls
                    // to the next branch, which has three.
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype5, ID = ZvitInterface.NaklGalsaRixType.RstType5 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype6, ID = ZvitInterface.NaklGalsaRixType.RstType6 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype7, ID = ZvitInterface.NaklGalsaRixType.RstType7 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype8, ID = ZvitInterface.NaklGalsaRixType.RstType8 });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype5, ID = ZvitInterface.NaklGalsaRixType.RstType5 });
                    }
                }
                else if (pYear >= 2010)
                {
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype5, ID = ZvitInterface.NaklGalsaRixType.RstType5 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype6, ID = ZvitInterface.NaklGalsaRixType.RstType6 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype7, ID = ZvitInterface.NaklGalsaRixType.RstType7 });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype5, ID = ZvitInterface.NaklGalsaRixType.RstType5 });
                    }
                }
                else if (pYear == 2009 && pMonth >= 3)
                {
                    // 2009 periods from March add RstType1 between types 0 and 4; January and
                    // February of 2009 get only 0 and 4 in the next branch.
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype0, ID = ZvitInterface.NaklGalsaRixType.RstType0 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype1, ID = ZvitInterface.NaklGalsaRixType.RstType1 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype4, ID = ZvitInterface.NaklGalsaRixType.RstType4 });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype0, ID = ZvitInterface.NaklGalsaRixType.RstType0 });
                    }
                }
                else if (pYear >= 2009)
                {
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype0, ID = ZvitInterface.NaklGalsaRixType.RstType0 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype4, ID = ZvitInterface.NaklGalsaRixType.RstType4 });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype0, ID = ZvitInterface.NaklGalsaRixType.RstType0 });
                    }
                }
                else if (pYear >= 2008)
                {
                    // 2008 periods offer four types to legal entities; anything earlier gets only
                    // RstType0.
                    if (IsJur)
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype0, ID = ZvitInterface.NaklGalsaRixType.RstType0 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype1, ID = ZvitInterface.NaklGalsaRixType.RstType1 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype2, ID = ZvitInterface.NaklGalsaRixType.RstType2 });
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype3, ID = ZvitInterface.NaklGalsaRixType.RstType3 });
                    }
                    else
                    {
                        uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype0, ID = ZvitInterface.NaklGalsaRixType.RstType0 });
                    }
                }
                else
                {
                    uComboType.Items.Add(new ZvitInterface.NaklRstTypeItem() { Text = ZvitShared.Resource.NaklResource.rsttype0, ID = ZvitInterface.NaklGalsaRixType.RstType0 });
                }
            }
            // Every branch above adds at least one item, so index 0 is always valid when the
            // previous type is no longer offered.
            int index = 0;
            for (int i = 0; i < uComboType.Items.Count; i++)
            {
                if (rst == ((ZvitInterface.NaklRstTypeItem)uComboType.Items[i].DataValue).ID)
                {
                    index = i;
                    break;
                }
            }
            uComboType.SelectedIndex = index;

            uComboType.EndUpdate();

            // Add is preselected only when CheckExistRNN finds existing rows and the Add button is
            // visible; otherwise Replace is checked.
            if (CheckExistRNN() && rbAddRows.Visible)
                rbAddRows.Checked = true;
            else
                rbRemoveRows.Checked = true;
        }

        /// <summary>
        /// When the type changes, re-picks the import mode and refreshes the portion list, since
        /// both the existing data and the portion count depend on the type. Testing visibility
        /// first skips the query when Add is hidden.
        /// </summary>
        private void uComboType_ValueChanged(object sender, EventArgs e)
        {
            if (rbAddRows.Visible && CheckExistRNN())
                rbAddRows.Checked = true;
            else
                rbRemoveRows.Checked = true;

            RefreshPortion();
        }

        /// <summary>
        /// OK button handler. When import options are shown, Add and Replace each need a Yes to a
        /// warning prompt, while a new portion needs none. Answering No returns without setting
        /// DialogResult, so the dialog stays open; otherwise setting DialogResult to OK closes the
        /// modal form.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            if (showCombo != ShowImpRnnType.None)
            {
                DialogResult result = DialogResult.Yes;
                switch (ImpRnnType)
                {
                    case ZvitInterface.ImpRNNType.Add:
                        result = ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.AddRows, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        break;
                    case ZvitInterface.ImpRNNType.Replace:
                        result = ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.RepalceRows, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        break;
                    case ZvitInterface.ImpRNNType.ReplaceNewPortion:
                        break;
                }
                if (result != DialogResult.Yes)
                    return;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void lblRnnType_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the component container, then PerCombos, which the form created itself, before
        /// the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            PerCombos.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies their sizes, texts and positions from the form's
        /// resources. It wires both the year and the period combos to uComboYear_ValueChanged, the
        /// type combo to uComboType_ValueChanged and OK to ultraButton1_Click. It also fills the
        /// code-page combo with data values 0, 1 and 2, starts with Replace checked, and makes
        /// Cancel close the dialog with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaklSelPer));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.uPanel = new Infragistics.Win.Misc.UltraPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uLabelYear = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRnnType = new Infragistics.Win.Misc.UltraLabel();
            this.lblRnnImport = new Infragistics.Win.Misc.UltraLabel();
            this.uLabelType = new Infragistics.Win.Misc.UltraLabel();
            this.uComboYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uLabelPer = new Infragistics.Win.Misc.UltraLabel();
            this.uComboPer = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uComboType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.pnlCodePageDBF = new System.Windows.Forms.Panel();
            this.ucCodePageDBF = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPortion = new System.Windows.Forms.Panel();
            this.uComboPortion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbCreateNewPortion = new System.Windows.Forms.RadioButton();
            this.rbRemoveRows = new System.Windows.Forms.RadioButton();
            this.rbAddRows = new System.Windows.Forms.RadioButton();
            this.uPanelBot = new Infragistics.Win.Misc.UltraPanel();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.uPanel.ClientArea.SuspendLayout();
            this.uPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboType)).BeginInit();
            this.pnlCodePageDBF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucCodePageDBF)).BeginInit();
            this.pnlPortion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboPortion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugGroupBox)).BeginInit();
            this.ugGroupBox.SuspendLayout();
            this.uPanelBot.ClientArea.SuspendLayout();
            this.uPanelBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // uPanel
            // 
            this.uPanel.ClientArea.Controls.Add(this.panel2);
            this.uPanel.ClientArea.Controls.Add(this.pnlCodePageDBF);
            this.uPanel.ClientArea.Controls.Add(this.pnlPortion);
            this.uPanel.ClientArea.Controls.Add(this.ugGroupBox);
            resources.ApplyResources(this.uPanel, "uPanel");
            this.uPanel.Name = "uPanel";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.uLabelYear);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.uLabelType);
            this.panel2.Controls.Add(this.uComboYear);
            this.panel2.Controls.Add(this.uLabelPer);
            this.panel2.Controls.Add(this.uComboPer);
            this.panel2.Controls.Add(this.uComboType);
            this.panel2.Name = "panel2";
            // 
            // uLabelYear
            // 
            resources.ApplyResources(this.uLabelYear, "uLabelYear");
            this.uLabelYear.Name = "uLabelYear";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblRnnType);
            this.panel1.Controls.Add(this.lblRnnImport);
            this.panel1.Name = "panel1";
            // 
            // lblRnnType
            // 
            resources.ApplyResources(this.lblRnnType, "lblRnnType");
            this.lblRnnType.Name = "lblRnnType";
            // 
            // lblRnnImport
            // 
            resources.ApplyResources(this.lblRnnImport, "lblRnnImport");
            this.lblRnnImport.Name = "lblRnnImport";
            // 
            // uLabelType
            // 
            resources.ApplyResources(this.uLabelType, "uLabelType");
            this.uLabelType.Name = "uLabelType";
            // 
            // uComboYear
            // 
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.uComboYear.Appearance = appearance1;
            this.uComboYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.uComboYear, "uComboYear");
            this.uComboYear.Name = "uComboYear";
            this.uComboYear.ValueChanged += new System.EventHandler(this.uComboYear_ValueChanged);
            // 
            // uLabelPer
            // 
            resources.ApplyResources(this.uLabelPer, "uLabelPer");
            this.uLabelPer.Name = "uLabelPer";
            // 
            // uComboPer
            // 
            resources.ApplyResources(this.uComboPer, "uComboPer");
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.uComboPer.Appearance = appearance2;
            this.uComboPer.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uComboPer.Name = "uComboPer";
            this.uComboPer.ValueChanged += new System.EventHandler(this.uComboYear_ValueChanged);
            // 
            // uComboType
            // 
            resources.ApplyResources(this.uComboType, "uComboType");
            this.uComboType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uComboType.Name = "uComboType";
            this.uComboType.ValueChanged += new System.EventHandler(this.uComboType_ValueChanged);
            // 
            // pnlCodePageDBF
            // 
            resources.ApplyResources(this.pnlCodePageDBF, "pnlCodePageDBF");
            this.pnlCodePageDBF.Controls.Add(this.ucCodePageDBF);
            this.pnlCodePageDBF.Controls.Add(this.ultraLabel2);
            this.pnlCodePageDBF.Name = "pnlCodePageDBF";
            // 
            // ucCodePageDBF
            // 
            resources.ApplyResources(this.ucCodePageDBF, "ucCodePageDBF");
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.ucCodePageDBF.Appearance = appearance3;
            this.ucCodePageDBF.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 0;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = 1;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = 2;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.ucCodePageDBF.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ucCodePageDBF.Name = "ucCodePageDBF";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // pnlPortion
            // 
            resources.ApplyResources(this.pnlPortion, "pnlPortion");
            this.pnlPortion.Controls.Add(this.uComboPortion);
            this.pnlPortion.Controls.Add(this.ultraLabel1);
            this.pnlPortion.Name = "pnlPortion";
            // 
            // uComboPortion
            // 
            resources.ApplyResources(this.uComboPortion, "uComboPortion");
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.uComboPortion.Appearance = appearance4;
            this.uComboPortion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uComboPortion.Name = "uComboPortion";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ugGroupBox
            // 
            resources.ApplyResources(this.ugGroupBox, "ultraGroupBox1");
            this.ugGroupBox.Controls.Add(this.rbCreateNewPortion);
            this.ugGroupBox.Controls.Add(this.rbRemoveRows);
            this.ugGroupBox.Controls.Add(this.rbAddRows);
            this.ugGroupBox.Name = "ultraGroupBox1";
            // 
            // rbCreateNewPortion
            // 
            resources.ApplyResources(this.rbCreateNewPortion, "rbCreateNewPortion");
            this.rbCreateNewPortion.Name = "rbCreateNewPortion";
            this.rbCreateNewPortion.UseVisualStyleBackColor = true;
            // 
            // rbRemoveRows
            // 
            resources.ApplyResources(this.rbRemoveRows, "rbRemoveRows");
            this.rbRemoveRows.Checked = true;
            this.rbRemoveRows.Name = "rbRemoveRows";
            this.rbRemoveRows.TabStop = true;
            this.rbRemoveRows.UseVisualStyleBackColor = true;
            // 
            // rbAddRows
            // 
            resources.ApplyResources(this.rbAddRows, "rbAddRows");
            this.rbAddRows.Name = "rbAddRows";
            this.rbAddRows.UseVisualStyleBackColor = true;
            // 
            // uPanelBot
            // 
            this.uPanelBot.ClientArea.Controls.Add(this.btOK);
            this.uPanelBot.ClientArea.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.uPanelBot, "uPanelBot");
            this.uPanelBot.Name = "uPanelBot";
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btOK.Appearance.Font")));
            this.btOK.Appearance.Options.UseFont = true;
            this.btOK.AutoWidthInLayoutControl = true;
            this.btOK.Name = "btOK";
            this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AllowFocus = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FormNaklSelPer
            // 
            this.AcceptButton = this.btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.uPanelBot);
            this.Controls.Add(this.uPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaklSelPer";
            this.uPanel.ClientArea.ResumeLayout(false);
            this.uPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboType)).EndInit();
            this.pnlCodePageDBF.ResumeLayout(false);
            this.pnlCodePageDBF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucCodePageDBF)).EndInit();
            this.pnlPortion.ResumeLayout(false);
            this.pnlPortion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboPortion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugGroupBox)).EndInit();
            this.ugGroupBox.ResumeLayout(false);
            this.ugGroupBox.PerformLayout();
            this.uPanelBot.ClientArea.ResumeLayout(false);
            this.uPanelBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

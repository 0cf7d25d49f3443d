/*
 * Fills and reads a pair of toolbar combo boxes used to choose a reporting period and a year. Each
 * Init method loads the period list from the IReps service into PerList and remembers both combos.
 * The PerDate and PerType properties later map the combos' text back through that list, so an Init
 * method has to run before either property is read. The static helpers fill standalone editors,
 * and the year range comes from the current firm's start date. ColorPerCombo styles toolbar items
 * by period type, using the same list.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix
{
    using Utils = ZvitClientInterface.Utils;
    public class PerCombo : IDisposable
    {
        /// <summary>
        /// This is the list loaded by the last Init call. PerDate, PerType and ColorPerCombo all
        /// match combo text against the PerDesc values in this list.
        /// </summary>
        private List<PeriodInfo> PerList = new List<PeriodInfo>();
		/// <summary>
		/// The service is resolved once, when the object is created. The as cast leaves it null if
		/// the provider returns something that is not an IReps.
		/// </summary>
		IReps reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
        private ToolStripComboBox FcmbPer = null;
        private ToolStripComboBox FcmbYear = null;
        /// <summary>
        /// This is the bAll flag from the last Init call. ReInitCombos reuses it, and it is passed
        /// to GetPeriodList.
        /// </summary>
        private bool All = false;

        public bool IsAll
        {
            get
            {
                return All;
            }
        }
        
        /// <summary>
        /// Reloads the combos remembered from the last call, with no year floor and no period-type
        /// filter. It needs an earlier Init call, because until then FcmbPer and FcmbYear are null.
        /// </summary>
        public void ReInitCombos(DateTime PerDate, EPeriodType PerType)
        {
            InitCombos(PerDate, PerType, this.FcmbPer, this.FcmbYear, All, 0, null);
        }

        /// <summary>
        /// Clears the period combo and adds every period whose type is in periodTypeToFill; a null
        /// filter adds all of them. It selects the period matching PerDate's month and PerType,
        /// then fills the year combo.
        /// </summary>
        public void InitCombos(DateTime PerDate, EPeriodType PerType, ToolStripComboBox cmbPer, ToolStripComboBox cmbYear, bool bAll, int beginYear = 0, List<EPeriodType> periodTypeToFill = null)
        {
            this.All = bAll;
            cmbPer.BeginUpdate();
            this.FcmbPer = cmbPer;
            this.FcmbYear = cmbYear;
            FcmbPer.Items.Clear();
            int Mon = PerDate.Month;
            this.PerList = reps.GetPeriodList(bAll);
            foreach (PeriodInfo p in this.PerList)
            {
                if (periodTypeToFill == null || periodTypeToFill.Contains(p.PerType))
                {
                    cmbPer.Items.Add(p);
                    // For example, PerDate in March with PerType Month selects the Month period
                    // whose PerMonth is 3. If several periods match, the last one added wins.
                    if ((p.PerMonth == Mon && p.PerType == PerType))
                    {
                        cmbPer.Text = p.ToString();
                    }
                }
            }

            if (PerType == EPeriodType.None && string.IsNullOrEmpty(cmbPer.Text))
            {
                // The fallback takes the first entry of the unfiltered list. An empty list throws
                // here.
                cmbPer.Text = PerList[0].ToString();
            }

            // The drop-down height is set to the item count, so every period shows without
            // scrolling.
            cmbPer.MaxDropDownItems = cmbPer.Items.Count;
            FillYearCombo(PerDate, cmbYear, beginYear);
            cmbPer.EndUpdate();
        }

        /// <summary>
        /// Works like InitCombos, but only Month-type periods are added, so a non-Month PerType
        /// selects nothing in the loop. The year drop-down is capped at 20 visible rows.
        /// </summary>
        public void InitMonYearCombos(DateTime PerDate, EPeriodType PerType, ToolStripComboBox cmbPer, ToolStripComboBox cmbYear, bool bAll, int beginYear)
        {
            this.All = bAll;

            this.FcmbPer = cmbPer;
            this.FcmbYear = cmbYear;
            FcmbPer.Items.Clear();
            int Mon = PerDate.Month;
            this.PerList = reps.GetPeriodList(bAll);
            cmbPer.BeginUpdate();
            foreach (PeriodInfo p in this.PerList)
            {
                if (p.PerType == EPeriodType.Month)
                {
                    cmbPer.Items.Add(p);
                    if ((p.PerMonth == Mon && p.PerType == PerType))
                    {
                        cmbPer.Text = p.ToString();
                    }
                }
            }

            if (PerType == EPeriodType.None && string.IsNullOrEmpty(cmbPer.Text))
            {
                cmbPer.Text = PerList[0].ToString();
            }

            cmbPer.MaxDropDownItems = cmbPer.Items.Count;
            FillYearCombo(PerDate, cmbYear, beginYear);
            // показывать для минимального кол-ва, не 20, больше 20 делать scrollbar
            if (cmbYear.Items.Count > 20)
            {
                cmbYear.MaxDropDownItems = 20;
            }
            else
            {
                cmbYear.MaxDropDownItems = cmbYear.Items.Count;
            }
            cmbPer.EndUpdate();
        }

        /// <summary>
        /// This overload passes 0 as the year floor, so the year list starts from the firm's start
        /// date.
        /// </summary>
        public void InitMonYearCombos(DateTime PerDate, EPeriodType PerType, ToolStripComboBox cmbPer, ToolStripComboBox cmbYear, bool bAll)
        {
            InitMonYearCombos(PerDate, PerType, cmbPer, cmbYear, bAll, 0);
        }

        public void InitQuarterYearCombos(DateTime PerDate, ToolStripComboBox cmbPer, ToolStripComboBox cmbYear, bool bAll, int beginYear = 0)
        {
            this.All = bAll;
            this.FcmbPer = cmbPer;
            this.FcmbYear = cmbYear;
            FcmbPer.Items.Clear();

            // Qw is the last month of the quarter that contains PerDate. For example, month 5
            // gives (4/3+1)*3 = 6, and month 12 gives (11/3+1)*3 = 12. The quarter period whose
            // PerMonth equals Qw is selected.
            int Qw = ((PerDate.Month - 1) / 3 + 1) * 3;
            this.PerList = (reps.GetPeriodList(bAll).Where(p => p.PerType == EPeriodType.Quarter)).ToList();
            cmbPer.BeginUpdate();
            foreach (PeriodInfo p in this.PerList)
            {
                cmbPer.Items.Add(p);
                if ((p.PerMonth == Qw))
                {
                    cmbPer.Text = p.ToString();
                }
            }

            // PerType here is this class's property, not a parameter. It reads the text just set
            // and looks it up in the quarter-only PerList, so the first quarter is chosen only
            // when no quarter matched.
            if (PerType == EPeriodType.None && string.IsNullOrEmpty(cmbPer.Text))
            {
                cmbPer.Text = PerList[0].ToString();
            }

            cmbPer.MaxDropDownItems = cmbPer.Items.Count;
            FillYearCombo(PerDate, cmbYear, beginYear);
            // показывать для минимального кол-ва, не 20, больше 20 делать scrollbar
            if (cmbYear.Items.Count > 20)
            {
                cmbYear.MaxDropDownItems = 20;
            }
            else
            {
                cmbYear.MaxDropDownItems = cmbYear.Items.Count;
            }

            cmbPer.EndUpdate();
        }

        /// <summary>
        /// Fills a standalone editor with every year from GetYearList and shows PerDate's year as
        /// text. This does not check that the year is in the list.
        /// </summary>
        public static void InitYearCombo(DateTime PerDate, UltraComboEditor cmbYear)
        {
            cmbYear.BeginUpdate();
            cmbYear.Items.Clear();

            foreach (int Year in GetYearList())
            {
                cmbYear.Items.Add(Year);
            }
            cmbYear.Text = PerDate.Year.ToString();
            cmbYear.EndUpdate();
        }

        /// <summary>
        /// Uses the full period list from ObjHelper.GetReps rather than this instance's PerList. It
        /// applies the same filter, selection and fallback rules as InitCombos.
        /// </summary>
        public static void InitMonthCombo(DateTime PerDate, EPeriodType PerType, UltraComboEditor cmbMonth, List<EPeriodType> periodTypeToFill)
        {
            cmbMonth.BeginUpdate();
            cmbMonth.Items.Clear();
            List<PeriodInfo> periodsMonth = ObjHelper.GetReps.GetPeriodList(true);
            int Mon = PerDate.Month;
            foreach (PeriodInfo p in periodsMonth)
            {
                if (periodTypeToFill == null || periodTypeToFill.Contains(p.PerType))
                {
                    cmbMonth.Items.Add(p);
                    if (p.PerMonth == Mon && p.PerType == PerType)
                    {
                        cmbMonth.Text = p.ToString();
                    }
                }
            }

            if ((PerType == EPeriodType.None) && string.IsNullOrEmpty(cmbMonth.Text))
            {
                cmbMonth.Text = periodsMonth[0].ToString();
            }

            cmbMonth.MaxDropDownItems = cmbMonth.Items.Count;
            cmbMonth.EndUpdate();
        }

        /// <summary>
        /// Fills the year combo with no lower limit other than the firm's start date.
        /// </summary>
        public static void FillYearCombo(DateTime PerDate, ToolStripComboBox cmbYear)
        {
            FillYearCombo(PerDate, cmbYear, 0);
        }

        private static void FillYearCombo(DateTime PerDate, ToolStripComboBox cmbYear, int beginYear)
        {
            cmbYear.BeginUpdate();
            cmbYear.Items.Clear();
            foreach (int Year in GetYearList(beginYear))
            {
                cmbYear.Items.Add(Year);
            }

            cmbYear.Text = PerDate.Year.ToString();
            // If the year text is empty after the assignment and the list has entries, the first
            // year is shown instead.
            if (string.IsNullOrEmpty(cmbYear.Text) && cmbYear.Items.Count > 0)
            {
                cmbYear.Text = cmbYear.Items[0].ToString();
            }
            cmbYear.EndUpdate();
        }

        /// <summary>
        /// Styles each toolbar item whose text, ignoring leading spaces, equals a period's PerDesc.
        /// None and Quarter become bold, Year becomes bold blue, HalfYear and NineMonths become
        /// bold navy, and all other types are indented by two spaces.
        /// </summary>
        public void ColorPerCombo(ComboBoxTool cbt)
        {
            if (cbt == null)
            {
                return;
            }

            // The using block disposes the value list enumerator when the loop ends.
            using (ValueListItemEnumerator ple = cbt.ValueList.ValueListItems.GetEnumerator())
            {
                while (ple.MoveNext())
                {
                    ValueListItem li = ple.Current;
                    foreach (PeriodInfo pi in PerList)
                    {
                        // TrimStart lets items that were indented by an earlier call still match.
                        // The default case trims before adding the two spaces, so repeated calls
                        // do not stack the indent.
                        if (pi.PerDesc == li.DisplayText.TrimStart())
                        {
                            switch (pi.PerType)
                            {
                                case EPeriodType.None:
                                    li.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                                    break;
                                case EPeriodType.Quarter:
                                    li.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                                    break;
                                case EPeriodType.Year:
                                    li.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                                    li.Appearance.ForeColor = System.Drawing.Color.Blue;
                                    break;
                                case EPeriodType.HalfYear:
                                case EPeriodType.NineMonths:
                                    li.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                                    li.Appearance.ForeColor = System.Drawing.Color.Navy;
                                    break;
                                default:
                                    li.DisplayText = "  " + li.DisplayText.Trim();
                                    break;
                            }
                            // Only the first matching period styles an item.
                            break;
                        }
                    }
                }
            }
        }

        internal static List<int> GetYearList()
        {
            return GetYearList(0);
        }

        /// <summary>
        /// The list runs from the year before the firm's start year up to two years after the
        /// current year. For a start year S and current year N with beginYear 0, that gives S-1
        /// through N+2. A positive beginYear above S-1 raises the lower bound to beginYear. If
        /// beginYear is beyond N+2, the loop adds nothing and the list holds only beginYear.
        /// </summary>
        internal static List<int> GetYearList(int beginYear)
        {
            List<int> L = new List<int>();
            DateTime beginDate = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgDateBeg(Globals.CurrentFirm);
            int year = beginDate.Year - 1;
            if (beginYear > 0 && year < beginYear)
            {
                year = beginYear;
            }

            for (int n = year; n <= DateTime.Now.Year + 2; n++)
            {
                L.Add(n);
            }

            if (beginYear > 0 && L.Count == 0)
            {
                L.Add(beginYear);
            }
            return L;
        }

        /// <summary>
        /// Both combos are read inside the delegate. The year stays at the fixed default when the
        /// year text is empty or "Всі", and otherwise comes from the text; non-numeric text makes
        /// Convert.ToInt32 throw. The month comes from the last PerList entry whose description
        /// matches the period text, and a month outside 1 to 12 becomes 1. The result is always the
        /// first day of that month.
        /// </summary>
        public DateTime PerDate
        {
            get
            {
                int PerYear = 2009;
                int PerMonth = 1;
                // The locals are read after this call, so the result depends on the delegate
                // having run by then.
                Utils.RunInControlThread(delegate
                {
                    if ((FcmbYear.Text != "") && (FcmbYear.Text != "Всі"))
                    {
                        PerYear = Convert.ToInt32(FcmbYear.Text);
                    }

                    foreach (PeriodInfo pi in PerList)
                    {
                        if (pi.PerDesc.Trim() == FcmbPer.Text.Trim())
                        {
                            PerMonth = pi.PerMonth;
                        }
                    }

                    if ((PerMonth < 1) || (PerMonth > 12))
                    {
                        PerMonth = 1;
                    }
                },
                    this.FcmbYear.Control);

                return new DateTime(PerYear, PerMonth, 1);
            }
        }

        /// <summary>
        /// Returns the type of the first PerList entry whose trimmed description equals the period
        /// combo's trimmed text. It returns None when nothing matches, including when the text is
        /// empty.
        /// </summary>
        public EPeriodType PerType
        {
            get
            {
                string strPerText = string.Empty;
                Utils.RunInControlThread(delegate
                {
                    strPerText = FcmbPer.Text.Trim();
                },
                 this.FcmbPer.Control);

                foreach (PeriodInfo pi in PerList)
                {
                    if (pi.PerDesc.Trim() == strPerText)
                    {
                        return pi.PerType;
                    }
                }

                return EPeriodType.None;
            }
        }

        /// <summary>
        /// This returns the field itself, not a copy, so a caller that changes the list also
        /// changes what PerDate, PerType and ColorPerCombo match against.
        /// </summary>
        public List<PeriodInfo> PeriodsList
        {
            get
            {
                return this.PerList;
            }
        }

        /// <summary>
        /// Only the references to the combos are dropped; the combos themselves are not disposed.
        /// After this, ReInitCombos, PerDate and PerType have no combos to use.
        /// </summary>
        public void Dispose()
        {
            FcmbPer = null;
            FcmbYear = null;
        }
    }
}

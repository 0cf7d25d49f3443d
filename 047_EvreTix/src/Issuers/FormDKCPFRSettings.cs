/*
 * Shows a modal dialog of emitter settings, restores the last state from the per-user config
 * stored under the form's type name, and returns the chosen values coded as integers.
 * CallFormDKCPFRSettings creates the form, sets isYear and perDate, and shows it. The Load handler
 * then hides groups according to the period year and mode, shortens the form by their heights and
 * fills the controls from the saved strings. btnOK_Click builds dictVals, using 1 for checked, 2
 * for unchecked and the option set's DataValue, and writes every control back as text. GetExpParam
 * reads the same stored strings without any form and returns them in the same integer coding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Issuers
{
    public partial class FormDKCPFRSettings : FormZBase
    {
        #region Константы

        /// <summary>
        /// Each constant is the key both in the saved user config and in the returned dictionaries,
        /// so changing its text means a value stored under the old text is no longer read. ROZM_IO,
        /// ROZM_IS, ROZM_FON and ROZM_OP belong to check boxes in ultraGroupBox1, the group that
        /// stays visible in every layout.
        /// </summary>
        private const string SETK_ROZM_IO = "ROZM_IO";
        private const string SETK_ROZM_IS = "ROZM_IS";
        private const string SETK_ROZM_FON = "ROZM_FON";
        private const string SETK_ROZM_OP = "ROZM_OP";
        /// <summary>
        /// E_ATDCH, E_DAT, E_HKDCH and E_PIDPR map to the four check boxes of ugbQuartInfo.
        /// </summary>
        private const string SETK_E_ATDCH = "E_ATDCH";
        private const string SETK_E_DAT = "E_DAT";
        private const string SETK_E_HKDCH = "E_HKDCH";
        private const string SETK_E_PIDPR = "E_PIDPR";
        /// <summary>
        /// E_OZN is the only key whose value is an item DataValue (0, 1 or 2) rather than a flag.
        /// Every other key holds True or False in the config and 1 or 2 in the results.
        /// </summary>
        private const string SETK_E_OZN = "E_OZN";
        /// <summary>
        /// E_CPINBR, E_KONSFZ and FST_OZN map to the three check boxes of ugbQuart2014Settings.
        /// </summary>
        private const string SETK_E_CPINBR = "E_CPINBR";
        private const string SETK_E_KONSFZ = "E_KONSFZ";
        private const string SETK_FST_OZN = "FST_OZN";
        /// <summary>
        /// E_FINUST through E_ATTYPE map to the thirteen check boxes of ugbYear2014Settings.
        /// </summary>
        private const string SETK_E_FINUST = "E_FINUST";
        private const string SETK_E_STRAH = "E_STRAH";
        private const string SETK_E_ISI = "E_ISI";
        private const string SETK_E_TSOBL = "E_TSOBL";
        private const string SETK_E_BORG = "E_BORG";
        private const string SETK_E_SANAC = "E_SANAC";
        private const string SETK_E_ROZPOR = "E_ROZPOR";
        /// <summary>
        /// The _YEAR keys belong to annual check boxes that repeat a quarterly option. Separate
        /// keys let the annual and quarterly boxes keep different states.
        /// </summary>
        private const string SETK_FST_OZN_YEAR = "FST_OZN_YEAR";
        private const string SETK_FST_PZMSFZ = "FST_PZMSFZ";
        private const string SETK_E_KONSFZ_YEAR = "E_KONSFZ_YEAR";
        private const string SETK_ROZM_PUBL = "ROZM_PUBL";
        private const string SETK_ROZM_PRIV = "ROZM_PRIV";
        private const string SETK_E_ATTYPE = "E_ATTYPE";
        /// <summary>
        /// ROZM_OMP maps to a check box that the designer creates hidden. The Load handler shows it
        /// only in the annual layout for periods from 2014 on.
        /// </summary>
        private const string SETK_ROZM_OMP = "ROZM_OMP";
        #endregion



        /// <summary>
        /// Set by CallFormDKCPFRSettings before the dialog is shown. When true, the Load handler
        /// hides the quarterly groups; when false, it hides the annual 2014 group.
        /// </summary>
        private bool isYear;
        /// <summary>
        /// Only its Year is read, to choose between the layout before 2014 and the one from 2014
        /// on. DateTime.MinValue has year 1, so it selects the earlier layout.
        /// </summary>
        private DateTime perDate;


        /// <summary>
        /// Holds the result returned to the caller. It is replaced only in btnOK_Click, so closing
        /// the form with Cancel or the window frame returns the empty dictionary made in the
        /// constructor.
        /// </summary>
        private Dictionary<string, int> dictVals;


        /// <summary>
        /// Builds the controls and an empty result. isYear and perDate still hold their defaults
        /// here, because the object initializer in CallFormDKCPFRSettings sets them after the
        /// constructor returns, so nothing in the constructor may depend on them.
        /// </summary>
        public FormDKCPFRSettings()
        {
            InitializeComponent();

            // The style helper is applied to the cancel button only, and only when the program is
            // not running in Excel interop mode.
            if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Excel)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] {
               btnCancel });
            }

            // Created here so the returned reference is never null, even when OK is never pressed.
            dictVals = new Dictionary<string, int>();
        }

        /// <summary>
        /// Shows the dialog modally and returns its result after the form is disposed; the
        /// dictionary is a plain object and stays usable after that. The object initializer runs
        /// before ShowDialog, and that order matters: the Load handler, raised during ShowDialog,
        /// reads isYear and perDate.
        /// </summary>
        public static Dictionary<string, int> CallFormDKCPFRSettings(bool hideYearInfo, DateTime perDate)
        {
            using (var f = new FormDKCPFRSettings()
            {
                isYear = hideYearInfo,
                perDate = perDate
            })
            {
                // The DialogResult is not checked. A caller can tell OK from cancel because after
                // OK the dictionary always holds all 26 keys, while after cancel it is empty.
                f.ShowDialog();
                return f.dictVals;
            }
        }

        /// <summary>
        /// Uses quarterly mode with DateTime.MinValue. That gives the layout before 2014, with both
        /// the annual 2014 group and the quarterly 2014 group hidden.
        /// </summary>
        public static Dictionary<string, int> CallFormDKCPFRSettings()
        {
            return CallFormDKCPFRSettings(false, DateTime.MinValue);
        }

        /// <summary>
        /// Adjusts the layout first and restores saved values second. newHeight adds up the height
        /// of every group hidden here, plus the space freed in the option set. The form is then
        /// shortened by that sum, so the remaining docked groups leave no empty band.
        /// </summary>
        private void FormDKCPFRSettings_Load(object sender, EventArgs e)
        {
            int newHeight = 0;
            // From 2014 on, the item with DataValue 1 is removed, which leaves DataValue 0 and 2,
            // and the option set gives up a third of its height. With the designer height of 90
            // that third is 30, leaving 60.
            if (perDate.Year >= 2014)
            {
                uosEmitent.Items.RemoveAt(1);
                newHeight += uosEmitent.Height / 3;
                uosEmitent.Size = new System.Drawing.Size(uosEmitent.Width, uosEmitent.Height - newHeight);
                // Annual mode from 2014: with designer sizes the form shrinks by 30 + 169 + 104 =
                // 303.
                if (isYear)
                {
                    // ucheROZM_OMP sits in ultraGroupBox1, which is never hidden, so setting its
                    // own Visible flag is enough to show it.
                    ugbQuartInfo.Visible = false;
                    ugbQuart2014Settings.Visible = false;
                    ucheROZM_OMP.Visible = true;

                    newHeight += ugbQuartInfo.Height + ugbQuart2014Settings.Height;


                }
                else
                {
                    // Quarterly mode from 2014 hides only the annual group, so with designer sizes
                    // the form shrinks by 30 + 372 = 402.
                    ugbYear2014Settings.Visible = false;

                    newHeight += ugbYear2014Settings.Height;
                }

            }
            else
            {
                // Before 2014 the option set keeps all three items and its full height. Annual
                // mode hides the enterprise-bond check box and all three lower groups, which with
                // designer sizes shrinks the form by 169 + 104 + 372 = 645.
                if (isYear)
                {
                    ucheObligFirm.Visible = false;

                    ugbQuartInfo.Visible = false;
                    ugbQuart2014Settings.Visible = false;
                    ugbYear2014Settings.Visible = false;

                    newHeight += ugbQuartInfo.Height + ugbQuart2014Settings.Height + ugbYear2014Settings.Height;
                }
                else
                {
                    // Quarterly mode before 2014 keeps ugbQuartInfo as the only visible lower
                    // group, so the form shrinks by 104 + 372 = 476.
                    ugbYear2014Settings.Visible = false;
                    ugbQuart2014Settings.Visible = false;

                    newHeight += ugbQuart2014Settings.Height + ugbYear2014Settings.Height;
                }

            }

            // Only the height changes; the width stays at its current value.
            this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - newHeight);

            // The config is keyed by the runtime type name. For this class that equals the nameof
            // value used in GetExpParam, so both methods read the same stored entries.
            Dictionary<string, string> mfzSett = UserConfig.GetConfig(this.GetType().Name);

            // Each block below keeps the designer default when the key is missing or its text is
            // empty. Non-empty text goes through Convert.ToBoolean, which accepts True or False in
            // any letter case, as written by bool.ToString in btnOK_Click, and throws
            // FormatException on any other text.
            string val = string.Empty;
            if (mfzSett.ContainsKey(SETK_E_ATDCH))
            {
                val = mfzSett[SETK_E_ATDCH];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheAkcionTOV.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_DAT))
            {
                val = mfzSett[SETK_E_DAT];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheDerjTOV.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_HKDCH))
            {
                val = mfzSett[SETK_E_HKDCH];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheHoldTOV.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_OZN))
            {
                val = mfzSett[SETK_E_OZN];
                if (!string.IsNullOrEmpty(val))
                {
                    // Convert.ToInt32 throws FormatException if the stored text is not an integer.
                    int ind = Convert.ToInt32(val);

                    // A stored value of 1 or 2 is shown one item lower for periods from 2014 on.
                    // That list has only two items by then, because the second designer item was
                    // removed above.
                    if (perDate.Year >= 2014 && ind >= 1)
                    {
                        ind = ind - 1;
                    }

                    // Example from 2014 on: a stored 2 becomes index 1, which is now the
                    // small-business item with DataValue 2, so saving again writes 2 unchanged. A
                    // stored 0 stays at index 0.
                    uosEmitent.CheckedIndex = ind;
                }
            }
            if (mfzSett.ContainsKey(SETK_E_PIDPR))
            {
                val = mfzSett[SETK_E_PIDPR];
                if (!string.IsNullOrEmpty(val))
                {
                    uchePeredanoTOV.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_FON))
            {
                val = mfzSett[SETK_ROZM_FON];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheFON.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_IO))
            {
                val = mfzSett[SETK_ROZM_IO];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheIpotekOblig.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_IS))
            {
                val = mfzSett[SETK_ROZM_IS];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheCert.Checked = Convert.ToBoolean(val);
                }
            }
            // ucheObligFirm is restored even in the annual layout before 2014, where it is hidden.
            if (mfzSett.ContainsKey(SETK_ROZM_OP))
            {
                val = mfzSett[SETK_ROZM_OP];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheObligFirm.Checked = Convert.ToBoolean(val);
                }
            }
            // Values are restored into hidden check boxes as well, so a flag saved in one layout
            // is kept and returned again when another layout is shown.
            if (mfzSett.ContainsKey(SETK_E_CPINBR))
            {
                val = mfzSett[SETK_E_CPINBR];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_CPINBR.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_KONSFZ))
            {
                val = mfzSett[SETK_E_KONSFZ];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_KONSFZ.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_FST_OZN))
            {
                val = mfzSett[SETK_FST_OZN];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheFST_OZN.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_FINUST))
            {
                val = mfzSett[SETK_E_FINUST];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_FINUST.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_STRAH))
            {
                val = mfzSett[SETK_E_STRAH];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_STRAH.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_ISI))
            {
                val = mfzSett[SETK_E_ISI];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_ISI.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_TSOBL))
            {
                val = mfzSett[SETK_E_TSOBL];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_TSOBL.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_BORG))
            {
                val = mfzSett[SETK_E_BORG];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_BORG.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_SANAC))
            {
                val = mfzSett[SETK_E_SANAC];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_SANAC.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_ROZPOR))
            {
                val = mfzSett[SETK_E_ROZPOR];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_ROZPOR.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_FST_OZN_YEAR))
            {
                val = mfzSett[SETK_FST_OZN_YEAR];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheFST_OZN_Year.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_FST_PZMSFZ))
            {
                val = mfzSett[SETK_FST_PZMSFZ];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheFST_PZMSFZ.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_KONSFZ_YEAR))
            {
                val = mfzSett[SETK_E_KONSFZ_YEAR];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_KONSFZ_Year.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_PUBL))
            {
                val = mfzSett[SETK_ROZM_PUBL];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheROZM_PUBL.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_PRIV))
            {
                val = mfzSett[SETK_ROZM_PRIV];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheROZM_PRIV.Checked = Convert.ToBoolean(val);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_ATTYPE))
            {
                val = mfzSett[SETK_E_ATTYPE];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheE_ATTYPE.Checked = Convert.ToBoolean(val);
                }
            }
            // ucheROZM_OMP is restored in every layout, although it is visible only in annual mode
            // from 2014.
            if (mfzSett.ContainsKey(SETK_ROZM_OMP))
            {
                val = mfzSett[SETK_ROZM_OMP];
                if (!string.IsNullOrEmpty(val))
                {
                    ucheROZM_OMP.Checked = Convert.ToBoolean(val);
                }
            }

        }

        /// <summary>
        /// Builds the result from every check box and the option set, whether or not Load hid them,
        /// then saves the same state to the user config and closes the dialog. The designer gives
        /// btnOK no DialogResult, so the dialog stays open until the last line runs; an exception
        /// before that line leaves the form open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A fresh dictionary keeps each key added exactly once even if this handler runs
            // again, because Dictionary.Add throws on a duplicate key.
            dictVals = new Dictionary<string, int>();

            // Each check box maps to 1 when checked and 2 when not, never to 0.
            dictVals.Add(SETK_ROZM_IO, ucheIpotekOblig.Checked ? 1 : 2);          
            dictVals.Add(SETK_ROZM_IS, ucheCert.Checked ? 1 : 2);
            dictVals.Add(SETK_ROZM_FON, ucheFON.Checked ? 1 : 2);
            dictVals.Add(SETK_ROZM_OP, ucheObligFirm.Checked ? 1 : 2);

            dictVals.Add(SETK_E_ATDCH, ucheAkcionTOV.Checked ? 1 : 2);
            dictVals.Add(SETK_E_DAT, ucheDerjTOV.Checked ? 1 : 2);
            dictVals.Add(SETK_E_HKDCH, ucheHoldTOV.Checked ? 1 : 2);
            dictVals.Add(SETK_E_PIDPR, uchePeredanoTOV.Checked ? 1 : 2);          
            // The option set adds its checked item's DataValue. From 2014 on that value is 0 or 2,
            // because the item with DataValue 1 was removed. CheckedItem must be non-null here;
            // the designer starts it at index 0.
            dictVals.Add(SETK_E_OZN, Convert.ToInt32(uosEmitent.CheckedItem.DataValue));

            dictVals.Add(SETK_E_CPINBR, ucheE_CPINBR.Checked ? 1 : 2);
            dictVals.Add(SETK_E_KONSFZ, ucheE_KONSFZ.Checked ? 1 : 2);
            dictVals.Add(SETK_FST_OZN, ucheFST_OZN.Checked ? 1 : 2);

            dictVals.Add(SETK_E_FINUST, ucheE_FINUST.Checked ? 1 : 2);
            dictVals.Add(SETK_E_STRAH, ucheE_STRAH.Checked ? 1 : 2);
            dictVals.Add(SETK_E_ISI, ucheE_ISI.Checked ? 1 : 2);
            dictVals.Add(SETK_E_TSOBL, ucheE_TSOBL.Checked ? 1 : 2);
            dictVals.Add(SETK_E_BORG, ucheE_BORG.Checked ? 1 : 2);
            dictVals.Add(SETK_E_SANAC, ucheE_SANAC.Checked ? 1 : 2);
            dictVals.Add(SETK_E_ROZPOR, ucheE_ROZPOR.Checked ? 1 : 2);
            dictVals.Add(SETK_FST_OZN_YEAR, ucheFST_OZN_Year.Checked ? 1 : 2);
            dictVals.Add(SETK_FST_PZMSFZ, ucheFST_PZMSFZ.Checked ? 1 : 2);
            dictVals.Add(SETK_E_KONSFZ_YEAR, ucheE_KONSFZ_Year.Checked ? 1 : 2);
            dictVals.Add(SETK_ROZM_PUBL, ucheROZM_PUBL.Checked ? 1 : 2);
            dictVals.Add(SETK_ROZM_PRIV, ucheROZM_PRIV.Checked ? 1 : 2);
            dictVals.Add(SETK_E_ATTYPE, ucheE_ATTYPE.Checked ? 1 : 2);
            dictVals.Add(SETK_ROZM_OMP, ucheROZM_OMP.Checked ? 1 : 2);

            // The stored config is loaded and updated rather than replaced, so any other entries
            // stored under this form's name are kept.
            Dictionary<string, string> mfzSett = UserConfig.GetConfig(this.GetType().Name);

            // Each block adds the key on the first save and overwrites it afterwards. It writes
            // the bool.ToString text, True or False, which the Load handler and GetExpParam parse
            // back.
            if (!mfzSett.ContainsKey(SETK_E_ATDCH))
            {
                mfzSett.Add(SETK_E_ATDCH, ucheAkcionTOV.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_ATDCH] = ucheAkcionTOV.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_DAT))
            {
                mfzSett.Add(SETK_E_DAT, ucheDerjTOV.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_DAT] = ucheDerjTOV.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_HKDCH))
            {
                mfzSett.Add(SETK_E_HKDCH, ucheHoldTOV.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_HKDCH] = ucheHoldTOV.Checked.ToString();
            }
            // Every save of this key stores the option set's Value. It is read back as an
            // integer.
            if (!mfzSett.ContainsKey(SETK_E_OZN))
            {
                mfzSett.Add(SETK_E_OZN, uosEmitent.Value.ToString());
            }
            else
            {
                // The DataValue of the checked item is persisted here, not its position.
                mfzSett[SETK_E_OZN] = uosEmitent.Value.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_PIDPR))
            {
                mfzSett.Add(SETK_E_PIDPR, uchePeredanoTOV.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_PIDPR] = uchePeredanoTOV.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_ROZM_FON))
            {
                mfzSett.Add(SETK_ROZM_FON, ucheFON.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_ROZM_FON] = ucheFON.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_ROZM_IO))
            {
                mfzSett.Add(SETK_ROZM_IO, ucheIpotekOblig.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_ROZM_IO] = ucheIpotekOblig.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_ROZM_IS))
            {
                mfzSett.Add(SETK_ROZM_IS, ucheCert.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_ROZM_IS] = ucheCert.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_ROZM_OP))
            {
                mfzSett.Add(SETK_ROZM_OP, ucheObligFirm.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_ROZM_OP] = ucheObligFirm.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_CPINBR))
            {
                mfzSett.Add(SETK_E_CPINBR, ucheE_CPINBR.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_CPINBR] = ucheE_CPINBR.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_KONSFZ))
            {
                mfzSett.Add(SETK_E_KONSFZ, ucheE_KONSFZ.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_KONSFZ] = ucheE_KONSFZ.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_FST_OZN))
            {
                mfzSett.Add(SETK_FST_OZN, ucheFST_OZN.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_FST_OZN] = ucheFST_OZN.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_FINUST))
            {
                mfzSett.Add(SETK_E_FINUST, ucheE_FINUST.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_FINUST] = ucheE_FINUST.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_STRAH))
            {
                mfzSett.Add(SETK_E_STRAH, ucheE_STRAH.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_STRAH] = ucheE_STRAH.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_ISI))
            {
                mfzSett.Add(SETK_E_ISI, ucheE_ISI.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_ISI] = ucheE_ISI.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_TSOBL))
            {
                mfzSett.Add(SETK_E_TSOBL, ucheE_TSOBL.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_TSOBL] = ucheE_TSOBL.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_BORG))
            {
                mfzSett.Add(SETK_E_BORG, ucheE_BORG.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_BORG] = ucheE_BORG.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_SANAC))
            {
                mfzSett.Add(SETK_E_SANAC, ucheE_SANAC.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_SANAC] = ucheE_SANAC.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_ROZPOR))
            {
                mfzSett.Add(SETK_E_ROZPOR, ucheE_ROZPOR.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_ROZPOR] = ucheE_ROZPOR.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_FST_OZN_YEAR))
            {
                mfzSett.Add(SETK_FST_OZN_YEAR, ucheFST_OZN_Year.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_FST_OZN_YEAR] = ucheFST_OZN_Year.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_FST_PZMSFZ))
            {
                mfzSett.Add(SETK_FST_PZMSFZ, ucheFST_PZMSFZ.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_FST_PZMSFZ] = ucheFST_PZMSFZ.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_KONSFZ_YEAR))
            {
                mfzSett.Add(SETK_E_KONSFZ_YEAR, ucheE_KONSFZ_Year.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_KONSFZ_YEAR] = ucheE_KONSFZ_Year.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_ROZM_PUBL))
            {
                mfzSett.Add(SETK_ROZM_PUBL, ucheROZM_PUBL.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_ROZM_PUBL] = ucheROZM_PUBL.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_ROZM_PRIV))
            {
                mfzSett.Add(SETK_ROZM_PRIV, ucheROZM_PRIV.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_ROZM_PRIV] = ucheROZM_PRIV.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_E_ATTYPE))
            {
                mfzSett.Add(SETK_E_ATTYPE, ucheE_ATTYPE.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_E_ATTYPE] = ucheE_ATTYPE.Checked.ToString();
            }
            if (!mfzSett.ContainsKey(SETK_ROZM_OMP))
            {
                mfzSett.Add(SETK_ROZM_OMP, ucheROZM_OMP.Checked.ToString());
            }
            else
            {
                mfzSett[SETK_ROZM_OMP] = ucheROZM_OMP.Checked.ToString();
            }


            // Saving happens before closing. If SaveConfig throws, DialogResult is not set and the
            // form stays open, while dictVals is already filled.
            UserConfig.SaveConfig(this.GetType().Name, mfzSett);

            // Setting DialogResult on a modal form closes it and ends ShowDialog in
            // CallFormDKCPFRSettings.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns the saved settings in the dialog's 1-or-2 coding, read from the config without
        /// creating a form. Unlike the dialog result, this method leaves out any key that has no
        /// stored entry or has empty text, so callers must check each key for presence. E_OZN is
        /// the one key that is filled in when missing.
        /// </summary>
        public static Dictionary<string, int> GetExpParam()
        {
            Dictionary<string, int> paramExp = new Dictionary<string, int>();

            // nameof gives the same class name that the instance methods get from GetType().Name.
            Dictionary<string, string> mfzSett = UserConfig.GetConfig(nameof(FormDKCPFRSettings));
            string val = string.Empty;
            // These blocks match the Load handler key for key, but add to the result instead of
            // setting controls. Convert.ToBoolean throws FormatException on text it cannot parse.
            if (mfzSett.ContainsKey(SETK_E_ATDCH))
            {
                val = mfzSett[SETK_E_ATDCH];
                if (!string.IsNullOrEmpty(val))
                {
                    // Example: a stored True gives 1 and a stored False gives 2.
                    paramExp.Add(SETK_E_ATDCH, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_DAT))
            {
                val = mfzSett[SETK_E_DAT];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_DAT, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_HKDCH))
            {
                val = mfzSett[SETK_E_HKDCH];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_HKDCH, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            // E_OZN is returned as the stored DataValue with no index shift, because the text
            // saved by btnOK_Click is already a DataValue.
            if (mfzSett.ContainsKey(SETK_E_OZN))
            {
                val = mfzSett[SETK_E_OZN];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_OZN, Convert.ToInt32(val));
                }
            }
            else
            {
                // A missing E_OZN defaults to 0, the first designer item. A stored but empty
                // E_OZN, by contrast, leaves the key out.
                paramExp.Add(SETK_E_OZN, 0);
            }
            if (mfzSett.ContainsKey(SETK_E_PIDPR))
            {
                val = mfzSett[SETK_E_PIDPR];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_PIDPR, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_FON))
            {
                val = mfzSett[SETK_ROZM_FON];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_ROZM_FON, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_IO))
            {
                val = mfzSett[SETK_ROZM_IO];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_ROZM_IO, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_IS))
            {
                val = mfzSett[SETK_ROZM_IS];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_ROZM_IS, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_OP))
            {
                val = mfzSett[SETK_ROZM_OP];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_ROZM_OP, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_CPINBR))
            {
                val = mfzSett[SETK_E_CPINBR];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_CPINBR, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_KONSFZ))
            {
                val = mfzSett[SETK_E_KONSFZ];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_KONSFZ, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_FST_OZN))
            {
                val = mfzSett[SETK_FST_OZN];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_FST_OZN, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_FINUST))
            {
                val = mfzSett[SETK_E_FINUST];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_FINUST, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_STRAH))
            {
                val = mfzSett[SETK_E_STRAH];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_STRAH, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_ISI))
            {
                val = mfzSett[SETK_E_ISI];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_ISI, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_TSOBL))
            {
                val = mfzSett[SETK_E_TSOBL];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_TSOBL, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_BORG))
            {
                val = mfzSett[SETK_E_BORG];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_BORG, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_SANAC))
            {
                val = mfzSett[SETK_E_SANAC];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_SANAC, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_ROZPOR))
            {
                val = mfzSett[SETK_E_ROZPOR];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_ROZPOR, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_FST_OZN_YEAR))
            {
                val = mfzSett[SETK_FST_OZN_YEAR];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_FST_OZN_YEAR, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_FST_PZMSFZ))
            {
                val = mfzSett[SETK_FST_PZMSFZ];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_FST_PZMSFZ, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_KONSFZ_YEAR))
            {
                val = mfzSett[SETK_E_KONSFZ_YEAR];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_KONSFZ_YEAR, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_PUBL))
            {
                val = mfzSett[SETK_ROZM_PUBL];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_ROZM_PUBL, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_PRIV))
            {
                val = mfzSett[SETK_ROZM_PRIV];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_ROZM_PRIV, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_E_ATTYPE))
            {
                val = mfzSett[SETK_E_ATTYPE];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_E_ATTYPE, Convert.ToBoolean(val) ? 1 : 2);
                }
            }
            if (mfzSett.ContainsKey(SETK_ROZM_OMP))
            {
                val = mfzSett[SETK_ROZM_OMP];
                if (!string.IsNullOrEmpty(val))
                {
                    paramExp.Add(SETK_ROZM_OMP, Convert.ToBoolean(val) ? 1 : 2);
                }
            }

            // The result holds at most 26 entries, one per constant. When nothing has ever been
            // saved, it holds only E_OZN with the value 0.
            return paramExp;
        }
    }
}

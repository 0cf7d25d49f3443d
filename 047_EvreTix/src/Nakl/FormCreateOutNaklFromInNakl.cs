/*
 * Collects the settings for building a new document from an existing one: a reason code, the
 * buyer's tax number, the person who compiled it, an optional percentage and a date choice. The
 * caller reads them afterwards through the public fields and read-only properties. The OK button
 * starts disabled, and CheckFill re-enables it once the reason, the person and any enabled
 * percentage are filled; every handler that changes one of these calls it. The percentage is read
 * from and written to the user config stored under this form's type name.
 */
using ZvitClientInterface.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Document;
using MELVILIA.Config;
using MELVILIA;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitInterface;
using Common.UI;
using DevExpress.XtraEditors;

namespace EvreTix.Nakl
{
    public partial class FormCreateOutNaklFromInNakl : FormZBase
    {
        /// <summary>
        /// Set only by the reason lookup; while it is null or empty, CheckFill keeps OK disabled.
        /// </summary>
        public string numTypeReason;
        public string Person;
        /// <summary>
        /// Assigned only in uceIPN_ValueChanged, so it holds whatever the combo shows, whether
        /// picked or typed.
        /// </summary>
        public object INDTAXNUM;


        public FormCreateOutNaklFromInNakl()
        {
            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.Joint)
                 CustomControls.SetButtonsStyle(this.ubCancel);

            IOrg orgRef = MELVILIA.Config.MELVILIAEnvironment.GetObject<IOrg>();

            // Uses the first row returned for the current firm; a null INDTAXNUM falls back to the
            // same value as the combo's second item.
            DataRow orgInfo = orgRef.GetOrgInfo(Globals.CurrentFirm, null)[0];
            string val;
            if (orgInfo.IsNull("INDTAXNUM"))
                val = "400000000000";
            else
                val = orgInfo["INDTAXNUM"].ToString().Trim();
            // Replaces the placeholder first item with the firm's number so it becomes the default
            // choice.
            uceIPN.Items[0].DataValue = val;
            uceIPN.Items[0].DisplayText = val;
            uceIPN.Value = val;
            udteDate.DateTime=DateTime.Now;
        }

        private void uteTypeReason_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key.Equals("btnShow"))
            {
                string val = string.Empty;

                // Passes the previous choice to the lookup, or an empty string on the first open.
                if(!string.IsNullOrEmpty(numTypeReason))
                {
                    val = numTypeReason;

                }

                Dictionary<string, object> dic = null;
                dic = FormZvitSpr.GetRecord("HBNALNAKL3", val, DateTime.Now, DateTime.Now, null);
                if (dic != null)
                {
                    // A result with one entry or fewer counts as no selection, and the current
                    // values stay.
                    if (dic.Count > 1)
                    {
                        numTypeReason = dic["NUM"].ToString();
                        uteTypeReason.Text = numTypeReason;
                        CheckFill();
                    }
                }
            }
        }

        private void utePerson_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key.Equals("btnShow"))
            {
                Dictionary<string, object> dic = null;
                dic = FormZvitSpr.GetRecord(250);
                if (dic != null)
                {
                    if (dic.Count > 1)
                    {
                        Person = dic["NAME"].ToString();
                        // Builds initials plus surname: FIRSTNAME "Ab", MIDDLENAME "Cd", LASTNAME
                        // "Ef" gives "A.C. Ef"; without a middle name it gives "A. Ef"; without a
                        // first name, NAME is kept as is.
                        if (dic["FIRSTNAME"] != DBNull.Value && !string.IsNullOrEmpty(dic["FIRSTNAME"].ToString()))
                        {
                            if (dic["MIDDLENAME"] != DBNull.Value && !string.IsNullOrEmpty(dic["MIDDLENAME"].ToString()))
                            {
                                Person = dic["FIRSTNAME"].ToString().Substring(0, 1) + "." + dic["MIDDLENAME"].ToString().Substring(0, 1) + ". " + dic["LASTNAME"].ToString();
                            }
                            else
                            {
                                Person = dic["FIRSTNAME"].ToString().Substring(0, 1) + ". " + dic["LASTNAME"].ToString();

                            }
                        }
                        Person=Person.Trim();
                        utePerson.Text = Person;

                        CheckFill();
                    }
                }
            }
        }

        /// <summary>
        /// True when the date editor is active, that is, when "as in original" is unchecked.
        /// </summary>
        public bool SetMainTableDate
        {
            get
            {
                return !ucbOriginal.Checked;

            }
        }

        public DateTime SelectedDate
        {
            get
            {
                return udteDate.DateTime;
            }
        }

        public bool SetAddTableDate
        {
            get
            {
                return uceSetItemDate.Checked;

            }
        }

        public object Procent
        {
            get
            {
                return uneProcent.Value;
            }
        }
        private void ucbOriginal_CheckedChanged(object sender, EventArgs e)
        {
            udteDate.Enabled = !ucbOriginal.Checked;
        }
        private void uceIPN_ValueChanged(object sender, EventArgs e)
        {
            INDTAXNUM=uceIPN.Value;
        }

        private void uceProcent_CheckedChanged(object sender, EventArgs e)
        {
            uneProcent.Enabled = uceProcent.Checked;
            // Enabling loads the saved percentage; disabling clears it, so Procent returns null
            // and CheckFill no longer needs a value.
            if(uneProcent.Enabled)
            {
                LoadConfig();
            }
            else
            {
                uneProcent.Value = null;
            }
            CheckFill();
        }

        private void LoadConfig()
        {
            string procent;
            double procentVal;

              // If the parameter is missing or does not parse, the editor keeps its current value.
              if (UserConfig.GetParam(this.GetCfg(), "procent", out procent))
              {
                  if (double.TryParse(procent, out procentVal))
                  {
                      uneProcent.Value = procentVal;
                  }
                }
        }

        private void SaveConfig()
        {
            // Saves only an active, non-empty percentage; otherwise the stored value is left
            // untouched.
            if (uneProcent.Enabled && uneProcent.Value != null && uneProcent.Value != DBNull.Value)
            {
                Dictionary<string, string> cfg = this.GetCfg();
                UserConfig.SetParam(cfg, "procent", uneProcent.Value.ToString());
                UserConfig.SaveConfig(this.GetType().Name, cfg);
            }
        }

        private Dictionary<string, string> GetCfg()
        {
            return UserConfig.GetConfig(this.GetType().Name);
        }

        private void ubOK_Click(object sender, EventArgs e)
        {
            // Runs before the dialog closes with the button's OK result, so the percentage is
            // saved only when the user confirms.
            SaveConfig();
        }

        private void CheckFill()
        {
            bool fillOk = false;

            // The percentage check passes when the editor is disabled, or when it is enabled and
            // holds a value.
            fillOk = !string.IsNullOrEmpty(numTypeReason)
                && !string.IsNullOrEmpty(Person)
                && (!uneProcent.Enabled || (uneProcent.Enabled && uneProcent.Value != null && uneProcent.Value != DBNull.Value));

            ubOK.Enabled = fillOk;
        }

        private void uneProcent_ValueChanged(object sender, EventArgs e)
        {
            CheckFill();
        }
    }
}

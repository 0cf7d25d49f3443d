/*
 * Marks and validates a form's text-input fields using per-field attributes that the IRefBook
 * service returns for one named reference book. Both public methods get the service, fetch the
 * attribute map keyed by binding member name, and visit every TextBox and UltraTextEditor found by
 * a recursive walk of the form's controls. InitControls matches fields by their first data
 * binding, so it must run after the bindings are set up. CheckFrm stops at the first invalid
 * field. If the service is unavailable, neither method touches the form and CheckFrm returns true.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using MELVILIA.Config;
using System.Text.RegularExpressions;
using ZvitClientInterface;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface.Client;
using System.Drawing;

namespace EvreTix.Spr
{
    internal class SprSettings
    {
        /// <summary>
        /// Form whose controls, including nested ones, are styled and validated.
        /// </summary>
        private Form frm;
        /// <summary>
        /// Reference book name passed to GetAttributeSprBySprName to get the field attributes.
        /// </summary>
        private string dicName;

        public SprSettings(Form frm, string dicName)
        {
            this.frm = frm;
            this.dicName = dicName;
        }

        public void InitControls()
        {
            IRefBook Sprav = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
            if (Sprav != null)
            {
                Dictionary<string, Dictionary<string, string>> dicProp = Sprav.GetAttributeSprBySprName(dicName);
                foreach (Control ctl in FindControls(frm.Controls))
                {
                    // Only the first binding's member name is used as the attribute key; unbound
                    // controls and members missing from the map are left unchanged.
                    if (ctl.DataBindings.Count>0 && dicProp.ContainsKey(ctl.DataBindings[0].BindingMemberInfo.BindingMember))
                    {
                        // Every matched entry must hold a "dont_req" value that bool.Parse
                        // accepts, or this line throws; "false" marks the field as required and
                        // gives it the Cornsilk background.
                        if (!bool.Parse(dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember]["dont_req"]))
                        {
                            ctl.BackColor = Color.Cornsilk;
                        }
                        // "maxlength" is optional, but when present it must parse as an int.
                        if (dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember].ContainsKey("maxlength"))
                        {
                            if (ctl is TextBox)
                            {
                                (ctl as TextBox).MaxLength = int.Parse(dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember]["maxlength"]);
                            }
                            if (ctl is UltraTextEditor)
                            {
                                (ctl as UltraTextEditor).MaxLength = int.Parse(dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember]["maxlength"]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first: each control is added before its descendants, so the list follows the
        /// form's nesting order, and that order decides which invalid field CheckFrm reports first.
        /// </summary>
        private List<Control> FindControls(Control.ControlCollection ctls)
        {
            List<Control> lst = new List<Control>();
            foreach (Control ctl in ctls)
            {
                if (ctl is TextBox || ctl is UltraTextEditor)
                {
                    lst.Add(ctl);
                };
                List<Control> recursiveCtlLst = FindControls(ctl.Controls);
                if (recursiveCtlLst.Count > 0)
                {
                    foreach (Control recursiveCtls in recursiveCtlLst)
                    {
                        lst.Add(recursiveCtls);
                    }
                }

            }
            return lst;

        }

        public bool CheckFrm()
        {
            string sMsg = string.Empty;
            bool retVal = true;
            IRefBook Sprav = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
            if (Sprav != null)
            {
                Dictionary<string, Dictionary<string, string>> dicProp = Sprav.GetAttributeSprBySprName(dicName);
                foreach (Control ctl in FindControls(frm.Controls))
                {
                    // Required-field check: an entry with dont_req "false" and empty Text fails,
                    // and the loop stops here before the format check.
                    if (ctl.DataBindings.Count > 0 && dicProp.ContainsKey(ctl.DataBindings[0].BindingMemberInfo.BindingMember) && (!bool.Parse(dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember]["dont_req"]) && string.IsNullOrEmpty(ctl.Text)))
                    {
                            sMsg = "Поле " + dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember]["caption"].ToString() + " обов'язкове для заповнення";
                            MsgBox.Show(sMsg, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctl.Focus();
                            retVal = false;
                            break;
                            
                    }
                    // The format check runs only for non-empty text, and the entry must then hold
                    // "regexp" and, when that is non-empty, "regexpmsg". Regex.IsMatch finds a
                    // match anywhere in the text unless the pattern is anchored; for example, the
                    // pattern \d{8} accepts "x12345678y".
                    if (!string.IsNullOrEmpty(ctl.Text) && ctl.DataBindings.Count > 0 && dicProp.ContainsKey(ctl.DataBindings[0].BindingMemberInfo.BindingMember) && !string.IsNullOrEmpty(dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember]["regexp"]) && !Regex.IsMatch(ctl.Text, dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember]["regexp"]))
                    {
                            if (!string.IsNullOrEmpty(dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember]["regexpmsg"]))
                            {
                                sMsg = dicProp[ctl.DataBindings[0].BindingMemberInfo.BindingMember]["regexpmsg"].ToString();
                            }
                            else
                            {
                                sMsg = "Неправильний формат даних";
                            }
                            MsgBox.Show(sMsg, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctl.Focus();
                            retVal = false;
                            break;
                    }
                }
            }
            // True when no field failed or the service was missing; false means one message was
            // shown and focus moved to the failing field.
            return retVal;
        }
    }
}

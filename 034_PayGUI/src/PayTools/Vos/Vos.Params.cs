/*
 * Parameter-editing logic for a UserControl that edits the settings of the item identified by
 * _CdVo, all read and written through the vo_edit helper. Checkbox, radio, numeric and text
 * controls carry their parameter code in Tag. SetParams writes back only those control groups
 * whose isChPrm flag was raised, and ValidateTag stops conflicting options from being checked
 * together. The two load buttons reload parameters either from the item's starting values or from
 * a template chosen in uceDefaultVo, then refresh the display through ValueChanged and SetDetail
 * and set isChPrmGlb. Grid colouring, profile-based visibility and disposal complete the partial
 * class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using PayData;
using static PayData.Vos;
using PayInterface;
using PayInterface.Envr;
using PayPublishedObjects;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using Appearance = Infragistics.Win.Appearance;
using CheckBox = System.Windows.Forms.CheckBox;
using RadioButton = System.Windows.Forms.RadioButton;

namespace PayGUI.PayTools.Vos
{
    public partial class Vos : UserControl, ITabUserControl2, ITabUserControl
    {
        /// <summary>
        /// Returns false and unchecks the sender when it would join an already checked option of
        /// the mutually exclusive group 100, 101, 102 and 320; otherwise returns true. The check
        /// applies only when the current item's CHARCODE is "ІНД". Any other item, or any other
        /// tag, passes unchanged.
        /// </summary>
        private bool ValidateTag(Control sender)
        {
            var e = true;
            // Tag must hold a boxed short; any other boxed type makes this unboxing cast throw.
            var param = (short) sender.Tag;
            if (vo_edit.GetVo(_CdVo, false).CHARCODE == "ІНД")
            {
                if (param == 100 || param == 101 || param == 102 || param == 320)
                {
                    var validateDict = new Dictionary<short, NameAndBool>
                    {
                        {100, new NameAndBool {Flag = false, Name = "'Розраховується згідно параметрів графіка роботи працівника'"}},
                        {101, new NameAndBool {Flag = false, Name = "'Розраховується від робочих днів'"}},
                        {102, new NameAndBool {Flag = false, Name = "'Розраховується від робочих годин'"}},
                        {320, new NameAndBool {Flag = false, Name = "'Розрахунок індексації пропорційно до відпрацьованого часу'"}},
                    };
                    // The count returned here, together with the Flag of the sender's own entry,
                    // decides the conflict. Nothing is rejected unless more than one option is
                    // reported.
                    var flags = ValidateBoolParams(validateDict);
                    if (validateDict[param].Flag && flags > 1)
                    {
                        // The message first names all four options, then lists only the checked
                        // ones other than the sender, so the user sees exactly what to turn off.
                        var message = "Серед параметрів:" + Environment.NewLine + Environment.NewLine;
                        message = validateDict.Values.Aggregate(message,
                            (current, nameAndBool) => current + nameAndBool.Name + ", ");
                        message = message + "повинен бути обраний один." + Environment.NewLine + Environment.NewLine +
                                  "Перед встановленням параметру '" + sender.Text + "' вимкніть: " + Environment.NewLine;
                        message = validateDict.Where(boolparam => boolparam.Value.Flag && boolparam.Key != param)
                            .Aggregate(message,
                                (current, boolparam) => current + boolparam.Value.Name + Environment.NewLine);

                        // Parameter 320 is edited with an UltraCheckEditor and the other three
                        // with plain CheckBoxes, so the cast has to match the control type.
                        if (param == 320)
                        {
                            ((UltraCheckEditor) sender).Checked = false;
                        }
                        else
                        {
                            ((CheckBox) sender).CheckState = CheckState.Unchecked;
                        }

                        MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e = false;
                    }
                }
            }
            return e;
        }

        /// <summary>
        /// Discards unsaved edits by reloading the item's starting parameters. It then refreshes
        /// the controls and marks the parameters as globally changed so that they are saved later.
        /// </summary>
        private void ubPrmLast_Click(object sender, EventArgs e)
        {
            vo_edit.LoadStartParam(_CdVo);
            ValueChanged();
            SetDetail();
            isChPrmGlb = true;
        }

        /// <summary>
        /// Copies the parameters of the template selected in uceDefaultVo onto the current item and
        /// into tabentr. Nothing happens for item code 0 or when no template is selected.
        /// </summary>
        private void ubLoadPrmDefaultVo_Click(object sender, EventArgs e)
        {
            if (_CdVo != 0 && GetActivDefaultVoCombo() != -1)
            {
                vo_edit.LoadStartParam(_CdVo, GetActivDefaultVoCombo());
                vo_edit.LoadStartVOinTE(_CdVo, GetActivDefaultVoCombo(), tabentr);
                // For each template row, the method combo and detail text are taken from that row.
                // If several rows came back, the last one would decide the final state.
                foreach (VOSRow rowVos in vo_edit.GetVo(-1, GetActivDefaultVoCombo()).Rows)
                {
                    var item = method.GetItem(rowVos.METHOD);
                    if (item != null)
                    {
                        // When _methodHaveCustomExplain is set, the row's own EXPLAIN text is
                        // shown instead of the method's standard explanation.
                        ufteDetail.Text = _methodHaveCustomExplain ? rowVos.EXPLAIN : item.Explan;
                        SetActivMethodCombo(item.Code);
                    }
                    else
                    {
                        // The detail text is cleared only in standard-explanation mode, so custom
                        // explanation text is kept even when the method is unknown.
                        if (!_methodHaveCustomExplain)
                        {
                            ufteDetail.Text = "";
                        }

                        uceMethod.Text = "";
                    }
                }

                ValueChanged();
                SetDetail();
                isChPrmGlb = true;
            }
        }

        /// <summary>
        /// Writes the edited parameters of item cdvo back to vo_edit, one group per isChPrm index:
        /// 0 is the radio choice, 1 the calculation checkboxes, 2 the part values, 3 the other
        /// controls. Each group flag is cleared after its group is written, so a second call writes
        /// nothing until another edit raises the flag again.
        /// </summary>
        private void SetParams(int cdvo)
        {
            short cd;
            double value;
            for (int i = 0; i < isChPrm.Length; i++)
            {
                if (isChPrm[i])
                {
                    switch (i)
                    {
                        case 0:
                        {
                            cd = 0;
                            const short code_on1 = 0;
                            const short code_on10 = 100;
                            // The first checked radio button that has a Tag wins. If none
                            // qualifies, cd stays 0 and the stored choice is left as it is.
                            foreach (Control control in pPrmDlg.Controls)
                            {
                                if (control is RadioButton && (control as RadioButton).Checked &&
                                    (control as RadioButton).Tag != null)
                                {
                                    cd = (short) (control as RadioButton).Tag;
                                    break;
                                }
                            }

                            // Looks up the code currently stored for this item, using the bounds 0
                            // and 100 declared above.
                            short code_vos = vo_edit.GetParamCD(cdvo, code_on1, code_on10);
                            if (cd != 0 && cd != code_vos)
                            {
                                // The previous choice is switched off before the new one is
                                // switched on, so at most one code in the group is set.
                                vo_edit.SetParam(cdvo, code_vos, 0, 2);
                                vo_edit.SetParam(cdvo, cd, 1, 2);
                            }
                        }
                            break;
                        case 1:
                        {
                            cd = 0;
                            foreach (Control control in pPrmCalc.Controls)
                            {
                                if (control is CheckBox && (control as CheckBox).Tag != null)
                                {
                                    cd = (short) (control as CheckBox).Tag;
                                    // A stored value of 0 means unchecked and any non-zero value
                                    // means checked. Only checkboxes whose state differs from
                                    // storage are written.
                                    var flag = vo_edit.GetParamCD(cdvo, cd) == 0 ? false : true;
                                    if ((control as CheckBox).Checked != flag)
                                    {
                                        value = (control as CheckBox).Checked ? 1 : 0;
                                        vo_edit.SetParam(cdvo, cd, value, 2);
                                    }
                                }
                            }
                        }
                            break;
                        case 2:
                        {
                            // The two numeric editors are always written as codes 221 and 222.
                            // Their values are not compared with the stored ones first.
                            vo_edit.SetParam(cdvo, 221, Convert.ToDouble(unePrmPart.Value), 2);
                            vo_edit.SetParam(cdvo, 222, Convert.ToDouble(unePrmSubPart.Value), 2);
                        }
                            break;
                        case 3:
                        {
                            cd = 0;
                            double _value;

                            // This group mixes three control types, and each branch below handles
                            // one of them; controls without a Tag are ignored.
                            foreach (Control control in pPrmOther.Controls)
                            {
                                if (control is UltraCheckEditor)
                                {
                                    if ((control as UltraCheckEditor).Tag != null)
                                    {
                                        cd = (short) (control as UltraCheckEditor).Tag;
                                        var flag = vo_edit.GetParamCD(cdvo, cd) == 0 ? false : true;

                                        if ((control as UltraCheckEditor).Checked != flag)
                                        {
                                            value = (control as UltraCheckEditor).Checked ? 1 : 0;
                                            vo_edit.SetParam(cdvo, cd, value, 2);
                                        }
                                    }
                                }
                                else if (control is NumericUpDown)
                                {
                                    if ((control as NumericUpDown).Tag != null)
                                    {
                                        cd = (short) (control as NumericUpDown).Tag;

                                        // Numeric parameters are compared with the stored value
                                        // directly. For example, a stored 3 against an edited 3.0
                                        // causes no write.
                                        _value = vo_edit.GetParamCD(cdvo, cd);
                                        value = Convert.ToDouble((control as NumericUpDown).Value);

                                        if (value != _value)
                                        {
                                            vo_edit.SetParam(cdvo, cd, value, 2);
                                        }
                                    }
                                }
                                else if (control is UltraTextEditor && (control as UltraTextEditor).Tag != null)
                                {
                                    // Text editors hold multi-value parameters. The item's own
                                    // parameter acts as an on/off marker (1 means on), while the
                                    // actual values live in separate rows read and written through
                                    // IPayVos.
                                    var payVos =
                                        MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as
                                            IPayVos;
                                    
                                    cd = (short) (control as UltraTextEditor).Tag;
                                    string curlParam = string.Empty;
                                    var firstParam = (control as UltraTextEditor).Text;

                                    _value = vo_edit.GetParamCD(cdvo, cd);
                                    // The stored list is rebuilt only when the marker is 1.
                                    // Otherwise curlParam stays empty, so any non-empty text will
                                    // count as a change.
                                    if (_value == 1)
                                    {
                                        var paramDTble = payVos.GetVosMultyParam(Globals.CurrentFirm, cdvo, cd);

                                        if (paramDTble != null && paramDTble.Rows.Count != 0)
                                        {
                                            foreach (VOPARAMRow row in paramDTble.Rows)
                                            {
                                                // Each value is converted to an integer and joined
                                                // with ", ". For example, stored rows 5 and 12 give
                                                // "5, 12".
                                                var param = Convert.ToInt32(row.VAL_PARAM).ToString();
                                                if (string.IsNullOrEmpty(curlParam))
                                                {
                                                    curlParam = param;
                                                }
                                                else
                                                {
                                                    curlParam = string.Format("{0}, {1}", curlParam, param);
                                                }
                                            }
                                        }
                                    }

                                    // The comparison is an exact string match. Text typed as
                                    // "5,12" differs from "5, 12" and triggers a rewrite even
                                    // though the values are the same.
                                    if (curlParam != firstParam)
                                    {
                                        if (string.IsNullOrEmpty(firstParam))
                                        {
                                            // Empty text turns the marker off and deletes all
                                            // stored values for this code.
                                            vo_edit.SetParam(cdvo, cd, 0, 2);
                                            payVos.DeleteVosMultyParam(Globals.CurrentFirm, cdvo, cd);
                                        }
                                        else
                                        {
                                            vo_edit.SetParam(cdvo, cd, 1, 2);
                                            // A non-empty list is saved by deleting the old rows
                                            // first and then saving the text. The text is passed
                                            // as typed, so its parsing happens inside
                                            // SaveVosMultyParam.
                                            payVos.DeleteVosMultyParam(Globals.CurrentFirm, cdvo, cd);
                                            payVos.SaveVosMultyParam(Globals.CurrentFirm, cdvo, cd, firstParam);
                                        }
                                    }
                                }
                            }
                        }

                            break;
                    }

                    isChPrm[i] = false;
                }
            }
        }

        /// <summary>
        /// Colours each grid row by its own cells. ISCHANGE "2" is checked first and takes
        /// precedence, giving blue-violet; otherwise any CM_SYS value other than "0" gives blue.
        /// Rows matching neither keep their current appearance and are not reset.
        /// </summary>
        private void SetGridColor()
        {
            foreach (var row in ugVo.Rows)
            {
                if (row.Cells[vo_edit.ZrpVos.ISCHANGEColumn.Ordinal].Text == "2")
                    SetColorNonSystemEditingNode(row);
                else if (row.Cells[vo_edit.ZrpVos.CM_SYSColumn.Ordinal].Text != "0")
                    SetColorNonSystemNode(row);
            }
        }

        private void SetColorNonSystemNode(UltraGridRow row)
        {
            row.Appearance.ForeColor = Color.Blue;
        }

        private void SetColorNonSystemEditingNode(UltraGridRow row)
        {
            row.Appearance.ForeColor = Color.BlueViolet;
        }

        /// <summary>
        /// Profile 0 hides the method, template, load button, group and period controls; any other
        /// profile value shows all of them.
        /// </summary>
        public void SetProfil()
        {
            if (PayGUI.PayTools.Params.Params.Profil == 0)
            { 
                ulMethod.Visible = false;
                uceMethod.Visible = false;
                uceDefaultVo.Visible = false;
                ulDefaultVo.Visible = false;
                ubLoadPrmDefaultVo.Visible = false;
                ulGroup.Visible = false;
                uceGroup.Visible = false;
                ulPeriod.Visible = false;
                umeDTBegin.Visible = false;
                umeDTEnd.Visible = false;
            }
            else
            {
                ulMethod.Visible = true;
                uceMethod.Visible = true;
                uceDefaultVo.Visible = true;
                ulDefaultVo.Visible = true;
                ubLoadPrmDefaultVo.Visible = true;
                ulPeriod.Visible = true;
                umeDTBegin.Visible = true;
                umeDTEnd.Visible = true;
                ulGroup.Visible = true;
                uceGroup.Visible = true;
            }
        }
        /// <summary>
        /// The load-template button is enabled only while a template is selected. The same rule is
        /// repeated for both selection events, so the button state stays right however the
        /// selection changes.
        /// </summary>
        private void uceDefaultVo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (uceDefaultVo.SelectedIndex == -1)
            {
                ubLoadPrmDefaultVo.Enabled = false;
            }
            else
            {
                ubLoadPrmDefaultVo.Enabled = true;
            }
        }

        private void uceDefaultVo_SelectionChanged(object sender, EventArgs e)
        {
            if (uceDefaultVo.SelectedIndex == -1)
            {
                ubLoadPrmDefaultVo.Enabled = false;
            }
            else
            {
                ubLoadPrmDefaultVo.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer-created components container, when it exists, before the base
        /// class releases the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
